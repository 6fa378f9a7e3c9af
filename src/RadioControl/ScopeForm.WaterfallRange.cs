/*
 * Keeps a level pair for each band in the application settings and applies it to the sliders and
 * the waterfall level axis. It also turns mouse movement over the spectrum chart into a tuning
 * command. LoadWaterfallRange and SaveWaterfallRange share the same band dispatch and the same
 * temporary trim of CurrentBand, and each runs itself on the UI thread. OnChartMouseMove maps the
 * cursor to an axis value, can snap that value, and sends it to the main or sub frequency of
 * dataSource. The two Capture methods copy the spectrum chart's current axis and zoom limits into
 * form fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Mitov.PlotLab;

namespace RadioControl
{
	public partial class ScopeForm : Form
	{
		/// <summary>
		/// Reads the saved pair for the current band and sets both sliders and the waterfall level
		/// axis from it.
		/// </summary>
		private void LoadWaterfallRange(string bandName)
		{
			// Off the UI thread, the method runs itself again through Invoke and returns, so the
			// slider and axis writes only happen on the thread that owns the form.
			if (base.InvokeRequired)
			{
				Invoke(new Action<string>(LoadWaterfallRange), bandName);
				return;
			}
			// For this port value CurrentBand is cut to its two characters at index 2 for the
			// band lookup, and the prefix is put back at the end. Substring throws if the string
			// is shorter than 4 characters.
			if (ComPortName == StringTable.Get(148666))
			{
				CurrentBand = CurrentBand.Substring(2, 2);
			}
			string band = CurrentBand;
			string savedLevels;
			if (band == StringTable.Get(48281))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall160;
			}
			else if (band == StringTable.Get(48290))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall80;
			}
			else if (band == StringTable.Get(48299))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall60;
			}
			else if (band == StringTable.Get(48308))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall40;
			}
			else if (band == StringTable.Get(48317))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall30;
			}
			else if (band == StringTable.Get(48326))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall20;
			}
			else if (band == StringTable.Get(48335))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall17;
			}
			else if (band == StringTable.Get(48344))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall15;
			}
			else if (band == StringTable.Get(48353))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall12;
			}
			else if (band == StringTable.Get(48362))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall10;
			}
			else if (band == StringTable.Get(48371))
			{
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall6;
			}
			else
			{
				// Any band text not matched above, including null, falls through to this slot, so
				// every unknown band reads and writes this same setting.
				savedLevels = WelveTor.Properties.Settings.Default.KX3Waterfall2;
			}
			// Only parts 0 and 1 are used. Convert.ToInt16 throws FormatException on non-numeric
			// text, and a value with no comma throws IndexOutOfRangeException at levels[1].
			string[] levels = savedLevels.Split(',');
			// The axis limits are read back from the slider Value after it is assigned, so the
			// first part becomes the axis maximum and the second part its minimum; for example
			// "120,40" gives Max 120 and Min 40.
			brightnessSlider.Value = Convert.ToInt16(levels[0]);
			contrastSlider.Value = Convert.ToInt16(levels[1]);
			((AxisDisplayLevelView)waterfallView.Levels).Axis.Max = brightnessSlider.Value;
			((AxisDisplayLevelView)waterfallView.Levels).Axis.Min = contrastSlider.Value;
			// Put the prefix back only after the lookup, so CurrentBand matches its state on
			// entry.
			if (ComPortName == StringTable.Get(148666))
			{
				CurrentBand = StringTable.Get(76103) + CurrentBand;
			}
		}

		/// <summary>
		/// Writes the two slider values as the pair for the current band and then saves the
		/// settings, using the same dispatch as LoadWaterfallRange so each band reads back the slot
		/// it wrote.
		/// </summary>
		private void SaveWaterfallRange(string bandName)
		{
			if (base.InvokeRequired)
			{
				Invoke(new Action<string>(SaveWaterfallRange), bandName);
				return;
			}
			// Same trim as in LoadWaterfallRange, with the same length requirement, and it is
			// undone by the restore below.
			if (ComPortName == StringTable.Get(148666))
			{
				CurrentBand = CurrentBand.Substring(2, 2);
			}
			string band = CurrentBand;
			// The first slider value comes first and the second after the separator string;
			// LoadWaterfallRange splits on ',' and reads them back in that order.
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
				CurrentBand = StringTable.Get(76103) + CurrentBand;
			}
			// Persists the settings after CurrentBand is restored.
			WelveTor.Properties.Settings.Default.Save();
		}

		/// <summary>
		/// Copies the chart's currently shown X range into noiseFloor and peakLevel and its Y range
		/// into averageLevel and minLevel.
		/// </summary>
		private void CaptureAxisLimits()
		{
			noiseFloor = ((DisplayAxis)((DataChart)spectrumScope).XAxis).CurrentMin;
			peakLevel = ((DisplayAxis)((DataChart)spectrumScope).XAxis).CurrentMax;
			averageLevel = ((DisplayAxis)((DataChart)spectrumScope).YAxis).CurrentMin;
			minLevel = ((DisplayAxis)((DataChart)spectrumScope).YAxis).CurrentMax;
		}

		/// <summary>
		/// Copies the spectrum display's zoom limits, X minimum and maximum then Y minimum and
		/// maximum, into the four fields in that order.
		/// </summary>
		private void CaptureZoomLimits()
		{
			maxLevel = ((DataDisplay)spectrumScope).Zooming.XMin;
			thresholdLevel = ((DataDisplay)spectrumScope).Zooming.XMax;
			versionBuild = ((DataDisplay)spectrumScope).Zooming.YMin;
			versionRevision = ((DataDisplay)spectrumScope).Zooming.YMax;
		}

		/// <summary>
		/// Turns the cursor's horizontal position over the spectrum chart into a frequency and
		/// tunes to it on each mouse move; the vertical position is not used.
		/// </summary>
		private void OnChartMouseMove(object sender, EventArgs e)
		{
			// Reads the live cursor from Control.MousePosition rather than from the event
			// arguments and maps it into chart client coordinates.
			Point pt = spectrumScope.PointToClient(Control.MousePosition);
			// The plot area is taken as the chart width minus 80 pixels, starting 56 pixels from
			// the left edge. For example, width 880 and zoom 7000 to 7200 give 200 / 800 = 0.25
			// units per pixel, and X = 456 gives 7000 + 0.25 × 400 = 7100.
			double plotWidth = spectrumScope.Size.Width - 80;
			double span = ((DisplayAxis)((DataChart)spectrumScope).XAxis).Zooming.Max - ((DisplayAxis)((DataChart)spectrumScope).XAxis).Zooming.Min;
			double unitsPerPixel = span / plotWidth;
			double frequency = ((DisplayAxis)((DataChart)spectrumScope).XAxis).Zooming.Min + unitsPerPixel * (pt.X - 56);
			// The six listed modes take their snapping from qsyVoice; any other mode, including a
			// null currentMode, uses qsyDigital.
			bool isVoiceMode = currentMode == StringTable.Get(7205)
				|| currentMode == StringTable.Get(7439)
				|| currentMode == StringTable.Get(8365)
				|| currentMode == StringTable.Get(8370)
				|| currentMode == StringTable.Get(42783)
				|| currentMode == StringTable.Get(21357);
			if (isVoiceMode)
			{
				// At most one of the two snap flags ends up true, and a setting that matches
				// neither string turns snapping off.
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
			// Rounds to the nearest tenth, with halves going up for non-negative values: 7100.26
			// becomes 71002.6, the fraction 0.6 gives 71003, and the result is 7100.3.
			if (qsySnap)
			{
				frequency *= 10.0;
				double fraction = frequency - Math.Floor(frequency);
				double whole = Math.Truncate(frequency);
				if (fraction >= 0.5)
				{
					frequency = whole + 1.0;
				}
				else
				{
					frequency = whole;
				}
				frequency /= 10.0;
			}
			// Rounds to the nearest whole unit in the same way, so 7100.5 becomes 7101.
			if (qsy1kHzSnap)
			{
				double fraction = frequency - Math.Floor(frequency);
				double whole = Math.Truncate(frequency);
				if (fraction >= 0.5)
				{
					frequency = whole + 1.0;
				}
				else
				{
					frequency = whole;
				}
			}
			// Scaled by 1000 and truncated, so 7100.3 becomes 7100300 and any leftover fraction is
			// dropped.
			double frequencyHz = Convert.ToDouble(frequency * 1000.0);
			frequencyHz = Math.Truncate(frequencyHz);
			// The button colour chooses the target: a colour equal to activeColor tunes the main
			// frequency, and anything else tunes the sub frequency.
			if (ModeButton.ForeColor == activeColor)
			{
				if (transverterActive)
				{
					double lowerEdge = dataSource.GetLowerEdge();
					double upperEdge = dataSource.GetUpperEdge();
					// The inclusive edge check uses the value before the offset is taken off, and
					// nothing is sent when it falls outside the edges. Convert.ToInt32 rounds the
					// offset result to the nearest integer, with ties going to even.
					if (frequencyHz >= lowerEdge && frequencyHz <= upperEdge)
					{
						frequencyHz = Convert.ToInt32(frequency * 1000.0 - transverterOffset);
						dataSource.SetFrequency(frequencyHz);
					}
				}
				else
				{
					dataSource.SetFrequency(frequencyHz);
				}
			}
			else if (transverterActive)
			{
				double lowerEdge = dataSource.GetLowerEdge();
				double upperEdge = dataSource.GetUpperEdge();
				// Same inclusive edge check and offset as the main-frequency branch, but the
				// result goes to the sub frequency.
				if (frequencyHz >= lowerEdge && frequencyHz <= upperEdge)
				{
					frequencyHz = Convert.ToInt32(frequency * 1000.0 - transverterOffset);
					dataSource.SetSubFrequency(frequencyHz);
				}
			}
			else
			{
				dataSource.SetSubFrequency(frequencyHz);
			}
			lastFrequency2 = CenterFrequency;
			// The flag is set false while the first bufferLength elements of SampleBuffer and the
			// data of channel 2 are cleared, then set true again, so it is true on return.
			// Array.Clear throws if bufferLength exceeds the buffer's length.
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
