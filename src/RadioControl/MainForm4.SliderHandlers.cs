/*
 * Menu and slider event handlers for the main form. The meter menu items decide which mode panel
 * is shown and save those choices to the application settings, and they share state through
 * activeMeterName and panelsEnabled. The sliders send values through DeviceCommands or
 * IcomStreamClient and show the current value as a tooltip. The two VFO sliders tune relative to
 * their last position, tracked in previousSliderValueA and previousSliderValueB, and show the
 * result as dot-grouped digits.
 */
using System;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Marks SWR as the active meter and saves it. Its panel is brought forward only while
        /// panelsEnabled is false; otherwise modePanel1 stays in front.
        /// </summary>
        private void HandleDefaultMenuClick(object sender, EventArgs e)
        {
            this.ClearMeterChecks2();
            this.menuItemDefault.Checked = true;
            this.activeMeterName = "SWR";
            WelveTor.Properties.Settings.Default.ActiveMainMeter = "SWR";
            WelveTor.Properties.Settings.Default.Save();
            // When panelsEnabled is true, HandleSwitchMeterClick later restores the panel that
            // matches activeMeterName.
            if (!this.panelsEnabled)
            {
                this.modePanel3.BringToFront();
            }
        }

        /// <summary>
        /// Toggles meter switching, using menuItemCw's check state as the on/off flag.
        /// </summary>
        private void HandleSwitchMeterClick(object sender, EventArgs e)
        {
            // Turning the feature off also clears IncludeCW, because HandleIncludeCwClick only
            // enables it while menuItemCw is checked.
            if (this.menuItemCw.Checked)
            {
                this.menuItemCw.Checked = false;
                this.panelsEnabled = false;
                this.menuItemIncludeCw.Checked = false;
                WelveTor.Properties.Settings.Default.IncludeCW = false;
                WelveTor.Properties.Settings.Default.SwitchMeterOnTransmit = false;

                // Restores the panel and menu check for the stored meter name. For any other name
                // no panel changes, but the settings are still saved.
                switch (this.activeMeterName)
                {
                    case "ERROR_DEVICE_NOT_CONNECTED":
                        this.modePanel1.BringToFront();
                        this.menuItemMeter.Checked = true;
                        break;
                    case "ALL":
                        this.modePanel4.BringToFront();
                        this.menuItemSplit.Checked = true;
                        break;
                    case "MIC":
                        this.modePanel7.BringToFront();
                        this.menuItemScan.Checked = true;
                        break;
                    case "SWR":
                        this.modePanel3.BringToFront();
                        this.menuItemDefault.Checked = true;
                        break;
                    case "SPEAKER_HP":
                        this.modePanel5.BringToFront();
                        this.menuItemFilter.Checked = true;
                        break;
                    case "LEFT_RIGHT":
                        this.modePanel2.BringToFront();
                        this.menuItemTone.Checked = true;
                        break;
                    case "COMP":
                        this.modePanel6.BringToFront();
                        this.menuItemMode.Checked = true;
                        break;
                }
                WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                // Turning the feature on always shows modePanel1, whichever meter is active.
                this.menuItemCw.Checked = true;
                this.panelsEnabled = true;
                WelveTor.Properties.Settings.Default.SwitchMeterOnTransmit = true;
                this.modePanel1.BringToFront();
                WelveTor.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// IncludeCW can only be turned on while menuItemCw is checked. In the third branch the
        /// field and setting are forced off, and the check mark is left clear.
        /// </summary>
        private void HandleIncludeCwClick(object sender, EventArgs e)
        {
            if (this.menuItemIncludeCw.Checked)
            {
                // In this branch only the field and check mark change; the stored IncludeCW
                // setting is not written.
                this.menuItemIncludeCw.Checked = false;
                this.includeCw = false;
            }
            else if (this.menuItemCw.Checked)
            {
                this.menuItemIncludeCw.Checked = true;
                this.includeCw = true;
                WelveTor.Properties.Settings.Default.IncludeCW = true;
                WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                this.includeCw = false;
                WelveTor.Properties.Settings.Default.IncludeCW = false;
                WelveTor.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Tunes VFO A by the slider's movement since the last event. For example, with frequency
        /// "14074000", a move from 3 to 5 and tuningStep 10, the result is 14074000 + 2 × 10 =
        /// 14074020.
        /// </summary>
        private void HandleVfoASliderScroll(object sender, ScrollEventArgs e)
        {
            string str = frequencyVFO_A;
            double num = Convert.ToDouble(str) + (double)(this.colorSlider.Value - this.previousSliderValueA) * (double)this.tuningStep;
            // At either end of travel (±100) the slider snaps back to 0, so tuning can continue in
            // the same direction. The move to the end has already been counted in num.
            if (this.colorSlider.Value == 100 || this.colorSlider.Value == -100)
            {
                this.colorSlider.Value = 0;
                this.previousSliderValueA = 0;
            }
            this.previousSliderValueA = this.colorSlider.Value;
            string text = Convert.ToString(num);
            // With split on, the offset frequency must lie within lowFrequencyHz..highFrequencyHz;
            // otherwise the handler returns without writing or updating the display. The device
            // gets num, but the box shows num plus splitOffset.
            if (this.splitEnabled)
            {
                if (num + this.splitOffset >= this.lowFrequencyHz && num + this.splitOffset <= this.highFrequencyHz)
                {
                    str = DeviceCommands.WriteCounterValue(text);
                    double num2 = Convert.ToDouble(text) + this.splitOffset;
                    text = Convert.ToString(num2);
                }
                else
                {
                    return;
                }
            }
            else
            {
                str = DeviceCommands.WriteCounterValue(text);
            }
            // Groups the digits in threes with dots. For example, "14074020" (8 characters)
            // becomes "14.074.020" and "12345" becomes "0.012.345". Lengths outside 5 to 12 are
            // shown unchanged.
            switch (text.Length)
            {
                case 5:
                    text = "0.0" + text.Substring(0, 2) + "." + text.Substring(2, 3);
                    break;
                case 6:
                    text = "0." + text.Substring(0, 3) + "." + text.Substring(3, 3);
                    break;
                case 7:
                    text = text.Substring(0, 1) + "." + text.Substring(1, 3) + "." + text.Substring(4, 3);
                    break;
                case 8:
                    text = text.Substring(0, 2) + "." + text.Substring(2, 3) + "." + text.Substring(5, 3);
                    break;
                case 9:
                    text = text.Substring(0, 3) + "." + text.Substring(3, 3) + "." + text.Substring(6, 3);
                    break;
                case 10:
                    text = text.Substring(0, 1) + "." + text.Substring(1, 3) + "." + text.Substring(4, 3) + "." + text.Substring(7, 3);
                    break;
                case 11:
                    text = text.Substring(0, 2) + "." + text.Substring(2, 3) + "." + text.Substring(5, 3) + "." + text.Substring(8, 3);
                    break;
                case 12:
                    text = text.Substring(0, 3) + "." + text.Substring(3, 3) + "." + text.Substring(6, 3) + "." + text.Substring(9, 3);
                    break;
            }
            VfoAFrequencyBox.Text = text;
        }

        /// <summary>
        /// When suppressSliderEvents is set, the slider is forced back to 0 and nothing is sent.
        /// </summary>
        private void HandleVolumeSliderScroll(object sender, ScrollEventArgs e)
        {
            if (!this.suppressSliderEvents)
            {
                int value = this.sliderLevel.Value;
                // A "Direct" connection sets both stream gains to the same value; any other
                // connection type sends the value through DeviceCommands.WriteVfoAVolume with
                // "038".
                if (WelveTor.Properties.Settings.Default.ConnectionType == "Direct")
                {
                    IcomStreamClient.LeftGain = value;
                    IcomStreamClient.RightGain = value;
                }
                else
                {
                    DeviceCommands.WriteVfoAVolume("038", value);
                }
                sliderToolTip.SetToolTip(this.sliderLevel, Convert.ToString(this.sliderLevel.Value));
                // Stopping first keeps rapid slider moves from queueing up spoken announcements.
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak("Power " + this.sliderLevel.Value.ToString());
                }
            }
            else
            {
                this.sliderLevel.Value = 0;
            }
        }

        /// <summary>
        /// Sends the slider value through DeviceCommands.WriteRfGain on every scroll event, then
        /// updates the tooltip.
        /// </summary>
        private void HandleRfGainSliderScroll(object sender, ScrollEventArgs e)
        {
            string text = "";
            int num = 0;
            num = this.sliderHigh.Value;
            text = DeviceCommands.WriteRfGain(num);
            sliderToolTip.SetToolTip(this.sliderHigh, Convert.ToString(this.sliderHigh.Value));
        }

        /// <summary>
        /// Sends the slider value through DeviceCommands.WriteSquelch on every scroll event, then
        /// updates the tooltip.
        /// </summary>
        private void HandleSquelchSliderScroll(object sender, ScrollEventArgs e)
        {
            string text = "";
            int num = 0;
            num = this.sliderLow.Value;
            text = DeviceCommands.WriteSquelch(num);
            sliderToolTip.SetToolTip(this.sliderLow, Convert.ToString(this.sliderLow.Value));
        }

        /// <summary>
        /// A scroll event raised while isKeyHandling is set is skipped once, and the flag is then
        /// cleared.
        /// </summary>
        private void HandleItFrequencySliderScroll(object sender, ScrollEventArgs e)
        {
            if (!this.isKeyHandling)
            {
                // The slider value is written only when a step button shows activeColor. Either
                // way, the value is read back from the device and passed to SetVfoBFrequency.
                if (this.StepDownButton.ForeColor == this.activeColor || this.StepUpButton.ForeColor == this.activeColor)
                {
                    DeviceCommands.WriteItFrequency(Convert.ToString(this.frequencySlider.Value));
                }
                string tag = DeviceCommands.ReadItFrequency();
                SetVfoBFrequency(tag);
            }
            this.isKeyHandling = false;
        }

        /// <summary>
        /// Works like HandleVfoASliderScroll, but writes VFO B and updates vfoBFrequencyBox.
        /// </summary>
        private void HandleVfoBSliderScroll(object sender, ScrollEventArgs e)
        {
            string str = frequencyVFO_B;
            double num = Convert.ToDouble(str) + (double)(this.sliderVfoB.Value - this.previousSliderValueB) * (double)this.tuningStep;
            if (this.sliderVfoB.Value == 100 || this.sliderVfoB.Value == -100)
            {
                this.sliderVfoB.Value = 0;
                this.previousSliderValueB = 0;
            }
            this.previousSliderValueB = this.sliderVfoB.Value;
            string text = Convert.ToString(num);
            // The split offset applies only when split is enabled, splitStatus is "SPLIT_OFF" and
            // isAltMode is false. In every other case the raw value is written and shown.
            if (this.splitEnabled && splitStatus == "SPLIT_OFF" && !this.isAltMode)
            {
                if (num + this.splitOffset >= this.lowFrequencyHz && num + this.splitOffset <= this.highFrequencyHz)
                {
                    str = DeviceCommands.WriteVfoBFrequency(text);
                    double num2 = Convert.ToDouble(text) + this.splitOffset;
                    text = Convert.ToString(num2);
                }
                else
                {
                    return;
                }
            }
            else
            {
                str = DeviceCommands.WriteVfoBFrequency(text);
            }
            // Uses the same three-digit grouping as VFO A. For example, "7074000" becomes
            // "7.074.000".
            switch (text.Length)
            {
                case 5:
                    text = "0.0" + text.Substring(0, 2) + "." + text.Substring(2, 3);
                    break;
                case 6:
                    text = "0." + text.Substring(0, 3) + "." + text.Substring(3, 3);
                    break;
                case 7:
                    text = text.Substring(0, 1) + "." + text.Substring(1, 3) + "." + text.Substring(4, 3);
                    break;
                case 8:
                    text = text.Substring(0, 2) + "." + text.Substring(2, 3) + "." + text.Substring(5, 3);
                    break;
                case 9:
                    text = text.Substring(0, 3) + "." + text.Substring(3, 3) + "." + text.Substring(6, 3);
                    break;
                case 10:
                    text = text.Substring(0, 1) + "." + text.Substring(1, 3) + "." + text.Substring(4, 3) + "." + text.Substring(7, 3);
                    break;
                case 11:
                    text = text.Substring(0, 2) + "." + text.Substring(2, 3) + "." + text.Substring(5, 3) + "." + text.Substring(8, 3);
                    break;
                case 12:
                    text = text.Substring(0, 3) + "." + text.Substring(3, 3) + "." + text.Substring(6, 3) + "." + text.Substring(9, 3);
                    break;
            }
            this.vfoBFrequencyBox.Text = text;
        }
    }
}
