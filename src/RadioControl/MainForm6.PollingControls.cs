/*
 * Event handlers of MainForm6 send slider, button and menu changes to the device through
 * DeviceCommands and update hover tooltips. When the SpeechEnable setting is on, they also speak a
 * label with the value. Several handlers branch on the shared fields currentMode, currentBand,
 * bnBand and offsetEnabled, which pick the write that is sent or show a message box instead.
 * pollTimer drives OnPollTimerElapsed, which reads a device value and hands it to
 * UpdateVfoFrequency; OnPollCheckChanged, CycleIntervalSelection, ToggleSatelliteMode and
 * ResumePolling start, stop or retime it. The Checked state of each menu item records whether the
 * secondary or auxiliary form is open.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		private void OnNoiseWidthScroll(object sender, ScrollEventArgs e)
		{
			// When currentMode differs from the compared string, the generic noise-width write is
			// used. Otherwise WriteDeviceValue is called with a key chosen by bnBand, and if
			// bnBand matches none of the three strings nothing is written.
			if (currentMode != StringTable.Get(20791))
			{
				string bnBandOut = DeviceCommands.WriteNoiseWidthLevel(levelSlider.Value);
			}
			else
			{
				if (bnBand == StringTable.Get(46656))
				{
					string bnBandOutHF = DeviceCommands.WriteDeviceValue( StringTable.Get(18448), levelSlider.Value);
				}
				else if (bnBand == StringTable.Get(46789))
				{
					string bnBandOut50 = DeviceCommands.WriteDeviceValue( StringTable.Get(46798), levelSlider.Value);
				}
				else if (bnBand == StringTable.Get(46803))
				{
					string bnBandOutVHF = DeviceCommands.WriteDeviceValue( StringTable.Get(46812), levelSlider.Value);
				}
			}
			// Maps the 0..255 slider into 1..100: 0 gives 1, 128 gives 12672/255 = 49 plus 1 = 50,
			// and 255 gives 100.
			int valueInd = ((levelSlider.Value) * 99 / 255) + 1;
			hoverTips.SetToolTip(levelSlider, Convert.ToString(valueInd));
			if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
			{
				// Any announcement in progress is stopped before the new value is spoken; each
				// handler below repeats this pair.
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.Get(233061) + Convert.ToString(valueInd));
			}
		}

		private void OnNoiseBlankerLevelScroll(object sender, ScrollEventArgs e)
		{
			DeviceCommands.WriteNoiseBlankerLevel(Convert.ToInt32(noiseBlankerLevelSlider.Value));
			// Scales the 0..255 slider by 100 with truncating integer division, so 255
			// shows 100 and small positions can show 0.
			int valueInd = ((noiseBlankerLevelSlider.Value) * 100 / 255);
			hoverTips.SetToolTip(noiseBlankerLevelSlider, Convert.ToString(valueInd));
			if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.Get(233102) + Convert.ToString(valueInd));
			}
		}

		private void OnDigiSelLevelScroll(object sender, ScrollEventArgs e)
		{
			// In the mode matched here the scroll does nothing at all, neither writing nor
			// speaking.
			if (currentMode != StringTable.Get(20791))
			{
				string micLevel = DeviceCommands.WriteDigiSelLevel(offsetSlider.Value);
				if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(233143) + Convert.ToString(offsetSlider.Value));
				}
			}
		}

		private void OnNoiseReductionLevelScroll(object sender, ScrollEventArgs e)
		{
			DeviceCommands.WriteNoiseReductionLevel(brightnessSlider2.Value);
			// Scales 0..255 down to 0..15 with truncation, e.g. 128 gives 1920/255 = 7.
			int valueInd = ((brightnessSlider2.Value) * 15 / 255);
			hoverTips.SetToolTip(brightnessSlider2, Convert.ToString(valueInd));
			if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.Get(233174) + Convert.ToString(valueInd));
			}
		}

		private void OnManualNotchScroll(object sender, ScrollEventArgs e)
		{
			// The raw slider value is spoken and no tooltip is set here.
			DeviceCommands.WriteManualNotchLevel(gainSlider.Value);
			if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.Get(233219) + Convert.ToString(gainSlider.Value));
			}
		}

		private void OnApfPositionScroll(object sender, ScrollEventArgs e)
		{
			// The position is neither written nor spoken when currentMode equals either of the two
			// strings.
			if ((currentMode != StringTable.Get(44223)) && (currentMode != StringTable.Get(38024)))
			{
				string compOut = DeviceCommands.WriteApfPosition(primarySlider.Value);
				if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(233244) + Convert.ToString(primarySlider.Value));
				}
			}
		}

		private void OnApfLevelScroll(object sender, ScrollEventArgs e)
		{
			// WriteApfLevel takes a string, so the value is converted first; the tooltip shows the
			// raw slider value without scaling.
			string micScanValue = DeviceCommands.WriteApfLevel(Convert.ToString(secondarySlider.Value));
			int valueInd = (secondarySlider.Value);
			hoverTips.SetToolTip(secondarySlider, Convert.ToString(valueInd));
			if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.Get(233271) + Convert.ToString(valueInd));
			}
		}

		private void OnIfFilterWidthScroll(object sender, ScrollEventArgs e)
		{
			DeviceCommands.WriteIfFilterWidth(bandwidthSlider.Value);
			if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(StringTable.Get(233292) + Convert.ToString(bandwidthSlider.Value));
			}
		}

		private void ToggleAuxiliaryForm(object sender, EventArgs e)
		{
			// The menu item's Checked state alone decides whether a new ScanningForm is created
			// and shown or the one held in auxiliaryForm is closed, so the two must stay in step.
			if (auxiliaryFormMenuItem.Checked == false)
			{
				Form panel = new ScanningForm(this);
				auxiliaryForm = panel;
				auxiliaryForm.Show();
				auxiliaryFormMenuItem.Checked = true;
			}
			else
			{
				auxiliaryForm.Close();
				auxiliaryFormMenuItem.Checked = false;
			}
		}

		private void ToggleSecondaryForm(object sender, EventArgs e)
		{
			// While offsetEnabled is true only a message is shown and the form is not toggled.
			if (offsetEnabled)
			{
				DialogResult dialog = MessageBox.Show(StringTable.Get(53106));
			}
			else
			{
				if (secondaryFormMenuItem.Checked == false)
				{
					Form panel = new MainForm5(this);
					secondaryForm = panel;
					secondaryForm.Show();
					secondaryFormMenuItem.Checked = true;
				}
				else
				{
					secondaryForm.Close();
					secondaryFormMenuItem.Checked = false;
				}
			}
		}

		private void RefreshRadioStatus(object sender, EventArgs e)
		{
			// The result of WriteMainBand goes to a local that shadows the currentMode field, so
			// the field keeps its value; SyncRadioStatus makes the same two calls.
			DeviceCommands.ExchangeMainSub();
			string currentMode = DeviceCommands.WriteMainBand();
		}

		private void SyncRadioStatus(object sender, EventArgs e)
		{
			DeviceCommands.ExchangeMainSub();
			string currentMode = DeviceCommands.WriteMainBand();
		}

		private void ToggleSatelliteMode(object sender, EventArgs e)
		{
			if (offsetEnabled)
			{
				DialogResult dialog = MessageBox.Show(StringTable.Get(53207));
			}
			else
			{
				// When filterLocked is false the filter-reset button is drawn inactive before
				// either branch runs.
				if (filterLocked == false)
				{
					buttonFilterReset.ForeColor = inactiveColor;
					buttonFilterReset.FlatStyle = FlatStyle.Popup;
				}

				// satButton's ForeColor holds the toggle state, with activeColor meaning on. This
				// branch stops and disables pollTimer, sends StringTable.Get(18625) to
				// WriteSatelliteMode and SetOverlayVisible, then clears filterLocked.
				if (satButton.ForeColor == activeColor)
				{
					pollTimer.Stop();
					pollTimer.Enabled = false;
					string split = DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
					SetOverlayVisible(StringTable.Get(18625));
					satButton.ForeColor = inactiveColor;
					satButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
					filterLocked = false;
					buttonFilterReset.ForeColor = inactiveColor;
					buttonFilterReset.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
				}
				else
				{
					// Before switching on, an open secondary form is closed. WriteSplit and
					// splitStatus get the 18625 value, and then the 18632 value goes to
					// WriteSatelliteMode and the overlay.
					if (secondaryFormMenuItem.Checked == true)
					{
						secondaryForm.Close();
						secondaryFormMenuItem.Checked = false;
					}
					DeviceCommands.WriteSplit(StringTable.Get(18625));
					splitStatus = StringTable.Get(18625);
					string split = DeviceCommands.WriteSatelliteMode(StringTable.Get(18632));
					SetOverlayVisible(StringTable.Get(18632));
					satButton.ForeColor = activeColor;
					satButton.FlatStyle = FlatStyle.Standard;
					// Polling resumes only if isFlagEighteen was set by the poll checkbox; setting
					// Enabled to true starts the timer.
					if (isFlagEighteen == true)
					{
						pollTimer.Enabled = true;
					}
					else
					{
						pollTimer.Enabled = false;
					}
				}
			}
		}

		private void ToggleAfc(object sender, EventArgs e)
		{
			// connectButton's colour picks the value sent, 18632 when inactive and 18625
			// otherwise; the button itself is not recoloured here.
			if (connectButton.ForeColor == inactiveColor)
			{
				string sub = DeviceCommands.WriteAfc(StringTable.Get(18632));
			}
			else
			{
				string sub = DeviceCommands.WriteAfc(StringTable.Get(18625));
			}
		}

		private void OnPollCheckChanged(object sender, EventArgs e)
		{
			if (pollCheckBox.Checked == true)
			{
				// isFlagEighteen mirrors the checkbox so ToggleSatelliteMode knows whether to
				// re-enable the timer. The interval is applied before Start so a value chosen by
				// CycleIntervalSelection takes effect.
				isFlagEighteen = true;
				pollTimer.Interval = pollIntervalMs;
				pollTimer.Start();
			}
			else
			{
				isFlagEighteen = false;
				pollTimer.Stop();
			}
		}

		private void CycleIntervalSelection(object sender, EventArgs e)
		{
			// Cycles the label 37986 to 44665 to 39791 and back, with intervals of 5000, 10000 and
			// 1000 ms. Text matching none of the three changes nothing.
			if (intervalCheckBox.Text == StringTable.Get(37986))
			{
				intervalCheckBox.Text = StringTable.Get(44665);
				intervalText = StringTable.Get(44665);
				pollIntervalMs = 5000;
				pollTimer.Interval = 5000;
				intervalCheckBox.Checked = true;
			}
			else if (intervalCheckBox.Text == StringTable.Get(44665))
			{
				intervalCheckBox.Text = StringTable.Get(39791);
				intervalText = StringTable.Get(39791);
				pollIntervalMs = 10000;
				pollTimer.Interval = 10000;
				intervalCheckBox.Checked = true;
			}
			else if (intervalCheckBox.Text == StringTable.Get(39791))
			{
				intervalCheckBox.Text = StringTable.Get(37986);
				intervalText = StringTable.Get(37986);
				pollIntervalMs = 1000;
				pollTimer.Interval = 1000;
				intervalCheckBox.Checked = true;
			}
		}


		/// <summary>
		/// Each timer tick reads a value, and unless it equals the compared string, passes it to
		/// UpdateVfoFrequency and stores it in frequencyVFO_B.
		/// </summary>
		public void OnPollTimerElapsed(Object source, ElapsedEventArgs e)
		{
			string freq = DeviceCommands.ReadCalibratedValue();
			if (freq != StringTable.Get(5825))
			{
				UpdateVfoFrequency(freq);
				frequencyVFO_B = freq;
			}
		}

		private void ResumePolling(object sender, EventArgs e)
		{
			pollTimer.Start();
		}

		private void ShowBandPanel(object sender, EventArgs e)
		{
			// If currentBand matches any of six strings or currentMode matches another, a
			// transverter-output write is sent first. The BandPanel setting then records which
			// panel is shown, and SaveAndResetBands runs before offsetEnabled is cleared.
			if (currentBand == StringTable.Get(38009) || currentBand == StringTable.Get(44223) || currentBand == StringTable.Get(38024) || currentBand == StringTable.Get(38069) || currentBand == StringTable.Get(53326) || currentBand == StringTable.Get(38054) || currentMode == StringTable.Get(44164))
			{
				string split = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
			}
			bandPanel.BringToFront();
			WelveTor.Properties.Settings.Default.BandPanel = StringTable.Get(18314);
			SaveAndResetBands();
			// Showing the band panel clears offsetEnabled, which releases the guards in
			// ToggleSecondaryForm and ToggleSatelliteMode.
			offsetEnabled = false;
		}

		private void ShowExtraPanel(object sender, EventArgs e)
		{
			// The extra panel cannot be shown while the secondary form's menu item is checked;
			// only a message appears.
			if (secondaryFormMenuItem.Checked == true)
			{
				DialogResult dialog = MessageBox.Show(StringTable.Get(53341));
			}
			else
			{
				extraPanel.BringToFront();
				WelveTor.Properties.Settings.Default.BandPanel = StringTable.Get(53444);
			}
		}
	}
}
