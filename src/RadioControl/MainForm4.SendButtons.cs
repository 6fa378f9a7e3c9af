/*
 * Button handlers on the main form send commands to the radio through DeviceCommands, with every
 * command and label string looked up in StringTable by number. The two send toggles share the
 * isRunning flag and pollTimer2, and both branch on modeVFO_A: the four voice-style modes go
 * through SendVoice, while mode string 7230 reads keyer memory and passes the text to
 * SendInChunks. UpdateButtonState treats actionButton's Text and ForeColor as its stored state and
 * moves it one step per click. The two channel handlers write a saved channel to the active VFO
 * and then re-send that VFO's mode and filter.
 */
using System;
using System.Windows.Forms;

namespace RadioControl {
    public partial class MainForm4 : System.Windows.Forms.Form , IDocumentModel {

        /// <summary>
        /// Toggles sending for VFO A's mode. The first four mode strings go through
        /// SendVoice, while the mode string 7230 goes through SendInChunks. Any other mode
        /// leaves isRunning and the timer unchanged.
        /// </summary>
        private void ToggleSendA(object sender , System.EventArgs e) {
            if (modeVFO_A == StringTable.Get(7205) || modeVFO_A == StringTable.Get(7439) ||
                modeVFO_A == StringTable.Get(8365) || modeVFO_A == StringTable.Get(8370)) {
                // Turning off clears isRunning, sends the stop string 21362 and stops pollTimer2
                // last. Turning on starts pollTimer2 first, sets isRunning, and then sends string
                // 50694. The 7230 branch uses the same key for its keyer memory read.
                if(isRunning) {
                    isRunning = false;
                    DeviceCommands.SendVoice(StringTable.Get(21362));
                    pollTimer2.Stop();
                }
                else {
                    pollTimer2.Start();
                    isRunning = true;
                    string response = DeviceCommands.SendVoice(StringTable.Get(50694));
                }
            } else if(modeVFO_A == StringTable.Get(7230)) {
                if(isRunning) { // button off 
                    isRunning = false;
                    // In this mode, stopping is a chunked write of string 50714 rather than a
                    // SendVoice call.
                    SendInChunks(StringTable.Get(50714));
                    pollTimer2.Stop();
                }
                else { // button on 
                    pollTimer2.Start();
                    isRunning = true;
                    string message = DeviceCommands.ReadKeyerMemory(StringTable.Get(50694));
                    // Trailing whitespace is dropped before chunking, so padding in the reply does
                    // not count toward the 30-character writes. For example, a 32-character reply
                    // ending in four spaces becomes 28 characters and goes out in one write.
                    string trimmed = message.TrimEnd();
                    SendInChunks(trimmed);
                }
            }
        }

        /// <summary>
        /// Same as ToggleSendA, except that key 50699 replaces 50694 for both the voice start and
        /// the keyer memory read. It tests modeVFO_A too and shares isRunning and pollTimer2 with
        /// ToggleSendA, so pressing this button while A is running takes the off branch and sends
        /// the stop.
        /// </summary>
        private void ToggleSendB(object sender , System.EventArgs e) {
            if (modeVFO_A == StringTable.Get(7205) || modeVFO_A == StringTable.Get(7439) ||
                modeVFO_A == StringTable.Get(8365) || modeVFO_A == StringTable.Get(8370)) {
                if(isRunning) { // button off
                    isRunning = false;
                    string response = DeviceCommands.SendVoice(StringTable.Get(21362));
                    pollTimer2.Stop();
                }
                else { // button on
                    pollTimer2.Start();
                    isRunning = true;
                    string startResponse = DeviceCommands.SendVoice(StringTable.Get(50699));
                }
            } else if(modeVFO_A == StringTable.Get(7230)) {
                if(isRunning) { // button off 
                    isRunning = false;
                    SendInChunks(StringTable.Get(50714));
                    pollTimer2.Stop();
                }
                else { // button on 
                    pollTimer2.Start();
                    isRunning = true;
                    string message = DeviceCommands.ReadKeyerMemory(StringTable.Get(50699));
                    string trimmed = message.TrimEnd();
                    SendInChunks(trimmed);
                }
            }
        }
        /// <summary>
        /// Splits text into writes of at most 30 characters. Example: 75 characters go out as 30,
        /// 30 and 15, and 100 as 30, 30, 30 and 10. Text of 30 or fewer characters, including an
        /// empty string, is sent in a single write. A null text throws on the Length check.
        /// </summary>
        private void SendInChunks(string text) {
            // The first two 30-character writes are unrolled, and the loop takes over only beyond
            // 60 characters. With 61 characters, the first write leaves 31, the second leaves 1,
            // and the last write sends that 1. With 60, the first write leaves exactly 30, which
            // the else branch sends whole.
            if(text.Length > 30) {
                string firstResponse = DeviceCommands.WriteMessage(text.Substring(0 , 30));
                text = text.Substring(30 , text.Length - 30);
                if(text.Length > 30) {
                    string secondResponse = DeviceCommands.WriteMessage(text.Substring(0 , 30));
                    text = text.Substring(30 , text.Length - 30);
                    // Each pass peels off 30 characters and exits once 30 or fewer remain, so the
                    // final write always carries 1 to 30 characters. For 95 characters, two writes
                    // leave 35, one loop pass leaves 5, and the last write sends 5.
                    while(text.Length > 30) {
                        DeviceCommands.WriteMessage(text.Substring(0 , 30));
                        // The one-argument Substring gives the same remainder as the two-argument
                        // form used above.
                        text = text.Substring(30);
                    }
                    string lastResponse = DeviceCommands.WriteMessage(text);
                } else {
                    string lastResponse = DeviceCommands.WriteMessage(text);
                }
            } else {
                string response = DeviceCommands.WriteMessage(text);
            }
        }
        /// <summary>
        /// Advances actionButton one step per click, using its Text and ForeColor as the state.
        /// Nothing happens unless Mode is string 8370. A button showing string 48428 in a colour
        /// that is neither activeColor nor inactiveColor also matches no step.
        /// </summary>
        private void UpdateButtonState(object sender , System.EventArgs e) {
            // Reached when currentMode is none of strings 42260, 20791 or 38262. This path is a
            // three-step cycle: inactive 48428, then active 48428, then 48419, and back to the
            // start.
            if(Mode == StringTable.Get(8370) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(38262)) {
                // First step: the text stays string 48428, so only the colour change to
                // activeColor and the Standard style mark that it has advanced.
                if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == inactiveColor) {
                    string response = DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == activeColor) {
                    // Second step: sends string 18632 through WriteStatusChecked and relabels the
                    // button to string 48419.
                    DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48419);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if(actionButton.Text == StringTable.Get(48419)) {
                    // Closing step of the three-step cycle: sends string 18625 and restores the
                    // inactive colour and Popup style, so the next click starts over.
                    DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }
            }
            else if(Mode == StringTable.Get(8370) && currentMode == StringTable.Get(42260)) {
                if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == inactiveColor) {
                    DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == activeColor) {
                    string response = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48419);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if (actionButton.Text == StringTable.Get(48419))
                {
                    // Third step: WriteLicenseStatus with string 18632 replaces the
                    // WriteStatusChecked(18625) that ends the three-step cycle.
                    string response = DeviceCommands.WriteLicenseStatus(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48437);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if (actionButton.Text == StringTable.Get(48437))
                {
                    // Fourth step: WriteLicenseStatus with string 18625 returns the button to
                    // inactive 48428 with Popup style.
                    string response = DeviceCommands.WriteLicenseStatus(StringTable.Get(18625));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }

            }
            else if(Mode == StringTable.Get(8370) && currentMode == StringTable.Get(20791)) {
                if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == inactiveColor) {
                    string response = DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == activeColor) {
                    string response = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48419);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if(actionButton.Text == StringTable.Get(48419)) {
                    string response = DeviceCommands.WriteLicenseStatus(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48437);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if(actionButton.Text == StringTable.Get(48437)) {
                    string response = DeviceCommands.WriteLicenseStatus(StringTable.Get(18625));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }

            }
            else if(Mode == StringTable.Get(8370) && currentMode == StringTable.Get(38262)) {
                if(actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == inactiveColor) {
                    DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if (actionButton.Text == StringTable.Get(48428) && actionButton.ForeColor == activeColor)
                {
                    string response = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48419);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if (actionButton.Text == StringTable.Get(48419))
                {
                    string response = DeviceCommands.WriteLicenseStatus(StringTable.Get(18632));
                    actionButton.Text = StringTable.Get(48437);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                }
                else if (actionButton.Text == StringTable.Get(48437))
                {
                    string response = DeviceCommands.WriteLicenseStatus(StringTable.Get(18625));
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                }

            }

        }

        /// <summary>
        /// cwApfPanelState records which VFO panel was last sent back: string 45994 for A here,
        /// string 7230 for B in the next handler.
        /// </summary>
        private void SendPanelVfoAToBack(object sender , System.EventArgs e) {
            panelVfoA.SendToBack();
            cwApfPanelState = StringTable.Get(45994);
        }

        private void SendPanelVfoBToBack(object sender , System.EventArgs e) {
            panelVfoB.SendToBack();
            cwApfPanelState = StringTable.Get(7230);
        }

        /// <summary>
        /// Sends the saved NewChannel1 setting to the active VFO, then rewrites its settings. Any
        /// VFO value other than string 21223 is treated as B.
        /// </summary>
        private void ApplyChannel1(object sender , System.EventArgs e) {
            // The saved setting is converted to a string because every DeviceCommands write here
            // takes string arguments.
            string channel = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel1);
            // For VFO A the channel goes out through WriteCounterValue; any other activeVFO value
            // uses WriteVfoBFrequency.
            string response = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channel) : DeviceCommands.WriteVfoBFrequency(channel);

            if (activeVFO == StringTable.Get(21223)) {

           
            // A missing filter is replaced by default string 37679 and kept in the field, so later
            // calls reuse it instead of checking again.
            if(vfoA_USB_Filter == null) {
                vfoA_USB_Filter = StringTable.Get(37679);
            }
            // Re-sends the mode (string 7439) and filter for the VFO just retuned, using
            // identifier 21223 for A and 21226 for B.
            DeviceCommands.WriteModeFilter(StringTable.Get(21223) , StringTable.Get(7439) , StringTable.Get(21362) , vfoA_USB_Filter);
        }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);

            }

        }

        /// <summary>
        /// Same steps as ApplyChannel1, but reads the NewChannel2 setting, including the frequency
        /// write, the default filter string 37679 and the mode and filter write for the active VFO.
        /// </summary>
        private void ApplyChannel2(object sender , System.EventArgs e) {
            string channel = System.Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel2);
            string response = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channel) : DeviceCommands.WriteVfoBFrequency(channel);
            if (activeVFO == StringTable.Get(21223)) { 
            if(vfoA_USB_Filter == null) {
                vfoA_USB_Filter = StringTable.Get(37679);
            }

            DeviceCommands.WriteModeFilter(StringTable.Get(21223) , StringTable.Get(7439) , StringTable.Get(21362) , vfoA_USB_Filter);
        }
        else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);

            }
        }
    }
}
