/*
 * Gives spoken feedback for the connection settings form and stores the choices made there. On
 * load it fills the playback and transmit device lists, restores the saved voice, speaks a
 * greeting and attaches one focus handler to the direct children of the seven settings panels. The
 * focus handler, the nine checkbox toggle handlers and the port, baud, model, voice and speed
 * handlers share one pattern: stop any speech in progress, then speak a string-table phrase joined
 * with the control's current text or value. Nearly all speech is gated on
 * Settings.Default.SpeechEnable, which HandleSpeechEnabledChanged writes and saves, and several
 * handlers also stay silent while shouldRedraw is set.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class ConnectionForm : Form
    {
        // Loads devices, greets the user and hooks focus speech on all settings controls
        private void HandleFormLoad(object sender, EventArgs e)
        {
            // Both device lists are filled before any speech setup, so they run whether or not
            // speech is enabled.
            LoadPlaybackDevice();
            LoadTransmitDevice();
            // The saved voice is applied only when speech was left enabled; the voice box text and
            // the engine voice are set from the same saved name so the two agree.
            if (Settings.Default.SpeechEnable)
            {
                VoiceComboBox.Text = Settings.Default.SpeechVoice;
                SpeechService.SelectVoice(Settings.Default.SpeechVoice);
                // Any speech in progress is stopped first and then the greeting is spoken, the
                // same stop-then-speak pattern every handler below follows.
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(29491));
            }
            // Control.Controls holds only direct children, so a control nested inside a container
            // within a panel gets no focus handler and is not read out when it gains focus.
            foreach (Control control in SettingsPanelOne.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
            foreach (Control control in SettingsPanelTwo.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
            foreach (Control control in SettingsPanelThree.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
            foreach (Control control in SettingsPanelFour.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
            foreach (Control control in SettingsPanelFive.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
            foreach (Control control in SettingsPanelSix.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
            foreach (Control control in SettingsPanelSeven.Controls)
                control.Enter += new EventHandler(SpeakControlOnEnter);
        }
        // Speaks the state of a control when it receives focus
        private void SpeakControlOnEnter(object sender, EventArgs e)
        {
            // Speak button status if enabled
            if (sender is Button)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    // AccessibleName serves as the spoken label; a control whose AccessibleName is
                    // null or empty says nothing, although any speech in progress has already been
                    // stopped above.
                    string name = ((Control)sender).AccessibleName;
                    if (!string.IsNullOrEmpty(name))
                    {
                        Button button = (Button)sender;
                        // The two connect buttons speak a prefix phrase, the button's current Text
                        // and a button-specific suffix, so the caption is read as it stands at
                        // focus time. A button other than these four says nothing even when it has
                        // an accessible name.
                        if (button == MainPortConnectButton)
                        {
                            SpeechService.Speak(StringTable.Get(201665) + button.Text + StringTable.Get(201696));
                        }
                        if (button == ConnectButton)
                        {
                            SpeechService.Speak(StringTable.Get(201665) + button.Text + StringTable.Get(201715));
                        }
                        // Save and Exit speak only their accessible name and never their Text.
                        if (button == SaveButton)
                        {
                            SpeechService.Speak(name);
                        }
                        if (button == ExitButton)
                        {
                            SpeechService.Speak(name);
                        }
                    }
                }
            }
            else if (sender is CheckBox)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    string name = ((Control)sender).AccessibleName;
                    if (!string.IsNullOrEmpty(name))
                    {
                        CheckBox checkBox = (CheckBox)sender;
                        // The name is followed by one of two suffix phrases chosen by Checked;
                        // radio buttons below use the same two string ids, so both control types
                        // report their state the same way.
                        if (checkBox.Checked)
                        {
                            SpeechService.Speak(name + StringTable.Get(168457));
                        }
                        else
                        {
                            SpeechService.Speak(name + StringTable.Get(201730));
                        }
                    }
                }
            }
            else if (sender is RadioButton)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    string name = ((Control)sender).AccessibleName;
                    if (!string.IsNullOrEmpty(name))
                    {
                        // Same logic as the checkbox branch, applied to RadioButton.Checked.
                        RadioButton checkBox = (RadioButton)sender;
                        if (checkBox.Checked)
                        {
                            SpeechService.Speak(name + StringTable.Get(168457));
                        }
                        else
                        {
                            SpeechService.Speak(name + StringTable.Get(201730));
                        }
                    }
                }
    
            }
            else if (sender is TextBox)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    string name = ((Control)sender).AccessibleName;
                    if (!string.IsNullOrEmpty(name))
                    {
                        // The accessible name is joined straight to the box's text with no
                        // separator added here, so spacing must come from the name itself; an
                        // empty box speaks only the name.
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(name + ((TextBox)sender).Text);
                    }
                }
            }
            else if (sender is ComboBox)
            {
                if (Settings.Default.SpeechEnable)
                {
                    // Combo boxes stay silent while shouldRedraw is true; the COM port, model and
                    // speed handlers check the same flag before speaking.
                    if (!shouldRedraw)
                    {
                        SpeechService.StopSpeaking();
                        string name = ((Control)sender).AccessibleName;
                        if (!string.IsNullOrEmpty(name))
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(name + ((ComboBox)sender).Text);
                        }
                    }
                }
            }
            else if (sender is NumericUpDown)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    // Only the control whose Name equals this string-table entry is announced, and
                    // the value spoken is read from SpeedNumericUpDown, not from the sender; any
                    // other NumericUpDown stops speech and says nothing. The phrase and number
                    // format match those in HandleSpeedChanged.
                    if (((NumericUpDown)sender).Name == StringTable.Get(201753))
                        SpeechService.Speak(StringTable.Get(201780) + Convert.ToString(SpeedNumericUpDown.Value));

                }
            }
        }
        // Speaks when the first option is toggled
        private void HandleCheckBoxOneChanged(object sender, EventArgs e)
        {
            // Each of the nine toggle handlers reads its own checkbox rather than sender and
            // speaks one of two fixed phrases for the new state. Nothing is stored here, and with
            // speech disabled the handler does nothing at all.
            if (CheckBoxOne.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(201805));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(201880));
                }
            }
        }
        // Speaks when the second option is toggled
        private void HandleCheckBoxTwoChanged(object sender, EventArgs e)
        {
            if (CheckBoxTwo.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(201959));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202018));
                }
            }
        }
        // Speaks when the third option is toggled
        private void HandleCheckBoxThreeChanged(object sender, EventArgs e)
        {
            if (CheckBoxThree.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202081));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202156));
                }
            }
        }
        // Speaks when the fourth option is toggled
        private void HandleCheckBoxFourChanged(object sender, EventArgs e)
        {
            if (CheckBoxFour.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202233));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202332));
                }
            }
        }
        // Speaks when the fifth option is toggled
        private void HandleCheckBoxFiveChanged(object sender, EventArgs e)
        {
            if (CheckBoxFive.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202435));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202534));
                }
            }
        }
        // Speaks when the sixth option is toggled
        private void HandleCheckBoxSixChanged(object sender, EventArgs e)
        {
            if (CheckBoxSix.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202637));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202736));
                }
            }
        }
        // Speaks when the seventh option is toggled
        private void HandleCheckBoxSevenChanged(object sender, EventArgs e)
        {
            if (CheckBoxSeven.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202839));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(202938));
                }
            }
        }
        // Speaks when the eighth option is toggled
        private void HandleCheckBoxEightChanged(object sender, EventArgs e)
        {
            if (CheckBoxEight.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(203041));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(203126));
                }
            }
        }
        // Speaks when the ninth option is toggled
        private void HandleCheckBoxNineChanged(object sender, EventArgs e)
        {
            if (CheckBoxNine.Checked)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(203215));
                }
            }
            else
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(203312));
                }
            }
        }
        // Speaks when the COM port is changed
        private void AnnounceComPort(object sender, EventArgs e)
        {
            // Silent while shouldRedraw is true; otherwise the combo box's Text after the change
            // is appended to a fixed prefix.
            if (!shouldRedraw)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(203413) + MainComPortComboBox.Text);
                }
            }
        }
        // Speaks when the baud rate is changed
        private void AnnounceBaudRate(object sender, EventArgs e)
        {
            // Unlike the COM port handler, the baud rate is announced even while shouldRedraw is
            // set.
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(203440) + MainBaudRateComboBox.Text);
            }
        }
        // Turns speech output on or off and stores the choice
        private void HandleSpeechEnabledChanged(object sender, EventArgs e)
        {
            // The confirmation is spoken before the flag is written and without checking the old
            // value, so turning speech off still speaks the off phrase and turning it on speaks
            // even though SpeechEnable was false until now. Other handlers see the new value from
            // their next event onward.
            if (SpeechEnableCheckBox.Checked)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(203461));
                Settings.Default.SpeechEnable = true;
                // Save persists every setting held in Settings.Default, including any changed
                // earlier without a save.
                Settings.Default.Save();
            }
            else
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(203506));
                Settings.Default.SpeechEnable = false;
                Settings.Default.Save();
            }
        }
        // Handles icom model selection and updates UI accordingly
        private void HandleIcomModelChanged(object sender, EventArgs e)
        {
            // Speech is stopped whenever speech is enabled, even when the announcement at the end
            // is skipped because shouldRedraw is set.
            if (Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
            }
            string model = ModelComboBox.Text;
            // IcomModel is set but not saved here; it reaches disk only when a later
            // Settings.Default.Save runs, such as the ones in the speech, voice or speed handlers.
            Settings.Default.IcomModel = model;
            // The details box shows whatever DeviceCommands.ProcessCommand returns for the model
            // name.
            ModelDetailsTextBox.Text = DeviceCommands.ProcessCommand(model);
            // ModelOptionControl is enabled only for the two models given by these string-table
            // entries; any other text, including an empty one, disables it.
            if (model != StringTable.Get(38009) && model != StringTable.Get(44164))
            {
                ModelOptionControl.Enabled = false;
            }
            else
            {
                ModelOptionControl.Enabled = true;
            }
            // The details box and the enable state are updated even while shouldRedraw is set;
            // only the spoken announcement is skipped.
            if (!shouldRedraw)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(203555) + ModelComboBox.Text);
                }
            }
        }
        // Handles key down events for window
        private void HandleShortcutKeyDown(object sender, KeyEventArgs e)
        {
            // PerformClick runs the same Click handlers as the buttons. The two checks are
            // independent, and KeyCode does not reflect Shift or Alt, so Ctrl+Shift+S also
            // triggers the save button.
            if (e.Control && e.KeyCode == Keys.S)
                SaveButton.PerformClick();
            if (e.Control && e.KeyCode == Keys.X)
                ExitButton.PerformClick();
        }
        // Handles voice selection change and updates settings
        private void HandleVoiceSelectionChanged(object sender, EventArgs e)
        {
            // The voice is applied and saved whether or not speech is enabled, but the
            // confirmation is gated on the checkbox's Checked state rather than the saved setting;
            // HandleSpeechEnabledChanged keeps the two in step.
            SpeechService.SelectVoice(VoiceComboBox.Text);
            Settings.Default.SpeechVoice = VoiceComboBox.Text;
            Settings.Default.Save();
            if (SpeechEnableCheckBox.Checked)
            {
                SpeechService.StopSpeaking();
                // The spoken name comes from SelectedItem while the engine and setting use Text;
                // if SelectedItem is null the concatenation adds nothing and only the prefix is
                // spoken.
                SpeechService.Speak(StringTable.Get(203598) + VoiceComboBox.SelectedItem);
            }
        }
        // Handles speech rate change
        private void HandleSpeedChanged(object sender, EventArgs e)
        {
            // A new rate is applied and saved only when speech is enabled and shouldRedraw is
            // false; otherwise the control's value changes without reaching the engine or the
            // settings.
            if (!shouldRedraw)
            {
                if (Settings.Default.SpeechEnable)
                {
                    // Convert.ToInt16 rounds the decimal to the nearest integer with ties going to
                    // the even number and throws OverflowException outside -32768 to 32767; for
                    // example 2.5 becomes 2 and 3.5 becomes 4.
                    SpeechService.SetRate(Convert.ToInt16(SpeedNumericUpDown.Value));
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(201780) + Convert.ToString(SpeedNumericUpDown.Value));
                    Settings.Default.SpeechSpeed = Convert.ToInt16(SpeedNumericUpDown.Value);
                    Settings.Default.Save();
                }
            }
        }
        // Shows a notice and opens the log file
        private void StartLogging(object sender, EventArgs e)
        {
            // MessageBox.Show blocks until the notice is dismissed, so the log file is opened only
            // after that.
            MessageBox.Show(StringTable.Get(203611));
            FileLogger.Open();
        }
        // Submits the entered text, or warns when it is empty
        private void LogCommandText(object sender, EventArgs e)
        {
            // Only an exactly empty string is refused; text made only of spaces is still passed to
            // InputSubmitter.Submit.
            if (CommandTextBox.Text == "")
            {
                MessageBox.Show(StringTable.Get(204373));
            }
            else
            {
                InputSubmitter.Submit(CommandTextBox.Text);
            }
        }
        // Handles audio output device selection change
        private void HandleAudioDeviceSelected(object sender, EventArgs e)
        {
            // The as cast yields null when nothing is selected or the item is not an AudioDevice,
            // and in that case nothing happens.
            AudioDevice device = PlaybackDeviceComboBox.SelectedItem as AudioDevice;
            if (device != null)
            {
                // The controller switches device before the choice is stored; if SelectDevice
                // throws, the saved setting is left unchanged.
                controller.SelectDevice(device);
                SaveAudioDevice(device);
            }
        }
        // Stores the selected playback device in the settings
        private static void SaveAudioDevice(AudioDevice device)
        {
            try
            {
                // A negative Id is stored as an empty string instead of the device name, so Id -1
                // saves "" while Id 0 saves the name. Any exception from writing or saving is
                // caught and ignored, leaving the device in use but not remembered.
                Settings.Default.AudioPlayBackDevice = device.Id < 0 ? "" : device.Name;
                Settings.Default.Save();
            }
            catch
            {
            }
        }
    }
}
