/*
 * Button and checkbox handlers that send digital-mode, AGC, notch and VOX settings to the radio
 * through DeviceCommands and keep the form's buttons in step. VfoAPskClick, VfoRttyRClick and
 * VfoRttyClick share one pattern: optionally announce the action, restyle buttons, pick a channel
 * from the static activeVFO, give a null static per-VFO filter string a default, then write mode
 * and filter, with currentMode deciding the command and its arguments. CycleAgc,
 * AutoNotchCheckedChanged and ToggleVox keep their state in the control itself (button text,
 * checkbox text and Checked, or ForeColor) and move it forward on each click. The static filter
 * fields and activeVFO are read by several handlers here.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Microsoft.Data.Sqlite;
using System.Speech.Synthesis;
using System.ServiceProcess;
using Newtonsoft.Json;
using XInputDotNetPure;
using AudioSwitcher.AudioApi.CoreAudio;


namespace RadioControl
{
    public partial class MainForm6 : Form, RadioControl.IDocumentModel
    {
        /// <summary>
        /// Handles the PSK button. The else-if chain below picks the command from currentMode.
        /// </summary>
        private void VfoAPskClick(object sender, EventArgs e)
        {
            // The announcement comes before any styling or device write, and only when the
            // SpeechEnable user setting is on.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get( 228521));
            }
            // ResetButtonStyles runs before buttonMode is highlighted, so the highlight is the
            // last style applied to it here.
            ResetButtonStyles();
            buttonMode.ForeColor = activeColor;
            buttonMode.FlatStyle = FlatStyle.Standard;
            // Each mode below picks a different second argument for WriteModeFilter. Only the mode
            // at 38262 and the fallback branch follow activeVFO. The first two branches always
            // write to the 21223 side with the A filter.
                if (this.currentMode == StringTable.Get( 42260))
                {
                    // The static filter gets the 21367 default only when null. Once stored, the
                    // value is reused on later clicks and, being static, is shared by every
                    // MainForm6 instance.
                    if (MainForm6.vfoA_PSK_Filter == null)
                    {
                        MainForm6.vfoA_PSK_Filter = StringTable.Get( 21367);
                    }
                    // Mode argument 42783 here; the 20791 branch below sends 44273 instead, with
                    // the same channel, third argument and filter.
                    DeviceCommands.WriteModeFilter(StringTable.Get( 21223), StringTable.Get( 42783), StringTable.Get( 21362), MainForm6.vfoA_PSK_Filter);
                }
                else if (this.currentMode == StringTable.Get( 20791))
                {
                    if (MainForm6.vfoA_PSK_Filter == null)
                    {
                        MainForm6.vfoA_PSK_Filter = StringTable.Get( 21367);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.Get( 21223), StringTable.Get( 44273), StringTable.Get( 21362), MainForm6.vfoA_PSK_Filter);
                }
                else if (this.currentMode == StringTable.Get( 38262))
                {
                    // Any activeVFO other than 21223, null included, falls to the 21226 channel
                    // with the B filter.
                    if (MainForm6.activeVFO == StringTable.Get( 21223))
                    {
                        if (MainForm6.vfoA_PSK_Filter == null)
                        {
                            MainForm6.vfoA_PSK_Filter = StringTable.Get( 21367);
                        }
                        DeviceCommands.WriteModeFilter(StringTable.Get( 21223), StringTable.Get( 42783), StringTable.Get( 21362), MainForm6.vfoA_PSK_Filter);
                    }
                    else
                    {
                        if (MainForm6.vfoB_PSK_Filter == null)
                        {
                            MainForm6.vfoB_PSK_Filter = StringTable.Get( 21367);
                        }
                        DeviceCommands.WriteModeFilter(StringTable.Get( 21226), StringTable.Get( 42783), StringTable.Get( 21362), MainForm6.vfoB_PSK_Filter);
                    }
                }
                else
                {
                    // When currentMode is 38378 or 38393 no command is sent, but the restyling of
                    // buttonSideA and buttonLock after this block still runs.
                    if ((this.currentMode != StringTable.Get( 38378)) && (this.currentMode != StringTable.Get( 38393)))
                    {
                        if (MainForm6.activeVFO == StringTable.Get( 21223))
                        {
                            if (MainForm6.vfoA_PSK_Filter == null)
                            {
                                // The fallback default is 37679, not the 21367 used by the
                                // branches above, so whichever branch first meets a null filter
                                // fixes the stored value. Example: if this branch runs first,
                                // vfoA_PSK_Filter becomes 37679 and a later click in mode 42260
                                // also sends 37679.
                                MainForm6.vfoA_PSK_Filter = StringTable.Get( 37679);
                            }
                            DeviceCommands.WriteModeFilter(StringTable.Get( 21223), StringTable.Get( 7253), StringTable.Get( 21362), MainForm6.vfoA_PSK_Filter);
                        }
                        else
                        {
                            if (MainForm6.vfoB_PSK_Filter == null)
                            {
                                MainForm6.vfoB_PSK_Filter = StringTable.Get( 37679);
                            }
                            DeviceCommands.WriteModeFilter(StringTable.Get( 21226), StringTable.Get( 7253), StringTable.Get( 21362), MainForm6.vfoB_PSK_Filter);
                        }
                    }
                    // Only this fallback branch sets buttonSideA and buttonLock to the inactive
                    // style; the three branches above leave them untouched.
                    buttonSideA.ForeColor = inactiveColor;
                    buttonSideA.FlatStyle = FlatStyle.Popup;
                    buttonLock.ForeColor = inactiveColor;
                    buttonLock.FlatStyle = FlatStyle.Popup;
                }
        }

        /// <summary>
        /// Sends mode 11244 with the active VFO's RTTYR filter, defaulting a null filter to 37679.
        /// In both halves of the if, activeVFO picks the filter field; currentMode only decides
        /// which write call is used.
        /// </summary>
        private void VfoRttyRClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get( 228546));
            }
            ResetButtonStyles();
            buttonAgc.ForeColor = activeColor;
            buttonAgc.FlatStyle = FlatStyle.Standard;
            // Outside the 20791 mode, the channel, the mode and the filter go out through
            // WriteModeFilter. In that mode, WriteBasicModeFilter sends only the mode and the filter, with no
            // channel argument.
            if (this.currentMode != StringTable.Get( 20791))
            {
                // Outside mode 20791 the channel follows activeVFO: 21223 goes with
                // vfoA_RTTYR_Filter, any other value with 21226 and vfoB_RTTYR_Filter.
                if (MainForm6.activeVFO == StringTable.Get( 21223))
                {
                    if (MainForm6.vfoA_RTTYR_Filter == null)
                    {
                        MainForm6.vfoA_RTTYR_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.Get( 21223), StringTable.Get( 11244), StringTable.Get( 21362), MainForm6.vfoA_RTTYR_Filter);
                }
                else
                {
                    if (MainForm6.vfoB_RTTYR_Filter == null)
                    {
                        MainForm6.vfoB_RTTYR_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.Get( 21226), StringTable.Get( 11244), StringTable.Get( 21362), MainForm6.vfoB_RTTYR_Filter);
                }
            }
            else
            {
                if (MainForm6.activeVFO == StringTable.Get( 21223))
                {
                    if (MainForm6.vfoA_RTTYR_Filter == null)
                    {
                        MainForm6.vfoA_RTTYR_Filter = StringTable.Get( 37679);
                    }
                    // Both activeVFO branches here call WriteBasicModeFilter the same way apart
                    // from the filter, so in this mode activeVFO only chooses between the A and B
                    // filter fields.
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get( 11244), MainForm6.vfoA_RTTYR_Filter);
                }
                else
                {
                    if (MainForm6.vfoB_RTTYR_Filter == null)
                    {
                        MainForm6.vfoB_RTTYR_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get( 11244), MainForm6.vfoB_RTTYR_Filter);
                }
            }
            // These two buttons are set inactive in both modes, after the command has been
            // written.
            buttonSideA.ForeColor = inactiveColor;
            buttonSideA.FlatStyle = FlatStyle.Popup;
            buttonLock.ForeColor = inactiveColor;
            buttonLock.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same structure as VfoRttyRClick, but with mode 7260, the vfoA_RTTY_Filter and
        /// vfoB_RTTY_Filter fields, and rttyButton as the highlighted control. The RTTY and RTTYR
        /// filter fields are separate, so setting one leaves the other unchanged.
        /// </summary>
        private void VfoRttyClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get( 228589));
            }
            ResetButtonStyles();
            rttyButton.ForeColor = activeColor;
            rttyButton.FlatStyle = FlatStyle.Standard;
            if (this.currentMode != StringTable.Get( 20791))
            {
                if (MainForm6.activeVFO == StringTable.Get( 21223))
                {
                    if (MainForm6.vfoA_RTTY_Filter == null)
                    {
                        MainForm6.vfoA_RTTY_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.Get( 21223), StringTable.Get( 7260), StringTable.Get( 21362), MainForm6.vfoA_RTTY_Filter);
                }
                else
                {
                    if (MainForm6.vfoB_RTTY_Filter == null)
                    {
                        MainForm6.vfoB_RTTY_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.Get( 21226), StringTable.Get( 7260), StringTable.Get( 21362), MainForm6.vfoB_RTTY_Filter);
                }
            }
            else
            {
                // Example: with currentMode 20791 and activeVFO 21226, a null vfoB_RTTY_Filter
                // becomes 37679 and WriteBasicModeFilter is called with 7260 and 37679.
                if (MainForm6.activeVFO == StringTable.Get( 21223))
                {
                    if (MainForm6.vfoA_RTTY_Filter == null)
                    {
                        MainForm6.vfoA_RTTY_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get( 7260), MainForm6.vfoA_RTTY_Filter);
                }
                else
                {
                    if (MainForm6.vfoB_RTTY_Filter == null)
                    {
                        MainForm6.vfoB_RTTY_Filter = StringTable.Get( 37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.Get( 7260), MainForm6.vfoB_RTTY_Filter);
                }
            }
            buttonSideA.ForeColor = inactiveColor;
            buttonSideA.FlatStyle = FlatStyle.Popup;
            buttonLock.ForeColor = inactiveColor;
            buttonLock.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Steps a three-state AGC cycle kept only in agcButton.Text: 48665 moves to 48676 and
        /// writes 39784, 48676 moves to 48687 and writes 39791, and any other text moves to 48665
        /// and writes 37986. In each branch the label changes before WriteAgc is called and speech
        /// follows the write.
        /// </summary>
        private void CycleAgc(object sender, EventArgs e)
        {
            if (this.agcButton.Text == StringTable.Get( 48665))
            {
                this.agcButton.Text = StringTable.Get( 48676);
                string response = DeviceCommands.WriteAgc(StringTable.Get( 39784));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get( 228616));
                }
            }
            else
            if (this.agcButton.Text == StringTable.Get( 48676))
            {
                this.agcButton.Text = StringTable.Get( 48687);
                string response = DeviceCommands.WriteAgc(StringTable.Get( 39791));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get( 228639));
                }

            }
            else
            {
                // Any label not matched above, including empty or unexpected text, restarts the
                // cycle at 48665.
                this.agcButton.Text = StringTable.Get( 48665);
                string response = DeviceCommands.WriteAgc(StringTable.Get( 37986));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get( 228658));
                }
            }
        }

        /// <summary>
        /// Acts only when the static Mode, not currentMode, is none of 8370, 21357 or 42783. In
        /// those modes a click changes Checked but sends nothing and keeps the text. Otherwise the
        /// checkbox text selects the notch step and Checked refines it; text matching no branch
        /// does nothing.
        /// </summary>
        private void AutoNotchCheckedChanged(object sender, EventArgs e)
        {
            if ((!(MainForm6.Mode == StringTable.Get( 8370) ||
                                  MainForm6.Mode == StringTable.Get( 21357) ||
                                  MainForm6.Mode == StringTable.Get( 42783))))
            {
                // Text 48698 with the box checked: WriteAutoNotch gets 18632, and the same value
                // is stored in the static autoNotch. No other branch here updates autoNotch.
                if (this.autoNotchCheckBox.Checked && this.autoNotchCheckBox.Text == StringTable.Get( 48698))
                {
                    string response = DeviceCommands.WriteAutoNotch(StringTable.Get( 18632));
                    MainForm6.autoNotch = StringTable.Get( 18632);
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get( 228677));
                    }
                }
                else
                    if (this.autoNotchCheckBox.Text == StringTable.Get( 48698))
                    {
                        // Text 48698 unchecked: auto notch is written with 18625, then manual
                        // notch with 18632, then width 42901, in that order.
                        string response = DeviceCommands.WriteAutoNotch(StringTable.Get( 18625));
                        string response2 = DeviceCommands.WriteManualNotch(StringTable.Get( 18632));
                        DeviceCommands.WriteManualNotchWidth(StringTable.Get( 42901));
                        // In Windows Forms, setting Checked to a new value raises CheckedChanged
                        // again. The box is already unchecked here, so this call does not
                        // re-enter the handler.
                        this.autoNotchCheckBox.Checked = false;
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get( 228716));
                        }
                    }
                    else
                        if (this.autoNotchCheckBox.Text == StringTable.Get( 48723))
                        {
                            // Text 48723 sends the same two notch writes as the unchecked 48698
                            // branch, but width 39784, then forces the box checked. If it was
                            // unchecked, that assignment raises CheckedChanged, so this branch
                            // runs once more with the box checked and repeats the three writes and
                            // the speech.
                            string response = DeviceCommands.WriteAutoNotch(StringTable.Get( 18625));
                            string response2 = DeviceCommands.WriteManualNotch(StringTable.Get( 18632));
                            string response3 = DeviceCommands.WriteManualNotchWidth(StringTable.Get( 39784));
                            this.autoNotchCheckBox.Checked = true;
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak(StringTable.Get( 228755));
                            }
                        }
                        else
                            if (this.autoNotchCheckBox.Text == StringTable.Get( 48748))
                            {
                                string response = DeviceCommands.WriteAutoNotch(StringTable.Get( 18625));
                                string response2 = DeviceCommands.WriteManualNotch(StringTable.Get( 18632));
                                // Differs from the 48723 branch only in width 42910 and the phrase
                                // spoken. The same re-entry happens when the box starts unchecked.
                                string response3 = DeviceCommands.WriteManualNotchWidth(StringTable.Get( 42910));
                                this.autoNotchCheckBox.Checked = true;
                                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                                {
                                    SpeechService.StopSpeaking();
                                    SpeechService.Speak(StringTable.Get( 228792));
                                }
                            }
                            else
                                if (this.autoNotchCheckBox.Checked && this.autoNotchCheckBox.Text == StringTable.Get( 48771))
                                {
                                    // Text 48771 checked: only WriteManualNotch with 18632 is
                                    // sent. The box then returns to the 48698 label and is
                                    // unchecked, with no speech.
                                    string response2 = DeviceCommands.WriteManualNotch(StringTable.Get( 18632));
                                    this.autoNotchCheckBox.Text = StringTable.Get( 48698);
                                    // Clearing Checked raises CheckedChanged, which would re-enter
                                    // this handler with text 48698 unchecked and send that branch's
                                    // commands too; the handler is off while it is cleared.
                                    this.autoNotchCheckBox.CheckedChanged -= this.AutoNotchCheckedChanged;
                                    this.autoNotchCheckBox.Checked = false;
                                    this.autoNotchCheckBox.CheckedChanged += this.AutoNotchCheckedChanged;
                                }
                                else
                                    if (this.autoNotchCheckBox.Text == StringTable.Get( 48771))
                                    {
                                        // Text 48771 unchecked: WriteManualNotch gets 18625 and
                                        // the label returns to 48698. The box is already
                                        // unchecked, so setting Checked to false raises no event.
                                        string response2 = DeviceCommands.WriteManualNotch(StringTable.Get( 18625));
                                        this.autoNotchCheckBox.Text = StringTable.Get( 48698);
                                        this.autoNotchCheckBox.Checked = false;
                                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                                        {
                                            SpeechService.StopSpeaking();
                                            SpeechService.Speak(StringTable.Get( 228835));
                                        }
                                        // A second phrase follows the first, each after its own
                                        // StopSpeaking call.
                                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                                        {
                                            SpeechService.StopSpeaking();
                                            SpeechService.Speak(StringTable.Get( 228876));
                                        }
                                    }
            }
        }
        /// <summary>
        /// This handler and IgnoredEventTwo have empty bodies, so events wired to them change
        /// nothing.
        /// </summary>
        private void IgnoredEventOne(object sender, EventArgs e)
        {

        }

        private void IgnoredEventTwo(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles VOX using only notchToggleButton's ForeColor as state. activeColor marks one
        /// state, and any other color counts as the other. Example: a button at inactiveColor
        /// becomes activeColor with Standard style and WriteVoxStatus gets 18632; the next click
        /// reverses both and sends 18625.
        /// </summary>
        private void ToggleVox(object sender, EventArgs e)
        {
            if (notchToggleButton.ForeColor == activeColor)
            {
                notchToggleButton.ForeColor = inactiveColor;
                notchToggleButton.FlatStyle = FlatStyle.Popup;
                string response = DeviceCommands.WriteVoxStatus(StringTable.Get( 18625));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get( 228911));
                }
            }
            else
            {
                notchToggleButton.ForeColor = activeColor;
                notchToggleButton.FlatStyle = FlatStyle.Standard;
                string response = DeviceCommands.WriteVoxStatus(StringTable.Get( 18632));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get( 228928));
                }
            }
        }

    }
}
