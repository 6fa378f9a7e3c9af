/*
 * Parses a string of semicolon-separated commands and turns each one into transceiver writes
 * through DeviceCommands. Each piece is paced by a 100 ms sleep and identified by its first two
 * characters, which are compared against codes from StringTable. Its remaining characters are read
 * as a number, a single selector character or raw text, depending on the command. Mode, data-mode
 * and filter commands each resend the stored values of the other two, and activeVFO picks which
 * VFO they address, so modeVFO_A, modeVFO_B, dataModeMode and filter must stay current. The
 * entry16 fields with isStatusShown let one command apply fixed settings and later put the old
 * ones back, and the catch block does the same restore when any command fails.
 */
using System;
using System.Threading;
using Process = System.Diagnostics.Process;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {

        #region Functions

        /// <summary>
        /// Processes the split command string.
        /// </summary>
        public void SendCommand(string cmdString)
        {

            // Every parse or substring failure inside any command ends the whole loop and runs the
            // catch block. Commands earlier in the string have already been written to the radio
            // by then, and all later commands are dropped.
            try
            {
                // A trailing semicolon produces an empty last piece, so "A;B;" splits into "A",
                // "B" and "". The empty piece is handled by the return below. A null cmdString
                // throws here and also lands in the catch block.
                string[] singleCmd = cmdString.Split(';');

                //for each command in the command string
                foreach (String split_command in singleCmd)
                {
                    // An empty piece returns from the method, not just from this iteration, so
                    // "A;;B" sends A and never reaches B. No catch logic runs on this path, so a
                    // saved status is not restored here.
                    if (split_command == "")
                        return;

                    // Every command, including the first, waits 100 milliseconds before
                    // it is sent, which paces the writes to the radio.
                    Thread.Sleep(100);

                    // The first two characters select the command, and a piece shorter than two
                    // characters throws and goes to the catch block. The if/else chain below stops
                    // at the first code that matches. An unmatched code causes no write, only the
                    // 100 ms pause.
                    string cmd = split_command.Substring(0, 2);
                    // Both locals are reset for every piece and are only read back inside the
                    // frequency up and down branches.
                    string aVFOfreq = "";
                    string bVFOfreq = "";

                    // The character at index 3, not index 2, picks the direction, so this piece
                    // must be at least four characters long. The current step is compared as text
                    // against the listed strings and moves one position along a fixed ladder of
                    // step sizes.
                    if (cmd == StringTable.Get(50309))
                    {
                        // cycle the keyboard tuning step
                        if (split_command.Substring(3, 1) == StringTable.Get(50534))
                        {
                            // If sliderStep's decimal text matches none of the strings in this
                            // branch, it stays unchanged. The unchanged value is still saved
                            // below.
                            string stepsize = Convert.ToString(sliderStep);
                            if (stepsize == StringTable.Get(18471))
                                sliderStep = DigitBase;
                            else if (stepsize == StringTable.Get(18440))
                                sliderStep = 100;
                            else if (stepsize == StringTable.Get(44179))
                                sliderStep = 1000;
                            else if (stepsize == StringTable.Get(50537))
                                sliderStep = 10000;
                            else if (stepsize == StringTable.Get(48614))
                                sliderStep = 100000;
                        }
                        else
                        {
                            // This ladder runs the other way, down to a step of 1, through 10000,
                            // 1000, 100 and DigitBase. As in the other branch, an unmatched value
                            // leaves sliderStep as it is.
                            string stepsize = Convert.ToString(sliderStep);
                            if (stepsize == StringTable.Get(229076))
                                sliderStep = 10000;
                            else if (stepsize == StringTable.Get(48614))
                                sliderStep = 1000;
                            else if (stepsize == StringTable.Get(50537))
                                sliderStep = 100;
                            else if (stepsize == StringTable.Get(44179))
                                sliderStep = DigitBase;
                            else if (stepsize == StringTable.Get(18440))
                                sliderStep = 1;
                        }

                        // The step is persisted after every cycle command, even when it did not
                        // change, so it survives a restart.
                        WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = sliderStep;
                        WelveTor.Properties.Settings.Default.Save();
                    }
                    else if (cmd == StringTable.Get(50314))
                    {
                        // Everything after the two-character code is the argument. A bare code
                        // leaves an empty string, which makes Convert.ToInt32 throw and sends
                        // control to the catch block.
                        string md = split_command.Substring(2, split_command.Length - 2);

                        int num = Convert.ToInt32(md);
                        // Any positive value writes one status string and zero or below writes the
                        // other. The status is written even when the level below is rejected.
                        if (num > 0)
                        {
                            DeviceCommands.WriteMonitorStatus(StringTable.Get(18632));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteMonitorStatus(StringTable.Get(18625));
                        }
                        // The level is only written within 0..255. For example, "300" sets the
                        // status but no level, and "-5" writes the second status string without a
                        // level.
                        if ((num >= 0) && (num <= 255))
                        {
                            DeviceCommands.WriteMonitorLevel(num);
                        }
                    }
                    else if (cmd == StringTable.Get(50329))
                    {
                        // The global Mode field, not the active VFO's stored mode, decides the
                        // target. When Mode matches either listed string the value goes to
                        // WriteCount, otherwise to WriteMicGain, in both cases without a range
                        // check.
                        int value = Convert.ToInt32(split_command.Substring(2, split_command.Length - 2));
                        if (Mode == StringTable.Get(7230) || Mode == StringTable.Get(11235))
                            DeviceCommands.WriteCount(value);
                        else
                        {
                            string blank = DeviceCommands.WriteMicGain(value);
                        }
                    }
                    else if (cmd == StringTable.Get(50334))
                    {
                        // pause, optionally for a given number of seconds
                        if (split_command.Length == 2)
                        {
                            // A bare code pauses 250 ms on top of the 100 ms every piece already
                            // waits, 350 ms in all.
                            Thread.Sleep(250);
                        }
                        else
                        {
                            string str = split_command.Substring(2, split_command.Length - 2);
                            // A non-numeric argument throws here and ends the command string in
                            // the catch block.
                            int delay = Convert.ToInt32(str);

                            // Only 1 to 10 seconds are honoured. Zero, negative or larger
                            // values skip the pause silently rather than clamping.
                            if ((delay > 0) && (delay <= 10))
                            {
                                // A delay of 5, for example, blocks the calling thread for 5000 ms
                                // before the next piece is handled.
                                Thread.Sleep(delay * 1000);
                            }
                        }
                    }
                    else if (cmd == StringTable.Get(50339))
                    {
                        string str = split_command.Substring(2, split_command.Length - 2);
                        int code = Convert.ToInt32(str);
                        // Values 1..255 turn the feature on and then set its level, in that order.
                        // Zero only writes the other status string. Negative values or values
                        // above 255 write nothing.
                        if ((code > 0) && (code <= 255))
                        {
                            DeviceCommands.WriteDigiSel(StringTable.Get(18632));
                            string blank = DeviceCommands.WriteDigiSelLevel(code);
                        }
                        else if (code == 0)
                        {
                            string blank = DeviceCommands.WriteDigiSel(StringTable.Get(18625));
                        }
                    }
                    else if (cmd == StringTable.Get(50344))
                    {
                        string str = split_command.Substring(2, split_command.Length - 2);
                        int code = Convert.ToInt32(str);
                        // Out-of-range gain values are ignored silently rather than clamped.
                        if ((code >= 0) && (code <= 255))
                        {
                            DeviceCommands.WriteRfGain(code);
                        }
                    }
                    else if (cmd == StringTable.Get(50349))
                    {
                        // The argument text is passed to DeviceCommands unchanged; any validation
                        // is left to the callee.
                        string blank = DeviceCommands.WriteAttenuator(split_command.Substring(2, split_command.Length - 2));
                    }
                    else if (cmd == StringTable.Get(50354))
                    {
                        // The raw argument text goes straight to WriteCounterValue.
                        string blank = DeviceCommands.WriteCounterValue(split_command.Substring(2, split_command.Length - 2));
                    }
                    else if (cmd == StringTable.Get(50359))
                    {
                        // The raw argument text is written as the frequency with no numeric check
                        // here.
                        string blank = DeviceCommands.WriteVfoBFrequency(split_command.Substring(2, split_command.Length - 2));
                    }
                    else if (cmd == StringTable.Get(50364))
                    {
                        // step the frequency up by the given number of kHz
                        int offset = Convert.ToInt32(split_command.Substring(3, split_command.Length - 3)) * 1000;
                        // The offset comes from index 3 onward and is multiplied by 1000, so an
                        // argument of "5" adds 5000. The character at index 2 chooses which VFO
                        // frequency is read; any other character reads the other VFO.
                        if (split_command.Substring(2, 1) == StringTable.Get(21223))
                        {
                            bVFOfreq = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            // For example, a read of "14074000" plus an offset of 5000 writes
                            // "14079000". A reply that is not an integer, or is out of Int32
                            // range, throws and goes to the catch block.
                            int frequency = Convert.ToInt32(bVFOfreq) + offset;
                            DeviceCommands.WriteCounterValue(Convert.ToString(frequency));
                        }
                        else
                        {
                            // In this branch the sum is written through WriteVfoBFrequency, while
                            // the other branch uses WriteCounterValue.
                            aVFOfreq = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                            int frequency = Convert.ToInt32(aVFOfreq) + offset;
                            string blank = DeviceCommands.WriteVfoBFrequency(Convert.ToString(frequency));
                        }
                    }
                    else if (cmd == StringTable.Get(50369))
                    {
                        // step the frequency down by the given number of kHz
                        int offset = Convert.ToInt32(split_command.Substring(3, split_command.Length - 3)) * 1000;
                        // This mirrors the step-up branch, with the same index-2 VFO selector and
                        // index-3 kHz argument, but subtracts the offset.
                        if (split_command.Substring(2, 1) == StringTable.Get(21223))
                        {
                            bVFOfreq = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                            // For example, "14074000" minus an offset of 5000 writes "14069000".
                            int frequency = Convert.ToInt32(bVFOfreq) - offset;
                            string blank = DeviceCommands.WriteCounterValue(Convert.ToString(frequency));
                        }
                        else
                        {
                            // As in the step-up case, this path reads one VFO and writes the
                            // result with WriteVfoBFrequency.
                            aVFOfreq = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                            int frequency = Convert.ToInt32(aVFOfreq) - offset;
                            string blank = DeviceCommands.WriteVfoBFrequency(Convert.ToString(frequency));
                        }
                    }
                    else if (cmd == StringTable.Get(50374))
                    {
                        // mode change on the active VFO
                        if (activeVFO == StringTable.Get(21223))
                        {
                            // Only an exact match on activeVFO selects this branch; any other
                            // value goes to the else branch. The new mode is sent together with
                            // the stored data mode and filter, then kept in modeVFO_A so later
                            // data-mode and filter commands resend it.
                            string newMode = split_command.Substring(2, split_command.Length - 2);
                            string blank = DeviceCommands.WriteModeFilter(StringTable.Get(21223), newMode, dataModeMode, filter);
                            modeVFO_A = newMode;
                        }
                        else
                        {
                            // dataModeMode and filter are single fields shared by both VFOs, so
                            // the values sent here are whatever was last set on either VFO.
                            string newMode = split_command.Substring(2, split_command.Length - 2);
                            string blank = DeviceCommands.WriteModeFilter(StringTable.Get(21226), newMode, dataModeMode, filter);
                            modeVFO_B = newMode;
                        }
                    }
                    else if (cmd == StringTable.Get(50379))
                    {
                        // The VFO selector is read at index 3 here, unlike most commands, which
                        // read index 2. activeVFO is updated after the write so that later mode,
                        // data-mode and filter commands target the chosen VFO.
                        if (split_command.Substring(3, 1) == StringTable.Get(21223))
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
                    else if (cmd == StringTable.Get(50384))
                    {
                        // Only the one listed character selects the first state; every other
                        // character, including unexpected ones, selects the second.
                        if (split_command.Substring(2, 1) == StringTable.Get(39394))
                        {
                            string blank = DeviceCommands.WriteSplit(StringTable.Get(18625));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteSplit(StringTable.Get(18632));
                        }
                    }
                    else if (cmd == StringTable.Get(50389))
                    {
                        // The same two-way choice as the split command: one listed character
                        // selects one state and anything else selects the other.
                        if (split_command.Substring(2, 1) == StringTable.Get(39394))
                        {
                            DeviceCommands.WriteNoiseBlanker(StringTable.Get(18625));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteNoiseBlanker(StringTable.Get(18632));
                        }
                    }
                    else if (cmd == StringTable.Get(50394))
                    {
                        // Two selector characters set the automatic notch directly, one to each
                        // state. Three more set the automatic notch to one state, enable the
                        // manual notch and choose one of three widths, in that order. Any other
                        // character writes nothing.
                        if (split_command.Substring(2, 1) == StringTable.Get(39394))
                        {
                            DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
                        }
                        else if (split_command.Substring(2, 1) == StringTable.Get(18471))
                        {
                            DeviceCommands.WriteAutoNotch(StringTable.Get(18632));
                        }
                        else if (split_command.Substring(2, 1) == StringTable.Get(48219))
                        {
                            DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
                            DeviceCommands.WriteManualNotch(StringTable.Get(18632));
                            DeviceCommands.WriteManualNotchWidth(StringTable.Get(42901));
                        }
                        else if (split_command.Substring(2, 1) == StringTable.Get(50570))
                        {
                            DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
                            DeviceCommands.WriteManualNotch(StringTable.Get(18632));
                            DeviceCommands.WriteManualNotchWidth(StringTable.Get(39784));
                        }
                        else if (split_command.Substring(2, 1) == StringTable.Get(50573))
                        {
                            DeviceCommands.WriteAutoNotch(StringTable.Get(18625));
                            DeviceCommands.WriteManualNotch(StringTable.Get(18632));
                            DeviceCommands.WriteManualNotchWidth(StringTable.Get(42910));
                        }
                    }
                    else if (cmd == StringTable.Get(50399))
                    {
                        string str = split_command.Substring(2, split_command.Length - 2);
                        // The level is parsed as an integer and passed on without a range check.
                        string blank = DeviceCommands.WriteManualNotchLevel(Convert.ToInt32(str));
                    }
                    else if (cmd == StringTable.Get(50404))
                    {
                        // One listed character selects one state and any other character selects
                        // the other.
                        if (split_command.Substring(2, 1) == StringTable.Get(39394))
                        {
                            string blank = DeviceCommands.WriteNoiseReduction(StringTable.Get(18625));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteNoiseReduction(StringTable.Get(18632));
                        }
                    }
                    else if (cmd == StringTable.Get(50409))
                    {
                        // data mode change on the active VFO
                        if (activeVFO == StringTable.Get(21223))
                        {
                            // The data mode is exactly two characters at indexes 2 and 3. Extra
                            // characters are ignored and a shorter piece throws. The value is sent
                            // with the stored mode and filter and then kept in dataModeMode, which
                            // is shared by both VFOs.
                            string dataMode = split_command.Substring(2, 2);
                            DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataMode, filter);
                            dataModeMode = dataMode;
                        }
                        else
                        {
                            string dataMode = split_command.Substring(2, 2);
                            string blank = DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataMode, filter);
                            dataModeMode = dataMode;
                        }
                    }
                    else if (cmd == StringTable.Get(50414))
                    {
                        // receive antenna selection
                        string antenna = split_command.Substring(2, 1);
                        // For each of the two recognised antenna characters, the matching user
                        // setting picks which of the two state strings is saved with SaveOptions.
                        // Any other character writes nothing.
                        if (antenna == StringTable.Get(18471))
                        {
                            if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                            {
                                DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18632));
                            }
                            else
                            {
                                string blank = DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18625));
                            }
                        }
                        else if (antenna == StringTable.Get(18448))
                        {
                            if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2)
                            {
                                string blank = DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18632));
                            }
                            else
                            {
                                DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18625));
                            }
                        }
                    }
                    else if (cmd == StringTable.Get(50419))
                    {
                        // Four selector characters are recognised; the first maps to the shared
                        // state string and the other three pass their own value on. Any other
                        // character is ignored.
                        string selection = split_command.Substring(2, 1);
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
                            string blank = DeviceCommands.WritePreamp(StringTable.Get(18448));
                        }
                        else if (selection == StringTable.Get(18474))
                        {
                            string blank = DeviceCommands.WritePreamp(StringTable.Get(18474));
                        }
                    }
                    else if (cmd == StringTable.Get(50424))
                    {
                        // percentage scaled to 0..255
                        string tempLevel = split_command.Substring(2, split_command.Length - 2);
                        // A percentage is scaled by 2.55 and rounded by Convert.ToInt32, so "40"
                        // gives 102 and "100" gives 255. The value is not checked against a range
                        // before it is sent.
                        double hld = Convert.ToDouble(tempLevel);
                        hld = 2.55 * hld;
                        tempLevel = Convert.ToString(Convert.ToInt32(hld));
                        string blank = DeviceCommands.WriteRfPower(Convert.ToInt32(tempLevel));
                    }
                    else if (cmd == StringTable.Get(50429))
                    {
                        // The argument is parsed as a double, so fractional text is accepted. Zero
                        // writes one status string and any other value writes the other.
                        double RX = Convert.ToDouble(split_command.Substring(2, split_command.Length - 2));
                        if (RX == 0)
                        {
                            string blank = DeviceCommands.WriteCompressionStatus(StringTable.Get(18625));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteCompressionStatus(StringTable.Get(18632));
                        }
                        // The level is written after the status in both cases, including zero.
                        // Convert.ToInt32 rounds half to even, so "7.5" sends 8.
                        DeviceCommands.WriteCompressionLevel(Convert.ToInt32(RX));
                    }
                    else if (cmd == StringTable.Get(50434))
                    {
                        // One listed character selects one state and anything else selects the
                        // other.
                        string moder = split_command.Substring(2, 1);
                        if (moder == StringTable.Get(39394))
                        {
                            string blank = DeviceCommands.WriteVoxStatus(StringTable.Get(18625));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteVoxStatus(StringTable.Get(18632));
                        }
                    }
                    else if (cmd == StringTable.Get(50439))
                    {
                        // This command takes no argument, and any characters after the code are
                        // ignored.
                        string blank = DeviceCommands.WriteSwapVfo();
                    }
                    else if (cmd == StringTable.Get(50444))
                    {
                        // No argument is read; extra characters after the code have no effect.
                        DeviceCommands.WriteCopyVfo();
                    }
                    else if (cmd == StringTable.Get(50449))
                    {
                        // One listed character selects one state and every other character selects
                        // the other.
                        string moder = split_command.Substring(2, 1);
                        if (moder == StringTable.Get(39394))
                        {
                            string blank = DeviceCommands.WriteDualWatch(StringTable.Get(18625));
                        }
                        else
                        {
                            DeviceCommands.WriteDualWatch(StringTable.Get(18632));
                        }
                    }
                    else if (cmd == StringTable.Get(50454))
                    {
                        // filter change on the active VFO
                        if (activeVFO == StringTable.Get(21223))
                        {
                            // The filter value is sent and then stored in filter, so later mode or
                            // data-mode writes send it.
                            string filterValue = split_command.Substring(2, 2);
                            string blank = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeVFO_A, dataModeMode, filterValue);
                            filter = filterValue;
                        }
                        else
                        {
                            // In the other-VFO branch, the stored mode of VFO B is sent with the
                            // shared data mode and the new filter.
                            string filterValue = split_command.Substring(2, 2);
                            DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeVFO_B, dataModeMode, filterValue);
                            filter = filterValue;
                        }
                    }
                    else if (cmd == StringTable.Get(50459))
                    {
                        string str = split_command.Substring(2, split_command.Length - 2);
                        // The argument is parsed as a 16-bit integer, so values outside
                        // -32768..32767 throw and end the command string in the catch block.
                        DeviceCommands.WriteIfFilterWidth(Convert.ToInt16(str));
                    }
                    else if (cmd == StringTable.Get(50464))
                    {
                        string str = split_command.Substring(2, split_command.Length - 2);
                        int segment = Convert.ToInt32(str);
                        // The speed is parsed as an integer with no range check here.
                        string blank = DeviceCommands.WriteCwSpeed(segment);
                    }
                    else if (cmd == StringTable.Get(50469))
                    {
                        // Exactly three characters starting at index 2 are taken, so the piece
                        // must be at least five characters long.
                        string flags = split_command.Substring(2, 3);
                        string blank = DeviceCommands.WriteKeyerType(flags);
                    }
                    else if (cmd == StringTable.Get(50474))
                    {
                        string str = split_command.Substring(2, split_command.Length - 2);
                        // The argument text goes to WriteBreakIn unchanged.
                        string blank = DeviceCommands.WriteBreakIn(str);
                    }
                    else if (cmd == StringTable.Get(50479))
                    {
                        // open the lookup page for the current VFO A frequency in kHz
                        string target = StringTable.Get(50576) + Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000d);
                        // The VFO A frequency is divided by 1000 and appended as text to a prefix
                        // from StringTable. A value of 7074500, for example, appends 7074.5, and
                        // the decimal separator follows the current culture. A failure to start
                        // the process throws and runs the catch block. The returned Process is not
                        // used further.
                        Process started = Process.Start(target);
                    }
                    else if (cmd == StringTable.Get(50484))
                    {
                        // The character at index 3 is checked against three preset options.
                        // Anything else is treated as a numeric time constant. Index 2 is never
                        // examined by this command.
                        string option = split_command.Substring(3, 1);
                        if (option == StringTable.Get(50673))
                        {
                            string blank = DeviceCommands.WriteAgc(StringTable.Get(37986));
                        }
                        else if (option == StringTable.Get(50570))
                        {
                            DeviceCommands.WriteAgc(StringTable.Get(39784));
                        }
                        else if (option == StringTable.Get(50676))
                        {
                            DeviceCommands.WriteAgc(StringTable.Get(39791));
                        }
                        else
                        {
                            // A four-character piece sends the single digit at index 3. Any longer
                            // piece sends the two characters at indexes 3 and 4, so a suffix of
                            // "12" sends 12. Non-digits throw and go to the catch block.
                            if (split_command.Length == 4)
                            {
                                short code = Convert.ToInt16(split_command.Substring(3, 1));
                                string blank = DeviceCommands.WriteAgcTc(code);
                            }
                            else
                            {
                                short code = Convert.ToInt16(split_command.Substring(3, 2));
                                DeviceCommands.WriteAgcTc(code);
                            }
                        }
                    }
                    else if (cmd == StringTable.Get(50489))
                    {
                        // The command does nothing unless SaveButton's colour equals
                        // inactiveColor. Otherwise isStatusShown toggles between restoring the
                        // saved state and saving the current state before applying fixed settings.
                        if (SaveButton.ForeColor == inactiveColor)
                        {
                            if (isStatusShown)
                            {
                                // restore the saved power, mode and filter
                                DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                                // The flag is cleared before the saved power is written back. The
                                // saved mode, data mode and filter then go to the VFO chosen by
                                // splitButton's colour, in the same argument order WriteModeFilter
                                // uses elsewhere.
                                isStatusShown = false;
                                string blank = DeviceCommands.WriteRfPower(Convert.ToInt32(entry16));
                                if (splitButton.ForeColor == activeColor)
                                {
                                    string blah = DeviceCommands.WriteModeFilter(
                                        StringTable.Get(21226), entry16Alpha,
                                        entry16Gamma, entry16Beta);
                                }
                                else
                                {
                                    DeviceCommands.WriteModeFilter(
                                        StringTable.Get(21223), entry16Alpha,
                                        entry16Gamma, entry16Beta);
                                }
                            }
                            else
                            {
                                if (splitButton.ForeColor == activeColor)
                                {
                                    // The current power, mode, filter and data mode are captured
                                    // before anything is written, so both the restore branch and
                                    // the catch block can put them back. In split, the mode comes
                                    // from modeVFO_B; otherwise it comes from the global Mode.
                                    entry16 = rfPower.ToString();
                                    entry16Alpha = modeVFO_B;
                                    entry16Beta = filter;
                                    entry16Gamma = dataModeMode;

                                    // The power percentage starts at index 4. If it fails to
                                    // parse, the entry16 fields are already filled but
                                    // isStatusShown is still false, so the catch block writes the
                                    // status string without restoring anything.
                                    string tempLevel = split_command.Substring(4, split_command.Length - 4);
                                    double hld = Convert.ToDouble(tempLevel);
                                    hld = 2.55 * hld;
                                    tempLevel = Convert.ToString(Convert.ToInt32(hld));
                                    int hzb = Convert.ToInt32(tempLevel);

                                    // The scaled power goes out first. A fixed mode, data mode and
                                    // filter from StringTable follow, then the status string, and
                                    // only then is the flag set.
                                    DeviceCommands.WriteRfPower(hzb);
                                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7260),
                                        StringTable.Get(21362), StringTable.Get(21367));
                                    string blank = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                                    isStatusShown = true;
                                }
                                else
                                {
                                    // This is the non-split branch: it saves the global Mode
                                    // rather than modeVFO_B and applies the fixed settings to the
                                    // other VFO.
                                    entry16 = rfPower.ToString();
                                    entry16Alpha = Mode;
                                    entry16Beta = filter;
                                    entry16Gamma = dataModeMode;

                                    string tempLevel = split_command.Substring(4, split_command.Length - 4);
                                    double hld = Convert.ToDouble(tempLevel);
                                    hld = 2.55 * hld;
                                    tempLevel = Convert.ToString(Convert.ToInt32(hld));
                                    int hzb = Convert.ToInt32(tempLevel);

                                    string blank = DeviceCommands.WriteRfPower(hzb);
                                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7260),
                                        StringTable.Get(21362), StringTable.Get(21367));
                                    blank = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                                    isStatusShown = true;
                                }
                            }
                        }
                    }
                    else if (cmd == StringTable.Get(50494))
                    {
                        // Values outside 0..255 are ignored. Inside that range, currentBand
                        // decides whether the value goes to WriteSlotValue or WriteLevelValue.
                        int R = Convert.ToInt32(split_command.Substring(2, split_command.Length - 2));
                        if ((R >= 0) && (R <= 255))
                        {
                            if (currentBand == StringTable.Get(38378))
                            {
                                DeviceCommands.WriteSlotValue(R);
                            }
                            else
                            {
                                string blank = DeviceCommands.WriteLevelValue(R);
                            }
                        }
                    }
                    else if (cmd == StringTable.Get(50499))
                    {
                        // The value is written only within 0..255; anything else is ignored
                        // silently.
                        int R = Convert.ToInt32(split_command.Substring(2, split_command.Length - 2));
                        if ((R >= 0) && (R <= 255))
                        {
                            DeviceCommands.WriteModeValue(R);
                        }
                    }
                    else if (cmd == StringTable.Get(50504))
                    {
                        // The same volume writer serves both VFOs, and the first argument chooses
                        // which one. This branch and the next differ only in that argument.
                        int R = Convert.ToInt32(split_command.Substring(2, split_command.Length - 2));
                        if ((R >= 0) && (R <= 255))
                        {
                            string blank = DeviceCommands.WriteVfoAVolume(StringTable.Get(21223), R);
                        }
                    }
                    else if (cmd == StringTable.Get(50509))
                    {
                        // As in the branch above, but this one passes the other VFO's identifier
                        // to the same writer.
                        int R = Convert.ToInt32(split_command.Substring(2, split_command.Length - 2));
                        if ((R >= 0) && (R <= 255))
                        {
                            string blank = DeviceCommands.WriteVfoAVolume(StringTable.Get(21226), R);
                        }
                    }
                    else if (cmd == StringTable.Get(18922))
                    {
                        // This code and the next are themselves the status strings, and each
                        // writes its own value unchanged.
                        DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                    }
                    else if (cmd == StringTable.Get(18840))
                    {
                        string blank = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                    }
                    else if (cmd == StringTable.Get(50514))
                    {
                        // The argument is parsed as a double; exactly zero writes one state string
                        // and any other number writes the other.
                        double RX = Convert.ToDouble(split_command.Substring(2, split_command.Length - 2));
                        if (RX == 0)
                        {
                            DeviceCommands.WriteTransceiveStatus(StringTable.Get(18625));
                        }
                        else
                        {
                            DeviceCommands.WriteTransceiveStatus(StringTable.Get(18632));
                        }
                    }
                    else if (cmd == StringTable.Get(50519))
                    {
                        // Both selector characters are read before either write, so the piece must
                        // be at least four characters long. The centre/fixed mode is set before
                        // the edge is written.
                        string moder = split_command.Substring(2, 1);
                        string fn_mode = split_command.Substring(3, 1);
                        // Any character other than the matched VFO letter selects the other VFO.
                        // The raw characters are still passed to WriteScopeEdge unchanged.
                        if (moder == StringTable.Get(21223))
                        {
                            DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50559));
                        }
                        else
                        {
                            DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21226), StringTable.Get(50559));
                        }
                        DeviceCommands.WriteScopeEdge(moder, fn_mode);
                    }
                    else if (cmd == StringTable.Get(50524))
                    {
                        // The selector is read at index 3. Three options map to three bandwidth
                        // values, and any other character writes nothing.
                        if (split_command.Substring(3, 1) == StringTable.Get(48219))
                        {
                            string blank = DeviceCommands.WriteTxBw(StringTable.Get(42901));
                        }
                        else if (split_command.Substring(3, 1) == StringTable.Get(50570))
                        {
                            DeviceCommands.WriteTxBw(StringTable.Get(39784));
                        }
                        else if (split_command.Substring(3, 1) == StringTable.Get(50573))
                        {
                            DeviceCommands.WriteTxBw(StringTable.Get(42910));
                        }
                    }
                    else if (cmd == StringTable.Get(50529))
                    {
                        // Only the eight listed two-character codes are accepted; any other code
                        // does nothing.
                        string code = split_command.Substring(2, 2);
                        bool isKnownCode = code == StringTable.Get(21367)
                            || code == StringTable.Get(37679)
                            || code == StringTable.Get(39598)
                            || code == StringTable.Get(50679)
                            || code == StringTable.Get(50684)
                            || code == StringTable.Get(50689)
                            || code == StringTable.Get(50694)
                            || code == StringTable.Get(50699);
                        if (isKnownCode)
                        {
                            // The mode is always taken from modeVFO_A, whatever activeVFO holds.
                            // Modes outside the listed groups do nothing.
                            string currentMode = modeVFO_A;
                            if (currentMode == StringTable.Get(7205)
                                || currentMode == StringTable.Get(7439)
                                || currentMode == StringTable.Get(8365)
                                || currentMode == StringTable.Get(8370))
                            {
                                // isInitialized toggles across calls. The first accepted call
                                // starts repeatTimer and sends the code. The next call clears the
                                // flag, sends a fixed value and stops the timer.
                                if (isInitialized)
                                {
                                    isInitialized = false;
                                    string blank = DeviceCommands.SendVoice(StringTable.Get(21362));
                                    repeatTimer.Stop();
                                }
                                else
                                {
                                    repeatTimer.Start();
                                    isInitialized = true;
                                    string blank = DeviceCommands.SendVoice(code);
                                }
                            }
                            else if (currentMode == StringTable.Get(7230))
                            {
                                // The same on/off toggle, but driven through SpeakInChunks:
                                // starting speaks the stored keyer memory for the code, and
                                // stopping speaks a fixed string.
                                if (isInitialized)
                                {
                                    isInitialized = false;
                                    SpeakInChunks(StringTable.Get(50714));
                                    repeatTimer.Stop();
                                }
                                else
                                {
                                    repeatTimer.Start();
                                    isInitialized = true;
                                    // The memory reply has its trailing whitespace removed before
                                    // it is passed to SpeakInChunks.
                                    string reply = DeviceCommands.ReadKeyerMemory(code);
                                    string text = reply.TrimEnd();
                                    SpeakInChunks(text);
                                }
                            }
                        }
                    }
                    else if (cmd == StringTable.Get(50704))
                    {
                        // An argument equal to the listed state string writes that state; any
                        // other argument writes the other state. In both cases the same argument
                        // is then written as the offset frequency.
                        string value = split_command.Substring(2, split_command.Length - 2);
                        if (value == StringTable.Get(18625))
                        {
                            string blank = DeviceCommands.WriteRitStatus(StringTable.Get(18625));
                        }
                        else
                        {
                            string blank = DeviceCommands.WriteRitStatus(StringTable.Get(18632));
                        }
                        DeviceCommands.WriteItFrequency(value);
                    }
                    else if (cmd == StringTable.Get(50709))
                    {
                        // This follows the same pattern as the branch above but drives the XIT
                        // status. WriteItFrequency is called with the argument either way.
                        string value = split_command.Substring(2, split_command.Length - 2);
                        if (value == StringTable.Get(18625))
                        {
                            string blank = DeviceCommands.WriteXitStatus(StringTable.Get(18625));
                        }
                        else
                        {
                            DeviceCommands.WriteXitStatus(StringTable.Get(18632));
                        }
                        string tag = DeviceCommands.WriteItFrequency(value);
                    }
                    else if (cmd == StringTable.Get(50319))
                    {
                        // The character at index 2 selects the VFO, and any character other than
                        // the listed one picks the other VFO. This branch and the next write
                        // different fixed mode values.
                        if (split_command.Substring(2, 1) == StringTable.Get(21223))
                        {
                            string blank = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50546));
                        }
                        else
                        {
                            DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21226), StringTable.Get(50546));
                        }
                    }
                    else if (cmd == StringTable.Get(50324))
                    {
                        // This branch writes the same fixed mode value that the scope-edge command
                        // writes before it sets the edge.
                        if (split_command.Substring(2, 1) == StringTable.Get(21223))
                        {
                            string blank = DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21223), StringTable.Get(50559));
                        }
                        else
                        {
                            DeviceCommands.WriteScopeCenterFixedMode(StringTable.Get(21226), StringTable.Get(50559));
                        }
                    }
                }
            }

            catch (Exception)
            {
                // The status string is written on every failure. When isStatusShown is set, the
                // saved power, mode, data mode and filter are written back to the VFO chosen by
                // splitButton's colour.
                string blank = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
                if (isStatusShown)
                {
                    // put back the saved power, mode and filter
                    blank = DeviceCommands.WriteRfPower(Convert.ToInt32(entry16));
                    if (splitButton.ForeColor == activeColor)
                    {
                        blank = DeviceCommands.WriteModeFilter(
                            StringTable.Get(21226), entry16Alpha,
                            entry16Gamma, entry16Beta);
                    }
                    else
                    {
                        blank = DeviceCommands.WriteModeFilter(
                            StringTable.Get(21223), entry16Alpha,
                            entry16Gamma, entry16Beta);
                    }
                }
                // The flag is cleared whether or not a restore happened, so the next
                // save-and-restore command starts by saving again.
                isStatusShown = false;
            }
        }

        #endregion
    }
}
