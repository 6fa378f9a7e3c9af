/*
 * Handles two antenna-related button clicks on the main form, using button state as the source of
 * truth rather than separate fields. CycleAntenna steps antennaButton through a fixed sequence of
 * labels, sending DeviceCommands.SaveOptions for each step with a key for the new position and one
 * of two values chosen by the matching AlwaysUseRxAnt setting. ToggleSpeech flips rxAnt1Button
 * between activeColor and inactiveColor, sending the option keyed by the antenna shown on
 * antennaButton and optionally announcing the change through SpeechService. Both handlers read
 * currentMode and currentMode2 to decide whether to act at all.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// The button label is the only record of the current position, so the next position is
        /// worked out from antennaButton.Text on each click.
        /// </summary>
        private void CycleAntenna(object sender, EventArgs e)
        {
            // In these modes, or when currentMode2 matches entry 38262, the click does nothing and
            // the label stays as it is.
            if (this.currentMode == StringTable.Get(38378)
             || this.currentMode == StringTable.Get(38393)
             || this.currentMode == StringTable.Get(42260)
             || this.currentMode == StringTable.Get(20791) || currentMode2 == StringTable.Get(38262))
            { return; }
            
            // Modes outside this list of five use a two-position cycle (48518 and 48529); the five
            // listed modes use a four-position cycle through 48518, 48529, 48540 and 48551.
            if (this.currentMode != StringTable.Get(38024)
             && this.currentMode != StringTable.Get(38039)
             && this.currentMode != StringTable.Get(38054)
             && this.currentMode != StringTable.Get(38069)
             && this.currentMode != StringTable.Get(44164))
            {
                // Both branches reset the button to Standard style before changing the label.
                this.antennaButton.FlatStyle = FlatStyle.Standard;
                // In the two-position cycle, any label other than 48518 goes back to 48518. This
                // includes 48540 or 48551 left over from a four-position mode.
                if (this.antennaButton.Text == StringTable.Get(48518))
                {
                    // The second SaveOptions argument is entry 18632 when the setting for the
                    // target antenna is on, and 18625 otherwise. ToggleSpeech sends 18632 when it
                    // turns rxAnt1Button active.
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2)
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18632)); this.antennaButton.Text = StringTable.Get(48529);
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18625)); this.antennaButton.Text = StringTable.Get(48529);
                    }
                }
                else
                {
                    // Target here is the first position, key 18471 with label 48518, checked
                    // against AlwaysUseRxAnt1.
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18632)); this.antennaButton.Text = StringTable.Get(48518);
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18625)); this.antennaButton.Text = StringTable.Get(48518);
                    }
                }
            }
            else
            {
                this.antennaButton.FlatStyle = FlatStyle.Standard;
                // Example of a full cycle: 48518 to 48529 (key 18448), then 48540 (key 18474),
                // then 48551 (key 37895), then back to 48518 (key 18471).
                if (this.antennaButton.Text == StringTable.Get(48518))
                {
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2)
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18632)); this.antennaButton.Text = StringTable.Get(48529);
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18448), StringTable.Get(18625)); this.antennaButton.Text = StringTable.Get(48529);
                    }
                }
                else if (this.antennaButton.Text == StringTable.Get(48529))
                {
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3)
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18474), StringTable.Get(18632)); this.antennaButton.Text = StringTable.Get(48540);
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18474), StringTable.Get(18625)); this.antennaButton.Text = StringTable.Get(48540);
                    }
                }
                else if (this.antennaButton.Text == StringTable.Get(48540))
                {
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4)
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(37895), StringTable.Get(18632)); this.antennaButton.Text = StringTable.Get(48551);
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(37895), StringTable.Get(18625)); this.antennaButton.Text = StringTable.Get(48551);
                    }
                }
                else
                {
                    // Reached from 48551 or from any label not in the cycle, so an unknown label
                    // restarts at the first position.
                    if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18632)); this.antennaButton.Text = StringTable.Get(48518);
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18625)); this.antennaButton.Text = StringTable.Get(48518);
                    }
                }
            }
        }
        
        /// <summary>
        /// The toggle state is rxAnt1Button.ForeColor. Any colour other than inactiveColor counts
        /// as active, so the next click turns it off.
        /// </summary>
        private void ToggleSpeech(object sender, EventArgs e)
        {
            // In mode 38393, where CycleAntenna does nothing, fixed keys are used. Turning on
            // sends 18471 and turning off sends 39394, both regardless of antennaButton's label.
            if (this.currentMode == StringTable.Get(38393))
            {
                if (this.rxAnt1Button.ForeColor == this.inactiveColor)
                {
                    DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18632));
                    // StopSpeaking comes before Speak so an earlier announcement is cut off
                    // instead of overlapping this one.
                    if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking(); SpeechService.Speak(StringTable.Get(48965)); }
                    this.rxAnt1Button.ForeColor = this.activeColor;
                    this.rxAnt1Button.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    DeviceCommands.SaveOptions(StringTable.Get(39394), StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking(); SpeechService.Speak(StringTable.Get(49004)); }
                    this.rxAnt1Button.ForeColor = this.inactiveColor;
                    this.rxAnt1Button.FlatStyle = FlatStyle.Popup;
                }
                // Returning here stops the general path below from sending a second option for the
                // same click.
                return;
            }
            
            // Here the excluded modes are fewer than in CycleAntenna, so mode 38378 still toggles
            // even though antenna cycling is blocked in it.
            if (this.currentMode != StringTable.Get(42260)
             && this.currentMode != StringTable.Get(20791) && currentMode2 != StringTable.Get(38262))
            {
                if (this.rxAnt1Button.ForeColor == this.inactiveColor)
                {
                    if (this.antennaButton.Text == StringTable.Get(48518))
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18632));
                        if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking(); SpeechService.Speak(StringTable.Get(48965)); }
                    }
                    else
                    {
                        // The key follows antennaButton's label: 48540 maps to 18474, 48551 maps
                        // to 37895, and any other label, including 48529, maps to 18448. The 48518
                        // case was handled above with 18471.
                        DeviceCommands.SaveOptions(this.antennaButton.Text == StringTable.Get(48540) ? StringTable.Get(18474) : this.antennaButton.Text == StringTable.Get(48551) ? StringTable.Get(37895) : StringTable.Get(18448), StringTable.Get(18632));
                        if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking(); SpeechService.Speak(StringTable.Get(48965)); }
                    }
                    this.rxAnt1Button.ForeColor = this.activeColor;
                    this.rxAnt1Button.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    // Turning off mirrors turning on, with the same key choice, value 18625 and
                    // announcement 49033.
                    if (this.antennaButton.Text == StringTable.Get(48518))
                    {
                        DeviceCommands.SaveOptions(StringTable.Get(18471), StringTable.Get(18625));
                        if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking(); SpeechService.Speak(StringTable.Get(49033)); }
                    }
                    else
                    {
                        DeviceCommands.SaveOptions(this.antennaButton.Text == StringTable.Get(48540) ? StringTable.Get(18474) : this.antennaButton.Text == StringTable.Get(48551) ? StringTable.Get(37895) : StringTable.Get(18448), StringTable.Get(18625));
                        if (WelveTor.Properties.Settings.Default.SpeechEnable) { SpeechService.StopSpeaking(); SpeechService.Speak(StringTable.Get(49033)); }
                    }
                    // The inactive look is inactiveColor with Popup style, which the next click
                    // reads back through ForeColor.
                    this.rxAnt1Button.ForeColor = this.inactiveColor;
                    this.rxAnt1Button.FlatStyle = FlatStyle.Popup;
                }
            }
        }
    }
}
