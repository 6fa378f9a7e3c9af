/*
 * Runs a macro of semicolon-separated commands against the radio. Each command is matched by its
 * first two characters against StringTable entries and turned into one or more DeviceCommands
 * writes, with the rest of the text parsed as its argument. Several commands also update form
 * fields that later commands read back (activeVFO, modeVFO_A, modeVFO_B, dataModeMode and filter),
 * so the order of commands inside one macro matters. The tune command saves power, mode, data mode
 * and filter before switching, and the catch block uses those saved values when any command
 * throws.
 */
namespace RadioControl
{
	using System;

	public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
	{
		/// <summary>
		/// Splits macroText on ';' without trimming, so a space before a command becomes part of
		/// its two-character prefix and stops it from matching. Prefixes are tried in a fixed order
		/// and the first match wins. A command whose prefix matches nothing writes nothing, but it
		/// still costs the pause.
		/// </summary>
		public void SendCommand(string macroText)
		{
			try
			{
				string[] commands;
				commands = macroText.Split(';');

				foreach (string command in commands)
				{
					// An empty segment stops the whole macro, not just this command. With "A;;B",
					// only A runs. A trailing ';' only ends the loop after the last real command.
					if (command == "")
					{
						// an invalid message - empty
						return;
					}

					// The pause runs before every command, including the first. It blocks the
					// calling thread for 100 milliseconds each time, so a long macro
					// freezes the form if this is called on the UI thread.
					System.Threading.Thread.Sleep(100);

					// A one-character command makes Substring throw here, which sends control to
					// the catch block and abandons the rest of the macro.
					string prefix = command.Substring(0, 2);
					// These are declared inside the loop, so every command starts with both values
					// empty.
					string vfoBValue = "";
					string vfoAValue = "";

					// Step command: the character at index 3 picks the direction. lastKey is
					// formatted as a string and compared with table entries, and each matching
					// branch moves it to the next step. If the current value matches no entry,
					// lastKey is left unchanged but is still saved below.
					if (prefix == StringTable.Get(50309))
					{
						if (command.Substring(3, 1) == StringTable.Get(50534))
						{
							string currentStep = System.Convert.ToString(lastKey);
							if (currentStep == StringTable.Get(18471))
							{
								lastKey = 10;
							}
							else if (currentStep == StringTable.Get(18440))
							{
								lastKey = HundredStep;
							}
							else if (currentStep == StringTable.Get(44179))
							{
								lastKey = 1000;
							}
							else if (currentStep == StringTable.Get(50537))
							{
								lastKey = 10000;
							}
						}
						else
						{
							string currentStep = System.Convert.ToString(lastKey);
							if (currentStep == StringTable.Get(48614))
							{
								lastKey = 1000;
							}
							else if (currentStep == StringTable.Get(50537))
							{
								lastKey = HundredStep;
							}
							else if (currentStep == StringTable.Get(44179))
							{
								lastKey = 10;
							}
							else if (currentStep == StringTable.Get(18440))
							{
								lastKey = 1;
							}
						}

						// The step is persisted to user settings and saved on every step command.
						// A macro that repeats this command writes the settings file each time.
						WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = lastKey;

						WelveTor.Properties.Settings.Default.Save();
					}
					else if (prefix == StringTable.Get(50314))
					{
						// Everything after the prefix must parse as an int. An empty or
						// non-numeric remainder throws into the catch block.
						string valueText = command.Substring(2, command.Length - 2);
						int level = System.Convert.ToInt32(valueText);

						// Status and level are decided separately. For example, 0 sends status
						// 18625 and level 0; 300 sends status 18632 but no level; -5 sends status
						// 18625 and no level.
						if (level > 0)
						{
							DeviceCommands.WriteMonitorStatus(StringTable.Get(18632));
						}
						else
						{
							DeviceCommands.WriteMonitorStatus(StringTable.Get(18625));
						}

						if (level >= 0 && level <= 255)
						{
							DeviceCommands.WriteMonitorLevel(level);
						}
					}
					else if (prefix == StringTable.Get(50319))
					{
						// Only the character at index 2 is checked. Anything other than the 21223
						// entry takes the 21226 path. This block and the next differ only in the
						// second argument, 50546 versus 50559.
						if (command.Substring(2, 1) == StringTable.Get(21223))
						{
							DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50546));
						}
						else
						{
							DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21226), StringTable.Get(50546));
						}
					}
					else if (prefix == StringTable.Get(50324))
					{
						if (command.Substring(2, 1) == StringTable.Get(21223))
						{
							DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50559));
						}
						else
						{
							DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21226), StringTable.Get(50559));
						}
					}
					else if (prefix == StringTable.Get(50329))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int count = System.Convert.ToInt32(valueText);
						// The same number goes to WriteCount or WriteMicGain depending on whether
						// Mode matches one of two entries. Unlike the neighbouring commands, it
						// has no range check.
						if (Mode == StringTable.Get(7230) ||
						    Mode == StringTable.Get(11235)
						)
						{
							DeviceCommands.WriteCount(count);
						}
						else
						{
							DeviceCommands.WriteMicGain(count);
						}
					}
					else if (prefix == StringTable.Get(50334))
					{
						// With no argument the command waits 250 ms. An argument outside
						// 1..10 seconds is ignored without any pause.
						if (command.Length == 2)
						{
							// Both pauses add to the 100 ms wait taken before every command.
							System.Threading.Thread.Sleep(250);
						}
						else
						{
							string secondsText = command.Substring(2, command.Length - 2);
							int seconds;
							seconds = System.Convert.ToInt32(secondsText);

							// For example, a remainder of "3" sleeps 3000 ms, while "0" or "11"
							// does not pause at all.
							if (seconds > 0 && seconds <= 10)
							{
								System.Threading.Thread.Sleep(seconds * 1000);
							}
						}
					}
					else if (prefix == StringTable.Get(50339))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int code = System.Convert.ToInt32(valueText);
						// Values 1 to 255 switch the feature on and then set its level. A value of
						// 0 switches it off. Any other value writes nothing.
						if (code > 0 && code <= 255)
						{
							DeviceCommands.WriteDigiSel(StringTable.Get(18632));
							DeviceCommands.WriteDigiSelLevel(code);
						}
						else if (code == 0)
						{
							DeviceCommands.WriteDigiSel(StringTable.Get(18625));
						}
					}
					else if (prefix == StringTable.Get(50344))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int code = System.Convert.ToInt32(valueText);

						if (code >= 0 && code <= 255)
						{
							DeviceCommands.WriteRfGain(code);
						}
					}
					else if (prefix == StringTable.Get(50349))
					{
						// This command and the next two pass the raw remainder unparsed, so any
						// checking of it is left to DeviceCommands.
						DeviceCommands.WriteAttenuator(command.Substring(2, command.Length - 2));
					}
					else if (prefix == StringTable.Get(50354))
					{
						DeviceCommands.WriteCounterValue(command.Substring(2, command.Length - 2));
					}
					else if (prefix == StringTable.Get(50359))
					{
						DeviceCommands.WriteVfoBFrequency(command.Substring(2, command.Length - 2));
					}
					else if (prefix == StringTable.Get(50364))
					{
						// The digits from index 3 onward are multiplied by 1000, and the character
						// at index 2 picks the VFO. For example, with a read value of "14074000"
						// and an argument of "5", the result is 14079000.
						int offset = System.Convert.ToInt32(command.Substring(3, command.Length - 3)) * 1000;

						if (command.Substring(2, 1) == StringTable.Get(21223))
						{
							vfoAValue = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
							int newValue = System.Convert.ToInt32(vfoAValue) + offset;
							// The 21223 branch writes its result through WriteCounterValue, the
							// same call the 50354 command uses. The other branch uses
							// WriteVfoBFrequency.
							DeviceCommands.WriteCounterValue(System.Convert.ToString(newValue));
						}
						else
						{
							vfoBValue = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
							int newValue = System.Convert.ToInt32(vfoBValue) + offset;
							DeviceCommands.WriteVfoBFrequency(System.Convert.ToString(newValue));
						}
					}
					else if (prefix == StringTable.Get(50369))
					{
						// Same layout as the command above, but the offset is subtracted. For
						// example, "14074000" with an argument of "5" gives 14069000.
						int offset = System.Convert.ToInt32(command.Substring(3, command.Length - 3)) * 1000;

						if (command.Substring(2, 1) == StringTable.Get(21223))
						{
							vfoAValue = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
							int newValue = System.Convert.ToInt32(vfoAValue) - offset;
							DeviceCommands.WriteCounterValue(System.Convert.ToString(newValue));
						}
						else
						{
							vfoBValue = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
							int newValue = System.Convert.ToInt32(vfoBValue) - offset;
							DeviceCommands.WriteVfoBFrequency(System.Convert.ToString(newValue));
						}
					}
					else if (prefix == StringTable.Get(50374))
					{
						// The new mode applies to whichever VFO activeVFO currently names. It is
						// resent together with the stored data mode and filter, so earlier data or
						// filter commands in the macro carry into this write.
						string newMode = command.Substring(2, command.Length - 2);

						if (activeVFO == StringTable.Get(21223))
						{
							modeVFO_A = newMode;
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataModeMode, filter);
						}
						else
						{
							modeVFO_B = newMode;
							DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataModeMode, filter);
						}
					}
					else if (prefix == StringTable.Get(50379))
					{
						// The VFO character here is read at index 3, not 2. The radio is switched
						// first, then activeVFO is updated; later mode, data and filter commands
						// rely on that field.
						if (command.Substring(3, 1) == StringTable.Get(21223))
						{
							DeviceCommands.WriteActiveVfo(StringTable.Get(21223));
							activeVFO = StringTable.Get(21223);
						}
						else
						{
							DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
							activeVFO = StringTable.Get(21226);
						}
					}
					else if (prefix == StringTable.Get(50384))
					{
						// As in the noise blanker, noise reduction, VOX and dual watch commands,
						// only the 39394 entry selects 18625. Any other character selects 18632.
						if (command.Substring(2, 1) == StringTable.Get(39394))
						{
							DeviceCommands.WriteSplit(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteSplit(StringTable.Get(18632));
						}
					}
					else if (prefix == StringTable.Get(50389))
					{
						if (command.Substring(2, 1) == StringTable.Get(39394))
						{
							DeviceCommands.WriteNoiseBlanker(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteNoiseBlanker(StringTable.Get(18632));
						}
					}
					else if (prefix == StringTable.Get(50394))
					{
						// Five characters are recognised. The last three switch auto notch off,
						// switch manual notch on, and pick one of three widths. Unrecognised
						// characters write nothing.
						if (command.Substring(2, 1) == StringTable.Get(39394))
						{
							DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
						}
						else if (command.Substring(2, 1) == StringTable.Get(18471))
						{
							DeviceCommands.WriteAutoNotch(StringTable.Get(18632));
						}
						else if (command.Substring(2, 1) == StringTable.Get(48219))
						{
							DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
							DeviceCommands.WriteManualNotch(StringTable.Get(18632));
							DeviceCommands.WriteManualNotchWidth(StringTable.Get(42901));
						}
						else if (command.Substring(2, 1) == StringTable.Get(50570))
						{
							DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
							DeviceCommands.WriteManualNotch(StringTable.Get(18632));
							DeviceCommands.WriteManualNotchWidth(StringTable.Get(39784));
						}
						else if (command.Substring(2, 1) == StringTable.Get(50573))
						{
							DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
							DeviceCommands.WriteManualNotch(StringTable.Get(18632));
							DeviceCommands.WriteManualNotchWidth(StringTable.Get(42910));
						}
					}
					else if (prefix == StringTable.Get(50399))
					{
						string valueText = command.Substring(2, command.Length - 2);

						// The parsed level is passed on without a range check.
						DeviceCommands.WriteManualNotchLevel(System.Convert.ToInt32(valueText));
					}
					else if (prefix == StringTable.Get(50404))
					{
						if (command.Substring(2, 1) == StringTable.Get(39394))
						{
							DeviceCommands.WriteNoiseReduction(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteNoiseReduction(StringTable.Get(18632));
						}
					}
					else if (prefix == StringTable.Get(50409))
					{
						if (activeVFO == StringTable.Get(21223))
						{
							// Exactly two characters at indexes 2 and 3 are used, so any extra
							// characters are ignored and a shorter command throws. dataModeMode is
							// only updated after the write returns.
							string newDataMode = command.Substring(2, 2);
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, newDataMode, filter);
							dataModeMode = newDataMode;
						}
						else
						{
							string newDataMode = command.Substring(2, 2);
							DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, newDataMode, filter);
							dataModeMode = newDataMode;
						}
					}
					else if (prefix == StringTable.Get(50414))
					{
						string antenna = command.Substring(2, 1);
						// Only the 18471 and 18448 antennas are handled. The matching
						// AlwaysUseRxAnt setting chooses the second argument. Any other character
						// writes nothing.
						if (antenna == StringTable.Get(18471))
						{
							if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
							{
								DeviceCommands.SaveOptions(
									StringTable.Get(18471),
									StringTable.Get(18632));
							}
							else
							{
								DeviceCommands.SaveOptions(
									StringTable.Get(18471),
									StringTable.Get(18625));
							}
						}
						else if (antenna == StringTable.Get(18448))
						{
							if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2)
							{
								DeviceCommands.SaveOptions(
									StringTable.Get(18448),
									StringTable.Get(18632));
							}
							else
							{
								DeviceCommands.SaveOptions(
									StringTable.Get(18448),
									StringTable.Get(18625));
							}
						}
					}
					else if (prefix == StringTable.Get(50419))
					{
						string selection = command.Substring(2, 1);
						// Four selections are accepted, and any other character is ignored.
						if (selection == StringTable.Get(39394))
						{
							DeviceCommands.WritePreamp(StringTable.Get(18625));
						}
						else if (selection == StringTable.Get(18471))
						{
							DeviceCommands.WritePreamp(StringTable.Get(18471));
						}
						else if (selection == StringTable.Get(18448))
						{
							DeviceCommands.WritePreamp(StringTable.Get(18448));
						}
						else if (selection == StringTable.Get(18474))
						{
							DeviceCommands.WritePreamp(StringTable.Get(18474));
						}
					}
					else if (prefix == StringTable.Get(50424))
					{
						string percentText = command.Substring(2, command.Length - 2);

						double percent = System.Convert.ToDouble(percentText);

						// Scales 0 to 100 onto 0 to 255: 100 becomes 255 and 20 becomes 51.
						// Convert.ToInt32 rounds to the nearest integer rather than truncating.
						// There is no clamp, so 200 passes 510 on.
						percent = 2.55 * percent;
						percentText = System.Convert.ToString(System.Convert.ToInt32(percent));
						DeviceCommands.WriteRfPower(System.Convert.ToInt32(percentText));
					}
					else if (prefix == StringTable.Get(50429))
					{
						double offsetValue = System.Convert.ToDouble(command.Substring(2, command.Length - 2));
						// Zero selects 18625 and any other value selects 18632. The level is then
						// rounded by Convert.ToInt32, which rounds halves to even, so 2.5 gives 2
						// and 3.5 gives 4.
						if (offsetValue == 0)
						{
							DeviceCommands.WriteCompressionStatus(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteCompressionStatus(StringTable.Get(18632));
						}
						DeviceCommands.WriteCompressionLevel(System.Convert.ToInt32(offsetValue));
					}
					else if (prefix == StringTable.Get(50434))
					{
						string state = command.Substring(2, 1);
						if (state == StringTable.Get(39394))
						{
							DeviceCommands.WriteVoxStatus(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteVoxStatus(StringTable.Get(18632));
						}
					}
					else if (prefix == StringTable.Get(50439))
					{
						// This command and the copy command take no argument; any text after the
						// prefix is ignored.
						DeviceCommands.WriteSwapVfo();
					}
					else if (prefix == StringTable.Get(50444))
					{
						DeviceCommands.WriteCopyVfo();
					}
					else if (prefix == StringTable.Get(50449))
					{
						string state = command.Substring(2, 1);
						if (state == StringTable.Get(39394))
						{
							DeviceCommands.WriteDualWatch(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteDualWatch(StringTable.Get(18632));
						}
					}
					else if (prefix == StringTable.Get(50454))
					{
						if (activeVFO == StringTable.Get(21223))
						{
							// The new filter goes to the radio and is then kept in the filter
							// field, so later mode or data commands send it.
							string newFilter = command.Substring(2, 2);
							DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataModeMode, newFilter);
							filter = newFilter;
						}
						else
						{
							string newFilter = command.Substring(2, 2);
							DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataModeMode, newFilter);
							filter = newFilter;
						}
					}
					else if (prefix == StringTable.Get(50459))
					{
						string segmentText = command.Substring(2, command.Length - 2);

						// Convert.ToInt16 throws for values outside -32768 to 32767, which sends
						// control to the catch block.
						DeviceCommands.WriteIfFilterWidth(System.Convert.ToInt16(segmentText));
					}
					else if (prefix == StringTable.Get(50464))
					{
						string segmentText = command.Substring(2, command.Length - 2);

						int segment = System.Convert.ToInt32(segmentText);
						DeviceCommands.WriteCwSpeed(segment);
					}
					else if (prefix == StringTable.Get(50469))
					{
						// Takes exactly three characters from index 2, so a shorter command
						// throws.
						string flags = command.Substring(2, 3);

						DeviceCommands.WriteKeyerType(flags);
					}
					else if (prefix == StringTable.Get(50474))
					{
						string modeText = command.Substring(2, command.Length - 2);

						DeviceCommands.WriteBreakIn(modeText);
					}
					else if (prefix == StringTable.Get(50479))
					{
						string target;
						// The command's own argument is unused. vfoAFrequency is divided by 1000
						// and appended to the 50576 entry: 14074000 gives "14074", and 7074500
						// gives "7074.5", formatted with the current culture's decimal separator.
						// The combined string is passed to Process.Start.
						target = StringTable.Get(50576) + System.Convert.ToString(System.Convert.ToDouble(vfoAFrequency) / 1e3);

						System.Diagnostics.Process.Start(target);
					}
					else if (prefix == StringTable.Get(50484))
					{
						// Three table entries map the character at index 3 to fixed AGC values.
						// Anything else is read as a number: a length-4 command uses the single
						// digit at index 3, and a longer one uses the two digits at indexes 3 and
						// 4, ignoring the rest. A non-digit throws.
						string selection = command.Substring(3, 1);
						if (selection == StringTable.Get(50673))
						{
							DeviceCommands.WriteAgc(StringTable.Get(37986));
						}
						else if (selection == StringTable.Get(50570))
						{
							DeviceCommands.WriteAgc(StringTable.Get(39784));
						}
						else if (selection == StringTable.Get(50676))
						{
							DeviceCommands.WriteAgc(StringTable.Get(39791));
						}
						else
						{
							if (command.Length == 4)
							{
								short code = System.Convert.ToInt16(command.Substring(3, 1));
								DeviceCommands.WriteAgcTc(code);
							}
							else
							{
								short code = System.Convert.ToInt16(command.Substring(3, 2));
								DeviceCommands.WriteAgcTc(code);
							}
						}
					}
					else if (prefix == StringTable.Get(50489))
					{
						// Tune toggles only while TunerPrimaryButton shows inactiveColor;
						// otherwise the command does nothing. tuneActive decides whether this call
						// ends tune or starts it.
						if (TunerPrimaryButton.ForeColor == inactiveColor)
						{
							if (tuneActive)
							{
								// Ends tune: sends the 18922 status, restores the saved power,
								// then restores mode and filter on the VFO chosen by
								// splitButton2's current colour.
								DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
								tuneActive = false;
								DeviceCommands.WriteRfPower(System.Convert.ToInt32(savedRfPower));
								if (splitButton2.ForeColor == activeColor)
								{
									DeviceCommands.WriteModeFilter(StringTable.Get(21226), savedMode, savedDataMode, savedFilter);
								}
								else
								{
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), savedMode, savedDataMode, savedFilter);
								}
							}
							else
							{
								// Starts tune: the current values are saved first so that a later
								// tune command or the catch block can restore them. The power
								// argument begins at index 4 and is scaled like the power command.
								// The fixed 7260, 21362 and 21367 mode settings and the 18840
								// status follow. tuneActive is set only after these writes, so if
								// one throws, the catch block skips the restore step.
								if (splitButton2.ForeColor == activeColor)
								{
									savedRfPower = rfPower.ToString();
									savedMode = modeVFO_B;
									savedFilter = filter;
									savedDataMode = dataModeMode;
									string powerText = command.Substring(4, command.Length - 4);
									double power = System.Convert.ToDouble(powerText);
									power = 2.55 * power;
									powerText = System.Convert.ToString(System.Convert.ToInt32(power));
									DeviceCommands.WriteRfPower(System.Convert.ToInt32(powerText));
									DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7260), StringTable.Get(21362), StringTable.Get(21367));
									DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
									tuneActive = true;
								}
								else
								{
									savedRfPower = rfPower.ToString();
									// On this side, the saved mode comes from Mode, whereas the
									// split branch saves modeVFO_B.
									savedMode = Mode;
									savedFilter = filter;
									savedDataMode = dataModeMode;
									string powerText = command.Substring(4, command.Length - 4);
									double power = System.Convert.ToDouble(powerText);
									power = 2.55 * power;
									powerText = System.Convert.ToString(System.Convert.ToInt32(power));
									DeviceCommands.WriteRfPower(System.Convert.ToInt32(powerText));
									DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7260), StringTable.Get(21362), StringTable.Get(21367));
									DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
									tuneActive = true;
								}
							}
						}
					}
					else if (prefix == StringTable.Get(50494))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int level = System.Convert.ToInt32(valueText);
						if (level >= 0 && level <= 255)
						{
							// currentMode2 decides whether a level from 0 to 255 goes to
							// WriteSlotValue or WriteLevelValue.
							if (currentMode2 == StringTable.Get(38378))
							{
								DeviceCommands.WriteSlotValue(level);
							}
							else
							{
								DeviceCommands.WriteLevelValue(level);
							}
						}
					}
					else if (prefix == StringTable.Get(50499))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int value = System.Convert.ToInt32(valueText);
						if (value >= 0 && value <= 255)
						{
							DeviceCommands.WriteModeValue(value);
						}
					}
					else if (prefix == StringTable.Get(50504))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int value = System.Convert.ToInt32(valueText);
						if (value >= 0 && value <= 255)
						{
							// This command and the next make the same call and differ only in the
							// 21223 or 21226 first argument.
							DeviceCommands.WriteVfoAVolume(StringTable.Get(21223), value);
						}
					}
					else if (prefix == StringTable.Get(50509))
					{
						string valueText = command.Substring(2, command.Length - 2);
						int value = System.Convert.ToInt32(valueText);
						if (value >= 0 && value <= 255)
						{
							DeviceCommands.WriteVfoAVolume(StringTable.Get(21226), value);
						}
					}
					else if (prefix == StringTable.Get(18922))
					{
						// Here the prefix is the status string itself, so any characters after the
						// first two are ignored.
						DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
					}
					else if (prefix == StringTable.Get(18840))
					{
						DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
					}
					else if (prefix == StringTable.Get(50514))
					{
						// Parsed as a double, so "0.0" also counts as zero and selects 18625.
						double state = System.Convert.ToDouble(command.Substring(2, command.Length - 2));
						if (state == 0)
						{
							DeviceCommands.WriteTransceiveStatus(StringTable.Get(18625));
						}
						else
						{
							DeviceCommands.WriteTransceiveStatus(StringTable.Get(18632));
						}
					}
					else if (prefix == StringTable.Get(50519))
					{
						// The VFO comes from index 2 and the edge value from index 3. The fixed
						// mode 50559 is written before the edge.
						string vfo = command.Substring(2, 1);
						string address = command.Substring(3, 1);

						if (vfo == StringTable.Get(21223))
						{
							DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50559));
						}
						else
						{
							DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21226), StringTable.Get(50559));
						}
						DeviceCommands.WriteScopeEdge(vfo, address);
					}
					else if (prefix == StringTable.Get(50524))
					{
						// The character at index 3 picks one of three widths. Any other character
						// writes nothing.
						if (command.Substring(3, 1) == StringTable.Get(48219))
						{
							DeviceCommands.WriteTxBw(StringTable.Get(42901));
						}
						else if (command.Substring(3, 1) == StringTable.Get(50570))
						{
							DeviceCommands.WriteTxBw(StringTable.Get(39784));
						}
						else if (command.Substring(3, 1) == StringTable.Get(50573))
						{
							DeviceCommands.WriteTxBw(StringTable.Get(42910));
						}
					}
					else if (prefix == StringTable.Get(50529))
					{
						// The two characters at indexes 2 and 3 must match one of eight entries;
						// otherwise the command does nothing. What happens next depends on
						// modeVFO_A, not on activeVFO.
						string scanCode = command.Substring(2, 2);
						if (scanCode == StringTable.Get(21367) ||
						    scanCode == StringTable.Get(37679) ||
						    scanCode == StringTable.Get(39598) ||
						    scanCode == StringTable.Get(50679) ||
						    scanCode == StringTable.Get(50684) ||
						    scanCode == StringTable.Get(50689) ||
						    scanCode == StringTable.Get(50694) ||
						    scanCode == StringTable.Get(50699)
						)
						{
							string vfoAMode = modeVFO_A;

							if (vfoAMode == StringTable.Get(8365) ||
							    vfoAMode == StringTable.Get(8370) ||
							    vfoAMode == StringTable.Get(7439) ||
							    vfoAMode == StringTable.Get(7205))
							{
								// isRunning and pollTimer2 are switched together. The same command
								// starts playback with the code, and sends the 21362 entry when it
								// is repeated.
								if (isRunning)
								{
									isRunning = false;
									DeviceCommands.SendVoice(StringTable.Get(21362));
									pollTimer2.Stop();
								}
								else
								{
									pollTimer2.Start();
									isRunning = true;
									DeviceCommands.SendVoice(scanCode);
								}
							}
							else if (vfoAMode == StringTable.Get(7230))
							{
								if (isRunning)
								{
									isRunning = false;
									SendInChunks(StringTable.Get(50714));
									pollTimer2.Stop();
								}
								else
								{
									pollTimer2.Start();
									isRunning = true;
									// Reads the keyer memory for the code, trims trailing
									// whitespace and sends the text through SendInChunks. Stopping
									// sends the 50714 entry instead.
									string firmware = DeviceCommands.ReadKeyerMemory(scanCode);
									string trimmed = firmware.TrimEnd();
									SendInChunks(trimmed);
								}
							}
							else if (vfoAMode == StringTable.Get(50704))
							{
								// The argument is the whole remainder after the prefix, so it
								// begins with the already-checked code. Only an exact match with
								// the 18625 entry selects 18625. The same text is then passed to
								// WriteItFrequency.
								string argument = command.Substring(2, command.Length - 2);
								if (argument == StringTable.Get(18625))
								{
									DeviceCommands.WriteRitStatus(StringTable.Get(18625));
								}
								else
								{
									DeviceCommands.WriteRitStatus(StringTable.Get(18632));
								}
								DeviceCommands.WriteItFrequency(argument);
							}
							else if (vfoAMode == StringTable.Get(50709))
							{
								string argument = command.Substring(2, command.Length - 2);
								if (argument == StringTable.Get(18625))
								{
									DeviceCommands.WriteXitStatus(StringTable.Get(18625));
								}
								else
								{
									DeviceCommands.WriteXitStatus(StringTable.Get(18632));
								}
								DeviceCommands.WriteItFrequency(argument);
							}
						}
					}
				}
			}
			catch (System.Exception)
			{
				// Any parse or range failure in any command ends up here. The remaining commands
				// are skipped, and the relay write with tuneActive cleared returns the tune state
				// to off, putting back the saved power, mode and filter if tune was on.
				DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
				if (tuneActive)
				{
					DeviceCommands.WriteRfPower(System.Convert.ToInt32(savedRfPower));
					if (splitButton2.ForeColor == activeColor)
					{
						DeviceCommands.WriteModeFilter(StringTable.Get(21226), savedMode, savedDataMode, savedFilter);
					}
					else
					{
						DeviceCommands.WriteModeFilter(StringTable.Get(21223), savedMode, savedDataMode, savedFilter);
					}
				}
				// Cleared on every exception, so the next tune command always starts tune again
				// rather than ending it.
				tuneActive = false;
			}
		}
	}
}
