/*
 * Lets the user tune a radio frequency digit by digit in formatted text boxes and writes each
 * result to the device through DeviceCommands. AddToFrequency reads DisplayBox, adds a step scaled
 * to the place value of the digit at cursorPosition, sends the sum and rewrites the text in groups
 * of three. The key, mouse and wheel handlers work on frequencyTextBox through cursorIndex, either
 * calling StepFrequency or writing VFO B directly. A mouse down on the frequency box sets
 * isFlagThree, and the frequency wheel handler ignores the wheel until then. Both wheel handlers
 * add into the same wheelRemainder, so partial notches from one carry into the other, and a
 * separate handler adjusts a correction value in SearchBox, clamped to ±9.999.
 */
using System;
using System.Windows.Forms;
using System.Media;
using System.Speech.Synthesis;
using Mitov;
using Mitov.SignalLab;
using Mitov.BasicLab;
using Mitov.PlatformWindows;
using Mitov.InstrumentLab;
using Mitov.PlotLab;


namespace RadioControl
{
	public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
	{
		/// <summary>
		/// Reads the number in DisplayBox, adds step times the place value of the digit at
		/// cursorPosition, and sends and redisplays the sum if it stays in range. The place value
		/// depends on both the text length and the cursor index, because separators shift where
		/// each digit sits; for example an 11-character text with cursorPosition 4 adds step *
		/// 100000. The speech block at the end runs whether or not the range check passed.
		/// </summary>
		private void AddToFrequency(int step)
		{
			string text = DisplayBox.Text;
			string digits = text.Replace(StringTable.Get(18390), StringTable.Get(15440));
			if (digits == StringTable.Get(15440))
				return;
			double frequency = Convert.ToDouble(digits);
			// A cursor position not listed under the current length, such as a separator position,
			// adds nothing, but the unchanged value still goes through the range check, send and
			// reformat below. Text lengths outside 9 to 15 also leave frequency unchanged.
			switch (DisplayBox.TextLength)
			{
				case 9:
					switch (cursorPosition)
					{
						case 0:
							frequency += step * 1000000;
							break;
						case 2:
							frequency += step * 100000;
							break;
						case 3:
							frequency += step * 10000;
							break;
						case 4:
							frequency += step * 1000;
							break;
						case 6:
							frequency += step * 100;
							break;
						case 7:
							// The next-to-last digit is scaled by DigitBase rather than a literal;
							// the same field is the wrap limit for the + key in
							// HandleFrequencyKeyDown.
							frequency += step * DigitBase;
							break;
						case 8:
							frequency += step;
							break;
					}
					break;
				case 10:
					switch (cursorPosition)
					{
						case 0:
							frequency += step * 10000000;
							break;
						case 1:
							frequency += step * 1000000;
							break;
						case 3:
							frequency += step * 100000;
							break;
						case 4:
							frequency += step * 10000;
							break;
						case 5:
							frequency += step * 1000;
							break;
						case 7:
							frequency += step * 100;
							break;
						case 8:
							frequency += step * DigitBase;
							break;
						case 9:
							frequency += step;
							break;
					}
					break;
				case 11:
					switch (cursorPosition)
					{
						case 0:
							frequency += step * 100000000;
							break;
						case 1:
							frequency += step * 10000000;
							break;
						case 2:
							frequency += step * 1000000;
							break;
						case 4:
							frequency += step * 100000;
							break;
						case 5:
							frequency += step * 10000;
							break;
						case 6:
							frequency += step * 1000;
							break;
						case 8:
							frequency += step * 100;
							break;
						case 9:
							frequency += step * DigitBase;
							break;
						case 10:
							frequency += step;
							break;
					}
					break;
				case 12:
					switch (cursorPosition)
					{
						// At 12 characters position 0 has no case, so the highest listed digit
						// starts at position 1.
						case 1:
							frequency += step * 100000000;
							break;
						case 2:
							frequency += step * 10000000;
							break;
						case 3:
							frequency += step * 1000000;
							break;
						case 5:
							frequency += step * 100000;
							break;
						case 6:
							frequency += step * 10000;
							break;
						case 7:
							frequency += step * 1000;
							break;
						case 9:
							frequency += step * 100;
							break;
						case 10:
							frequency += step * DigitBase;
							break;
						case 11:
							frequency += step;
							break;
					}
					break;
				case 13:
					switch (cursorPosition)
					{
						case 0:
							frequency += step * 1000000000;
							break;
						case 2:
							frequency += step * 100000000;
							break;
						case 3:
							frequency += step * 10000000;
							break;
						case 4:
							frequency += step * 1000000;
							break;
						case 6:
							frequency += step * 100000;
							break;
						case 7:
							frequency += step * 10000;
							break;
						case 8:
							frequency += step * 1000;
							break;
						case 10:
							frequency += step * 100;
							break;
						case 11:
							frequency += step * DigitBase;
							break;
						case 12:
							frequency += step;
							break;
					}
					break;
				case 14:
					switch (cursorPosition)
					{
						case 0:
							// From here the place values exceed the int range, so these literals
							// are long and step is widened before multiplying.
							frequency += step * 10000000000;
							break;
						case 1:
							frequency += step * 1000000000;
							break;
						case 3:
							frequency += step * 100000000;
							break;
						case 4:
							frequency += step * 10000000;
							break;
						case 5:
							frequency += step * 1000000;
							break;
						case 7:
							frequency += step * 100000;
							break;
						case 8:
							frequency += step * 10000;
							break;
						case 9:
							frequency += step * 1000;
							break;
						case 11:
							frequency += step * 100;
							break;
						case 12:
							frequency += step * DigitBase;
							break;
						case 13:
							frequency += step;
							break;
					}
					break;
				case 15:
					switch (cursorPosition)
					{
						case 0:
							frequency += step * 100000000000;
							break;
						case 1:
							frequency += step * 10000000000;
							break;
						case 2:
							frequency += step * 1000000000;
							break;
						case 4:
							frequency += step * 100000000;
							break;
						case 5:
							frequency += step * 10000000;
							break;
						case 6:
							frequency += step * 1000000;
							break;
						case 8:
							frequency += step * 100000;
							break;
						case 9:
							frequency += step * 10000;
							break;
						case 10:
							frequency += step * 1000;
							break;
						case 12:
							frequency += step * 100;
							break;
						case 13:
							frequency += step * DigitBase;
							break;
						case 14:
							frequency += step;
							break;
					}
					break;
			}
			// Only positive values of at most twelve digits pass, which is also the widest layout
			// the formatting switch below handles; any other value is neither sent nor displayed.
			if ((frequency > 0) && (frequency <= 999999999999))
			{
				// Convert.ToInt64 rounds the double to a whole number, giving the plain digit
				// string that is both sent and regrouped.
				string frequencyText = Convert.ToString(Convert.ToInt64(frequency));
				// The branches differ only in one mode compared by string. Outside that mode, an
				// offset frequency is sent only inside lowFrequencyHz..highFrequencyHz, and
				// nothing is sent otherwise. In that mode the offset is applied without a range
				// check, and without an offset WriteBasicVfoFrequency is used instead of WriteCounterValue.
				if (currentMode != StringTable.Get(20791))
				{
					if (offsetEnabled)
					{
						if (frequency >= lowFrequencyHz && frequency <= highFrequencyHz)
						{
							double shifted = Convert.ToDouble(frequencyText) - offsetHz;
							string reply = DeviceCommands.WriteCounterValue(Convert.ToString(shifted));
						}
					}
					else
					{
						DeviceCommands.WriteCounterValue(frequencyText);
					}
				}
				else
				{
					if (offsetEnabled)
					{
						double shifted = Convert.ToDouble(frequencyText) - offsetHz;
						string reply = DeviceCommands.WriteCounterValue(Convert.ToString(shifted));
					}
					else
					{
						string reply = DeviceCommands.WriteBasicVfoFrequency(frequencyText);
					}
				}
				// Regroups the digits into threes from the right with the separator, e.g. 14074000
				// becomes 14, separator, 074, separator, 000. Six digits get the
				// StringTable.Get(48407) prefix in place of a leading group, and fewer than six
				// digits match no case, so DisplayBox keeps its old text.
				switch (frequencyText.Length)
				{
					case 6:
						DisplayBox.Text = StringTable.Get(48407) + frequencyText.Substring(0, 3) + StringTable.Get(18390) + frequencyText.Substring(3, 3);
						break;
					case 7:
						DisplayBox.Text = frequencyText.Substring(0, 1) + StringTable.Get(18390) + frequencyText.Substring(1, 3) + StringTable.Get(18390) + frequencyText.Substring(4, 3);
						break;
					case 8:
						DisplayBox.Text = frequencyText.Substring(0, 2) + StringTable.Get(18390) + frequencyText.Substring(2, 3) + StringTable.Get(18390) + frequencyText.Substring(5, 3);
						break;
					case 9:
						DisplayBox.Text = frequencyText.Substring(0, 3) + StringTable.Get(18390) + frequencyText.Substring(3, 3) + StringTable.Get(18390) + frequencyText.Substring(6, 3);
						break;
					case 10:
						DisplayBox.Text = frequencyText.Substring(0, 1) + StringTable.Get(18390) + frequencyText.Substring(1, 3) + StringTable.Get(18390) + frequencyText.Substring(4, 3) + StringTable.Get(18390) + frequencyText.Substring(7, 3);
						break;
					case 11:
						DisplayBox.Text = frequencyText.Substring(0, 2) + StringTable.Get(18390) + frequencyText.Substring(2, 3) + StringTable.Get(18390) + frequencyText.Substring(5, 3) + StringTable.Get(18390) + frequencyText.Substring(8, 3);
						break;
					case 12:
						DisplayBox.Text = frequencyText.Substring(0, 3) + StringTable.Get(18390) + frequencyText.Substring(3, 3) + StringTable.Get(18390) + frequencyText.Substring(6, 3) + StringTable.Get(18390) + frequencyText.Substring(9, 3);
						break;
				}
				// Assigning Text resets the selection, so the digit at the same index is
				// reselected; if the new text has a different length, that index can fall on a
				// different digit.
				DisplayBox.SelectionStart = cursorPosition;
				DisplayBox.SelectionLength = 1;
			}
			// Runs even when the range check failed, so it voices the computed sum in kilohertz;
			// for example 14074000 is spoken as 14074.
			if (WelveTor.Properties.Settings.Default.SpeechEnable)
			{
				SpeechService.StopSpeaking();
				double kilohertz = Convert.ToDouble(frequency) / 1000;
				SpeechService.Speak(StringTable.Get(229856) + Convert.ToString(kilohertz) + StringTable.Get(180465));
			}
		}

		/// <summary>
		/// Starts digit editing on a click: records the clicked index, moves it off a separator or
		/// off the end onto a digit, and sets isFlagThree so the wheel handler starts responding.
		/// </summary>
		private void HandleFrequencyMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			isFlagThree = true;
			cursorIndex = frequencyTextBox.SelectionStart;
			frequencyTextBox.SelectionLength = 1;
			if (frequencyTextBox.SelectedText == StringTable.Get(18390))
			{
				frequencyTextBox.SelectionStart = cursorIndex + 1;
				cursorIndex++;
			}
			// A click after the last character leaves SelectionStart equal to TextLength; stepping
			// back one selects the last digit.
			if (frequencyTextBox.TextLength == frequencyTextBox.SelectionStart)
			{
				cursorIndex--;
				frequencyTextBox.SelectionStart = cursorIndex;
				frequencyTextBox.SelectionLength = 1;
			}
			digitSelectMode = false;
			cancelButton.Visible = true;
			acceptButton.Visible = true;
		}

		/// <summary>
		/// Arrow keys step or move between digits, skipping separators. Digit keys and +/- compute
		/// a replacement digit, with +/- wrapping 9 to 0 and 0 to 9, and send the result to VFO B.
		/// </summary>
		private void HandleFrequencyKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool handled = false;
			try
			{
				// These steps map the caret onto a digit: an index past the end moves back one,
				// and a separator moves forward one.
				cursorIndex = frequencyTextBox.SelectionStart;
				if (cursorIndex > frequencyTextBox.Text.Length - 1)
				{
					cursorIndex--;
				}
				if (frequencyTextBox.Text.Substring(cursorIndex, 1) == StringTable.Get(18390))
				{
					cursorIndex++;
				}
				string text = frequencyTextBox.Text;
				// The character under the cursor gives the starting digit for + and -; a character
				// that does not parse throws, and the catch below ends the handler with nothing
				// sent.
				int digit = Convert.ToInt32(frequencyTextBox.Text.Substring(cursorIndex, 1));
				switch (e.KeyCode)
				{
					// Up and Down pass the change to StepFrequency and set handled so the digit
					// splice below is skipped; the selection is then restored at the same index.
					case System.Windows.Forms.Keys.Down:
						e.Handled = true;
						StepFrequency(-1);
						handled = true;
						frequencyTextBox.SelectionStart = cursorIndex;
						frequencyTextBox.SelectionLength = 1;
						break;
					case System.Windows.Forms.Keys.Up:
						e.Handled = true;
						StepFrequency(1);
						handled = true;
						frequencyTextBox.SelectionStart = cursorIndex;
						frequencyTextBox.SelectionLength = 1;
						break;
					// Left and Right only move the selection, skipping one separator, and return
					// before any write; at the matching end of the text they do nothing. With
					// speech on, DescribeDigit names the new position.
					case System.Windows.Forms.Keys.Left:
						e.Handled = true;
						if (cursorIndex != 0)
						{
							cursorIndex--;
							if (frequencyTextBox.Text.Substring(cursorIndex, 1) == StringTable.Get(18390))
							{
								cursorIndex--;
							}
							frequencyTextBox.SelectionStart = cursorIndex;
							frequencyTextBox.SelectionLength = 1;
							if (WelveTor.Properties.Settings.Default.SpeechEnable)
							{
								string positionText = DescribeDigit(cursorIndex, StringTable.Get(21226));
								SpeechService.StopSpeaking();
								SpeechService.Speak(StringTable.Get(229393) + positionText);
							}
						}

						return;
					case System.Windows.Forms.Keys.Right:
						e.Handled = true;
						if (cursorIndex != frequencyTextBox.Text.Length - 1)
						{
							cursorIndex++;
							if (frequencyTextBox.Text.Substring(cursorIndex, 1) == StringTable.Get(18390))
							{
								cursorIndex++;
							}
							frequencyTextBox.SelectionStart = cursorIndex;
							frequencyTextBox.SelectionLength = 1;
							if (WelveTor.Properties.Settings.Default.SpeechEnable)
							{
								string positionText = DescribeDigit(cursorIndex, StringTable.Get(21226));
								SpeechService.StopSpeaking();
								SpeechService.Speak(StringTable.Get(229393) + positionText);
							}
						}

						return;
					case System.Windows.Forms.Keys.D1:
						digit = 1;
						break;
					case System.Windows.Forms.Keys.D2:
						digit = 2;
						break;
					case System.Windows.Forms.Keys.D3:
						digit = 3;
						break;
					case System.Windows.Forms.Keys.D4:
						digit = 4;
						break;
					case System.Windows.Forms.Keys.D5:
						digit = 5;
						break;
					case System.Windows.Forms.Keys.D6:
						digit = 6;
						break;
					case System.Windows.Forms.Keys.D7:
						digit = 7;
						break;
					case System.Windows.Forms.Keys.D8:
						digit = 8;
						break;
					case System.Windows.Forms.Keys.D9:
						digit = 9;
						break;
					case System.Windows.Forms.Keys.D0:
						digit = 0;
						break;
					// + and - roll the single digit around instead of carrying into the next one:
					// + resets to 0 on reaching DigitBase, and - turns 0 into 9.
					case System.Windows.Forms.Keys.Add:
						digit++;
						if (digit == DigitBase)
							digit = 0;
						break;
					case System.Windows.Forms.Keys.Subtract:
						if (digit == 0)
							digit = 9;
						else
							digit--;
						break;
					case System.Windows.Forms.Keys.NumPad0:
						digit = 0;
						break;
					case System.Windows.Forms.Keys.NumPad1:
						digit = 1;
						break;
					case System.Windows.Forms.Keys.NumPad2:
						digit = 2;
						break;
					case System.Windows.Forms.Keys.NumPad3:
						digit = 3;
						break;
					case System.Windows.Forms.Keys.NumPad4:
						digit = 4;
						break;
					case System.Windows.Forms.Keys.NumPad5:
						digit = 5;
						break;
					case System.Windows.Forms.Keys.NumPad6:
						digit = 6;
						break;
					case System.Windows.Forms.Keys.NumPad7:
						digit = 7;
						break;
					case System.Windows.Forms.Keys.NumPad8:
						digit = 8;
						break;
					case System.Windows.Forms.Keys.NumPad9:
						digit = 9;
						break;
					// These keys, and any key not listed, leave digit as parsed, so the splice
					// below rewrites the same digit and resends the unchanged frequency.
					case System.Windows.Forms.Keys.Select:
						break;
					case System.Windows.Forms.Keys.Print:
						break;
					case System.Windows.Forms.Keys.Execute:
						break;
					case System.Windows.Forms.Keys.Snapshot:
						break;
					case System.Windows.Forms.Keys.Insert:
						break;
					case System.Windows.Forms.Keys.Delete:
						break;
					case System.Windows.Forms.Keys.Help:
						break;
					case System.Windows.Forms.Keys.Multiply:
						break;
					case System.Windows.Forms.Keys.Separator:
						break;
				}
				if (!handled)
				{
					// Splices the new digit in at cursorIndex and strips separators; for example
					// digits 14074000, with the cursor on the 0 after the first separator and key
					// 5, give 14574000. frequencyTextBox.Text itself is not rewritten here, and
					// only the device receives the value.
					string current = frequencyTextBox.Text;
					string updated = current.Substring(0, cursorIndex) + digit.ToString() + current.Substring(cursorIndex + 1, current.Length - cursorIndex - 1);
					string updatedDigits = updated.Replace(StringTable.Get(18390), StringTable.Get(15440));
					// The offset is subtracted only when offsetEnabled is set, splitStatus matches
					// StringTable.Get(18632) and alternateMode is off; otherwise the digits go out
					// as shown.
					if (offsetEnabled && splitStatus == StringTable.Get(18632) && !alternateMode)
						updatedDigits = Convert.ToString(Convert.ToDouble(updatedDigits) - offsetHz);
					DeviceCommands.WriteVfoBFrequency(updatedDigits);
					frequencyTextBox.SelectionStart = cursorIndex;
					frequencyTextBox.SelectionLength = 1;
				}
			}
			catch (Exception)
			{
				// Any exception in the handler, from parsing or from the device write, ends it
				// without a message.
				return;
			}
		}

		// Fractions of a wheel step carried over to the next wheel event.
		private double wheelRemainder;

		/// <summary>
		/// Does nothing until a mouse down has set isFlagThree. After that it turns wheel movement
		/// into whole steps, moves the selection onto a digit as the mouse down handler does, and
		/// lets StepFrequency apply the steps to that digit.
		/// </summary>
		private void HandleFrequencyMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (!isFlagThree)
				return;
			// One notch (Delta 120) with 3 scroll lines gives 120*3/360 = 1 step, and with 6
			// lines 2. With 1 scroll line three notches make one step. A negative Delta steps
			// down.
			wheelRemainder += e.Delta * SystemInformation.MouseWheelScrollLines / 360.0;
			// The cast truncates toward zero, so -0.33 gives 0 steps and the remainder keeps its
			// sign until enough notches add up; StepFrequency is still called with 0 in that case.
			int steps = (int)wheelRemainder;
			wheelRemainder -= steps;
			cursorIndex = frequencyTextBox.SelectionStart;
			frequencyTextBox.SelectionLength = 1;
			if (frequencyTextBox.SelectedText == StringTable.Get(18390))
			{
				frequencyTextBox.SelectionStart = cursorIndex + 1;
				cursorIndex++;
			}
			if (frequencyTextBox.TextLength == frequencyTextBox.SelectionStart)
			{
				cursorIndex--;
				frequencyTextBox.SelectionStart = cursorIndex;
				frequencyTextBox.SelectionLength = 1;
			}
			StepFrequency(steps);
			// Reselects the digit after StepFrequency, which may have rewritten the text.
			frequencyTextBox.SelectionStart = cursorIndex;
			frequencyTextBox.SelectionLength = 1;
		}

		private void HandleCorrectionMouseWheel(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
			{
				double correction = Convert.ToDouble(SearchBox.Text);
				// Fractional notches add up until they make whole steps, as in the frequency
				// wheel.
				wheelRemainder += e.Delta * SystemInformation.MouseWheelScrollLines / 360.0;
				double steps = (int)wheelRemainder;
				wheelRemainder -= steps;
				// The caret is moved off a separator, and off position 0 onto 1; for a negative
				// value position 0 holds the minus sign.
				caretPosition = SearchBox.SelectionStart;
				SearchBox.SelectionLength = 1;
				if (SearchBox.SelectedText == StringTable.Get(18390))
				{
					SearchBox.SelectionStart = caretPosition + 1;
					caretPosition++;
				}
				else if (SearchBox.SelectionStart == 0)
				{
					SearchBox.SelectionStart = 1;
					caretPosition = 1;
				}
				// At the end of the text only the selection moves back; caretPosition keeps the
				// end index, so the step below takes the 0.001 branch and the final reselect uses
				// that index.
				if (SearchBox.TextLength == SearchBox.SelectionStart)
				{
					SearchBox.SelectionStart = caretPosition - 1;
					SearchBox.SelectionLength = 1;
				}
				// Caret 1 steps whole units, 3 steps tenths and 4 steps hundredths; any other
				// index steps thousandths. For example 1.250 with caret 3 and one step up becomes
				// 1.350.
				if (caretPosition == 1)
				{
					correction += steps * 1;
				}
				else if (caretPosition == 3)
				{
					correction += steps * 0.1;
				}
				else if (caretPosition == 4)
				{
					correction += steps * 0.01;
				}
				else
				{
					correction += steps * 0.001;
				}
				// Clamps to ±9.999; for example 9.995 plus one 0.01 step gives 9.999 rather than
				// 10.005.
				if (correction > 9.999)
				{
					correction = 9.999;
				}
				else if (correction < -9.999)
				{
					correction = -9.999;
				}
				// Non-negative values get the StringTable.Get(50534) prefix; negative ones carry
				// the minus sign from ToString and are padded on the left to at least five
				// characters.
				if (correction >= 0)
				{
					SearchBox.Text = StringTable.Get(50534) + correction.ToString(StringTable.Get(51079));
				}
				else
				{
					SearchBox.Text = correction.ToString(StringTable.Get(51079)).PadLeft(5, '0');
				}
				// The device receives the correction times 1000; for example 1.25 is sent as 1250.
				string reply = DeviceCommands.WriteItFrequency(Convert.ToString(correction * 1000));
				SearchBox.SelectionStart = caretPosition;
				SearchBox.SelectionLength = 1;
			}
		}

	}
}
