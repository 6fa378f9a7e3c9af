/*
 * Event handlers on the main form turn dropdown, button and slider actions into radio commands
 * sent through DeviceCommands, and write some read-back values into the controls. Several handlers
 * read shared form state before choosing what to send: the text of actionButton picks between the
 * plain and the locked command variants, Mode and filter pick filter widths, and currentMode picks
 * how the 2 m band is set up. Button colours also act as state, so the lock button's ForeColor
 * decides which value its next click sends.
 */
using System;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        private void OnChannelChanged(object sender, EventArgs e)
        {
            try
            {
                // Only the CW mode sends anything. In any other mode a channel change only alters
                // the combo box text and nothing reaches the radio.
                if (Mode == "CW")
                {
                    string mode = channelComboBox.Text;
                    // Keeps the text before the first space, so "7030 kHz" sends "7030". Text with
                    // no space makes Substring throw, and the catch below absorbs that, so nothing
                    // is sent.
                    string arg1 = mode.Substring(0, mode.IndexOf(' '));
                    // "TRX" picks the plain write and "LAN" the locked one. Any other button text
                    // sends nothing.
                    if (actionButton.Text == "TRX")
                    {
                        DeviceCommands.WriteSerialNumber(arg1);
                    }
                    else if (actionButton.Text == "LAN")
                    {
                        var answer = DeviceCommands.WriteSerialNumberLocked(arg1);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void OnChannelClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Replaces whatever the user typed with the value read back from the radio plus a
                // "Hz" suffix. The button text picks the read path, as in the channel handler.
                if (actionButton.Text == "TRX")
                {
                    channelComboBox.Text = DeviceCommands.ReadDeviceId() + "Hz";
                }
                else if (actionButton.Text == "LAN")
                {
                    channelComboBox.Text = DeviceCommands.ReadDeviceIdLocked() + "Hz";
                }
            }
            catch (Exception ex)
            {
            }
        }
        private void OnBandwidthClosing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The read-back overwrites the bandwidth box text. Unlike the channel handler, nothing
            // here catches an exception from the read.
            bandwidthComboBox.Text = DeviceCommands.ReadAttenuator() + "Hz";
        }
        private void OnAttenuatorSelectionChanged(object sender, EventArgs e)
        {
            // "All" maps to the value "0". Any other entry goes through the cut at the first space
            // below.
            if (bandwidthComboBox.Text == "All")
            {
                var answer = DeviceCommands.WriteAttenuator("0");
            }
            else
            {
                var fn = bandwidthComboBox.Text;
                // Same cut at the first space as the channel handler. Text without a space is
                // dropped without sending anything.
                int space = fn.IndexOf(' ');
                if (space < 0)
                    return;
                fn = fn.Substring(0, space);
                var answer = DeviceCommands.WriteAttenuator(fn);
            }
        }
        private void OnLockToggled(object sender, EventArgs e)
        {
            // Any colour other than inactiveColor counts as active. From that state the next click
            // switches to inactive and sends "0".
            if (lockButton.ForeColor == inactiveColor)
            {
                lockButton.ForeColor = activeColor;
                lockButton.FlatStyle = FlatStyle.Standard;
                var answer = DeviceCommands.WriteTransceiverStatus("1");
            }
            else
            {
                lockButton.ForeColor = inactiveColor;
                lockButton.FlatStyle = FlatStyle.Popup;
                var answer = DeviceCommands.WriteTransceiverStatus("0");
            }
        }
        /// <summary>
        /// A right click opens the options dialog. Any other button steps the break-in setting
        /// through a cycle.
        /// </summary>
        private void OnBreakInMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Each right click builds a new dialog and keeps it in optionsDialog. ShowDialog
                // with this as owner blocks the form until the dialog closes.
                optionsDialog = new ConverterForm();
                optionsDialog.StartPosition = FormStartPosition.CenterParent;
                var answer = optionsDialog.ShowDialog(this);
            }
            else
            {
                // The cycle runs All, then A, then B, then back to All. Any text outside these
                // three also falls through to All, which sets a known starting point.
                if (breakInButton.Text == "All")
                {
                    breakInButton.Text = "A";
                    var answer = DeviceCommands.WriteBreakIn("A");
                }
                else if (breakInButton.Text == "A")
                {
                    breakInButton.Text = "B";
                    var answer = DeviceCommands.WriteBreakIn("B");
                }
                else
                {
                    breakInButton.Text = "All";
                    var answer = DeviceCommands.WriteBreakIn("All");
                }
            }
        }
        private void OnBandwidthUpdated(object sender, EventArgs e)
        {
            // Outside the two FM modes, both PT values are set to 128.
            if (Mode != "W-FM" && Mode != "N-FM")
            {
                var answer = DeviceCommands.WritePtInner(128);
                var answer2 = DeviceCommands.WritePtOuter(128);
            }
            else
            {
                // In FM modes the IF bandwidth decides the path. For example, "600" reaches the
                // threshold and sends the slider value as the filter width, while "500" falls back
                // to 128 for both PT values.
                double tmp = System.Convert.ToDouble(ifBandwidth);
                if (tmp >= 600)
                {
                    var answer = DeviceCommands.WriteIfFilterWidth(bandwidthSlider.Value);
                }
                else
                {
                    var answer = DeviceCommands.WritePtInner(128);
                    var answer2 = DeviceCommands.WritePtOuter(128);
                }
            }
        }

        /// <summary>
        /// Maps the current mode and the filter number "1", "2" or "3" to an IF filter width. For
        /// example, LSB with filter "2" sends 9. A mode or filter value not listed here sends
        /// nothing.
        /// </summary>
        private void ApplyFilterForMode(object sender, EventArgs e)
        {
            switch (Mode)
            {
                case "AM":
                case "C-AM":
                    if (filter == "1")
                        DeviceCommands.WriteIfFilterWidth(34);
                    else if (filter == "2")
                        DeviceCommands.WriteIfFilterWidth(28);
                    else if (filter == "3")
                        DeviceCommands.WriteIfFilterWidth(22);
                    break;
                case "W-FM":
                case "N-FM":
                    // The FM pair shares the same widths, 16, 9 and 4, as the RTTY/CW-R pair
                    // below.
                    if (filter == "1")
                        DeviceCommands.WriteIfFilterWidth(16);
                    else if (filter == "2")
                        DeviceCommands.WriteIfFilterWidth(9);
                    else if (filter == "3")
                        DeviceCommands.WriteIfFilterWidth(4);
                    break;
                case "LSB":
                case "ECSS-L":
                    if (filter == "1")
                        DeviceCommands.WriteIfFilterWidth(28);
                    else if (filter == "2")
                        DeviceCommands.WriteIfFilterWidth(9);
                    else if (filter == "3")
                        DeviceCommands.WriteIfFilterWidth(4);
                    break;
                case "RTTY":
                case "CW-R":
                    if (filter == "1")
                        DeviceCommands.WriteIfFilterWidth(16);
                    else if (filter == "2")
                        DeviceCommands.WriteIfFilterWidth(9);
                    else if (filter == "3")
                        DeviceCommands.WriteIfFilterWidth(4);
                    break;
                case "R-Audio":
                    if (filter == "1")
                        DeviceCommands.WriteIfFilterWidth(44);
                    else if (filter == "2")
                        DeviceCommands.WriteIfFilterWidth(29);
                    else if (filter == "3")
                        DeviceCommands.WriteIfFilterWidth(14);
                    break;
            }
        }
        private void OnBand2mClick(object sender, EventArgs e)
        {
            // Both model names share this branch. The labels further down depend on currentMode2,
            // a separate field, so they can differ while the commands stay the same.
            if (currentMode == "ID-5100_1" || currentMode == "Icom 5100")
            {
                ResetBandButtonStyles();
                band2mButton.ForeColor = activeColor;
                band2mButton.FlatStyle = FlatStyle.Standard;
                string frestAsString;
                // On the first pass the start value is read from the radio. The flag is then
                // cleared, so later passes reuse frequency2m.
                if (resetPending2m == true)
                {
                    // The value returned by the band stack write is used as the start frequency
                    // here.
                    frestAsString = DeviceCommands.WriteBandStack("1000000000", 1);
                    resetPending2m = false;
                }
                else
                {
                    frestAsString = frequency2m;
                }
                // Band memory is saved after the start frequency is known but before it is written
                // to the radio.
                SaveBandMemory();
                // A "Main" VFO gets the counter value and the main mode/filter settings. Any other
                // value is treated as the sub VFO.
                if (activeVFO == "Main")
                {
                    var answer = DeviceCommands.WriteCounterValue(frestAsString);
                    var value13 = DeviceCommands.WriteModeFilter("Main", mode2m, dataMode2m, filter2m);
                }
                else
                {
                    var answer = DeviceCommands.WriteVfoBFrequency(frestAsString);
                    var value13 = DeviceCommands.WriteModeFilter("Sub", mode2m, dataMode2m, filter2m);
                }
                // If currentMode2 matches neither name, the caption labels keep their previous
                // text.
                if (currentMode2 == "ID-5100_1")
                {
                    captionLabel1.Text = "C";
                    captionLabel2.Text = "8";
                    captionLabel3.Text = "2";
                    captionLabel4.Text = "9";
                    leftHeaderLabel.Text = "C";
                    leftSubHeaderLabel.Text = "8";
                    leftDetailLabel.Text = "2";
                    leftNoteLabel.Text = "9";
                }
                else if (currentMode2 == "Icom 5100")
                {
                    captionLabel1.Text = "B";
                    captionLabel2.Text = "5";
                    captionLabel3.Text = "C";
                    captionLabel4.Text = "A";
                    leftHeaderLabel.Text = "B";
                    leftSubHeaderLabel.Text = "5";
                    leftDetailLabel.Text = "C";
                    leftNoteLabel.Text = "A";
                }
            }

            else if (currentMode == "ID-5100_2")
            {
                ResetBandButtonStyles();
                band2mButton.ForeColor = activeColor;
                band2mButton.FlatStyle = FlatStyle.Standard;
                string frestAsString;
                if (resetPending2m == true)
                {
                    // Same first-pass read as above, but with this model's own start argument.
                    frestAsString = DeviceCommands.WriteBandStack("144000000", 1);
                    resetPending2m = false;
                }
                else
                {
                    frestAsString = frequency2m;
                }
                SaveBandMemory();
                string answer = DeviceCommands.WriteBasicVfoFrequency(frestAsString);
                // Each caption label is paired with its left-side label, and both get the same
                // character.
                captionLabel1.Text = "C";
                captionLabel2.Text = "2";
                captionLabel3.Text = "4";
                captionLabel4.Text = "3";
                leftHeaderLabel.Text = "C";
                leftSubHeaderLabel.Text = "2";
                leftDetailLabel.Text = "4";
                leftNoteLabel.Text = "3";
            }
        }
    }
}
