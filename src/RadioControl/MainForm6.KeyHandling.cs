/*
 * Handles the main form's keyboard input. PreviewKeyDown steps a wrapping index through ten spoken
 * mode names. KeyDown either sends a transmit command for Space or passes the key on to
 * ProcessShortcut, and KeyUp passes every key to ProcessShortcut too. ProcessShortcut is an
 * ordered else-if chain that maps key combinations to panel switches, focus moves, a frequency
 * dialog, device reads and writes, and spoken readouts. Every announcement is gated by the
 * SpeechEnable setting and preceded by StopSpeaking, so a new one cuts off the last. The shared
 * state is errorCount, s_Meter, currentMode, Mode and HighPowerScale.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        #region Private Methods

        private void OpenWebsite(object sender, EventArgs e)
        {
            // Hands string-table entry 50810 straight to Process.Start, so what gets launched
            // depends entirely on that entry's text.
            System.Diagnostics.Process.Start(StringTable.Get(50810));
        }

        /// <summary>
        /// Down and Up step a 1-based mode index through the ten spoken mode names and wrap at both
        /// ends. Down goes from 10 back to 1, and Up goes from 0 to 10. The Up and Down
        /// switches must list the names in the same order so both directions announce the same mode
        /// for the same index.
        /// </summary>
        private void HandlePresetKeys(object sender, PreviewKeyDownEventArgs e)
        {
            // Down moves the index forward and Up moves it backward. Only the counter changes and
            // a name is spoken; no device command is sent from this handler.
            if (e.KeyData == Keys.Down)
            {
                errorCount = errorCount + 1;

                // Only the exact value 11 wraps. For example, 10 plus 1 gives 11, which is reset
                // to 1 and announced as "SSB Upper". A counter that is already above 10 before the
                // key keeps climbing, matches no case and stays silent.
                if (errorCount == 11) { errorCount = 1; }

                // The switch compares the decimal string form of the counter, so case "10" matches
                // only the value 10 and not text with leading zeros.
                switch (Convert.ToString(errorCount))
                {
                    case "1":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("SSB Upper");
                            }

                            break;
                        }

                    case "2":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("SSB Lower");
                            }
                            break;
                        }

                    case "3":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("SSB Data");
                            }
                            break;
                        }

                    case "4":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("AM");
                            }
                            break;
                        }

                    case "5":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Continuous Wave");
                            }
                            break;
                        }

                    case "6":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Continuous Wave Reverse");
                            }
                            break;
                        }

                    case "7":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Frequency Modulation");
                            }
                            break;
                        }

                    case "8":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Wide Frequency Modulation");
                            }
                            break;
                        }

                    case "9":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Data Frequency Modulation");
                            }
                            break;
                        }

                    case "10":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Data Frequency Modulation Plus");
                            }
                            break;
                        }

                }

            }

            if (e.KeyData == Keys.Up)
            {
                // Up moves backward through the list, so stepping below 1 wraps to 10.
                errorCount = errorCount - 1;

                // Only the exact value 0 wraps. For example, 1 minus 1 gives 0, which becomes 10
                // and is announced as "Data Frequency Modulation Plus". A counter that is already
                // below 0 matches no case.
                if (errorCount == 0) { errorCount = 10; }

                switch (Convert.ToString(errorCount))
                {
                    case "1":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("SSB Upper");
                            }

                            break;
                        }

                    case "2":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("SSB Lower");
                            }
                            break;
                        }

                    case "3":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("SSB Data");
                            }
                            break;
                        }

                    case "4":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("AM");
                            }
                            break;
                        }

                    case "5":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Continuous Wave");
                            }
                            break;
                        }

                    case "6":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Continuous Wave Reverse");
                            }
                            break;
                        }

                    case "7":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Frequency Modulation");
                            }
                            break;
                        }

                    case "8":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Wide Frequency Modulation");
                            }
                            break;
                        }

                    case "9":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Data Frequency Modulation");
                            }
                            break;
                        }

                    case "10":
                        {
                            if (WelveTor.Properties.Settings.Default.SpeechEnable)
                            {
                                SpeechService.StopSpeaking();
                                SpeechService.Speak("Data Frequency Modulation Plus");
                            }
                            break;
                        }

                }
            }

        }

        private void HandleKeyUpIdle(object sender, KeyEventArgs e)
        {

        }

        /// <summary>
        /// Space is treated as a transmit key only when SpaceBarTransmit is on. Every other key,
        /// and Space when the setting is off, falls through to ProcessShortcut.
        /// </summary>
        private void HandleKeyDown(object sender, KeyEventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpaceBarTransmit)
            {
                if (e.KeyCode == Keys.Space)
                {

                    // When any of these check boxes has focus, Space is left alone so it keeps its
                    // normal toggle action on that box. It then also reaches ProcessShortcut,
                    // where no branch matches Space on its own.
                    if (!checkBoxChannelA.Focused && !autoNotchCheckBox.Focused && !checkBoxChannelC.Focused && !checkBoxChannelF.Focused && !muteCheckBox.Focused
                        && !checkBoxChannelD.Focused && !checkBoxChannelE.Focused && !checkBoxChannelJ.Focused
                         && !checkApfTypeA.Focused && !checkApfTypeB.Focused && !checkApfOn.Focused)
                    {
                        // Writes the string-table status command to the transceiver, then marks
                        // the key handled and returns early so the same Space press never reaches
                        // ProcessShortcut.
                        DeviceCommands.WriteTransceiverStatus(StringTable.GetString(18840));
                        e.Handled = true;
                        return;
                    }

                }
            }

            ProcessShortcut(sender, e);

        }

        private void HandleKeyUp(object sender, KeyEventArgs e)
        {
            // Key-up events also run the shortcut chain, with the same KeyEventArgs shape as
            // key-down.
            ProcessShortcut(sender, e);
        }

        /// <summary>
        /// Branch order matters. The first match wins, and the plain S test and the bare Alt test
        /// come before the later branches, so those branches are only reached when their keys don't
        /// also satisfy an earlier condition.
        /// </summary>
        private void ProcessShortcut(object sender, KeyEventArgs e)
        {
            // This test ignores modifiers, so S together with Control, Alt or Shift also lands
            // here and is never seen by any later branch.
            if (e.KeyCode == Keys.S)
            {
                string p = DeviceCommands.SetSpeechOut();

            }


            else if (e.Control && e.KeyCode == Keys.W)  // Control W
            {
                // The device reading is converted to an int, then sorted into four ranges that
                // each select a spoken name.
                int p = Convert.ToInt32(DeviceCommands.ReadSwrMeterReading());

                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();

                    string l;
                    // Ranges are half-open. For example, a reading of 100 fails the tests for
                    // under 48 and 48 to 79, meets 80 to 119 and speaks "Continuous Wave". Any
                    // value from 120 upward speaks "Frequency Modulation".
                    if (p < 48)
                    {
                        l = "Upper Side Band";

                    }

                    else if (p >= 48 && p < 80)
                    {
                        l = "Lower Side Band";

                    }
                    else if (p >= 80 && p < 120)
                    {
                        l = "Continuous Wave";

                    }
                    else
                    {
                        l = "Frequency Modulation";
                    }

                    SpeechService.Speak(Convert.ToString(l));
                }
            }

            else if (e.Control && e.KeyCode == Keys.B)  // Control B
            {
                // Ctrl+B raises the band panel and puts focus on its first band button. Alt+B
                // below does the same for the extra panel.
                bandPanel.BringToFront();
                btnBand160m.Focus();
            }

            else if (e.Alt && e.KeyCode == Keys.B)  // Alt B
            {
                extraPanel.BringToFront();
                bool exists = tv2200Button.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.M)  // Control M
            {
                usbButton.Focus();
            }
            else if (e.Control && e.KeyCode == Keys.R)  // Control R
            {
                bool exists = antennaButton.Focus();
            }


            else if (e.Control && e.KeyCode == Keys.C)  // Control C
            {
                // Ctrl+C and Alt+C each raise a different panel and focus a control on it, so one
                // letter reaches two panels depending on the modifier.
                overlayPanel2.BringToFront();
                bool exists = breakInButton.Focus();
            }

            else if (e.Alt && e.KeyCode == Keys.C)  // Alt C
            {
                vfoBPanel.BringToFront();
                bool exists = checkApfOn.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.A) // Control A
            {
                // Ctrl+A, T, F, D and X only move focus to a single control each, with no panel
                // change.
                scrollSlider.Focus();
            }


            else if (e.Control && e.KeyCode == Keys.T) // Control T
            {
                bool exists = rfPowerSlider.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.F) // Control F
            {
                pitchSlider.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.D) // Control D
            {
                bool exists = btn_Att_Pla.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.X) // Control X
            {
                bool exists = buttonSendText.Focus();
            }

            else if (e.Control && !e.Shift && e.KeyCode == Keys.V) // Control V
            {
                // Shift is excluded here so that Ctrl+Shift+V falls through to the frequency
                // dialog branch at the end of the chain.
                bool exists = DisplayBox.Focus();
            }

            else if (e.Alt && e.KeyCode == Keys.M) // Alt M
            {
                // Alt+M runs the menu item's Click handlers as if it had been clicked.
                PanelMenuItem.PerformClick();
            }

            else if (e.Control && e.KeyCode == Keys.I) // speak radio status information
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    // Both display texts may carry an "Input empty " prefix, which is stripped
                    // before parsing. Each value is divided by 1000 for speech; for example,
                    // 14074000 is spoken as 14074.
                    string p = DisplayBox.Text.Replace("Input empty ", "");
                    double frequency = Convert.ToDouble(p) / 1000;
                    string p2 = frequencyTextBox.Text.Replace("Input empty ", "");
                    double frequency2 = Convert.ToDouble(p2) / 1000;
                    int tbNum;
                    // For the FM-type modes and one string-table mode, the slider's 0 to 255 range
                    // is scaled to 0 to 200. The expression uses integer arithmetic, so a value of
                    // 128 gives 25600 / 255 = 100.
                    if (currentMode == "Data Modulation" | currentMode == "Frequency Modulation" | currentMode == "Wide Frequency Modulation" | currentMode == StringTable.GetString(44164))
                    {
                        tbNum = rfPowerSlider.Value * 200 / 255;

                    }
                    else
                    {
                        // All other modes scale by HighPowerScale instead. A full slider value of
                        // 255 always yields exactly HighPowerScale.
                        tbNum = rfPowerSlider.Value * HighPowerScale / 255;

                    }


                    SpeechService.Speak("VFOA" + Convert.ToString(frequency) + " VFOB" + Convert.ToString(frequency2) + " Mode " + Mode + " Audio ProCessor " + tbNum.ToString() + " percent");


                }
            }

            else if (e.Alt)
            {
                // Any Alt combination not caught by the earlier Alt+B, Alt+C or Alt+M branches
                // sends focus to the main menu. Ctrl+L and Ctrl+Shift+V below are therefore
                // reached only when Alt is not held.
                MainMenu.Focus();
            }

            else if (e.Control && e.KeyCode == Keys.L) // Control L
            {
                CycleMeter();
            }
            else if (e.Control && e.Shift && e.KeyCode == Keys.V)
            {

                // The dialog is modal and receives this form. Only an OK result writes a
                // frequency; any other result speaks an abort notice.
                FrequencyDialog FreqForm = new FrequencyDialog(this);
                DialogResult dr = FreqForm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    string freqNumber = FreqForm.Frequency;
                    double dataToSend = Convert.ToDouble(freqNumber) * 1000;

                    string p = DeviceCommands.WriteCounterValue(Convert.ToString(dataToSend));

                }
                else
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("Frequency change Aborted");

                    }

                }


            }

        }


        /// <summary>
        /// Turns the numeric meter value held in s_Meter into a spoken S-unit label and stores that
        /// label back in s_Meter. When speech is off, nothing is read or changed.
        /// </summary>
        private void CycleMeter()
        {

            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                // s_Meter must hold text that parses as a 16-bit integer when this runs, because
                // the field is read as a number before it is overwritten.
                int n = Convert.ToInt16(s_Meter);

                // Ranges are half-open; for example, 100 falls in 90 to 104 and becomes "S 6". A
                // negative value matches no branch, so s_Meter keeps its numeric text and that is
                // what gets spoken.
                if (n >= 0 && n < 40) { s_Meter = "S 1"; }
                else if (n >= 40 && n < 50) { s_Meter = "S 2"; }
                else if (n >= 50 && n < 60) { s_Meter = "S 3"; }
                else if (n >= 60 && n < 80) { s_Meter = "S 4"; }
                else if (n >= 80 && n < 90) { s_Meter = "S 5"; }
                else if (n >= 90 && n < 105) { s_Meter = "S 6"; }
                else if (n >= 105 && n < 120) { s_Meter = "S 7"; }
                else if (n >= 120 && n < 140) { s_Meter = "S 8"; }
                else if (n >= 140 && n < 155) { s_Meter = "S 9"; }
                else if (n >= 155 && n < 190) { s_Meter = "S 9 Plus 10"; }
                else if (n >= 190 && n < 210) { s_Meter = "s 9 Plus 30"; }
                else if (n >= 210) { s_Meter = "s 9 Plus 60"; }

                SpeechService.StopSpeaking();
                SpeechService.Speak("Signal Meter " + s_Meter);
            }

        }
        private void CloseOnKeyPress(object sender, KeyPressEventArgs e)
        {
            // Every key press is swallowed and closes cw_checkable, whichever key it was.
            e.Handled = true;
            cw_checkable.Close();

        }

        #endregion

    }
}
