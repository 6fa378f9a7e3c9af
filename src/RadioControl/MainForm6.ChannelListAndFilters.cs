/*
 * Lets the form read and set a connected device's settings through DeviceCommands, based on the
 * selected radio model held in Mode. It fills and applies a channel list, passes the frequency and
 * status combo text to the device, and cycles a break-in level. It also toggles a refresh button
 * and sends bandwidth and filter widths for each model. When the SpeechEnable setting is on, most
 * handlers first stop SpeechService and then announce the action.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.Sockets;
using System.Speech.Synthesis;
using System.Net.NetworkInformation;
using ColorSlider;

namespace RadioControl
{
    public partial class MainForm6: Form, IDocumentModel
    {
        /// <summary>
        /// Fills channelCombo with the channel names for the current Mode and selects the index the
        /// device reports. For example, if ReadAgcTc returns 3, "Linear 3" is selected for the
        /// FTDX101-D group but "Linear 5" for F6200, because the two lists are ordered differently.
        /// Any Mode not listed leaves the combo empty. If the returned index is outside the list,
        /// the SelectedIndex setter throws ArgumentOutOfRangeException. The catch absorbs it, so
        /// the items stay filled with no selection.
        /// </summary>
        private void PopulateAgcTcItems(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The device is read before the items are cleared, so a failed read throws into
                // the catch and leaves the existing list untouched.
                int ifShared = DeviceCommands.ReadAgcTc();

                this.channelCombo.Items.Clear(); //ComboBox
                String rigType = Mode;
                switch (rigType)
                {
                    case "FTDX101-D":
                    case "FTDX101-MP":
                    case "7610":
                    case "7760":
                    case "7800":
                    case "7300":
                    case "7100":
                    case "FTDX10":
                        this.channelCombo.Items.Add("RADIO");
                        this.channelCombo.Items.Add("Linear 1");
                        this.channelCombo.Items.Add("Linear 2");
                        this.channelCombo.Items.Add("Linear 3");
                        this.channelCombo.Items.Add("Linear 4");
                        this.channelCombo.Items.Add("Linear 5");
                        this.channelCombo.Items.Add("DRV");
                        this.channelCombo.Items.Add("D/A 4");
                        this.channelCombo.Items.Add("D/A 5");
                        this.channelCombo.Items.Add("KEY");
                        this.channelCombo.Items.Add("PC MIC*");
                        this.channelCombo.Items.Add("PC SPEAKER*");
                        this.channelCombo.Items.Add("IP USER*");
                        this.channelCombo.Items.Add("LAN JACK*");
                        this.channelCombo.SelectedIndex = ifShared;
                        break;
                    case "F6200":
                        this.channelCombo.Items.Add("RADIO");
                        this.channelCombo.Items.Add("Linear 3");
                        this.channelCombo.Items.Add("Linear 4");
                        this.channelCombo.Items.Add("Linear 5");
                        this.channelCombo.Items.Add("DRV");
                        this.channelCombo.Items.Add("D/A 4");
                        this.channelCombo.Items.Add("D/A 5");
                        this.channelCombo.Items.Add("KEY");
                        this.channelCombo.Items.Add("PC MIC*");
                        this.channelCombo.Items.Add("PC SPEAKER*");
                        this.channelCombo.Items.Add("IP USER*");
                        this.channelCombo.Items.Add("LAN JACK*");
                        this.channelCombo.Items.Add("D/A 6");
                        this.channelCombo.Items.Add("D/A 7");
                        this.channelCombo.SelectedIndex = ifShared;
                        break;
                }
            }
            catch (Exception ex)
            {

            }
        }

        private void OnAgcTcSelectionChanged(object sender, System.EventArgs e)
        {
            // Sends the position, not the label, so the meaning of each index depends on which
            // list PopulateAgcTcItems built. When nothing is selected, SelectedIndex is -1 and
            // that value is passed on as is.
            string shared = DeviceCommands.WriteAgcTc(channelCombo.SelectedIndex);
        }

        private void OnFrequencyChanged(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                // SelectedItem is read before the try block, so it is spoken only when an item
                // is selected.
                if (this.frequencyCombo.SelectedItem != null)
                {
                    SpeechService.Speak(this.frequencyCombo.SelectedItem.ToString());
                }
            }
            try
            {
                // Only the "1KW PA" mode passes the frequency text to the device. In other modes
                // the handler only speaks the text.
                if (Mode == "1KW PA")
                {
                    String index = frequencyCombo.Text;
                    // Takes the text before the first space. For example, "12 Power", as written
                    // by RefreshFrequencyText, gives "12". Text with no space makes IndexOf return
                    // -1, so Substring throws and the catch skips the write.
                    String ampNum = index.Substring(0, index.IndexOf(' '));

                    // The button text picks the write call. Any text other than "ON" or "OFF"
                    // writes nothing.
                    if (modeButton.Text == "ON")
                    {
                        DeviceCommands.WriteSerialNumber(ampNum);
                    }
                    else if(modeButton.Text == "OFF"){
                        DeviceCommands.WriteSerialNumberLocked(ampNum);
                    }
                }
            }
            catch (Exception ex) { }
        }
        /// <summary>
        /// Shows the device id with " Power" appended, which leaves the space OnFrequencyChanged
        /// later splits on. The mode button text decides between the plain read and the locked
        /// read.
        /// </summary>
        private void RefreshFrequencyText(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak("Powered");
            }
            try
            {
                if (modeButton.Text == "ON")
                {
                    frequencyCombo.Text = DeviceCommands.ReadDeviceId() + " Power";
                }
                else if (modeButton.Text == "OFF")
                {
                    frequencyCombo.Text = DeviceCommands.ReadDeviceIdLocked() + " Power";
                }
            }
            catch (Exception ex) { }
        }

        private void RefreshStatusText(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Runs outside any try block, so an exception from ReadAttenuator is not caught here.
            // The " Gain" suffix is stripped again by ApplyAttenuatorSelection.
            this.statusCombo.Text = DeviceCommands.ReadAttenuator() + " Gain";
        }

        private void ApplyAttenuatorSelection(object sender, System.EventArgs e)
        {
            // "RADIO" has no number in front, so the fixed value "19" is sent in its place.
            if (this.statusCombo.Text == "RADIO")
            {
                string test = DeviceCommands.WriteAttenuator("19");

            }
            else
            {
                string test1 = this.statusCombo.Text;
                // Text without a space is sent whole.
                int space = test1.IndexOf(' ');
                if (space >= 0)
                {
                    // Keeps only the first word. For example, "12 Gain" becomes "12" before it is
                    // written.
                    test1 = test1.Substring(0, space);
                }
                string test = DeviceCommands.WriteAttenuator(test1);
            }
        }

        private void OnRefreshButtonClick(object sender, System.EventArgs e)
        {
            // The button's ForeColor is its only record of state. Each click flips between the
            // active and inactive colour and flat styles. The same "Refresh" command is sent in
            // both states, and only the look and the spoken text differ.
            if (this.buttonRefresh.ForeColor == this.inactiveColor)
            {
                this.buttonRefresh.ForeColor = this.activeColor; //back to original
                this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                string redBtn = DeviceCommands.WriteTransceiverStatus("Refresh");

                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak("System Refreshed");
                }
            }
            else
            {
                this.buttonRefresh.ForeColor = this.inactiveColor;
                this.buttonRefresh.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                string refreshBtn = DeviceCommands.WriteTransceiverStatus("Refresh");
              
                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak("Refreshing system");
                }
            }
        }
        private void OnBreakInMouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            //On right click
            if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Each right click creates a new ConverterForm, stores it in optionsDialog and
                // shows it modally over this form. The method returns only after that dialog
                // closes.
                optionsDialog = new ConverterForm();
                optionsDialog.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = optionsDialog.ShowDialog(this);
            }
            else
            {
                // Any other click cycles the break-in level RADIO → Low → Medium → RADIO. Any text
                // that is neither "RADIO" nor "Low" falls into the last branch and resets to
                // "RADIO".
                if (this.breakInButton.Text == "RADIO")
                {
                    this.breakInButton.Text = "Low";

                    string kw5c = DeviceCommands.WriteBreakIn("Low");

                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("High Power");
                    }
                }
                else if (this.breakInButton.Text == "Low")
                {
                    this.breakInButton.Text = "Medium";

                    string kw1c = DeviceCommands.WriteBreakIn("Medium");

                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("Medium Power");
                    }
                }
                else
                { 

                    this.breakInButton.Text = "RADIO";

                    string kw1c = DeviceCommands.WriteBreakIn("RADIO");

                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("Ultra low power");
                    }
                }
            }
        }
        private void UpdateBandwidthFilters(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak("Processing request");
            }

            // Only FTDX10 and FTDX101-D can send the slider value. Every other Mode writes 128 to
            // both the inner and outer PT settings.
            if (Mode != "FTDX10" && Mode != "FTDX101-D")
            {
                string k = DeviceCommands.WritePtInner(128);
                string jj = DeviceCommands.WritePtOuter(128);
            }
            else
            {
                // For example, if ifBandwidth converts to 500, it is below the 600 threshold, so
                // the two PT writes of 128 are sent instead of the slider value.
                double bandwidth = Convert.ToDouble(ifBandwidth);
                if (bandwidth >= 600)
                {
                    string k = DeviceCommands.WriteIfFilterWidth(bandwidthSlider.Value);
                }
                else
                {
                    DeviceCommands.WritePtInner(128);
                    string jj = DeviceCommands.WritePtOuter(128);
                }
            }
        }

        private void ApplyFilterForMode(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak("Setting filter");
            }
            // Picks a fixed IF width for the current Mode group and the filter value. A filter
            // value other than "Wide", "Normal" or "Narrow", or a Mode not listed, sends nothing.
            switch (Mode)
            {
                // FTDX101-MP and 7610 share one set of widths.
                case "FTDX101-MP":
                case "7610":
                    if (filter == "Wide")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(34);
                    }
                    else if (filter == "Normal")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(28);
                    }
                    else if (filter == "Narrow")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(22);
                    }
                    break;
                // FTDX10 and FTDX101-D use the same three widths as the 7300/7100 case below.
                case "FTDX10":
                case "FTDX101-D":
                    if (filter == "Wide")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(16);
                    }
                    else if (filter == "Normal")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(9);
                    }
                    else if (filter == "Narrow")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(4);
                    }
                    break;
                // 7760 and 7800 differ from the FTDX10 group only in the "Wide" width.
                case "7760":
                case "7800":
                    if (filter == "Wide")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(28);
                    }
                    else if (filter == "Normal")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(9);
                    }
                    else if (filter == "Narrow")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(4);
                    }
                    break;
                case "7300":
                case "7100":
                    if (filter == "Wide")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(16);
                    }
                    else if (filter == "Normal")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(9);
                    }
                    else if (filter == "Narrow")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(4);
                    }
                    break;
                // F6200 has its own set of three widths.
                case "F6200":
                    if (filter == "Wide")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(44);
                    }
                    else if (filter == "Normal")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(29);
                    }
                    else if (filter == "Narrow")
                    {
                        string dd = DeviceCommands.WriteIfFilterWidth(14);
                    }
                    break;
            }
        }
    }
}
