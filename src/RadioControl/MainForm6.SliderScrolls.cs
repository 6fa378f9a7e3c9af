/*
 * Handles the menu toggles and slider events in the form's meter and control area, turning user
 * input into setting changes and device writes. The two menu handlers switch transmit-meter and CW
 * options, keep their checkboxes in step with the stored settings and save the settings each time.
 * The scroll handlers read a slider, send its value through DeviceCommands or IcomStreamClient,
 * show the value in a tooltip and, when speech is enabled, stop any current speech and announce
 * the new value. The two VFO handlers share one scheme: each keeps the slider's last position in a
 * field so that only the change since the previous event moves the frequency, and each formats the
 * result with spaced digit groups for display.
 */
using System;
using System.Windows.Forms;

using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        #region Cosmetic Controls Functions

        /// <summary>
        /// Toggles the transmit meter option based on the menu's current check state and saves
        /// settings on both paths.
        /// </summary>
        private void OnSwitchMeterClick(object sender, EventArgs e)
        {
            if (menuSwitchMeter.Checked == true)
            {
                menuSwitchMeter.Checked = false;
                // Turning the meter off also clears the CW menu check and the stored IncludeCW
                // setting, because OnIncludeCwClick only allows CW inclusion while the meter
                // option is on.
                isFlagFifteen = false;
                menuIncludeCw.Checked = false;
                Properties.Settings.Default.IncludeCW = false;
                Properties.Settings.Default.SwitchMeterOnTransmit = false;
                // Picks the panel and menu item to restore from activeMenuKey; a key matching no
                // case leaves the panels and menu checks unchanged.
                switch (activeMenuKey)
                {
                    case "IC7200":
                        modePanel.BringToFront();
                        menuMain.Checked = true;
                        break;

                    case "IC7600":
                        agcPanel.BringToFront();
                        menuMemories.Checked = true;
                        break;

                    case "IC7610":
                        panelSetup.BringToFront();
                        menuScan.Checked = true;
                        break;

                    case "IC7410":
                        notchPanel.BringToFront();
                        menuScanMode.Checked = true;
                        break;

                    case "IC7100":
                        cwPanel.BringToFront();
                        menuFilter.Checked = true;
                        break;

                    case "IC7300":
                        gainPanel.BringToFront();
                        menuCw.Checked = true;
                        break;

                    case "IC7700":
                        audioPanel.BringToFront();
                        menuAudio.Checked = true;
                        break;
                }
                Properties.Settings.Default.Save();
            }
            else
            {
                menuSwitchMeter.Checked = true;
                isFlagFifteen = true;
                Properties.Settings.Default.SwitchMeterOnTransmit = true;
                // Turning the meter on always brings modePanel forward, whatever activeMenuKey
                // holds.
                modePanel.BringToFront();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Toggles CW inclusion, but it can only be switched on while menuSwitchMeter is checked;
        /// settings are saved on every path.
        /// </summary>
        private void OnIncludeCwClick(object sender, EventArgs e)
        {
            if (menuIncludeCw.Checked == true)
            {
                menuIncludeCw.Checked = false;
                includeCw = false;
                Properties.Settings.Default.IncludeCW = false;
                Properties.Settings.Default.Save();
            }
            else
            {
                if (menuSwitchMeter.Checked == true)
                {
                    menuIncludeCw.Checked = true;
                    includeCw = true;
                    Properties.Settings.Default.IncludeCW = true;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    // With the meter option off, the request is refused: the flag and setting are
                    // forced false and the menu check stays off.
                    includeCw = false;
                    Properties.Settings.Default.IncludeCW = false;
                    Properties.Settings.Default.Save();
                }
            }
        }
        #endregion

        #region Scroll Functions


        private void OnVfoAScroll(object sender, ScrollEventArgs e)
        {
            string currentFrequency = frequencyVFO_A;
            // Each step moves the frequency by the slider's change since the last event times
            // stepMultiplier. For example, slider 3, modeIndex 1 and stepMultiplier 10 add 20 to the
            // frequency.
            double newFrequency = Convert.ToDouble(currentFrequency) + ((brightnessSlider.Value - modeIndex) * stepMultiplier);
            // At either end of the slider's range, the slider and modeIndex are reset to 0.
            // newFrequency was computed before the reset, so the step that reached the end still
            // applies, and later steps are measured from the centre. For example, moving from 99
            // to 100 adds one step, and the slider then sits at 0 again.
            if (brightnessSlider.Value == 100 || brightnessSlider.Value == -100)
            {
                brightnessSlider.Value = 0;
                modeIndex = 0;
            }
            // Storing the current position here makes the next event add only the difference from
            // this one.
            modeIndex = brightnessSlider.Value;
            var frequencyText = Convert.ToString(newFrequency);
            // With an offset on, the frequency is sent to the device only if frequency plus
            // offsetHz stays within [lowFrequencyHz, highFrequencyHz]. The display then shows the
            // offset value.
            if (offsetEnabled == true)
            {
                if (newFrequency + offsetHz >= lowFrequencyHz && newFrequency + offsetHz <= highFrequencyHz)
                {
                    currentFrequency = DeviceCommands.WriteCounterValue(frequencyText);
                    double offsetFrequency = Convert.ToDouble(frequencyText) + offsetHz;
                    frequencyText = Convert.ToString(offsetFrequency);
                }
                else
                {
                    // An out-of-range step returns without writing or updating the display, but
                    // modeIndex has already moved, so that step is lost rather than deferred.
                    return;
                }
            }
            else
            {
                // Without an offset, the value is written with no range check.
                currentFrequency = DeviceCommands.WriteCounterValue(frequencyText);
            }
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                // Speech always announces newFrequency in kilohertz, without the offset, even when
                // the display shows the offset value.
                double frequencyKhz = newFrequency / 1000;
                SpeechService.Speak("Frekvencia je " + frequencyKhz.ToString() + " kilohertzov");
            }
            // Splits the digits into groups of three from the right. For example, "14074000"
            // (length 8) becomes "14 074 000", and "12345" (length 5) gets a leading space to
            // become " 12 345". Strings shorter than 5 or longer than 12 characters are shown as
            // they are.
            switch (frequencyText.Length)
            {
                case 5:
                    frequencyText = " " + frequencyText.Substring(0, 2) + " " + frequencyText.Substring(2, 3);
                    break;

                case 6:
                    frequencyText = frequencyText.Substring(0, 3) + " " + frequencyText.Substring(3, 3);
                    break;

                case 7:
                    frequencyText = frequencyText.Substring(0, 1) + " " + frequencyText.Substring(1, 3) + " " + frequencyText.Substring(4, 3);
                    break;

                case 8:
                    frequencyText = frequencyText.Substring(0, 2) + " " + frequencyText.Substring(2, 3) + " " + frequencyText.Substring(5, 3);
                    break;

                case 9:
                    frequencyText = frequencyText.Substring(0, 3) + " " + frequencyText.Substring(3, 3) + " " + frequencyText.Substring(6, 3);
                    break;

                case 10:
                    frequencyText = frequencyText.Substring(0, 1) + " " + frequencyText.Substring(1, 3) + " " + frequencyText.Substring(4, 3) + " " + frequencyText.Substring(7, 3);
                    break;

                case 11:
                    frequencyText = frequencyText.Substring(0, 2) + " " + frequencyText.Substring(2, 3) + " " + frequencyText.Substring(5, 3) + " " + frequencyText.Substring(8, 3);
                    break;

                case 12:
                    frequencyText = frequencyText.Substring(0, 3) + " " + frequencyText.Substring(3, 3) + " " + frequencyText.Substring(6, 3) + " " + frequencyText.Substring(9, 3);
                    break;
            }
            DisplayBox.Text = frequencyText;
        }

        /// <summary>
        /// Sends speaker volume only while ignoreSliderEvents is false; otherwise the slider is
        /// snapped back to 0 and nothing is sent or spoken.
        /// </summary>
        private void OnAudioVolumeScroll(object sender, ScrollEventArgs e)
        {
            if (ignoreSliderEvents == false)
            {
                var /* input value */value = scrollSlider.Value;

                // A serial connection sets both stream gains to the same slider value; any other
                // connection type writes the value through DeviceCommands instead.
                if (Properties.Settings.Default.ConnectionType == "Serial")
                {
                    IcomStreamClient.LeftGain = value;
                    IcomStreamClient.RightGain = value;
                }
                else
                {
                    var response = DeviceCommands.WriteVfoAVolume("FE", value);
                }

                /* tooltip for number value */
                hoverTips.SetToolTip(scrollSlider,
                    Convert.ToString(scrollSlider.Value));

                if (Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak("Hlasitost reproduktoru je " + scrollSlider.Value);
                }
            }
            else
            {
                scrollSlider.Value = 0;
            }
        }

        /// <summary>
        /// Sends the sliderMicGain value through WriteRfGain; the write's result is not checked
        /// before the tooltip and speech update.
        /// </summary>
        private void OnRfGainScroll(object sender, ScrollEventArgs e)
        {
            var result = DeviceCommands.WriteRfGain(sliderMicGain.Value);

            /* tooltip for number value */
            hoverTips.SetToolTip(sliderMicGain,
                Convert.ToString(sliderMicGain.Value));

            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak("Nastavenie tónu s úrovňou " + sliderMicGain.Value);
            }
        }

        /// <summary>
        /// Writes the sliderSquelch position through WriteSquelch, then shows it as a tooltip and
        /// speaks it when speech is enabled.
        /// </summary>
        private void OnSquelchScroll(object sender, ScrollEventArgs e)
        {
            var result = DeviceCommands.WriteSquelch(sliderSquelch.Value);

            /* tooltip for number value */
            hoverTips.SetToolTip(sliderSquelch,
                Convert.ToString(sliderSquelch.Value));

            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak("Nastavenie kompresora s úrovňou " + sliderSquelch.Value);
            }
        }

        /// <summary>
        /// Writes the slider value as the IT frequency only when ignoreSendEvents is false and
        /// buttonSendText or buttonSendCw shows activeColor. It then reads the value back and
        /// passes that response to UpdateItFrequency, so the shown value comes from the device
        /// rather than the slider.
        /// </summary>
        private void OnRitScroll(object sender, ScrollEventArgs e)
        {
            if (ignoreSendEvents == false)
            {
                if (buttonSendText.ForeColor == activeColor || buttonSendCw.ForeColor == activeColor)
                {
                    var writeResult = DeviceCommands.WriteItFrequency(Convert.ToString(VolumeSlider.Value));
                    var tagResponse = DeviceCommands.ReadItFrequency();

                    UpdateItFrequency(tagResponse);

                    if (Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        // Negative slider values use the speaker wording and zero or positive
                        // values use the microphone wording.
                        if (VolumeSlider.Value < 0)
                        {
                            SpeechService.Speak("Nastavenie virtuálnej zvukovej karty " + Convert.ToString(VolumeSlider.Value) + " do reproduktorov");
                        }
                        else
                        {
                            SpeechService.Speak("Nastavenie virtuálnej zvukovej karty " + Convert.ToString(VolumeSlider.Value) + " do mikrofónu");
                        }
                    }
                }
            }
            // The flag is cleared after every event, so setting ignoreSendEvents to true
            // suppresses only the next scroll event.
            ignoreSendEvents = false;
        }
        #endregion

        #region VFOB

        private void OnVfoBScroll(object sender, ScrollEventArgs e)
        {
            //create a temporary variable
            string currentFrequency = frequencyVFO_B;

            // This works like VFO A, with filterIndex holding this slider's last position. For
            // example, slider -2, filterIndex 0 and stepMultiplier 100 give a step of -200.
            double newFrequency = Convert.ToDouble(currentFrequency) + ((sliderVfoB.Value - filterIndex) * stepMultiplier);

            // Same end-of-range reset as VFO A: the step is applied first, then the slider and
            // filterIndex return to 0.
            if (sliderVfoB.Value == 100 || sliderVfoB.Value == -100)
            {
                sliderVfoB.Value = 0;
                filterIndex = 0;
            }
            filterIndex = sliderVfoB.Value;

            var frequencyText = Convert.ToString(newFrequency);

            // The offset applies to VFO B only when it is enabled, splitStatus is "1" and
            // alternateMode is false; in every other case the frequency is written without a range
            // check.
            if (offsetEnabled && splitStatus == "1" && alternateMode == false)
            {
                if (newFrequency + offsetHz >= lowFrequencyHz && newFrequency + offsetHz <= highFrequencyHz)
                {
                    currentFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);

                    double offsetFrequency = Convert.ToDouble(frequencyText) + offsetHz;
                    frequencyText = Convert.ToString(offsetFrequency);
                }
                else
                {
                    // Leaves the display unchanged, but filterIndex has already been updated, so
                    // the step is dropped.
                    return;
                }
            }
            else
            {
                currentFrequency = DeviceCommands.WriteVfoBFrequency(frequencyText);
            }

            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                double frequencyKhz = newFrequency / 1000;
                SpeechService.Speak("Frekvencia je " + frequencyKhz.ToString() + " kilohertzov");
            }
            // Uses the same digit grouping as VFO A. For example, "7100000" (length 7) becomes "7
            // 100 000".
            switch (frequencyText.Length)
            {
                case 5:
                    frequencyText = " " + frequencyText.Substring(0, 2) + " " + frequencyText.Substring(2, 3);
                    break;

                case 6:
                    frequencyText = frequencyText.Substring(0, 3) + " " + frequencyText.Substring(3, 3);
                    break;

                case 7:
                    frequencyText = frequencyText.Substring(0, 1) + " " + frequencyText.Substring(1, 3) + " " + frequencyText.Substring(4, 3);
                    break;

                case 8:
                    frequencyText = frequencyText.Substring(0, 2) + " " + frequencyText.Substring(2, 3) + " " + frequencyText.Substring(5, 3);
                    break;

                case 9:
                    frequencyText = frequencyText.Substring(0, 3) + " " + frequencyText.Substring(3, 3) + " " + frequencyText.Substring(6, 3);
                    break;

                case 10:
                    frequencyText = frequencyText.Substring(0, 1) + " " + frequencyText.Substring(1, 3) + " " + frequencyText.Substring(4, 3) + " " + frequencyText.Substring(7, 3);
                    break;

                case 11:
                    frequencyText = frequencyText.Substring(0, 2) + " " + frequencyText.Substring(2, 3) + " " + frequencyText.Substring(5, 3) + " " + frequencyText.Substring(8, 3);
                    break;

                case 12:
                    frequencyText = frequencyText.Substring(0, 3) + " " + frequencyText.Substring(3, 3) + " " + frequencyText.Substring(6, 3) + " " + frequencyText.Substring(9, 3);
                    break;
            }
            // VFO B's result goes to frequencyTextBox, while VFO A's goes to DisplayBox.
            frequencyTextBox.Text = frequencyText;
        }

        #endregion
    }
}
