/*
 * Handles the main form's menu toggles that open and close child windows, and one-digit-at-a-time
 * editing of the frequency display. Each toggle handler uses its menu item's check mark to decide
 * whether to open or close. To open, it builds a new form around this instance and shows it; to
 * close, it closes the stored form. The Uncheck/SetLevel/Stop/Reset callbacks only clear check
 * marks, so the next toggle opens a fresh window. A mouse down on the display puts the form in
 * digitSelectMode, where the up/down buttons call AddToFrequency instead of StepFrequency. Key
 * presses replace the digit at cursorPosition and send the rebuilt number to the device.
 */
#pragma warning disable
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		/// <summary>
		/// Maps a level code to the menu item whose check is cleared. 100 clears firstMenuItem, 1
		/// clears menuSpectrum and 2 clears menuSpectrumB. Any other value, for example 3, clears
		/// scopeMenuItem.
		/// </summary>
		public void SetLevel(int level)
		{
			if (level == 100)
			{
				firstMenuItem.Checked = false;
			}
			else if (level == 1)
			{
				menuSpectrum.Checked = false;
			}
			else if (level == 2)
			{
				menuSpectrumB.Checked = false;
			}
			else
			{
				scopeMenuItem.Checked = false;
			}
		}

		public void UncheckSpotMenu()
		{
			memoryMenuItem.Checked = false;
		}

		public void Stop()
		{
			keyerMenuItem.Checked = false;
		}

		public void Reset()
		{
			logMenuItem.Checked = false;
		}

		public void UncheckMemoryMenu(bool value)
		{
			PanelMenuItem.Checked = false;
		}

		public void UncheckDStarMenu(bool value)
		{
			secondaryFormMenuItem.Checked = false;
		}

		public void UncheckInputOutputMenu(bool value)
		{
			optionsMenuItem.Checked = false;
		}

		public void UncheckKeyerMemoryMenu(bool value)
		{
			audioMenuItem.Checked = false;
		}

		/// <summary>
		/// Clears four state flags together and then hands focus to brightnessSlider.
		/// </summary>
		public void KeypadClosed()
		{
			IsMuted = false;
			KeypadOpen = false;
			IsConnected = false;
			memoryEnabled = false;
			brightnessSlider.Focus();
		}

		public void UncheckMacroMenu(bool value)
		{
			ScopeToolMenuItem.Checked = false;
		}

		public void UncheckPageCacheMenu(bool value)
		{
			tunerMenuItem.Checked = false;
		}

		public bool IsOpen()
		{
			return isEntry16Enabled;
		}

		public string GetMessage()
		{
			return StringTable.GetString(51070);
		}

		public bool IsTransverterActive()
		{
			return offsetEnabled;
		}

		/// <summary>
		/// The offset is used in OnFrequencyKeyDown, where it is subtracted from the typed
		/// frequency while IsTransverterActive is true.
		/// </summary>
		public double GetTransverterOffset()
		{
			return offsetHz;
		}

		public double GetLowerEdge()
		{
			return lowFrequencyHz;
		}

		public double GetUpperEdge()
		{
			return highFrequencyHz;
		}

		public void UncheckScanningMenu(bool value)
		{
			auxiliaryFormMenuItem.Checked = false;
		}

		/// <summary>
		/// Stops speech only when speech is enabled in settings.
		/// </summary>
		public void Close2()
		{
			if (WelveTor.Properties.Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
			}
		}

		/// <summary>
		/// When either spectrum window is checked, the scope change is bracketed by two device
		/// commands. Entry 18625 is sent and followed by a 500 ms wait, the scope opens or closes,
		/// and then entry 18632 is sent. The sleeps block the UI thread.
		/// </summary>
		private void ToggleScope(object sender, EventArgs e)
		{
			if (!scopeMenuItem.Checked)
			{
				if (menuSpectrum.Checked || menuSpectrumB.Checked)
				{
					_ = DeviceCommands.SetEnabled(StringTable.GetString(18625));
					Thread.Sleep(500);
				}
				// The sampling rate is written to settings before MainForm7 is constructed.
				WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate = 3072000.0;
				scopeForm = new MainForm7(this);
				scopeForm.Show();
				scopeMenuItem.Checked = true;
				WelveTor.Properties.Settings.Default.KX3ScopeOpen = true;
				if (menuSpectrum.Checked || menuSpectrumB.Checked)
				{
					_ = DeviceCommands.SetEnabled(StringTable.GetString(18632));
				}
			}
			else
			{
				if (menuSpectrum.Checked || menuSpectrumB.Checked)
				{
					_ = DeviceCommands.SetEnabled(StringTable.GetString(18625));
					Thread.Sleep(500);
				}
				// scopeForm is only assigned in the opening branch, so this relies on the check
				// mark having been set by that branch.
				scopeForm.Close();
				scopeMenuItem.Checked = false;
				WelveTor.Properties.Settings.Default.KX3ScopeOpen = false;
				if (menuSpectrum.Checked || menuSpectrumB.Checked)
				{
					_ = DeviceCommands.SetEnabled(StringTable.GetString(18632));
					Thread.Sleep(500);
				}
			}
		}

		/// <summary>
		/// Like the other toggles, the menu check mark is the only record of whether spectrumForm
		/// is open. The IcomSpectrumOpen setting mirrors it.
		/// </summary>
		private void ToggleSpectrum(object sender, EventArgs e)
		{
			if (menuSpectrum.Checked)
			{
				spectrumForm.Close();
				menuSpectrum.Checked = false;
				WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
			}
			else
			{
				spectrumForm = new MainForm(this);
				spectrumForm.Show();
				menuSpectrum.Checked = true;
				WelveTor.Properties.Settings.Default.IcomSpectrumOpen = true;
			}
		}

		private void ToggleReceiver(object sender, EventArgs e)
		{
			if (menuSpectrumB.Checked)
			{
				receiverWindow.Close();
				menuSpectrumB.Checked = false;
			}
			else
			{
				receiverWindow = new MainForm3(this);
				receiverWindow.Show();
				menuSpectrumB.Checked = true;
			}
		}

		private void ToggleSpotWindow(object sender, EventArgs e)
		{
			if (memoryMenuItem.Checked)
			{
				memoryWindow.Close();
				memoryMenuItem.Checked = false;
			}
			else
			{
				memoryWindow = new SpotForm(this);
				memoryWindow.Show();
				memoryMenuItem.Checked = true;
			}
		}

		private void ToggleChannel(object sender, EventArgs e)
		{
			if (keyerMenuItem.Checked)
			{
				toolWindow.Close();
				keyerMenuItem.Checked = false;
			}
			else
			{
				toolWindow = new ChannelForm(this);
				toolWindow.Show();
				keyerMenuItem.Checked = true;
			}
		}

		private void ToggleLog(object sender, EventArgs e)
		{
			if (logMenuItem.Checked)
			{
				logWindow.Close();
				logMenuItem.Checked = false;
			}
			else
			{
				logWindow = new LogForm2(this);
				logWindow.Show();
				logMenuItem.Checked = true;
			}
		}

		/// <summary>
		/// If focus landed on either edit button, focus is moved back to DisplayBox instead of
		/// hiding the buttons. Only a focus change elsewhere hides them.
		/// </summary>
		private void OnUpFocusChanged(object sender, EventArgs e)
		{
			if (cancelButton.Focused)
			{
				DisplayBox.Select();
			}
			else if (acceptButton.Focused)
			{
				DisplayBox.Select();
			}
			else
			{
				cancelButton.Visible = false;
				acceptButton.Visible = false;
			}
		}

		/// <summary>
		/// Same rule as OnUpFocusChanged, but focus returns to frequencyTextBox.
		/// </summary>
		private void OnDownFocusChanged(object sender, EventArgs e)
		{
			if (cancelButton.Focused)
			{
				frequencyTextBox.Select();
			}
			else if (acceptButton.Focused)
			{
				frequencyTextBox.Select();
			}
			else
			{
				cancelButton.Visible = false;
				acceptButton.Visible = false;
			}
		}

		/// <summary>
		/// Selects exactly one character under the click. A separator (entry 18390) is skipped to
		/// the right. A click past the end is pulled back onto the last character: for an
		/// 8-character text, SelectionStart 8 becomes cursorPosition 7.
		/// </summary>
		private void OnFrequencyMouseDown(object sender, MouseEventArgs e)
		{
			isBusy = true;
			cursorPosition = DisplayBox.SelectionStart;
			DisplayBox.SelectionLength = 1;
			if (DisplayBox.SelectedText == StringTable.GetString(18390))
			{
				DisplayBox.SelectionStart = cursorPosition + 1;
				cursorPosition++;
			}
			if (DisplayBox.TextLength == DisplayBox.SelectionStart)
			{
				cursorPosition--;
				DisplayBox.SelectionStart = cursorPosition;
				DisplayBox.SelectionLength = 1;
			}
			// digitSelectMode redirects the up/down buttons from StepFrequency to AddToFrequency.
			digitSelectMode = true;
			cancelButton.Visible = true;
			acceptButton.Visible = true;
		}

		private void OnUpClick(object sender, EventArgs e)
		{
			if (digitSelectMode)
			{
				AddToFrequency(1);
			}
			else
			{
				StepFrequency(1);
			}
		}

		private void OnDownClick(object sender, EventArgs e)
		{
			if (digitSelectMode)
			{
				AddToFrequency(-1);
			}
			else
			{
				StepFrequency(-1);
			}
		}

		/// <summary>
		/// flag marks keys that were already fully handled. Only when it stays false is the edited
		/// digit written back and sent.
		/// </summary>
		private void OnFrequencyKeyDown(object sender, KeyEventArgs e)
		{
			bool flag = false;
			try
			{
				cursorPosition = DisplayBox.SelectionStart;
				// Clamps a caret sitting after the last character onto that character.
				if (cursorPosition > DisplayBox.Text.Length - 1)
				{
					cursorPosition--;
				}
				if (DisplayBox.Text.Substring(cursorPosition, 1) == StringTable.GetString(18390))
				{
					cursorPosition++;
				}
				// num starts as the digit under the cursor. Keys not matched below leave it
				// unchanged, so the same frequency is sent again. A non-digit here makes Convert
				// throw, and the catch ends the handler.
				int num = Convert.ToInt32(DisplayBox.Text.Substring(cursorPosition, 1));
				if (e.Control && e.Shift && e.KeyCode == Keys.V)
				{
					flag = true;
					FrequencyDialog frequencyDialog = new FrequencyDialog(this);
					if (frequencyDialog.ShowDialog() == DialogResult.OK)
					{
						string frequency = frequencyDialog.Frequency;
						// The dialog's value is scaled by 1000 before sending; for example, 14.074
						// becomes 14074.
						double num2 = Convert.ToDouble(frequency) * 1000.0;
						_ = DeviceCommands.WriteCounterValue(Convert.ToString(num2));
					}
					else if (WelveTor.Properties.Settings.Default.SpeechEnable)
					{
						SpeechService.StopSpeaking();
						SpeechService.Speak(StringTable.GetString(229261));
					}
				}
				else if (e.Control && e.KeyCode == Keys.L)
				{
					CycleMeter();
				}
				switch (e.KeyCode)
				{
				// Up and Down return early, so the digit-replacement block below never runs for
				// them.
				case Keys.Down:
					e.Handled = true;
					AddToFrequency(-1);
					flag = true;
					DisplayBox.SelectionStart = cursorPosition;
					DisplayBox.SelectionLength = 1;
					return;
				case Keys.Up:
					e.Handled = true;
					AddToFrequency(1);
					flag = true;
					DisplayBox.SelectionStart = cursorPosition;
					DisplayBox.SelectionLength = 1;
					return;
				// At position 0 nothing moves. Otherwise the cursor steps left and skips one
				// separator. When speech is on, entry 229393 is spoken followed by DescribeDigit's
				// text.
				case Keys.Left:
				{
					e.Handled = true;
					if (cursorPosition == 0)
					{
						return;
					}
					cursorPosition--;
					if (DisplayBox.Text.Substring(cursorPosition, 1) == StringTable.GetString(18390))
					{
						cursorPosition--;
					}
					DisplayBox.SelectionStart = cursorPosition;
					DisplayBox.SelectionLength = 1;
					if (WelveTor.Properties.Settings.Default.SpeechEnable)
					{
						string text2 = DescribeDigit(cursorPosition, StringTable.GetString(21223));
						SpeechService.StopSpeaking();
						SpeechService.Speak(StringTable.GetString(229393) + text2);
					}
					return;
				}
				case Keys.Right:
					e.Handled = true;
					// Does nothing on the last character. Otherwise it steps right, skipping one
					// separator.
					if (cursorPosition != DisplayBox.Text.Length - 1)
					{
						cursorPosition++;
						if (DisplayBox.Text.Substring(cursorPosition, 1) == StringTable.GetString(18390))
						{
							cursorPosition++;
						}
						DisplayBox.SelectionStart = cursorPosition;
						DisplayBox.SelectionLength = 1;
						if (WelveTor.Properties.Settings.Default.SpeechEnable)
						{
							string text3 = DescribeDigit(cursorPosition, StringTable.GetString(21223));
							SpeechService.StopSpeaking();
							SpeechService.Speak(StringTable.GetString(229393) + text3);
						}
					}
					return;
				case Keys.D1:
					num = 1;
					break;
				case Keys.D2:
					num = 2;
					break;
				case Keys.D3:
					num = 3;
					break;
				case Keys.D4:
					num = 4;
					break;
				case Keys.D5:
					num = 5;
					break;
				case Keys.D6:
					num = 6;
					break;
				case Keys.D7:
					num = 7;
					break;
				case Keys.D8:
					num = 8;
					break;
				case Keys.D9:
					num = 9;
					break;
				case Keys.D0:
					num = 0;
					break;
				// Adds one to the current digit and wraps at DigitBase. If DigitBase is 10, 9
				// becomes 0. Subtract wraps 0 to 9 directly.
				case Keys.Add:
					num++;
					if (num == DigitBase)
					{
						num = 0;
					}
					break;
				case Keys.Subtract:
					if (num == 0)
					{
						num = 9;
					}
					else
					{
						num--;
					}
					break;
				case Keys.NumPad0:
					num = 0;
					break;
				case Keys.NumPad1:
					num = 1;
					break;
				case Keys.NumPad2:
					num = 2;
					break;
				case Keys.NumPad3:
					num = 3;
					break;
				case Keys.NumPad4:
					num = 4;
					break;
				case Keys.NumPad5:
					num = 5;
					break;
				case Keys.NumPad6:
					num = 6;
					break;
				case Keys.NumPad7:
					num = 7;
					break;
				case Keys.NumPad8:
					num = 8;
					break;
				case Keys.NumPad9:
					num = 9;
					break;
				case Keys.Select:
				case Keys.Print:
				case Keys.Execute:
				case Keys.Snapshot:
				case Keys.Insert:
				case Keys.Delete:
				case Keys.Help:
				case Keys.Multiply:
				case Keys.Separator:
					break;
				}
				if (!flag)
				{
					string text4 = DisplayBox.Text;
					// Splices num into the text at cursorPosition. For text "7074000",
					// cursorPosition 1 and num 5, the result is "7" + "5" + "74000" = "7574000".
					string text5 = text4.Substring(0, cursorPosition) + num.ToString() + text4.Substring(cursorPosition + 1, text4.Length - cursorPosition - 1);
					// Separators are stripped before sending, so the device gets only digits.
					// While offsetEnabled is set, offsetHz is subtracted.
					string text6 = text5.Replace(StringTable.GetString(18390), "");
					// Example: digits "28074000" with offsetHz 14000000 send "14074000".
					if (offsetEnabled)
						text6 = Convert.ToString(Convert.ToDouble(text6) - offsetHz);
					// The mode string decides whether the digits go out as a counter value or as a
					// setting; an offset frequency always goes out as a counter value.
					if (currentMode != StringTable.GetString(20791) || offsetEnabled)
					{
						string text7 = DeviceCommands.WriteCounterValue(text6);
					}
					else
					{
						DeviceCommands.WriteBasicVfoFrequency(text6);
					}
					// The selection is restored so the same digit stays highlighted for the next
					// key.
					DisplayBox.SelectionStart = cursorPosition;
					DisplayBox.SelectionLength = 1;
				}
			}
			catch (Exception)
			{
			}
		}
	}
}
