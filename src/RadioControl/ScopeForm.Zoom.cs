/*
 * Handles zooming, panning and switching the sampling rate for the spectrum display. The zoom
 * buttons, undo and the chart's zoom-changed event all lead into AdjustSamplingRate and
 * UpdateTimeWindow. These move samplingRate between a wide rate and 192000 based on the visible
 * span in hzPerBin, and send a message through actionRunner when the rate changes. The handlers
 * share isSweepMode, which must be true for AdjustSamplingRate to act, along with isInitialized,
 * bufferLocked, SampleBuffer and bufferLength. When bufferLocked is set, each handler clears the
 * leading samples and channel 2's data after the view changes, and OnZoomChanged also syncs
 * secondaryWaterfall and resizes the line width and bufferLength.
 */
using Mitov.PlotLab;
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class ScopeForm : Form
	{
		private void OnDepthChanged(object sender, EventArgs e)
		{
			// Convert.ToInt16 throws on empty or non-numeric text and on values outside the Int16
			// range, so the datagram is only sent for a valid number.
			averagingValue = Convert.ToInt16(averagingBox.Text);
			actionRunner.SendDatagram(StringTable.Get(148643) + Convert.ToString(averagingValue));
		}

		private void OnZoomInClicked(object sender, EventArgs e)
		{
			// A factor of 0.8 narrows the horizontal view to 80% of its width, and 1 leaves the
			// vertical scale as it is.
			spectrumScope.ZoomBy(0.8, 1);
			// Sweep mode must be on before AdjustSamplingRate, or it will not switch the rate for
			// the current hzPerBin.
			isSweepMode = true;
			isInitialized = true;
			AdjustSamplingRate();
			UpdateTimeWindow();
			// The flag is cleared during the clearing and set again afterwards, so it is still
			// true when the handler ends; bufferLength is rounded to an int to give the number of
			// leading entries cleared.
			if (bufferLocked == true)
			{
				bufferLocked = false;
				System.Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
		}

		private void OnZoomOutClicked(object sender, EventArgs e)
		{
			// A factor of 1.2 widens the view by a fifth; everything else matches OnZoomInClicked.
			spectrumScope.ZoomBy(1.2, 1);
			isSweepMode = true;
			isInitialized = true;
			AdjustSamplingRate();
			UpdateTimeWindow();
			if (bufferLocked == true)
			{
				bufferLocked = false;
				System.Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
		}

		private void UpdateTimeAxis(object sender, EventArgs e)
		{
			double displayFrequency = CenterFrequency;
			if (transverterActive == true)
			{
				// With a transverter, the value is the offset divided by 1000 plus
				// CenterFrequency, and the axis limits are not changed.
				displayFrequency = transverterOffset / 1000d + CenterFrequency;
			}
			else
			{
				if (ChannelMode == StringTable.Get(45939))
				{
					string title = dataSource.GetFrequency();
					double centerKhz = Convert.ToDouble(title) / 1000d;
					samplingRate = 3072000d;
					// The limits are the centre plus or minus half the rate divided by 1000, then
					// shifted by the summed offsets. For example, a frequency of 14200000 gives
					// 14200, and at 3072000 the limits are 12664 and 15736 before the offsets are
					// added.
					spectrumScope.XAxis.Min.Tick.Value = centerKhz - samplingRate / (2d * 1000d) + (frequencyOffset + appliedRitOffset + baseOffset + CalibrationPhase);
					spectrumScope.XAxis.Max.Tick.Value = centerKhz + samplingRate / (2d * 1000d) + (frequencyOffset + appliedRitOffset + baseOffset + CalibrationPhase);
					spectrumScope.ZoomOff();
					spectrumScope.ZoomBy(1.0, 1.0);
				}
				else
				{
					samplingRate = 1920000d;
					string title = dataSource.GetFrequency();
					double centerKhz = Convert.ToDouble(title) / 1000d;
					spectrumScope.XAxis.Min.Tick.Value = centerKhz - samplingRate / (2d * 1000d) + (frequencyOffset + appliedRitOffset + baseOffset + CalibrationPhase);
					spectrumScope.XAxis.Max.Tick.Value = centerKhz + samplingRate / (2d * 1000d) + (frequencyOffset + appliedRitOffset + baseOffset + CalibrationPhase);
					spectrumScope.ZoomOff();
					spectrumScope.ZoomBy(1.0, 1.0);
				}
			}
			actionRunner.SendMessage(StringTable.Get(148650));
			// Sweep mode is on only for these two calls, so AdjustSamplingRate can act once before
			// the flag is cleared.
			isSweepMode = true;
			AdjustSamplingRate();
			UpdateTimeWindow();
			isSweepMode = false;
			isInitialized = true;
			if (bufferLocked == true)
			{
				bufferLocked = false;
				System.Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
		}
		private void OnUndoZoomClicked(object sender, EventArgs e)
		{
			// Unlike the zoom buttons, undo does not call AdjustSamplingRate or UpdateTimeWindow.
			spectrumScope.UndoZoom();
			isSweepMode = true;
			isInitialized = true;
			if (bufferLocked == true)
			{
				bufferLocked = false;
				System.Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
		}
		private void OnZoomModeClicked(object sender, EventArgs e)
		{
			// The two buttons' colours and flat styles are set opposite to each other to mark the
			// active mode; OnPanModeClicked reverses them.
			spectrumScope.NavigateMode = DisplayNavigateMode.Zoom;
			closeButton.ForeColor = activeColor;
			closeButton.FlatStyle = FlatStyle.Standard;
			panModeButton.ForeColor = inactiveColor;
			panModeButton.FlatStyle = FlatStyle.Popup;
		}

		private void OnPanModeClicked(object sender, EventArgs e)
		{
			spectrumScope.NavigateMode = DisplayNavigateMode.Pan;
			closeButton.ForeColor = inactiveColor;
			closeButton.FlatStyle = FlatStyle.Popup;
			panModeButton.ForeColor = activeColor;
			panModeButton.FlatStyle = FlatStyle.Standard;
		}

		private void AdjustSamplingRate()
		{
			// The rate switches only at the boundary. A span below 192 drops the wide rate to
			// 192000, and a span of 192 or more returns 192000 to the wide rate (3072000 in this
			// mode, 1920000 otherwise). Any other current rate, such as 2000000, is left as it is.
			if (ChannelMode == StringTable.Get(45939))
			{
				if (isSweepMode == true)
				{
					if (hzPerBin < 192d && samplingRate == 3072000d)
					{
						actionRunner.SendMessage(StringTable.Get(148659));
						samplingRate = 192000d;
						UpdateTimeWindow();
					}
					else if (hzPerBin >= 192d && samplingRate == 192000d)
					{
						actionRunner.SendMessage(StringTable.Get(148650));
						samplingRate = 3072000d;
						UpdateTimeWindow();
					}
				}
			}
			else
			{
				if (isSweepMode == true)
				{
					if (hzPerBin < 192d && samplingRate == 1920000d)
					{
						actionRunner.SendMessage(StringTable.Get(148659));
						samplingRate = 192000d;
						UpdateTimeWindow();
					}
					else if (hzPerBin >= 192d && samplingRate == 192000d)
					{
						actionRunner.SendMessage(StringTable.Get(148650));
						samplingRate = 1920000d;
						UpdateTimeWindow();
					}
				}
			}
		}

		private void OnZoomChanged(object sender, ZoomChangedEventArgs e)
		{
			CaptureAxisLimits();
			// This is the zoomed X span. After AdjustSamplingRate may have changed the rate, the
			// span is capped at the rate divided by 1000; for example, 3500 at 3072000 becomes
			// 3072.
			hzPerBin = spectrumScope.Zooming.XMax - spectrumScope.Zooming.XMin;
			isSweepMode = true;
			AdjustSamplingRate();
			if (samplingRate == 2000000d)
			{
				if (hzPerBin > 2000)
				{
					hzPerBin = 2000;
				}
			}
			else if (samplingRate == 3072000d)
			{
				if (hzPerBin > 3072)
				{
					hzPerBin = 3072;
				}
			}
			else if (samplingRate == 250000d)
			{
				if (hzPerBin > 250)
				{
					hzPerBin = 250;
				}
			}
			else if (samplingRate == 1920000d)
			{
				if (hzPerBin > 1920)
				{
					hzPerBin = 1920;
				}
			}
			else if (samplingRate == 192000)
			{
				// Both branches cap the span at 192.
				if (ChannelMode.Contains(StringTable.Get(45939)))
				{
					if (hzPerBin > 192)
					{
						hzPerBin = 192.0;
					}
				}
				else
				{
					if (hzPerBin > 192)
					{
						hzPerBin = 192;
					}
				}
			}

			// Keeps the waterfall on the scope's axis limits and zoom range, with its vertical
			// zoom fixed at 0 to 1024.
			secondaryWaterfall.XAxis.Min.Tick.Value = spectrumScope.XAxis.Min.Tick.Value;
			secondaryWaterfall.XAxis.Max.Tick.Value = spectrumScope.XAxis.Max.Tick.Value;
			secondaryWaterfall.ZoomTo(spectrumScope.Zooming.XMin, spectrumScope.Zooming.XMax, 0, 1024);

			// dr is the span times 1000, divided by a per-rate constant and by the plot width
			// minus 78. For example, at 3072000 with a span of 0.5 and a width of 1000, dr =
			// 500/375/922, so 1/dr+1 is 692.5, which Convert.ToInt32 rounds to even as 692. A dr
			// of 1 or more gives a width of 2.
			double bitwidth = spectrumScope.Size.Width - 78;
			double zoom = (spectrumScope.XAxis.Zooming.Max - spectrumScope.XAxis.Zooming.Min) * 1000;
			double dr = 0;
			if (samplingRate == 3072000d)
			{
				dr = zoom / 375.0 / bitwidth;
				if (dr < 1)
				{
					spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / dr + 1);
				}
				else
				{
					spectrumScope.ChannelLinks[0].Width = (2);
				}
				if (FftSize / dr > 8192)
				{
					bufferLength = 8192;
				}
				else
				{
					bufferLength = FftSize / dr;
				}
			}
			else if (samplingRate == 2000000d)
			{
				dr = zoom / 122.0703 / bitwidth;
				if (dr < 1)
				{
					spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / dr + 1);
				}
				else
				{
					spectrumScope.ChannelLinks[0].Width = (2);
				}
			}
			else if (samplingRate == 250000d)
			{
				dr = zoom / 15.285789 / bitwidth;
				if (dr < 1)
				{
					spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / dr + 1);
				}
				else
				{
					spectrumScope.ChannelLinks[0].Width = 2;
				}
			}
			else if (samplingRate == 1920000d)
			{
				dr = zoom / 234.375 / bitwidth;
				if (dr < 1)
				{
					spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / dr + 1);
				}
				else
				{
					spectrumScope.ChannelLinks[0].Width = 2;
				}
			}

			else
			{
				dr = zoom / 23.4375 / bitwidth;
				if (dr < 1)
				{
					spectrumScope.ChannelLinks[0].Width = Convert.ToInt32(1 / dr + 1);
				}
				else
				{
					spectrumScope.ChannelLinks[0].Width = 2;
				}
			}

			// bufferLength is FftSize divided by dr, capped at 8192; in the example above, any
			// FftSize of 12 or more reaches the cap.
			if (FftSize / dr > 8192)
			{
				bufferLength = 8192;
			}
			else
			{
				bufferLength = FftSize / dr;
			}
			if (bufferLocked == true)
			{
				bufferLocked = false;
				System.Array.Clear(SampleBuffer, 0, Convert.ToInt32(bufferLength));
				spectrumScope.Channels[2].Data.Clear();
				bufferLocked = true;
			}
			RealRanges ranges = e.ZoomValues;
			// isInitialized is set only when the vertical maximum has moved.
			if (ranges.YMax != e.ZoomValues.YOldMax)
				isInitialized = true;

			// Ends sweep mode, so later AdjustSamplingRate calls do nothing until a handler turns
			// it on again.
			isSweepMode = false;
		}

		private String FormatVersion()
		{
			// Each of the four values is rounded to an int by Convert.ToInt32 (to even on .5), and
			// they are joined with the same string-table separator.
			string version = Convert.ToString(Convert.ToInt32(maxLevel)) + StringTable.Get(18387) + Convert.ToString(Convert.ToInt32(thresholdLevel)) + StringTable.Get(18387) + Convert.ToString(Convert.ToInt32(versionBuild)) + StringTable.Get(18387) + Convert.ToString(Convert.ToInt32(versionRevision));
			return version;
		}
	}
}
