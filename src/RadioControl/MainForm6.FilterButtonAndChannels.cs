/*
 * Drives a radio from form events: a state-cycling mode button, two panel-hiding handlers and two
 * stored-channel shortcuts. The mode button keeps its state only in its own Text and ForeColor,
 * and each click reads that state, sends a device command through DeviceCommands, moves the button
 * to the next state and, if speech is enabled, speaks an announcement. The channel handlers send a
 * saved channel to whichever VFO activeVFO selects and then reapply that VFO's filter, defaulting
 * the per-VFO filter field the first time it is null.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Nothing happens unless Mode equals table entry 8370, and nothing happens if the button's
        /// text matches none of the expected entries. The outer branch is chosen by currentMode.
        /// Entries 42260, 20791 and 38262 share a four-step cycle, and any other currentMode gets a
        /// three-step cycle. Within a branch, the order of the else-if tests matters because entry
        /// 48428 stands for two states, told apart only by ForeColor.
        /// </summary>
        private void UpdateFilterButton(object sender, EventArgs e)
        {
            // Three-step cycle: 48428/inactive → 48428/active → 48419/active → back to
            // 48428/inactive. Text 48437 is not handled here, so if the button carries that text
            // in this mode, a click does nothing.
            if (Mode == StringTable.Get(8370) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(38262))
            {
                // If the text is 48428 but ForeColor is neither inactiveColor nor activeColor,
                // neither of the first two tests matches and the click is ignored.
                if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == inactiveColor)
                {
                    // The first step keeps the text and only switches colour and style, so the
                    // colour is the sole record that this step has run.
                    string reply = DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    // Each transition calls StopSpeaking before Speak, so an announcement still
                    // playing from an earlier click is cut off rather than queued behind the new
                    // one.
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231315));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == activeColor)
                {
                    // Second step: the same entry 18632 is sent again, this time through
                    // WriteStatusChecked, and the text changes to 48419, which the next click
                    // tests first.
                    string reply = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48419);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231432));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48419))
                {
                    // Closing step: sends entry 18625 instead of 18632 and restores inactiveColor
                    // with Popup style, which is the exact pair the first test looks for, so the
                    // cycle can start again.
                    DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = inactiveColor;
                    modeButton.FlatStyle = FlatStyle.Popup;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231549));
                    }
                }
            }
            else if (Mode == StringTable.Get(8370) && currentMode == StringTable.Get(42260))
            {
                // Four-step cycle for currentMode 42260: 48428/inactive → 48428/active →
                // 48419/active → 48437/active → 48428/inactive. The first two steps match the
                // three-step cycle.
                if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == inactiveColor)
                {
                    string reply = DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231315));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == activeColor)
                {
                    DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48419);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231432));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48419))
                {
                    // Here text 48419 leads to a third state (48437) through WriteLicenseStatus
                    // instead of returning to inactive.
                    string reply = DeviceCommands.WriteLicenseStatus(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48437);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231568));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48437))
                {
                    // From 48437, WriteLicenseStatus with entry 18625 closes the cycle and resets
                    // colour and style to the starting pair.
                    string reply = DeviceCommands.WriteLicenseStatus(StringTable.Get(18625));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = inactiveColor;
                    modeButton.FlatStyle = FlatStyle.Popup;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231685));
                    }
                }
            }
            else if (Mode == StringTable.Get(8370) && currentMode == StringTable.Get(20791))
            {
                // Same four-step sequence and commands as the 42260 branch, selected by
                // currentMode 20791.
                if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == inactiveColor)
                {
                    string reply = DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231315));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == activeColor)
                {
                    string reply = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48419);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231432));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48419))
                {
                    string reply = DeviceCommands.WriteLicenseStatus(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48437);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231568));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48437))
                {
                    string reply = DeviceCommands.WriteLicenseStatus(StringTable.Get(18625));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = inactiveColor;
                    modeButton.FlatStyle = FlatStyle.Popup;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231685));
                    }
                }
            }
            else if (Mode == StringTable.Get(8370) && currentMode == StringTable.Get(38262))
            {
                // Same four-step sequence again, for currentMode 38262. A change to one of these
                // three branches has to be repeated in the other two to keep them in step.
                if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == inactiveColor)
                {
                    DeviceCommands.WriteStatus2(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231315));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48428) && modeButton.ForeColor == activeColor)
                {
                    string reply = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48419);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231432));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48419))
                {
                    string reply = DeviceCommands.WriteLicenseStatus(StringTable.Get(18632));
                    modeButton.Text = StringTable.Get(48437);
                    modeButton.ForeColor = activeColor;
                    modeButton.FlatStyle = FlatStyle.Standard;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231568));
                    }
                }
                else if (modeButton.Text == StringTable.Get(48437))
                {
                    string reply = DeviceCommands.WriteLicenseStatus(StringTable.Get(18625));
                    modeButton.Text = StringTable.Get(48428);
                    modeButton.ForeColor = inactiveColor;
                    modeButton.FlatStyle = FlatStyle.Popup;
                    if (Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231685));
                    }
                }
            }
        }

        /// <summary>
        /// Pushes overlayPanel2 behind its siblings and stores entry 45994 in lastPanel, shared
        /// form state that holds whichever panel was hidden most recently.
        /// </summary>
        private void SendOverlayPanel2ToBack(object sender, EventArgs e)
        {
            overlayPanel2.SendToBack();
            lastPanel = StringTable.Get(45994);
        }

        /// <summary>
        /// Same as the overlay handler for vfoBPanel, storing entry 7230 in lastPanel.
        /// </summary>
        private void SendVfoBPanelToBack(object sender, EventArgs e)
        {
            vfoBPanel.SendToBack();
            lastPanel = StringTable.Get(7230);
        }

        /// <summary>
        /// Sends the saved NewChannel1 setting to the active VFO and then reapplies that VFO's mode
        /// and filter. The frequency is written first and the mode/filter write follows.
        /// </summary>
        private void ApplyChannel1(object sender, EventArgs e)
        {
            string channel = Convert.ToString(Settings.Default.NewChannel1);
            // When activeVFO equals entry 21223, the value goes through WriteCounterValue. Any
            // other value, including null, takes the WriteVfoBFrequency path.
            string channelReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channel) : DeviceCommands.WriteVfoBFrequency(channel);
            if (activeVFO == StringTable.Get(21223))
            {
                // The filter field is filled with entry 37679 only when null. The default then
                // stays in the field, so later calls and other code reading vfoA_USB_Filter see it
                // rather than null.
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.Get(37679);
                }
                // VFO identifier 21223 with fixed entries 7439 and 21362 plus the stored filter.
                // The branch test reuses activeVFO, so the filter goes to the same VFO that
                // received the frequency.
                string reply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), StringTable.Get(21362), vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                string reply = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);
            }
            // The announcement plays after both device writes have been issued, regardless of what
            // they returned.
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231702));
            }
        }

        /// <summary>
        /// Identical flow to ApplyChannel1, but reads NewChannel2 and speaks a different
        /// announcement.
        /// </summary>
        private void ApplyChannel2(object sender, EventArgs e)
        {
            string channel = Convert.ToString(Settings.Default.NewChannel2);
            // Same rule as channel 1: only activeVFO equal to 21223 writes through
            // WriteCounterValue, and every other value writes the VFO B frequency.
            string channelReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channel) : DeviceCommands.WriteVfoBFrequency(channel);
            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.Get(37679);
                }
                string reply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), StringTable.Get(21362), vfoA_USB_Filter);
            }
            else
            {
                // Shares vfoB_USB_Filter with ApplyChannel1, so a default set by either handler is
                // seen by both.
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                string reply = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);
            }
            // StopSpeaking cuts off any announcement still playing before the channel 2 message
            // starts.
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(231759));
            }
        }
    }
}
