/*
 * Forwards input/output control changes on the form to the device through DeviceCommands, each
 * handler reading its control's current value and writing it as one command. Slider handlers send
 * the raw value, show it as a percentage in a tooltip and, when the SpeechEnable setting is on,
 * speak that percentage. Combo handlers check the shared isLoaded flag: while it is set, a
 * selection change is not sent, and the text-based handlers clear it afterward so later changes go
 * through. The Ctrl+S shortcut and disposal of designer components are handled here too.
 */
using WelveTor.Properties;
using System;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class InputOutputForm : Form
	{
		private void OnBalanceSliderScroll(object sender, ScrollEventArgs e)
		{
			string reply = DeviceCommands.WriteId(balanceSlider.Value);
			// Scales the slider value against 255 to a whole percentage; for example 128 gives
			// 128/255*100 ≈ 50.2, which Convert.ToInt32 rounds to 50, and 255 gives 100.
			int num = Convert.ToInt32((double)balanceSlider.Value / 255.0 * 100.0);
			toolTip.SetToolTip(balanceSlider, num.ToString() + StringTable.Get(128110));
			if (Settings.Default.SpeechEnable)
			{
				// StopSpeaking comes before Speak, so each scroll step halts the previous
				// announcement before starting its own.
				SpeechService.StopSpeaking();
				SpeechService.Speak(num.ToString() + StringTable.Get(128113));
			}
		}

		private void OnRedSliderScroll(object sender, ScrollEventArgs e)
		{
			string reply = DeviceCommands.WriteUsbIfOutLevel(redSlider.Value);
			int num = Convert.ToInt32((double)redSlider.Value / 255.0 * 100.0);
			toolTip.SetToolTip(redSlider, num.ToString() + StringTable.Get(128110));
			if (Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(num.ToString() + StringTable.Get(128113));
			}
		}

		private void OnBlueSliderScroll(object sender, ScrollEventArgs e)
		{
			DeviceCommands.WriteAccIfOutLevel(blueSlider.Value);
			int num = Convert.ToInt32((double)blueSlider.Value / 255.0 * 100.0);
			toolTip.SetToolTip(blueSlider, num.ToString() + StringTable.Get(128110));
			if (Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				SpeechService.Speak(num.ToString() + StringTable.Get(128113));
			}
		}

		private void OnLanguageChanged(object sender, EventArgs e)
		{
			// While isLoaded is set, the selection is neither written nor spoken; the flag is
			// cleared either way, so only the first change after it is set is skipped.
			if (!this.isLoaded)
			{
				string reply = DeviceCommands.WriteAccUsbOutSelect(languageCombo.SelectedItem.ToString());
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(128242) + languageCombo.Text);
				}
			}
			this.isLoaded = false;
		}

		private void OnStepComboChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string reply = DeviceCommands.WriteUsbOutSelect(stepCombo.SelectedItem.ToString());
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(128297) + stepCombo.Text);
				}
			}
			this.isLoaded = false;
		}

		private void OnChannelComboChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string reply = DeviceCommands.WriteAccOutSelect(channelCombo.SelectedItem.ToString());
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(128332) + channelCombo.Text);
				}
			}
			this.isLoaded = false;
		}

		private void OnDimmerComboChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string reply = DeviceCommands.WriteUsbAfBeepOutSelect(dimmerCombo.SelectedItem.ToString());
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(128379) + dimmerCombo.Text);
				}
			}
			this.isLoaded = false;
		}

		private void OnAgeChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string reply = DeviceCommands.WriteKioskState(ageCombo.SelectedItem.ToString());
				if (Settings.Default.SpeechEnable)
				{
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(128379) + ageCombo.Text);
				}
			}
			this.isLoaded = false;
		}

		private void OnFormKeyDown(object sender, KeyEventArgs e)
		{
			// Ctrl+S runs the save button's Click handler, the same path as clicking the button.
			if (e.Control && e.KeyCode == Keys.S)
			{
				saveButton.PerformClick();
			}
		}

		private void OnFilterComboChanged(object sender, EventArgs e)
		{
			// Unlike the text-based combo handlers, this handler sends the selected index rather
			// than the text and does not clear isLoaded.
			if (!this.isLoaded)
			{
				// The index is padded to at least two characters: 3 becomes "03", 12 stays "12",
				// and -1 with no selection stays "-1".
				string value = filterCombo.SelectedIndex.ToString().PadLeft(2, '0');
				DeviceCommands.WriteStatus(value);
			}
		}

		private void OnPowerComboChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string value = powerCombo.SelectedIndex.ToString().PadLeft(2, '0');
				DeviceCommands.WriteSecondaryStatus(value);
			}
		}

		private void OnModeComboChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string value = modeCombo.SelectedIndex.ToString().PadLeft(2, '0');
				string reply = DeviceCommands.WriteTertiaryStatus(value);
			}
		}

		private void OnFirstVoiceComboChanged(object sender, EventArgs e)
		{
			if (!this.isLoaded)
			{
				string value = firstVoiceCombo.SelectedIndex.ToString().PadLeft(2, '0');
				string reply = DeviceCommands.WriteDataOffModInput(value);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components is disposed only on an explicit Dispose call and when it exists;
			// base.Dispose runs in both cases.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
