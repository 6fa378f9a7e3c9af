/*
 * Tunes VFO B from the form and checks for program updates. StepFrequency steps the frequency in
 * vfoBFrequencyBox by a digit weight chosen from the caret position, sends the result to the radio
 * or to the calibration read, and rewrites the box. The kilohertz button handlers instead derive
 * VFO B from the VFO A box plus or minus a fixed step. Both paths strip the separator string
 * StringTable.Get(18390) before parsing, subtract splitOffset when split applies, and normally end
 * in DeviceCommands.WriteVfoBFrequency. Split state lives in splitEnabled, splitStatus and
 * splitMenuItem, whose checked state ToggleSplit2 copies into connection.IsComPortBusy.
 */
using System;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {

        /// <summary>
        /// Adds ButtonSignifiantDigitsX times the place value of the digit under caretIndex to the
        /// frequency shown in vfoBFrequencyBox; a negative argument steps down. The place value
        /// comes from a table keyed first by the box's TextLength and then by caretIndex, so
        /// caretIndex must match the formatted text. Caret positions missing from a length's table
        /// add nothing, and a TextLength outside 9 to 15 adds nothing either, so the current value
        /// is re-sent and re-shown unchanged.
        /// </summary>
        private void StepFrequency(int ButtonSignifiantDigitsX)
        {
            String tmpFreqA = vfoBFrequencyBox.Text;

            String tmpAsfM = tmpFreqA.Replace(StringTable.Get(18390), "");
            Double tmpDouble1;
            tmpDouble1 = Convert.ToDouble(tmpAsfM);

            // Example: the box holds 14074000 in the ten-character form with groups 14, 074 and
            // 000, and caretIndex is 5. That selects case 10, caret 5, which adds X * 1000, so
            // with X = 1 the value becomes 14075000.
            switch (vfoBFrequencyBox.TextLength)
            {
                #region 9

                // Nine characters hold seven digits in groups of 1, 3 and 3, so caret 0 weighs one
                // million and the caret positions on separators are skipped.
                case 9:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 0:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 2:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 3:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 4:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 6:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 7:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 8:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
                #region 10

                // Ten characters hold groups of 2, 3 and 3, so the two leading positions weigh ten
                // million and one million.
                case 10:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 0:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000;
                                    break;
                                case 1:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 3:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 4:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 5:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 7:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 8:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 9:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
                #region 11

                // Eleven characters hold groups of 3, 3 and 3, so caret 0 weighs one hundred
                // million.
                case 11:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 0:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000000;
                                    break;
                                case 1:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000;
                                    break;
                                case 2:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 4:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 5:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 6:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 8:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 9:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 10:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
                #region 12

                case 12:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 1:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000000;
                                    break;
                                case 2:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000;
                                    break;
                                case 3:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 5:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 6:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 7:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 9:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 10:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 11:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
                #region 13

                // Thirteen characters hold groups of 1, 3, 3 and 3, so caret 0 weighs 10^9 and the
                // separators sit at positions 1, 5 and 9.
                case 13:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 0:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000000;
                                    break;
                                case 2:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000000;
                                    break;
                                case 3:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000;
                                    break;
                                case 4:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 6:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 7:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 8:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 10:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 11:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 12:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
                #region 14

                // From 10^10 upward the multipliers are long literals, so the product is computed
                // as a long before it is added to the double.
                case 14:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 0:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000000;
                                    break;
                                case 1:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000000;
                                    break;
                                case 3:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000000;
                                    break;
                                case 4:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000;
                                    break;
                                case 5:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 7:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 8:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 9:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 11:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 12:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 13:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
                #region 15

                // Fifteen characters hold groups of 3, 3, 3 and 3, so caret 0 weighs 10^11, the
                // largest step in this table.
                case 15:
                    switch (caretIndex)
                    {
                            #region //000,000,000
                                case 0:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000000000;
                                    break;
                                case 1:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000000;
                                    break;
                                case 2:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000000;
                                    break;
                                case 4:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000000;
                                    break;
                                case 5:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000000;
                                    break;
                                case 6:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000000;
                                    break;
                                case 8:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100000;
                                    break;
                                case 9:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10000;
                                    break;
                                case 10:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 1000;
                                    break;
                                case 12:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 100;
                                    break;
                                case 13:
                                    tmpDouble1 += ButtonSignifiantDigitsX * 10;
                                    break;
                                case 14:
                                    tmpDouble1 += ButtonSignifiantDigitsX;
                                    break;
                                #endregion
                    }
                    break;
                #endregion
            }

            // A result of zero or less, or one above twelve digits, is dropped: nothing is sent,
            // and the box keeps its old text and caret. The upper bound also keeps the rounded
            // string at twelve characters or fewer, which matches the longest formatting case
            // below.
            if ((tmpDouble1 > 0) && (tmpDouble1 <= 999999999999d))
            {
                // Convert.ToInt64 rounds to the nearest whole number, with halves going to even,
                // so any fraction is discarded before the value is sent or shown.
                String tmpSting1 = Convert.ToString(Convert.ToInt64(tmpDouble1));

                if (!isAltMode)
                {
                    // The split path applies only when splitEnabled is set and splitStatus equals
                    // StringTable.Get(18632), the same text ToggleSplit2 passes on when split is
                    // turned on. In every other case the stepped value is written unchanged.
                    if (splitEnabled == true && splitStatus == StringTable.Get(18632) && isAltMode == false)
                    {
                        // Within the split path the write happens only between lowFrequencyHz and
                        // highFrequencyHz, both inclusive. Outside that range nothing is sent, but
                        // the box below is still rewritten with the stepped value.
                        if (tmpDouble1 >= lowFrequencyHz && tmpDouble1 <= highFrequencyHz)
                        {
                            // The radio receives the stepped value minus splitOffset, while the
                            // box shows the value without the offset. Example: a stepped value of
                            // 14075000 with splitOffset 1000 sends 14074000.
                            double newVfoBFrequency = Convert.ToDouble(tmpSting1) - splitOffset;
                            DeviceCommands.WriteVfoBFrequency(Convert.ToString(newVfoBFrequency));
                        }
                    }
                    else
                        DeviceCommands.WriteVfoBFrequency(tmpSting1);
                }
                else
                {
                    // In alt mode no VFO write is made. The value goes to
                    // DeviceCommands.ReadCalibration instead and is kept in vfoBFrequency.
                    string tmpSting2 = DeviceCommands.ReadCalibration(tmpSting1);
                    vfoBFrequency = tmpSting1;

                }
                //Frequency formating
                switch (tmpSting1.Length)
                {
                    // Each case splits the digit string into threes from the right and joins the
                    // groups with the separator. For example, 14075000 has eight digits, so case 8
                    // builds 14, 075 and 000 with a separator between each pair. Six digits also
                    // get the StringTable.Get(48407) text in front. A digit string shorter than
                    // six matches no case, so the box text stays as it was.
                    case 6:
                        vfoBFrequencyBox.Text = StringTable.Get(48407) + tmpSting1.Substring(0, 3) + StringTable.Get(18390) + tmpSting1.Substring(3, 3);
                        break;
                    case 7:
                        vfoBFrequencyBox.Text = tmpSting1.Substring(0, 1) + StringTable.Get(18390) + tmpSting1.Substring(1, 3) + StringTable.Get(18390) + tmpSting1.Substring(4, 3);
                        break;
                    case 8:
                        vfoBFrequencyBox.Text = tmpSting1.Substring(0, 2) + StringTable.Get(18390) + tmpSting1.Substring(2, 3) + StringTable.Get(18390) + tmpSting1.Substring(5, 3);
                        break;
                    case 9:
                        vfoBFrequencyBox.Text = tmpSting1.Substring(0, 3) + StringTable.Get(18390) + tmpSting1.Substring(3, 3) + StringTable.Get(18390) + tmpSting1.Substring(6, 3);
                        break;
                    case 10:
                        vfoBFrequencyBox.Text = tmpSting1.Substring(0, 1) + StringTable.Get(18390) + tmpSting1.Substring(1, 3) + StringTable.Get(18390) + tmpSting1.Substring(4, 3) + StringTable.Get(18390) + tmpSting1.Substring(7, 3);
                        break;
                    case 11:
                        vfoBFrequencyBox.Text = tmpSting1.Substring(0, 2) + StringTable.Get(18390) + tmpSting1.Substring(2, 3) + StringTable.Get(18390) + tmpSting1.Substring(5, 3) + StringTable.Get(18390) + tmpSting1.Substring(8, 3);
                        break;
                    case 12:
                        vfoBFrequencyBox.Text = tmpSting1.Substring(0, 3) + StringTable.Get(18390) + tmpSting1.Substring(3, 3) + StringTable.Get(18390) + tmpSting1.Substring(6, 3) + StringTable.Get(18390) + tmpSting1.Substring(9, 3);
                        break;
                }



                // The caret goes back to the same index after Text is replaced, and selecting one
                // character highlights the digit the next step will change. If the value gained or
                // lost a group, that index can now sit on a different place value, because the
                // next call reads TextLength afresh.
                vfoBFrequencyBox.SelectionStart = caretIndex;
                vfoBFrequencyBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Sets VFO B to the value in the VFO A box plus 1000, minus splitOffset whenever
        /// splitEnabled is set. Unlike StepFrequency it does no range check, no rounding and no box
        /// update, and it sends Convert.ToString of the double as is. Example: VFO A at 14074000
        /// with split disabled sends 14075000.
        /// </summary>
        private void UpOneKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) + 1000;
            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            // If splitStatus already equals the split-on string, only the frequency is written.
            // Otherwise the handler copies the VFO, turns split on with that same string, and
            // writes the frequency last, so the frequency is the final command in the sequence.
            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }

        /// <summary>
        /// Follows the same sequence as UpOneKilohertz with a step of 3000. Example: VFO A at
        /// 7100000 with splitEnabled set and splitOffset 500 gives 7103000 - 500 = 7102500.
        /// </summary>
        private void UpThreeKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) + 3000;
            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }

        /// <summary>
        /// Follows the same sequence with a step of 5000. Example: VFO A at 14000000 with split
        /// disabled sends 14005000.
        /// </summary>
        private void UpFiveKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) + 5000;
            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Follows the same sequence with a step of 10000. The result depends only on the VFO A
        /// box, so repeated presses do not add up unless VFO A itself changes.
        /// </summary>
        private void UpTenKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) + 10000;

            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }

        /// <summary>
        /// Subtracts 1000 from the VFO A value. splitOffset is still subtracted rather than added,
        /// so with split enabled both amounts lower the result. Example: 14074000 - 1000 - 200 with
        /// splitOffset 200 sends 14072800.
        /// </summary>
        private void DownOneKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) - 1000;

            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Follows the same sequence as DownOneKilohertz with a step of 3000. Example: 3573000 with
        /// split disabled sends 3570000.
        /// </summary>
        private void DownThreeKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) - 3000;

            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }

        /// <summary>
        /// Follows the same sequence with a step of 5000. Without split enabled, the VFO A value
        /// minus 5000 is sent as is.
        /// </summary>
        private void DownFiveKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) - 5000;

            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }

        /// <summary>
        /// Follows the same sequence with a step of 10000. As in the other button handlers, the
        /// copy and split commands go out first only when splitStatus is not already the split-on
        /// string.
        /// </summary>
        private void DownTenKilohertz(Object sender, EventArgs e)
        {
            Double targetFrequency = Convert.ToDouble(VfoAFrequencyBox.Text.Replace(StringTable.Get(18390), "")) - 10000;

            if (this.splitEnabled)
            {
                    targetFrequency -= this.splitOffset;
            }
            String frequencyText = Convert.ToString(targetFrequency);

            if (splitStatus == StringTable.Get(18632))
            {
                String newFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
            else
            {
                String newFrequency = DeviceCommands.WriteCopyVfo();
                String newFrequencyB = DeviceCommands.WriteSplit(StringTable.Get(18632));
                String newVfoBFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }
        }
        /// <summary>
        /// Fetches a version document from the address StringTable.Get(51090), reads a version and
        /// notes from it, and compares that version with the running assembly's version. If the
        /// read version is newer, the user is offered a yes/no prompt. Otherwise a message says the
        /// program is current, unless isAutoUpdating is set. A failure outside the XML parsing
        /// shows the StringTable.Get(51893) message.
        /// </summary>
        private void CheckForUpdates(Object sender, EventArgs e)
        {
            Version latestVersion = null;

            XmlTextReader updateReader = null;
            String file = StringTable.Get(51090);
            String updateNotes = "";
            // The WebClient is disposed when the using block ends. A failed download throws into
            // the outer catch, which shows the error message.
            using (WebClient client = new WebClient())
            {
                try
                {
                    String downloaded = client.DownloadString(file);

                    try
                    {
                        // The reader opens the same address itself, so the document is fetched a
                        // second time rather than parsed from the downloaded text. DTDs are
                        // ignored, and MoveToContent skips the declaration to reach the root
                        // element.
                        updateReader = new XmlTextReader(file);
                        updateReader.DtdProcessing = DtdProcessing.Ignore;
                        updateReader.MoveToContent();

                        String elementName = "";
                        // Only a root element with the expected name is walked; any other root
                        // leaves latestVersion null. During the walk, elementName holds the last
                        // start tag seen. A text node's value goes to latestVersion or updateNotes
                        // depending on that tag, and text under any other element is ignored.
                        if ((updateReader.NodeType == XmlNodeType.Element) && (updateReader.Name == StringTable.Get(51179)))
                        {
                            while (updateReader.Read())
                            {
                                if (updateReader.NodeType == XmlNodeType.Element)
                                {
                                    elementName = updateReader.Name;
                                }
                                else
                                {
                                    if ((updateReader.NodeType == XmlNodeType.Text) && (updateReader.HasValue))
                                    {
                                        // new Version throws on malformed text. The empty catch
                                        // below swallows that and any XML error, and keeps
                                        // whatever was read before the failure.
                                        if (elementName == StringTable.Get(51222))
                                            latestVersion = new Version(updateReader.Value);
                                        else if (elementName == StringTable.Get(51237))
                                            updateNotes = updateReader.Value;
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                    finally
                    {
                        // The reader is closed whether parsing succeeded or failed.
                        if (updateReader != null)
                            updateReader.Close();
                    }


                    Version currentVersion = Assembly.GetExecutingAssembly().GetName().Version;

                    if (currentVersion.CompareTo(latestVersion) < 0)
                    {
                        String caption = StringTable.Get(51244);
                        String message = StringTable.Get(51287);
                        // Choosing Yes starts a process with the StringTable.Get(51745) string;
                        // choosing No does nothing further.
                        if (DialogResult.Yes == MessageBox.Show(this, message, caption, MessageBoxButtons.YesNo,
                           MessageBoxIcon.Question))
                        {
                            System.Diagnostics.Process browserProcess = System.Diagnostics.Process.Start(StringTable.Get(51745));
                        }
                    }
                    else
                    {
                        // When isAutoUpdating is set, the up-to-date message is suppressed, so an
                        // automatic check stays silent unless a newer version exists. Errors still
                        // reach the outer catch and show its message.
                        if (isAutoUpdating == false)
                        {
                            DialogResult result = MessageBox.Show(StringTable.Get(51826));
                        }
                    }


                }
                catch (Exception)
                {
                    DialogResult errorResult = MessageBox.Show(StringTable.Get(51893));
                }
            }

        }

        /// <summary>
        /// Flips splitMenuItem.Checked and sets connection.IsComPortBusy to the new checked state.
        /// When auxPresent6 is set, AutoVfoControllerF receives StringTable.Get(18632) on turning
        /// on, the same string the step handlers compare splitStatus against, and
        /// StringTable.Get(18625) on turning off.
        /// </summary>
        private void ToggleSplit2(Object sender, EventArgs e)
        {
            if (splitMenuItem.Checked == true)
            {
                splitMenuItem.Checked = false;
                connection.IsComPortBusy = false;
                if (auxPresent6 == true)
                {

                    AutoVfoControllerF.SetCommandText(StringTable.Get(18625));

                }
            }
            else
            {
                splitMenuItem.Checked = true;
                connection.IsComPortBusy = true;
                if (auxPresent6 == true)
                {

                    AutoVfoControllerF.SetCommandText(StringTable.Get(18632));
                }
            }
        }

        /// <summary>
        /// Enables splitMenuItem exactly when connection.IsCwSkimmerEnabled is true, and disables
        /// it otherwise. Calling it again after the flag changes brings the menu item back in step,
        /// and it ignores sender and e, so any event can trigger it.
        /// </summary>
        private void SyncSplitMenuEnabled(Object sender, EventArgs e)
        {
            if (connection.IsCwSkimmerEnabled == true)
                splitMenuItem.Enabled = true;
            else
                splitMenuItem.Enabled = false;
        }
    }
}
