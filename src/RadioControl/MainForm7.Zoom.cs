/*
 * Handles zoom, pan and reset of the spectrum chart and keeps the waterfall display, trace line
 * width and trace buffer length in step with it. The zoom buttons change the chart, and each chart
 * zoom raises OnDisplayZoomChanged. That handler works out the visible bandwidth, bins per pixel
 * and bufferLength from samplingRate. Every zoom path ends with the same step: if bufferLocked is
 * set, it empties traceBufferB and chart channel 2. Other helpers build a key string from the
 * stored zoom limits and load per-band waterfall levels from the application settings.
 */
#region Using directives

using System;
using System.Windows.Forms;
using Mitov.PlotLab;

#endregion

#region NameSpace : RadioControl

namespace RadioControl
{
	#region Type : MainForm7

	public partial class MainForm7 : Form
	{
		private void OnCountTextChanged(object sender, EventArgs e)
		{
			// Text that is empty, non-numeric or outside -32768..32767 keeps the count as it was.
			if (!short.TryParse(this.countTextBox.Text, out short parsed)) return;
			// Only the parse is checked, so zero and negative counts are accepted and stored as
			// the smoothing window; decimation then restarts at 1.
			this.count = parsed;
			this.settingsStore.SmoothingWindow = this.count;
			this.decimation = 1;
		}

		private void OnZoomOutClick(object sender, EventArgs e)
		{
			this.chart.ZoomBy(0.8, 1.0);
			this.isCapturing = true;
			this.debugEnabled = true;
			// The flag is cleared while the first bufferLength entries of traceBufferB and channel
			// 2's data are wiped, then set again, so it ends as it started.
			if (this.bufferLocked)
			{
				this.bufferLocked = false;
				Array.Clear((Array)this.traceBufferB, 0, Convert.ToInt32(this.bufferLength));
				this.chart.Channels[2].Data.Clear();
				this.bufferLocked = true;
			}
		}

		private void OnZoomInClick(object sender, EventArgs e)
		{
			this.chart.ZoomBy(1.2, 1.0);
			this.isCapturing = true;
			this.debugEnabled = true;
			if (this.bufferLocked)
			{
				this.bufferLocked = false;
				Array.Clear((Array)this.traceBufferB, 0, Convert.ToInt32(this.bufferLength));
				this.chart.Channels[2].Data.Clear();
				this.bufferLocked = true;
			}
		}

		private void OnZoomResetClick(object sender, EventArgs e)
		{
			double center = this.centerFrequency;
			if (this.transverterActive)
			{
				// The transverter offset is divided by 1000 to bring it into axis units before adding it
				// to the centre.
				center = (double)this.transverterOffset / 1000.0 + this.centerFrequency;
			}
			// For the matched device, the span is ±samplingRate/2000 = ±1536 around the centre.
			// For example, with centre 7000 and zero offsets, the axis runs from 5464 to 8536.
			if ((this.SelectedDevice == StringTable.Get(45939)))
			{
				this.samplingRate = 3072000.0;
				this.IqBandwidthKhz = 3072.0;
				this.isCalibrating = true;
				this.isCapturing = true;
				this.buffersInitialized = true;
				this.chart.XAxis.Min.Tick.Value = center - this.samplingRate / 2000.0 + (this.centerOffset + this.channelOffset + this.baseOffset + this.markerLevel);
				this.chart.XAxis.Max.Tick.Value = center + this.samplingRate / 2000.0 + (this.centerOffset + this.channelOffset + this.baseOffset + this.markerLevel);
			}
			else
			{
				// Any other device gets ±1920000/1920 = ±1000 around the centre. The four offsets
				// are added to both ends, so they shift the range without changing its width.
				this.samplingRate = 1920000.0;
				this.chart.XAxis.Min.Tick.Value = center - this.samplingRate / 1920.0 + (this.centerOffset + this.channelOffset + this.baseOffset + this.markerLevel);
				this.chart.XAxis.Max.Tick.Value = center + this.samplingRate / 1920.0 + (this.centerOffset + this.channelOffset + this.baseOffset + this.markerLevel);
			}
			// The current zoom is turned off so that the axis limits just set are shown, then a
			// unit zoom factor is applied.
			this.chart.ZoomOff();
			this.chart.ZoomBy(1.0, 1.0);
			this.isCapturing = true;
			this.debugEnabled = true;
			if (this.bufferLocked)
			{
				this.bufferLocked = false;
				Array.Clear((Array)this.traceBufferB, 0, Convert.ToInt32(this.bufferLength));
				this.chart.Channels[2].Data.Clear();
				this.bufferLocked = true;
			}
		}

		private void OnUndoZoomClick(object sender, EventArgs e)
		{
			this.chart.UndoZoom();
			this.isCapturing = true;
			this.debugEnabled = true;
			if (this.bufferLocked)
			{
				this.bufferLocked = false;
				Array.Clear((Array)this.traceBufferB, 0, Convert.ToInt32(this.bufferLength));
				this.chart.Channels[2].Data.Clear();
				this.bufferLocked = true;
			}
		}

		private void OnSelectZoomModeClick(object sender, EventArgs e)
		{
			this.chart.NavigateMode = DisplayNavigateMode.Rectangular;
			this.firstStyleButton.ForeColor = this.highlightColor;
			this.firstStyleButton.FlatStyle = FlatStyle.Standard;
			this.popupButton.ForeColor = this.secondaryColor;
			this.popupButton.FlatStyle = FlatStyle.Popup;
		}

		private void OnSelectPanModeClick(object sender, EventArgs e)
		{
			this.chart.NavigateMode = DisplayNavigateMode.Horizontal;
			this.firstStyleButton.ForeColor = this.secondaryColor;
			this.firstStyleButton.FlatStyle = FlatStyle.Popup;
			this.popupButton.ForeColor = this.highlightColor;
			this.popupButton.FlatStyle = FlatStyle.Standard;
		}

		private void OnDisplayZoomChanged(object sender, ZoomChangedEventArgs e)
		{
			this.CaptureAxisLimits();
			// The visible bandwidth is the zoomed X span. Below, it is capped at the sampling rate
			// in kHz for each rate the code recognises; other rates are not capped.
			this.IqBandwidthKhz = this.chart.Zooming.XMax - this.chart.Zooming.XMin;
			this.isCapturing = true;
			if (this.samplingRate == 2000000.0)
			{
				if (this.IqBandwidthKhz > 2000.0)
				{
					this.IqBandwidthKhz = 2000.0;
				}
			}
			else if (this.samplingRate == 3072000.0)
			{
				if (this.IqBandwidthKhz > 3072.0)
				{
					this.IqBandwidthKhz = 3072.0;
				}
			}
			else if (this.samplingRate == 250000.0)
			{
				if (this.IqBandwidthKhz > 250.0)
				{
					this.IqBandwidthKhz = 250.0;
				}
			}
			else if (this.samplingRate == 1920000.0)
			{
				if (this.IqBandwidthKhz > 1920.0)
				{
					this.IqBandwidthKhz = 1920.0;
				}
			}
			else if (this.samplingRate == 192000.0)
			{
				// For the matched device at 192000, a span wider than 192 also switches
				// samplingRate to 3072000. Because this comes before the bin chain below, the
				// 3072000 branch computes the width in this same call.
				if (this.SelectedDevice.Contains(StringTable.Get(45939)))
				{
					if (this.IqBandwidthKhz > 192.0)
					{
						this.IqBandwidthKhz = 192.0;
						this.isCalibrating = true;
						this.samplingRate = 3072000.0;
					}
				}
				else if (this.IqBandwidthKhz > 192.0)
				{
					this.IqBandwidthKhz = 192.0;
				}
			}
			// The waterfall copies the chart's axis limits and zoomed X range, with its Y range
			// fixed at 0 to 1024.
			this.waterfallDisplay.XAxis.Min.Tick.Value = this.chart.XAxis.Min.Tick.Value;
			this.waterfallDisplay.XAxis.Max.Tick.Value = this.chart.XAxis.Max.Tick.Value;
			this.waterfallDisplay.ZoomTo(this.chart.Zooming.XMin, this.chart.Zooming.XMax, 0.0, 1024.0);
			// 78 pixels of the chart width are not plot area, so plotWidth is the pixel count the trace
			// is drawn across.
			int plotWidth = this.chart.Size.Width - 78;
			// The span in axis units is scaled by 1000, so a 192-unit zoom gives 192000.
			double spanHz = (this.chart.XAxis.Zooming.Max - this.chart.XAxis.Zooming.Min) * 1000.0;
			double binsPerPixel = 0.0;
			if (this.samplingRate == 3072000.0)
			{
				// binsPerPixel is frequency bins per pixel: span in Hz over a fixed bin width over pixels.
				// For example, a 192 kHz span is 192000 / 187.5 = 1024 bins, and on 1024 pixels
				// that gives binsPerPixel = 1.0.
				binsPerPixel = spanHz / 187.5 / plotWidth;
				if (binsPerPixel < 1.0)
				{
					// When a bin covers more than one pixel, the line is widened to fill the gap.
					// For example, binsPerPixel = 0.25 gives Convert.ToInt32(5.0) = 5.
					this.chart.ChannelLinks[0].Width = Convert.ToInt32(1.0 / binsPerPixel + 1.0);
				}
				else
				{
					this.chart.ChannelLinks[0].Width = 2;
				}
				// This cap and bufferLength are computed again after the chain for every rate, and
				// that later value is the one that stays.
				if (this.SamplesPerFrame / binsPerPixel > 16384.0)
				{
					this.bufferLength = 16384.0;
				}
				else
				{
					this.bufferLength = this.SamplesPerFrame / binsPerPixel;
				}
			}
			else if (this.samplingRate == 2000000.0)
			{
				// For example, a 2000-unit span on 1000 pixels gives 2000000 / 122.0703 / 1000 ≈
				// 16.4 bins per pixel, which is at least 1, so the width is 2.
				binsPerPixel = spanHz / 122.0703 / plotWidth;
				if (binsPerPixel < 1.0)
				{
					this.chart.ChannelLinks[0].Width = Convert.ToInt32(1.0 / binsPerPixel + 1.0);
				}
				else
				{
					this.chart.ChannelLinks[0].Width = 2;
				}
			}
			else if (this.samplingRate == 250000.0)
			{
				binsPerPixel = spanHz / 15.285789 / plotWidth;
				if (binsPerPixel < 1.0)
				{
					this.chart.ChannelLinks[0].Width = Convert.ToInt32(1.0 / binsPerPixel + 1.0);
				}
				else
				{
					this.chart.ChannelLinks[0].Width = 2;
				}
			}
			else if (this.samplingRate == 1920000.0)
			{
				binsPerPixel = spanHz / 117.1875 / plotWidth;
				if (binsPerPixel < 1.0)
				{
					this.chart.ChannelLinks[0].Width = Convert.ToInt32(1.0 / binsPerPixel + 1.0);
				}
				else
				{
					this.chart.ChannelLinks[0].Width = 2;
				}
			}
			else
			{
				// This branch covers 192000 and any rate not matched above, all with the same bin
				// width.
				binsPerPixel = spanHz / 11.71875 / plotWidth;
				if (binsPerPixel < 1.0)
				{
					this.chart.ChannelLinks[0].Width = Convert.ToInt32(1.0 / binsPerPixel + 1.0);
				}
				else
				{
					this.chart.ChannelLinks[0].Width = 2;
				}
			}
			// If binsPerPixel is 0 (a zero-width zoom), the division gives infinity for a positive
			// SamplesPerFrame, so the cap applies.
			if (this.SamplesPerFrame / binsPerPixel > 16384.0)
			{
				// For example, SamplesPerFrame 4096 with binsPerPixel 0.25 gives exactly 16384.
				// With binsPerPixel 2.0 it gives 2048, so fewer samples are kept when many bins
				// share a pixel.
				this.bufferLength = 16384.0;
			}
			else
			{
				this.bufferLength = this.SamplesPerFrame / binsPerPixel;
			}
			// The buffer is cleared after bufferLength is updated, so the wipe covers the new
			// length.
			if (this.bufferLocked)
			{
				this.bufferLocked = false;
				Array.Clear((Array)this.traceBufferB, 0, Convert.ToInt32(this.bufferLength));
				this.chart.Channels[2].Data.Clear();
				this.bufferLocked = true;
			}
			// debugEnabled is raised only when this zoom changed the Y maximum; a change to X
			// alone leaves it as it was.
			if (!(e.ZoomValues.YMax == e.ZoomValues.YOldMax))
			{
				this.debugEnabled = true;
			}
		}

		private string BuildSettingsKey()
		{
			// Each of the four stored zoom limits is rounded to an int with Convert.ToInt32, which
			// rounds halves to even. They are joined in the order XMin, XMax, YMin, YMax with the
			// same table separator.
			string text = Convert.ToString(Convert.ToInt32(this.zoomXMin)) + StringTable.Get(18387) + Convert.ToString(Convert.ToInt32(this.zoomXMax)) + StringTable.Get(18387) + Convert.ToString(Convert.ToInt32(this.zoomYMin)) + StringTable.Get(18387) + Convert.ToString(Convert.ToInt32(this.zoomYMax));
			return text;
		}

		private void ApplyWaterfallLevels(string band)
		{
			// Calls from another thread are re-run on the form's thread through a blocking Invoke
			// and then return, so the controls below are only touched on the UI thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new Action<string>(this.ApplyWaterfallLevels), band);
				return;
			}
			// For the matched unit, FrequencyText is cut to the two characters starting at index 2
			// before the band lookup. A table prefix is added back at the end of the method.
			if ((this.TuneUnit == StringTable.Get(148666)))
			{
				this.FrequencyText = this.FrequencyText.Substring(2, 2);
			}
			string levels;
			string[] array;
			string bandText = this.FrequencyText;
			// The band text is compared with each table entry in turn, and any text that matches
			// none of them falls through to the last settings entry.
			if (bandText == StringTable.Get(48281))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall160;
			}
			else if (bandText == StringTable.Get(48290))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall80;
			}
			else if (bandText == StringTable.Get(48299))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall60;
			}
			else if (bandText == StringTable.Get(48308))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall40;
			}
			else if (bandText == StringTable.Get(48317))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall30;
			}
			else if (bandText == StringTable.Get(48326))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall20;
			}
			else if (bandText == StringTable.Get(48335))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall17;
			}
			else if (bandText == StringTable.Get(48344))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall15;
			}
			else if (bandText == StringTable.Get(48353))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall12;
			}
			else if (bandText == StringTable.Get(48362))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall10;
			}
			else if (bandText == StringTable.Get(48371))
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall6;
			}
			else
			{
				levels = global::WelveTor.Properties.Settings.Default.KX3Waterfall2;
			}
			// The stored setting is comma-separated. Its first two fields must parse as 16-bit
			// integers, or Convert.ToInt16 throws.
			array = levels.Split(new char[]
			{
				','
			});
			this.voiceSlider.Value = (int)Convert.ToInt16(array[0]);
			this.digitalSlider.Value = (int)Convert.ToInt16(array[1]);
			// The level axis takes the slider values after they are set: the first field becomes
			// the maximum and the second becomes the minimum.
			this.WaterfallPlot.Levels.Axis.Max = (double)this.voiceSlider.Value;
			this.WaterfallPlot.Levels.Axis.Min = (double)this.digitalSlider.Value;
			if ((this.TuneUnit == StringTable.Get(148666)))
			{
				this.FrequencyText = StringTable.Get(76103) + this.FrequencyText;
			}
		}
	}

	#endregion
}

#endregion
