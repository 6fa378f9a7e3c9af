/*
 * Handles the form's button, checkbox, slider and timer events by sending commands through
 * DeviceCommands and showing state in the controls' look. Most toggles keep no separate flag: they
 * read a button's ForeColor against activeColor and inactiveColor, then flip both color and
 * FlatStyle (Standard when active, Popup when inactive) and send one of two StringTable strings.
 * Many handlers first compare the shared currentMode field with StringTable strings, then skip or
 * change behavior for some modes. The VFO handlers share activeVFO, alternateMode and the
 * statusButton/vfoBButton highlight, so those three handlers must stay consistent with each other.
 * When the speech setting is on, handlers call StopSpeaking and then Speak with a StringTable
 * message.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Has an empty body, so a click is accepted and nothing happens.
        /// </summary>
        private void OnSpareOneClick(object sender, System.EventArgs e)
        { }
        /// <summary>
        /// Flips the tuner toggle, sends WriteTunerStatus with the string matching the new state,
        /// and announces the change when speech is enabled.
        /// </summary>
        private void ToggleTuner(object sender, System.EventArgs e)
        {
            // If currentMode equals either of these two strings, the click changes neither the
            // button nor the device.
            if (currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(38262))
            {
                // SaveButton's ForeColor is the only record of the toggle state. A color matching
                // neither activeColor nor inactiveColor takes the else branch, which sets it back
                // to inactiveColor.
                if (SaveButton.ForeColor == inactiveColor)
                {
                    SaveButton.ForeColor = activeColor;
                    SaveButton.FlatStyle = FlatStyle.Standard;
                    string toggleText = DeviceCommands.WriteTunerStatus(StringTable.Get(18632));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        // StopSpeaking then Speak is the order used by every announcing handler in
                        // this class.
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227610));
                    }
                }
                else
                {
                    SaveButton.ForeColor = inactiveColor;
                    SaveButton.FlatStyle = FlatStyle.Popup;
                    string toggleText = DeviceCommands.WriteTunerStatus(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227645));
                    }
                }
            }
        }


        /// <summary>
        /// Does nothing in the first-checked mode. It reads SaveButton's color rather than its own,
        /// so ActionButton is highlighted and WriteTunerStatus is sent only while the tuner toggle
        /// is active. No path here sets ActionButton back to inactiveColor.
        /// </summary>
        private void OnRxButtonClick(object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                if (SaveButton.ForeColor == activeColor)
                {
                    ActionButton.ForeColor = activeColor;
                    ActionButton.FlatStyle = FlatStyle.Standard;
                    string toggleText = DeviceCommands.WriteTunerStatus(StringTable.Get(48837));
                }
                // This sits outside the color check, so the announcement is spoken even when no
                // command was sent.
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(227682));
                }
            }
        }


        /// <summary>
        /// Follows the same toggle pattern as ToggleTuner, driven by ipButton's color. One of the
        /// two blocked modes is shared with ToggleTuner, and the other also appears in the VFO
        /// handlers' mode lists.
        /// </summary>
        private void ToggleIp(object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38262))
            {
                if (ipButton.ForeColor == inactiveColor)
                {
                    // The color is set before WriteIpStatus runs, so the button already shows
                    // active if that call throws.
                    ipButton.ForeColor = activeColor;
                    ipButton.FlatStyle = FlatStyle.Standard;
                    DeviceCommands.WriteIpStatus(StringTable.Get(18632));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227695));
                    }

                }
                else
                {
                    ipButton.ForeColor = inactiveColor;
                    ipButton.FlatStyle = FlatStyle.Popup;
                    // Both branches call WriteIpStatus with the same pair of arguments used by the
                    // other on/off toggles. Only the button color decides between them.
                    string toggleText = DeviceCommands.WriteIpStatus(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(227728));
                    }
                }

            }
        }


        /// <summary>
        /// Every path leaves statusButton inactive and vfoBButton active, so the highlight for this
        /// handler sits on vfoBButton. The first-checked mode sends WriteVfoA without touching
        /// activeVFO. The five listed modes send WriteVfoA and set activeVFO. All other modes send
        /// WriteActiveVfo with the same string that is stored in activeVFO.
        /// </summary>
        private void OnVfoAChecked(object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                // The listed modes take the second branch, which calls WriteVfoA instead of
                // WriteActiveVfo. activeVFO is set to the same value in either branch.
                if (currentMode != StringTable.Get(38378) && currentMode != StringTable.Get(38393) && currentMode != StringTable.Get(38024) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38262))
                {
                    // activeVFO is assigned before the command, so it holds the new value even if
                    // WriteActiveVfo throws.
                    activeVFO = StringTable.Get(21223);
                    DeviceCommands.WriteActiveVfo(StringTable.Get(21223));
                    statusButton.ForeColor = inactiveColor;
                    statusButton.FlatStyle = FlatStyle.Popup;
                    vfoBButton.ForeColor = activeColor;
                    vfoBButton.FlatStyle = FlatStyle.Standard;

                }
                else
                {
                    activeVFO = StringTable.Get(21223);
                    string toggleText = DeviceCommands.WriteVfoA();
                    vfoBButton.ForeColor = activeColor;
                    vfoBButton.FlatStyle = FlatStyle.Standard;
                    statusButton.ForeColor = inactiveColor;
                    statusButton.FlatStyle = FlatStyle.Popup;
                }
            }
            else
            {
                DeviceCommands.WriteVfoA();
                statusButton.ForeColor = inactiveColor;
                statusButton.FlatStyle = FlatStyle.Popup;
                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
            }
        }


        /// <summary>
        /// Every path that acts leaves statusButton active and vfoBButton inactive, the reverse of
        /// OnVfoAChecked. Ordinary modes and the two modes excluded from the middle branch send
        /// WriteActiveVfo. Three of the listed modes use WriteSwapVfo. The first-checked mode sends
        /// WriteVfoB only while alternateMode is false.
        /// </summary>
        private void OnVfoBChecked(object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                if (currentMode != StringTable.Get(38378) && currentMode != StringTable.Get(38393) && currentMode != StringTable.Get(38024) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38262))
                {
                    activeVFO = StringTable.Get(21226);
                    string toggleText = DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
                    statusButton.ForeColor = activeColor;
                    statusButton.FlatStyle = FlatStyle.Standard;
                    vfoBButton.ForeColor = inactiveColor;
                    vfoBButton.FlatStyle = FlatStyle.Popup;
                }
                else if (currentMode != StringTable.Get(38262) && currentMode != StringTable.Get(42260))
                {
                    // When statusButton already shows as active, this branch does nothing, so a
                    // repeated check sends no second WriteSwapVfo.
                    if (statusButton.ForeColor != activeColor)
                    {
                        // activeVFO gets the same string that OnVfoAChecked stores, not the one
                        // the other branches of this handler store.
                        activeVFO = StringTable.Get(21223);
                        string toggleText = DeviceCommands.WriteSwapVfo();

                        statusButton.ForeColor = activeColor;
                        statusButton.FlatStyle = FlatStyle.Standard;
                        vfoBButton.ForeColor = inactiveColor;
                        vfoBButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                else
                {
                    activeVFO = StringTable.Get(21226);
                    DeviceCommands.WriteActiveVfo(StringTable.Get(21226));
                    statusButton.ForeColor = activeColor;
                    statusButton.FlatStyle = FlatStyle.Standard;
                    vfoBButton.ForeColor = inactiveColor;
                    vfoBButton.FlatStyle = FlatStyle.Popup;

                }
            }
            else
            {
                // Nothing here sets alternateMode. OnVfoSwapClick clears it in this mode, and
                // while it is true a check sends nothing and leaves the colors as they are.
                if (alternateMode == false)
                {
                    string toggleText = DeviceCommands.WriteVfoB();

                    statusButton.ForeColor = activeColor;
                    statusButton.FlatStyle = FlatStyle.Standard;
                    vfoBButton.ForeColor = inactiveColor;
                    vfoBButton.FlatStyle = FlatStyle.Popup;

                }
            }
        }


        /// <summary>
        /// Returns early in four modes. The state comes from dualWatchButton's color, which this
        /// handler never changes, so repeated clicks keep sending the same value while that color
        /// stays the same.
        /// </summary>
        private void ToggleDualWatch(object sender, System.EventArgs e)
        {
            if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(38262))
                return;
            // An active-colored button sends the string that the other toggles send when switching
            // to inactiveColor. Any other color sends the string they send when switching to
            // activeColor.
            if (dualWatchButton.ForeColor == activeColor)
            {
                string toggleText = DeviceCommands.WriteDualWatch(StringTable.Get(18625));
            }
            else
            {
                string toggleText = DeviceCommands.WriteDualWatch(StringTable.Get(18632));
            }
        }


        /// <summary>
        /// WriteSwapVfo is sent in every mode except the first-checked one. The VFO highlight is
        /// swapped only in the two listed modes; other modes keep their colors.
        /// </summary>
        private void OnVfoSwapClick(object sender, System.EventArgs e)
        {
            if (currentMode != StringTable.Get(20791))
            {
                string toggleText = DeviceCommands.WriteSwapVfo();
                // Only these two modes flip the highlight, based on vfoBButton's current color, so
                // afterwards exactly one of the pair is active.
                if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393))
                {
                    if (vfoBButton.ForeColor == activeColor)
                    {
                        vfoBButton.ForeColor = inactiveColor;
                        vfoBButton.FlatStyle = FlatStyle.Popup;
                        statusButton.ForeColor = activeColor;
                        statusButton.FlatStyle = FlatStyle.Standard;

                    }
                    else
                    {
                        vfoBButton.ForeColor = activeColor;
                        vfoBButton.FlatStyle = FlatStyle.Standard;
                        statusButton.ForeColor = inactiveColor;
                        statusButton.FlatStyle = FlatStyle.Popup;
                    }
                }
            }
            else
            {
                // The first-checked mode also sends WriteSwapVfo, then clears alternateMode, which
                // lets OnVfoBChecked send WriteVfoB again in that mode.
                string toggleText = DeviceCommands.WriteSwapVfo();
                alternateMode = false;
            }
        }


        /// <summary>
        /// Sends WriteCopyVfo once in one mode and twice in every other mode. It gives no color or
        /// speech feedback and does not consult currentMode before the first call.
        /// </summary>
        private void CopyVfo(object sender, System.EventArgs e)
        {
            string internalFunction = DeviceCommands.WriteCopyVfo();
            if (currentMode != StringTable.Get(42260))
            {
                string internalFunction2 = DeviceCommands.WriteCopyVfo();
            }
        }

        /// <summary>
        /// Unlike the other toggles, this has no mode check and no speech. splitButton's color is
        /// the only state, and it is flipped before WriteSplit is sent.
        /// </summary>
        private void ToggleSplitButton(object sender, System.EventArgs e)
        {
            if (splitButton.ForeColor == inactiveColor)
            {
                splitButton.ForeColor = activeColor;
                splitButton.FlatStyle = FlatStyle.Standard;
                string toggleText = DeviceCommands.WriteSplit(StringTable.Get(18632));
            }
            else
            {
                splitButton.ForeColor = inactiveColor;
                splitButton.FlatStyle = FlatStyle.Popup;
                string toggleText = DeviceCommands.WriteSplit(StringTable.Get(18625));
            }
        }


        /// <summary>
        /// The three step buttons form a radio group. Each handler sets stepMultiplier and highlights
        /// exactly one of them, so they must be kept in step when a button is added.
        /// </summary>
        private void OnStepOneClick(object sender, System.EventArgs e)
        {
            // stepMultiplier takes 1, DigitBase or 100, depending on which of the three
            // handlers ran. None of them sends a command to the radio.
            stepMultiplier = 1;
            stepOneButton.ForeColor = activeColor;
            stepOneButton.FlatStyle = FlatStyle.Standard;
            stepTenButton.ForeColor = inactiveColor;
            stepTenButton.FlatStyle = FlatStyle.Popup;
            stepHundredButton.ForeColor = inactiveColor;
            stepHundredButton.FlatStyle = FlatStyle.Popup;
        }


        private void OnStepTenClick(object sender, System.EventArgs e)
        {
            // stepMultiplier takes DigitBase's value at click time. A later change to DigitBase
            // reaches stepMultiplier only on the next click of this button.
            stepMultiplier = DigitBase;
            stepOneButton.ForeColor = inactiveColor;
            stepOneButton.FlatStyle = FlatStyle.Popup;
            stepTenButton.ForeColor = activeColor;
            stepTenButton.FlatStyle = FlatStyle.Standard;
            stepHundredButton.ForeColor = inactiveColor;
            stepHundredButton.FlatStyle = FlatStyle.Popup;
        }


        /// <summary>
        /// Sets the same three buttons as the other step handlers, in reverse order. Each
        /// assignment is independent, so the order does not change the result.
        /// </summary>
        private void OnStepHundredClick(object sender, System.EventArgs e)
        {
            stepMultiplier = 100;
            stepHundredButton.ForeColor = activeColor;
            stepHundredButton.FlatStyle = FlatStyle.Standard;
            stepTenButton.ForeColor = inactiveColor;
            stepTenButton.FlatStyle = FlatStyle.Popup;
            stepOneButton.ForeColor = inactiveColor;
            stepOneButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Empty handler, so the click has no effect.
        /// </summary>
        private void OnSpareTwoClick(object sender, System.EventArgs e)
        { }
        /// <summary>
        /// Reads the checkbox's Checked value after the change instead of a button color, so the
        /// string sent always follows what the box shows. WinForms raises CheckedChanged for
        /// changes made in code too, so, while this is attached to that event, setting
        /// checkBoxChannelC.Checked in code also sends WriteNoiseReduction.
        /// </summary>
        private void OnNoiseReductionCheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxChannelC.Checked)
            {
                // A checked box sends the same string the button toggles send when they switch to
                // activeColor.
                string toggleText = DeviceCommands.WriteNoiseReduction(StringTable.Get(18632));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(227759));
                }
            }
            else
            {
                string toggleText = DeviceCommands.WriteNoiseReduction(StringTable.Get(18625));

                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(227826));
                }
            }
        }

        /// <summary>
        /// Same checkbox-driven pattern as OnNoiseReductionCheckedChanged, using checkBoxChannelA
        /// and WriteNoiseBlanker with its own pair of announcements.
        /// </summary>
        private void OnNoiseBlankerCheckedChanged(object sender, System.EventArgs e)
        {
            if (checkBoxChannelA.Checked)
            {
                string toggleText = DeviceCommands.WriteNoiseBlanker(StringTable.Get(18632));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(227897));
                }
            }
            else
            {
                // No mode check applies, so unchecking always sends the command in any
                // currentMode.
                DeviceCommands.WriteNoiseBlanker(StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(227960));
                }
            }
        }


        /// <summary>
        /// Empty handler, kept with the other no-op click handlers.
        /// </summary>
        private void OnPlaceholderOneClick(object sender, System.EventArgs e)
        { }
        private void OnPlaceholderTwoClick(object sender, System.EventArgs e)
        { }


        private void OnMonitorCheckedChanged(object sender, System.EventArgs e)
        {
            // WriteMonitorStatus follows checkBoxChannelD.Checked. This is a separate command from
            // the WriteNoiseReduction sent by OnNoiseReductionCheckedChanged.
            if (checkBoxChannelD.Checked)
            {
                // Uses the same pair of argument strings as the other checkbox handlers, chosen by
                // Checked only.
                DeviceCommands.WriteMonitorStatus(StringTable.Get(18632));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(228027));
                }
            }
            else
            {
                string toggleText = DeviceCommands.WriteMonitorStatus(StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(228078));
                }
            }
        }

        /// <summary>
        /// Empty, so each tick does no work.
        /// </summary>
        private void OnIdleTick(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Every change of the slider value is sent unfiltered, so dragging it sends one
        /// WriteCompressionLevel per step. The range is whatever the slider's Minimum and Maximum allow.
        /// </summary>
        private void OnCompressionLevelValueChanged(object sender, System.EventArgs e)
        {
            // The slider's current Value is passed through as is, with no clamping or mode check.
            DeviceCommands.WriteCompressionLevel(compressionLevelSlider.Value);
        }

    }
}
