using System;
using System.Drawing;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
	public partial class ScopeForm : Form
	{
		/// <summary>
		/// Runs on the UI thread only; calls from other threads are re-posted through Invoke before
		/// touching the sliders or the axis.
		/// </summary>
		private void LoadWaterfallRange(string bandName)
		{
			if (base.InvokeRequired)
			{
				Invoke(new Action<string>(LoadWaterfallRange), bandName);
				return;
			}
			// For this port value OutputFolder is cut to its two characters at index 2 for the
			// band lookup, and the prefix is put back at the end. Substring throws if the string
			// is shorter than 4 characters.
			if (ComPortName == StringTable.Get(148666))
			{
				OutputFolder = OutputFolder.Substring(2, 2);
			}
			string band = OutputFolder;
			string text;
			if (band == StringTable.Get(48281))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall160;
			}
			else if (band == StringTable.Get(48290))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall80;
			}
			else if (band == StringTable.Get(48299))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall60;
			}
			else if (band == StringTable.Get(48308))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall40;
			}
			else if (band == StringTable.Get(48317))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall30;
			}
			else if (band == StringTable.Get(48326))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall20;
			}
			else if (band == StringTable.Get(48335))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall17;
			}
			else if (band == StringTable.Get(48344))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall15;
			}
			else if (band == StringTable.Get(48353))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall12;
			}
			else if (band == StringTable.Get(48362))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall10;
			}
			else if (band == StringTable.Get(48371))
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall6;
			}
			else
			{
				text = WelveTor.Properties.Settings.Default.KX3Waterfall2;
			}
			// The stored text holds two comma-separated numbers. The first goes to the brightness
			// slider and Axis.Max, the second to the contrast slider and Axis.Min. A missing or
			// non-numeric part throws.
			string[] array = text.Split(',');
			brightnessSlider.Value = Convert.ToInt16(array[0]);
			contrastSlider.Value = Convert.ToInt16(array[1]);
			((AxisDisplayLevelView)waterfallView.Levels).Axis.Max = brightnessSlider.Value;
			((AxisDisplayLevelView)waterfallView.Levels).Axis.Min = contrastSlider.Value;
			// Put the prefix back only after the lookup, so OutputFolder matches its state on
			// entry.
			if (ComPortName == StringTable.Get(148666))
			{
				OutputFolder = StringTable.Get(76103) + OutputFolder;
			}
		}

		private void SaveWaterfallRange(string bandName)
		{
			if (base.InvokeRequired)
			{
				Invoke(new Action<string>(SaveWaterfallRange), bandName);
				return;
			}
			// This is the same trim as in LoadWaterfallRange. Both methods must look up the same
			// band key.
			if (ComPortName == StringTable.Get(148666))
			{
				OutputFolder = OutputFolder.Substring(2, 2);
			}
			string band = OutputFolder;
			// This is written in the same two-number form that LoadWaterfallRange splits.
			string range = Convert.ToString(brightnessSlider.Value) + StringTable.Get(18387) + Convert.ToString(contrastSlider.Value);
			if (band == StringTable.Get(48281))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall160 = range;
			}
			else if (band == StringTable.Get(48290))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall80 = range;
			}
			else if (band == StringTable.Get(48299))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall60 = range;
			}
			else if (band == StringTable.Get(48308))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall40 = range;
			}
			else if (band == StringTable.Get(48317))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall30 = range;
			}
			else if (band == StringTable.Get(48326))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall20 = range;
			}
			else if (band == StringTable.Get(48335))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall17 = range;
			}
			else if (band == StringTable.Get(48344))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall15 = range;
			}
			else if (band == StringTable.Get(48353))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall12 = range;
			}
			else if (band == StringTable.Get(48362))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall10 = range;
			}
			else if (band == StringTable.Get(48371))
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall6 = range;
			}
			else
			{
				WelveTor.Properties.Settings.Default.KX3Waterfall2 = range;
			}
			if (ComPortName == StringTable.Get(148666))
			{
				OutputFolder = StringTable.Get(76103) + OutputFolder;
			}
			// Persists the settings after OutputFolder is restored.
			WelveTor.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Copies the chart's current X and Y axis extents into fields.
		/// </summary>
		private void CaptureAxisLimits()
		{
			noiseFloor = ((DisplayAxis)((DataChart)spectrumScope).XAxis).CurrentMin;
			peakLevel = ((DisplayAxis)((DataChart)spectrumScope).XAxis).CurrentMax;
			averageLevel = ((DisplayAxis)((DataChart)spectrumScope).YAxis).CurrentMin;
			minLevel = ((DisplayAxis)((DataChart)spectrumScope).YAxis).CurrentMax;
		}

		/// <summary>
		/// Copies the chart's zoom window limits into fields.
		/// </summary>
		private void CaptureZoomLimits()
		{
			maxLevel = ((DataDisplay)spectrumScope).Zooming.XMin;
			thresholdLevel = ((DataDisplay)spectrumScope).Zooming.XMax;
			versionBuild = ((DataDisplay)spectrumScope).Zooming.YMin;
			versionRevision = ((DataDisplay)spectrumScope).Zooming.YMax;
		}

		private void OnChartMouseMove(object sender, EventArgs e)
		{
			// Converts the mouse position to a frequency. 80 pixels of width are taken as outside
			// the plot, and the plot is taken to start 56 pixels from the left. Example: width 880
			// gives 800 plot pixels. A zoom span of 0.2 gives 0.00025 per pixel, so x = 456 maps
			// to Min + 0.1.
			Point pt = spectrumScope.PointToClient(Control.MousePosition);
			double num = spectrumScope.Size.Width - 80;
			double num2 = ((DisplayAxis)((DataChart)spectrumScope).XAxis).Zooming.Max - ((DisplayAxis)((DataChart)spectrumScope).XAxis).Zooming.Min;
			double num3 = num2 / num;
			double num4 = ((DisplayAxis)((DataChart)spectrumScope).XAxis).Zooming.Min + num3 * (pt.X - 56);
			bool flag = currentMode == StringTable.Get(7205)
				|| currentMode == StringTable.Get(7439)
				|| currentMode == StringTable.Get(8365)
				|| currentMode == StringTable.Get(8370)
				|| currentMode == StringTable.Get(42783)
				|| currentMode == StringTable.Get(21357);
			if (flag)
			{
				// The setting read depends on the mode. One value selects rounding to whole units,
				// another selects rounding to one decimal, and any other value leaves the
				// frequency unrounded.
				if (qsyVoice == StringTable.Get(50537))
				{
					qsySnap = false;
					qsy1kHzSnap = true;
				}
				else if (qsyVoice == StringTable.Get(44179))
				{
					qsySnap = true;
					qsy1kHzSnap = false;
				}
				else
				{
					qsySnap = false;
					qsy1kHzSnap = false;
				}
			}
			else
			{
				if (qsyDigital == StringTable.Get(50537))
				{
					qsySnap = false;
					qsy1kHzSnap = true;
				}
				else if (qsyDigital == StringTable.Get(44179))
				{
					qsySnap = true;
					qsy1kHzSnap = false;
				}
				else
				{
					qsySnap = false;
					qsy1kHzSnap = false;
				}
			}
			if (qsySnap)
			{
				// Rounds half up to one decimal. Example: 7.07 becomes 70.7, then 71, then 7.1.
				num4 *= 10.0;
				double num6 = num4 - Math.Floor(num4);
				double num7 = Math.Truncate(num4);
				if (num6 >= 0.5)
				{
					num4 = num7 + 1.0;
				}
				else
				{
					num4 = num7;
				}
				num4 /= 10.0;
			}
			if (qsy1kHzSnap)
			{
				// Rounds half up to a whole unit. Example: 7.5 becomes 8.
				double num8 = num4 - Math.Floor(num4);
				double num9 = Math.Truncate(num4);
				if (num8 >= 0.5)
				{
					num4 = num9 + 1.0;
				}
				else
				{
					num4 = num9;
				}
			}
			// Scales by 1000 and drops the fraction. Example: 7.1 becomes 7100.
			double value = Convert.ToDouble(num4 * 1000.0);
			value = Math.Truncate(value);
			// The button colour picks the target: the active colour tunes the main receiver, and
			// otherwise the second receiver is tuned.
			if (ModeButton.ForeColor == activeColor)
			{
				if (useDelay)
				{
					double num10 = dataSource.GetLowerEdge();
					double num11 = dataSource.GetUpperEdge();
					// The band-edge test uses the value before the offset is taken off. Outside
					// the edges nothing is sent.
					if (value >= num10 && value <= num11)
					{
						// Convert.ToInt32 rounds to the nearest integer, with halves going to the
						// even number.
						value = Convert.ToInt32(num4 * 1000.0 - currentLevel);
						dataSource.SetFrequency(value);
					}
				}
				else
				{
					dataSource.SetFrequency(value);
				}
			}
			else if (useDelay)
			{
				double num14 = dataSource.GetLowerEdge();
				double num15 = dataSource.GetUpperEdge();
				if (value >= num14 && value <= num15)
				{
					value = Convert.ToInt32(num4 * 1000.0 - currentLevel);
					dataSource.SetSubFrequency(value);
				}
			}
			else
			{
				dataSource.SetSubFrequency(value);
			}
			lastFrequency2 = CenterFrequency;
			// The lock flag is dropped while the sample buffer and channel 2 data are cleared,
			// then set again.
			if (bufferLocked)
			{
				bufferLocked = false;
				Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
		}
	}
}
