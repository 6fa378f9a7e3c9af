/*
 * Nudges the radio's frequency from the form. StepFrequency changes the displayed digit of
 * frequencyTextBox at cursorIndex, range-checks the result and sends it through DeviceCommands, or
 * through a calibration call in alternateMode, then rewrites the grouped display and can speak the
 * value. Eight button handlers add or subtract fixed hertz amounts read from DisplayBox.
 * StepFrequency and the handlers share offsetEnabled, offsetHz and splitStatus, and the handlers
 * enable split with a VFO copy before writing when splitStatus does not match string table entry
 * 18632. CheckForUpdates compares the assembly version with an XML feed, and ToggleSplit flips the
 * split menu item, the session host's port-busy flag and any aux controller command.
 */
using System;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Adds step times the place value of the digit under cursorIndex to the displayed
        /// frequency. The place value depends on both the text length and the cursor, because each
        /// length puts its separators at different indices. A cursor on a separator, or any length
        /// outside 9 to 15, matches no case and leaves the value unchanged. Example: text of length
        /// 10 with cursor 4 and step -1 subtracts 10000.
        /// </summary>
        private void StepFrequency(int
            step)
        {
            string
                displayText = frequencyTextBox.Text;
            string digits = displayText.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits);
            // The switch uses the length of the displayed text, separators included, not the digit
            // count. It must therefore stay in step with the layouts written by the formatting
            // switch further down.
            switch (frequencyTextBox.TextLength)
            {
                // Nine characters means one leading digit, then two groups of three with
                // separators at 1 and 5. Cursor 4 with step 1 turns 7074000 into 7075000.
                case 9:
                    switch (cursorIndex)
                    {
                        case 0:
                            frequency = frequency + step * 1000000; break;
                        case 2:
                            frequency = frequency + step * 100000; break;
                        case 3:
                            frequency = frequency + step * 10000; break;
                        case 4:
                            frequency = frequency + step * 1000; break;
                        case 6:
                            frequency = frequency + step * 100; break;
                        case 7:
                            // The position just left of the units digit is scaled by DigitBase
                            // rather than by a literal, here and in every other length.
                            frequency = frequency + step * DigitBase; break;
                        case 8:
                            frequency = frequency + step; break;
                    }
                    break;
                // Ten characters means two leading digits with separators at 2 and 6, so cursor 0
                // moves the ten-millions place.
                case 10:
                    switch (cursorIndex)
                    {
                        case 0:
                            frequency = frequency + step * 10000000; break;
                        case 1:
                            frequency = frequency + step * 1000000; break;
                        case 3:
                            frequency = frequency + step * 100000; break;
                        case 4:
                            frequency = frequency + step * 10000; break;
                        case 5:
                            frequency = frequency + step * 1000; break;
                        case 7:
                            frequency = frequency + step * 100; break;
                        case 8:
                            frequency = frequency + step * DigitBase; break;
                        case 9:
                            frequency = frequency + step; break;
                    }
                    break;
                // Eleven characters means three leading digits with separators at 3 and 7. Cursor
                // 2 on 145500000 with step 1 gives 146500000.
                case 11:
                    switch (cursorIndex)
                    {
                        case 0:
                            frequency = frequency + step * 100000000; break;
                        case 1:
                            frequency = frequency + step * 10000000; break;
                        case 2:
                            frequency = frequency + step * 1000000; break;
                        case 4:
                            frequency = frequency + step * 100000; break;
                        case 5:
                            frequency = frequency + step * 10000; break;
                        case 6:
                            frequency = frequency + step * 1000; break;
                        case 8:
                            frequency = frequency + step * 100; break;
                        case 9:
                            frequency = frequency + step * DigitBase; break;
                        case 10:
                            frequency = frequency + step; break;
                    }
                    break;
                // In twelve characters, index 0 has no case and cursor 1 is the hundred-millions
                // place, with separators at 4 and 8.
                case 12:
                    switch (cursorIndex)
                    {
                        case 1:
                            frequency = frequency + step * 100000000; break;
                        case 2:
                            frequency = frequency + step * 10000000; break;
                        case 3:
                            frequency = frequency + step * 1000000; break;
                        case 5:
                            frequency = frequency + step * 100000; break;
                        case 6:
                            frequency = frequency + step * 10000; break;
                        case 7:
                            frequency = frequency + step * 1000; break;
                        case 9:
                            frequency = frequency + step * 100; break;
                        case 10:
                            frequency = frequency + step * DigitBase; break;
                        case 11:
                            frequency = frequency + step; break;
                    }

                    break;
                // Thirteen characters cover frequencies into the gigahertz range. Each separator
                // position has no case.
                case 13:
                    switch (cursorIndex)
                    {
                        case 0:
                            // Cursor 0 steps a whole gigahertz, so step 1 turns 1296000000 into
                            // 2296000000.
                            frequency = frequency + step * 1000000000; break;
                        case 2:
                            frequency = frequency + step * 100000000; break;
                        case 3:
                            frequency = frequency + step * 10000000; break;
                        case 4:
                            frequency = frequency + step * 1000000; break;
                        case 6:
                            frequency = frequency + step * 100000; break;
                        case 7:
                            frequency = frequency + step * 10000; break;
                        case 8:
                            frequency = frequency + step * 1000; break;
                        case 10:
                            frequency = frequency + step * 100; break;
                        case 11:
                            frequency = frequency + step * DigitBase; break;
                        case 12:
                            frequency = frequency + step; break;
                    }

                    break;
                // Fourteen characters have two leading digits. Positions 2, 6 and 10 are separators.
                case 14:
                    switch (cursorIndex)
                    {
                        case 0:
                            // This literal exceeds int range, so step is widened and the product
                            // is computed as a long.
                            frequency = frequency + step * 10000000000; break;
                        case 1:
                            frequency = frequency + step * 1000000000; break;
                        case 3:
                            frequency = frequency + step * 100000000; break;
                        case 4:
                            frequency = frequency + step * 10000000; break;
                        case 5:
                            frequency = frequency + step * 1000000; break;
                        case 7:
                            frequency = frequency + step * 100000; break;
                        case 8:
                            frequency = frequency + step * 10000; break;
                        case 9:
                            frequency = frequency + step * 1000; break;
                        case 11:
                            frequency = frequency + step * 100; break;
                        case 12:
                            frequency = frequency + step * DigitBase; break;
                        case 13:
                            frequency = frequency + step; break;
                    }
                    break;
                // Fifteen characters means three leading digits with separators at 3, 7 and 11,
                // reaching the hundred-gigahertz place at cursor 0.
                case 15:
                    switch (cursorIndex)
                    {
                        case 0:
                            frequency = frequency + step * 100000000000; break;
                        case 1:
                            frequency = frequency + step * 10000000000; break;
                        case 2:
                            frequency = frequency + step * 1000000000; break;
                        case 4:
                            frequency = frequency + step * 100000000; break;
                        case 5:
                            frequency = frequency + step * 10000000; break;
                        case 6:
                            frequency = frequency + step * 1000000; break;
                        case 8:
                            frequency = frequency + step * 100000; break;
                        case 9:
                            frequency = frequency + step * 10000; break;
                        case 10:
                            frequency = frequency + step * 1000; break;
                        case 12:
                            frequency = frequency + step * 100; break;
                        case 13:
                            frequency = frequency + step * DigitBase; break;
                        case 14:
                            frequency = frequency + step; break;
                    }
                    break;
            }

            // Only values above zero and at most 999999999999 (twelve digits) are sent and
            // redisplayed. Otherwise the text box keeps its old text and nothing goes to the
            // device, though the speech block below still runs with the computed value.
            if (Convert.ToBoolean(frequency > 0) && Convert.ToBoolean(frequency <= 9.99999999999e+11))
            {
                // Convert.ToInt64 rounds to the nearest whole number, with ties to even, so the
                // string holds whole hertz with no separators.
                string frequencyText = Convert.ToString(Convert.ToInt64(frequency));

                // Outside alternateMode the value is written to the device. Inside it, the text
                // goes to ReadCalibration and is stored in vfoBFrequency instead.
                if (Convert.ToBoolean(!alternateMode))
                {
                    // With an offset enabled and splitStatus equal to entry 18632, the write
                    // happens only between lowFrequencyHz and highFrequencyHz and carries the
                    // value minus offsetHz. Out of band nothing is sent, but the display below
                    // still updates.
                    if (Convert.ToBoolean(offsetEnabled) && Convert.ToBoolean(splitStatus == StringTable.Get(18632)) && Convert.ToBoolean(!alternateMode))
                    {
                        if (frequency >= lowFrequencyHz && frequency <= highFrequencyHz)
                        {
                            // Example: 14074000 with offsetHz 600 sends 14073400.
                            double shifted = Convert.ToDouble(frequencyText) - offsetHz;
                            string reply = DeviceCommands.WriteVfoBFrequency(Convert.ToString(shifted));
                        }
                    }
                    else
                    {
                        // Every other case sends the unshifted whole-hertz text, and the device
                        // reply is not examined.
                        string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
                    }
                }
                else
                {
                    string calibrationReply = DeviceCommands.ReadCalibration(frequencyText);
                    // vfoBFrequency is updated only on this path; the write paths above leave it
                    // as it was.
                    vfoBFrequency = frequencyText;
                }

                // Rebuilds the grouped display from the digit count, in groups of three from the
                // right. Six digits get string table entry 48407 in front, and digit counts under
                // 6 leave the text box unchanged.
                switch (frequencyText.Length)
                {
                    case 6:
                        frequencyTextBox.Text = StringTable.Get(48407) + frequencyText.Substring(0, 3) +
       StringTable.Get(18390) + frequencyText.Substring(3, 3); break;
                    case 7:
                        // Example: 7075000 has seven digits and becomes 7, separator, 075,
                        // separator, 000, a nine-character text that the case 9 layout above reads
                        // back.
                        frequencyTextBox.Text = frequencyText.Substring(0, 1) + StringTable.Get(18390)
                        + frequencyText.Substring(1, 3) + StringTable.Get(18390) + frequencyText.Substring(4, 3); break;
                    case 8:
                        frequencyTextBox.Text = frequencyText.Substring(0, 2) + StringTable.Get(18390)
                        + frequencyText.Substring(2, 3) + StringTable.Get(18390) + frequencyText.Substring(5, 3); break;
                    case 9:
                        frequencyTextBox.Text = frequencyText.Substring(0, 3) + StringTable.Get(18390)
              + frequencyText.Substring(3, 3) + StringTable.Get(18390) + frequencyText.Substring(6, 3); break;
                    case 10:
                        frequencyTextBox.Text = frequencyText.Substring(0, 1) + StringTable.Get(18390)
                        + frequencyText.Substring(1, 3) + StringTable.Get(18390) + frequencyText.Substring(4, 3) + StringTable.Get(18390) + frequencyText.Substring(7, 3); break;
                    case 11:
                        frequencyTextBox.Text = frequencyText.Substring(0, 2) + StringTable.Get(18390)
                        + frequencyText.Substring(2, 3) + StringTable.Get(18390) + frequencyText.Substring(5, 3) + StringTable.Get(18390) + frequencyText.Substring(8, 3); break;
                    case 12:
                        frequencyTextBox.Text = frequencyText.Substring(0, 3) + StringTable.Get(18390) + frequencyText.Substring(3, 3)
                        + StringTable.Get(18390) + frequencyText.Substring(6, 3) + StringTable.Get(18390) + frequencyText.Substring(9, 3); break;
                }


                // Reselects one character at the same cursorIndex so the next step acts on that
                // index again. The index is not moved when the text length changes: 9999000
                // stepped at cursor 0 becomes 10999000, and index 0 of the ten-character text is
                // then the ten-millions digit.
                frequencyTextBox.SelectionStart = cursorIndex; frequencyTextBox.SelectionLength = 1;
            }
            // Runs when the SpeechEnable setting is on, whether or not the range check passed, and
            // calls StopSpeaking before Speak. The value is spoken in kilohertz between entries
            // 229889 and 180465, so 7075000 is spoken as 7075.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                double kilohertz = Convert.ToDouble(frequency) / 1000;
                string announcement = StringTable.Get(229889) + Convert.ToString(kilohertz) + StringTable.Get(180465);
                SpeechService.Speak(announcement);

            }


        }
        /// <summary>
        /// Adds 1000 Hz to the separator-free value of DisplayBox, a different control from the
        /// frequencyTextBox used by StepFrequency, then subtracts offsetHz when offsetEnabled is
        /// true. Unlike StepFrequency there is no range or band check, and neither DisplayBox nor
        /// cursorIndex is touched. Example: 7074000 with offsetHz 600 sends 7074400.
        /// </summary>
        private void StepUpOneKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) + 1000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            // The text is the double's default string form, not rounded to whole hertz as
            // StepFrequency does.
            string frequencyText = Convert.ToString(frequency);
            // When splitStatus already equals entry 18632, only the VFO B write is needed.
            // Otherwise WriteCopyVfo runs first, then WriteSplit with that same entry, and only
            // then the frequency write, so the copy and the split switch both precede the new
            // value.
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Same sequence as StepUpOneKhz with a 3000 Hz step. Each of these handlers repeats the
        /// whole copy-and-split branch, so a change to that sequence has to be made in all eight.
        /// </summary>
        private void StepUpThreeKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) + 3000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }

        }
        /// <summary>
        /// Steps up 5000 Hz: 14070000 with the offset disabled sends 14075000. When splitStatus
        /// does not match entry 18632, split is enabled first by the copy and WriteSplit calls.
        /// </summary>
        private void StepUpFiveKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) + 5000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }


        }
        /// <summary>
        /// Steps up 10000 Hz, with the offset still subtracted after the step when enabled.
        /// </summary>
        private void StepUpTenKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) + 10000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }

        }
        /// <summary>
        /// Subtracts 1000 Hz, then also offsetHz when offsetEnabled is true, exactly as the up
        /// handlers do, so 7074000 with offsetHz 600 sends 7072400. A display near zero can give
        /// zero or a negative value, which is sent without a check.
        /// </summary>
        private void StepDownOneKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) - 1000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Steps down 3000 Hz; the same copy, split and write order applies when splitStatus does
        /// not match entry 18632.
        /// </summary>
        private void StepDownThreeKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) - 3000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Steps down 5000 Hz: 7005000 with no offset sends 7000000.
        /// </summary>
        private void StepDownFiveKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) - 5000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Steps down 10000 Hz; the DisplayBox text itself is not rewritten by any of these
        /// handlers.
        /// </summary>
        private void StepDownTenKhz(object sender, EventArgs
       e)
        {
            string digits = DisplayBox.Text.Replace(StringTable.Get(18390), "");
            double frequency = Convert.ToDouble(digits) - 10000;
            if (offsetEnabled == true)
            {
                frequency = frequency - offsetHz;
            }
            string frequencyText = Convert.ToString(frequency);
            if (splitStatus == StringTable.Get(18632))
            {
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                string status = DeviceCommands.WriteCopyVfo();
                string typeReply = DeviceCommands.WriteSplit(StringTable.Get(18632));
                string reply = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }

        }

        /// <summary>
        /// Fetches an XML feed from the URL in string table entry 51090 and offers an update when
        /// its version is newer than the running assembly. If DownloadString throws, the outer
        /// catch shows entry 51893 and no version check happens. The XmlTextReader then opens the
        /// same URL again to parse it.
        /// </summary>
        private void CheckForUpdates(object sender,
            EventArgs e)
        {
            // Starts at Version(), which is 0.0. If parsing fails or the version element is
            // absent, any assembly version compares greater and no update is offered.
            var vLatestVersion = new Version();
            System.Xml.XmlTextReader reader = null;
            string changelog = "", strURL = StringTable.Get(51090);
            using (System.Net.WebClient client = new System.Net.WebClient())
            {

                try
                {
                    var document = client.DownloadString(strURL);
                    try
                    {

                        reader = new System.Xml.XmlTextReader(strURL);
                        // DTD processing is ignored rather than prohibited, so a feed with a
                        // DOCTYPE still parses.
                        reader.DtdProcessing = System.Xml.DtdProcessing.Ignore;
                        reader.MoveToContent();
                        string elementName = "";
                        // Reads on only when the root element's name equals entry 51179; otherwise
                        // the loop is skipped and the version stays 0.0.
                        if ((reader.NodeType == System.Xml.XmlNodeType.Element) &&
            (reader.Name == StringTable.Get(51179)))
                        {
                            // Walks every node, remembering the last start element's name, because
                            // end elements do not reset it. Text under entry 51222 becomes the
                            // version and text under 51237 the changelog. A malformed version
                            // string throws into the empty catch below, leaving vLatestVersion at
                            // whatever it held before.
                            while (reader.Read())
                            {
                                if (reader.NodeType == System.Xml.XmlNodeType.Element)
                                    elementName = reader.Name;
                                else
                                {


                                    if ((reader.NodeType == System.Xml.XmlNodeType.Text) && (reader.HasValue))
                                    {
                                        if (elementName == StringTable.Get(51222))
                                            vLatestVersion = new Version(reader.Value);
                                        else if (elementName == StringTable.Get(51237))
                                            changelog = reader.Value;
                                    }
                                }

                            }
                        }
                    }
                    catch (Exception)
                    {
                        // do nothing
                    }
                    finally
                    {
                        // The reader is closed whether parsing succeeded or not; it is null only
                        // if its constructor threw.
                        if (reader != null)
                            reader.Close();
                    }
                    var vAssemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                    if (vAssemblyVersion.CompareTo(vLatestVersion) < 0)
                    {
                        string title = StringTable.Get(51244);
                        string message = StringTable.Get(51287);

                        if (DialogResult.Yes ==
                            MessageBox.Show(this, message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                        {
                            // Answering Yes passes entry 51745 to Process.Start; answering No does
                            // nothing further.
                            System.Diagnostics.Process.Start(StringTable.Get(51745));
                        }
                    }
                    else
                    {
                        // When no update is found, message 51826 appears only while isPowerOn is
                        // false; otherwise the check ends silently.
                        if (Convert.ToBoolean(!isPowerOn))
                        {
                            DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.Get(51826));
                        }
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(StringTable.Get(51893));
                }
            }
        }

        /// <summary>
        /// Flips the split menu item and keeps sessionHost.IsComPortBusy equal to its new checked
        /// state. When aux6Present is true, auxController6 gets pending command entry 18625 on
        /// uncheck and 18632 on check, the same entry that splitStatus is compared against in the
        /// stepping code. splitStatus itself is not changed here.
        /// </summary>
        private void ToggleSplit
            (
            object
            sender,
            EventArgs e
            )
        {
            if (Convert.ToBoolean
                (splitMenuItem.Checked))
            {
                splitMenuItem.Checked =
                    false; sessionHost.
                    IsComPortBusy = false;
                if (Convert.ToBoolean(aux6Present)) auxController6.SetPendingCommand(StringTable.Get(18625));
            }
            else
            {
                splitMenuItem.Checked =
                    true; sessionHost.
                    IsComPortBusy = true;
                if (Convert.ToBoolean(aux6Present)) auxController6.SetPendingCommand(StringTable.Get(18632));
            }
        }
    }
}
