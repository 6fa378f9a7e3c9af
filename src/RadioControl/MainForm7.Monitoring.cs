/*
 * Polls a tuner object and keeps a spectrum chart, its cursors and the SDR receiver settings in
 * step with it. StartMonitoring waits until the tuner is ready and reads an initial snapshot of
 * frequency, filter, shift, band and mode. It then sets the chart's X axis and zoom and loops
 * while firstPollPending is set. Each pass compares fresh readings with the previous ones held in
 * fields and refreshes the view, cursors, band markers or gain only when something changed.
 * ApplyGainForMode turns the active band into a stored gain value for ApplyGainValue, which, like
 * UpdateFrequency, acts only when RspDuoDetected is true and finishes with ApplyConfigSafe.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Mitov.PlotLab;
using WelveTor.Properties;

namespace RadioControl
{
	public partial class MainForm7 : Form
	{
		public void StartMonitoring()
		{
			// Polls every 200 ms with no timeout, so if IsReady never returns true this method
			// never gets past here.
			while (!tuner.IsReady())
			{
				Thread.Sleep(200);
			}
			SelectedDevice = Settings.Default.K3Scope;
			string frequency = tuner.GetFrequency();
			string alternateFrequency = tuner.GetAlternateFrequency();
			cwSideTone = tuner.GetCwSideTone();
			filterWidth = (lastFilterWidth = tuner.GetFilterWidth());
			string splitState = tuner.GetSubFilterWidth();
			ifShift = tuner.GetIfShift();
			subIfShift = tuner.GetSubIfShift();
			activeBand = tuner.GetActiveBand();
			FrequencyText = StringTable.Get(76083);
			ApplyWaterfallLevels(StringTable.Get(76092));
			UpdateBandMarkers();
			vfoAMode = tuner.GetMode();
			centerOffset = 0;
			// zoomSettings needs at least four comma-separated numeric entries. Entries 2 and 3
			// are the vertical zoom range, and entries 0 and 1 later give the horizontal span.
			zoomValues = zoomSettings.Split(new char[1] { ',' });
			spanKhz = 3072.0;
			if (SelectedDevice == StringTable.Get(45939))
			{
				Thread.Sleep(500);
				frequency = tuner.GetFrequency();
				UpdateFrequency(frequency);
			}
			centerFrequency = Convert.ToDouble(frequency) / 1000.0;
			((DisplayAxis)((DataChart)chart).XAxis).Min.Tick.Value = centerFrequency - samplingRate / 2000.0 + (centerOffset + (double)channelOffset);
			((AxisValue)((DisplayAxis)((DataChart)chart).XAxis).Max).Tick.Value = centerFrequency + samplingRate / 2000.0 + (centerOffset + (double)channelOffset);
			((DataChart)chart).ZoomTo(centerFrequency - spanKhz / 2.0, centerFrequency + spanKhz / 2.0, Convert.ToDouble(zoomValues[2]), Convert.ToDouble(zoomValues[3]));
			((DataChart)chart).ZoomTo(centerFrequency - spanKhz / 2.0, centerFrequency + spanKhz / 2.0, Convert.ToDouble(zoomValues[2]), Convert.ToDouble(zoomValues[3]));
			ApplyGainForMode();
			connectionLabel = StringTable.Get(124804);
			UpdateView();
			// Loops until firstPollPending is cleared elsewhere. It sleeps 50 ms per pass and
			// skips the whole body unless TuneUnit contains the given text.
			while (firstPollPending)
			{
				Thread.Sleep(50);
				if (!TuneUnit.Contains(StringTable.Get(148633)))
				{
					continue;
				}
				Thread.Sleep(200);
				frequency = tuner.GetFrequency();
				// modeName holds the last frequency pushed to the receiver, so UpdateFrequency
				// runs only when the value actually changes.
				if (SelectedDevice == StringTable.Get(45939) && modeName != frequency)
				{
					UpdateFrequency(frequency);
					modeName = frequency;
				}
				alternateFrequency = tuner.GetAlternateFrequency();
				filterWidth = (lastFilterWidth = tuner.GetFilterWidth());
				cwSideTone = tuner.GetCwSideTone();
				splitStatus = tuner.GetSplitStatus();
				activeBand = tuner.GetActiveBand();
				vfoAMode = tuner.GetMode();
				auxState = tuner.GetSubMode();
				lastSplitState = (splitState = tuner.GetSubFilterWidth());
				// The comparison is on the raw strings, so a change in formatting alone also
				// counts as a new frequency.
				if (frequency != lastFrequency)
				{
					centerFrequency = Convert.ToDouble(frequency) / 1000.0;
					currentMode = vfoAMode;
					if (statusLabelText == StringTable.Get(50546))
					{
						UpdateView();
					}
					// The axis is recentred only when the new centre falls outside the current
					// axis range. Inside the range only the cursors move.
					if (statusLabelText == StringTable.Get(50559) && (centerFrequency > ((AxisValue)((DisplayAxis)((DataChart)chart).XAxis).Max).Tick.Value || centerFrequency < ((DisplayAxis)((DataChart)chart).XAxis).Min.Tick.Value))
					{
						if (SelectedDevice == StringTable.Get(45939))
						{
							UpdateFrequency(frequency);
						}
						((DisplayAxis)((DataChart)chart).XAxis).Min.Tick.Value = centerFrequency - samplingRate / 2000.0 + (centerOffset + (double)channelOffset);
						((AxisValue)((DisplayAxis)((DataChart)chart).XAxis).Max).Tick.Value = centerFrequency + samplingRate / 2000.0 + (centerOffset + (double)channelOffset);
						UpdateView();
					}
					lastFrequency = frequency;
					UpdateCursorPositions();
					// Buffer B and chart channel 2 are emptied after a retune only while
					// bufferLocked is set. The flag is lowered during the clear and raised again
					// afterwards. bufferLength must not exceed the array length, or Array.Clear
					// throws.
					if (bufferLocked)
					{
						bufferLocked = false;
						Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));
						((DataChart)chart).Channels[2].Data.Clear();
						bufferLocked = true;
					}
				}
				if (alternateFrequency != lastAlternateFrequency || lastSplitState != splitState)
				{
					alternateCenterFrequency = Convert.ToDouble(alternateFrequency) / 1000.0;
					lastAlternateFrequency = alternateFrequency;
					lastSplitState = splitState;
					UpdateCursorPositions();
				}
				// currentMode is set from vfoAMode at line 79 on a frequency change, so this block
				// runs only when vfoAMode changes without a frequency change.
				if (vfoAMode != currentMode)
				{
					filterWidth = (lastFilterWidth = tuner.GetFilterWidth());
					ifShift = tuner.GetIfShift();
					subIfShift = tuner.GetSubIfShift();
					currentMode = vfoAMode;
					if (statusLabelText == StringTable.Get(50546))
					{
						UpdateView();
					}
					UpdateCursorPositions();
				}
				// The IF shift is re-read on every pass. Its value in thousandths is tracked
				// through lastPeakLevel so the view refreshes only when it moves.
				ifShift = tuner.GetIfShift();
				bandOffset = Convert.ToDouble(ifShift) / 1000.0;
				if (lastPeakLevel != bandOffset)
				{
					if (statusLabelText == StringTable.Get(50546))
					{
						UpdateView();
					}
					lastPeakLevel = bandOffset;
				}
				subIfShift = tuner.GetSubIfShift();
				passbandHighKhz = Convert.ToDouble(subIfShift) / 1000.0;
				// These are overwritten on every pass, whether or not the frequency changed above.
				centerFrequency = Convert.ToDouble(frequency) / 1000.0;
				lastFrequency = frequency;
				lastIfShift = ifShift;
				UpdateCursorPositions();
				// On a band change, the waterfall levels are saved under the old band name before
				// FrequencyText is switched and then loaded for the new band. Reversing that order
				// would save the old band's levels under the new name.
				if (activeBand != FrequencyText)
				{
					if (filterConfigured && !showLabels)
					{
						ApplyGainForMode();
					}
					pauseRequested = true;
					SaveWaterfallSettings(StringTable.Get(76092));
					FrequencyText = activeBand;
					// The status text is set only if pauseRequested is still true after
					// SaveWaterfallSettings has run.
					if (pauseRequested)
					{
						bandStatusText = StringTable.Get(76103) + FrequencyText;
						pauseRequested = false;
					}
					ApplyWaterfallLevels(StringTable.Get(76092));
					UpdateCursorPositions();
					UpdateBandMarkers();
				}
				if (offsetHz != channelOffset)
				{
					channelOffset = offsetHz;
					if (statusLabelText == StringTable.Get(50546))
					{
						UpdateView();
					}
				}
				// splitStatus is compared with connectionLabel, which was set to a fixed string
				// before the loop. That makes the first pass always apply the cursor colours and
				// visibility.
				if (splitStatus != connectionLabel)
				{
					// When the status matches this string, the colour comes from VFOBPassbandColor
					// and the cursors are hidden only when both isVerbose is set and the toggle
					// button shows highlightColor. Any other status uses SplitPassbandColor and
					// always shows the cursors.
					if (splitStatus == StringTable.Get(18625))
					{
						((DataChart)chart).CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Settings.Default.VFOBPassbandColor);
						if (isVerbose && VfoToggleButton.ForeColor == highlightColor)
						{
							((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[3]).Visible = false;
							((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[4]).Visible = false;
							((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[5]).Visible = false;
							((DataChart)chart).CursorLinks[1].Selection.Visible = false;
						}
						else
						{
							((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[3]).Visible = true;
							((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[4]).Visible = true;
							((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[5]).Visible = true;
							((DataChart)chart).CursorLinks[1].Selection.Visible = true;
						}
					}
					else
					{
						((DataChart)chart).CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(Settings.Default.SplitPassbandColor);
						((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[3]).Visible = true;
						((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[4]).Visible = true;
						((OptionalDisplayCollectionItem)((DataChart)chart).Cursors[5]).Visible = true;
						((DataChart)chart).CursorLinks[1].Selection.Visible = true;
					}
					connectionLabel = splitStatus;
				}
				// The transverter offset is read only while the transverter is active. Switching
				// the transverter on or off refreshes the view separately from offset changes.
				transverterActive = tuner.IsTransverterActive();
				if (transverterActive)
				{
					transverterOffset = tuner.GetTransverterOffset();
					if (transverterOffset != lastTransverterOffset)
					{
						UpdateView();
						lastTransverterOffset = transverterOffset;
					}
				}
				if (transverterActive != lastTransverterActive)
				{
					UpdateView();
					lastTransverterActive = transverterActive;
				}
				// The rest of the pass runs only while isVisible is set and clears it, so the
				// re-zoom happens once per request.
				if (!isVisible)
				{
					continue;
				}
				Thread.Sleep(500);
				// The next pass then compares against this fixed string instead of the real last
				// frequency.
				lastFrequency = StringTable.Get(39394);
				isVisible = false;
				centerFrequency = Convert.ToDouble(frequency) / 1000.0;
				((DisplayAxis)((DataChart)chart).XAxis).Min.Tick.Value = centerFrequency - samplingRate / 2000.0 + (centerOffset + (double)channelOffset);
				((AxisValue)((DisplayAxis)((DataChart)chart).XAxis).Max).Tick.Value = centerFrequency + samplingRate / 2000.0 + (centerOffset + (double)channelOffset);
				// The span comes from zoom entries 0 and 1. For example, "7000,7150" gives 150,
				// which is below 192, so samplingRate becomes 192000. A span of 192 or more
				// selects 3072000.
				spanKhz = Convert.ToDouble(zoomValues[1]) - Convert.ToDouble(zoomValues[0]);
				if (SelectedDevice == StringTable.Get(45939) || SelectedDevice == StringTable.Get(45954))
				{
					if (spanKhz < 192.0)
					{
						IqBandwidthKhz = spanKhz;
						samplingRate = 192000.0;
					}
					else
					{
						IqBandwidthKhz = spanKhz;
						samplingRate = 3072000.0;
					}
				}
				isCapturing = true;
				Thread.Sleep(500);
				((DataChart)chart).ZoomTo(centerFrequency - spanKhz / 2.0, centerFrequency + spanKhz / 2.0, Convert.ToDouble(zoomValues[2]), Convert.ToDouble(zoomValues[3]));
				((DataChart)chart).ZoomTo(centerFrequency - spanKhz / 2.0, centerFrequency + spanKhz / 2.0, Convert.ToDouble(zoomValues[2]), Convert.ToDouble(zoomValues[3]));
				debugEnabled = true;
			}
			// This is reached only after firstPollPending is cleared.
			autoScaleEnabled = false;
		}

		/// <summary>
		/// Picks the stored gain whose band string equals activeBand. If no band matches, nothing
		/// is applied.
		/// </summary>
		public void ApplyGainForMode()
		{
			string band = activeBand;
			if (band == StringTable.Get(48281))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain160);
			}
			else if (band == StringTable.Get(48290))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain80);
			}
			else if (band == StringTable.Get(48299))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain60);
			}
			else if (band == StringTable.Get(48308))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain40);
			}
			else if (band == StringTable.Get(48317))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain30);
			}
			else if (band == StringTable.Get(48326))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain20);
			}
			else if (band == StringTable.Get(48335))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain17);
			}
			else if (band == StringTable.Get(48344))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain15);
			}
			else if (band == StringTable.Get(48353))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain12);
			}
			else if (band == StringTable.Get(48362))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain10);
			}
			else if (band == StringTable.Get(48371))
			{
				ApplyGainValue(Settings.Default.SdrPlayGain6);
			}
		}

		/// <summary>
		/// Sends the current GainReductionState together with the new gain, then applies the
		/// configuration.
		/// </summary>
		private void ApplyGainValue(int gain)
		{
			if (RspDuoDetected)
			{
				int gainReductionState = GainReductionState;
				SetGainReduction(gainReductionState, gain);
				ApplyConfigSafe();
			}
		}

		/// <summary>
		/// The RspDuoDetected check is repeated inside ApplyGainValue, so a call with no device
		/// detected has no effect.
		/// </summary>
		public void SetGain(int gain)
		{
			if (RspDuoDetected)
			{
				ApplyGainValue(gain);
			}
		}

		/// <summary>
		/// Divides the frequency string by 1,000,000 and sets CenterFrequency 0.01 below the result
		/// for either bandwidth. For example, "7074000" gives 7.074 and then 7.064.
		/// </summary>
		private void UpdateFrequency(string frequencyHz)
		{
			if (RspDuoDetected && RspDuoDetected)
			{
				dbPerDivision = Convert.ToDouble(frequencyHz) / 1000000.0;
				if (IqBandwidthKhz - 0.01 < 192.0)
				{
					CenterFrequency = dbPerDivision - 0.01;
					ApplyConfigSafe();
				}
				else
				{
					CenterFrequency = dbPerDivision - 0.01;
					ApplyConfigSafe();
				}
			}
		}
	}
}
