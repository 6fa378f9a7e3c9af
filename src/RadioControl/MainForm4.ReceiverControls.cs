/*
 * Pushes single string values into the form's controls and into the form's own fields. Each method
 * first moves itself onto the UI thread, then compares the value with entries from StringTable.
 * Depending on the match it sets a control's text, checked state, colour or flat style, or a
 * slider position, and keeps the value in a field. Some results depend on fields set elsewhere in
 * the partial class (currentMode, isPolling, agcTimeConstant, splitEnabled, rfLevel), so those
 * must hold their current values before these methods run.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Writes the text straight onto the status checkbox, with no comparison or stored field.
        /// </summary>
        private void SetStatusText(string value)
        {
            // This check-and-Invoke pattern repeats in every method below. Off the UI thread,
            // Control.Invoke runs the same method on the UI thread and blocks the caller until it
            // returns. That second call sees InvokeRequired as false and does the real work, so
            // controls are only touched from the thread that owns them.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetStatusText), new object[] { value });
            }
            else
            {
                statusCheckBox.Text = value;
            }
        }

        /// <summary>
        /// Restyles the attenuator button only when currentMode equals one of the mode strings
        /// listed in the three branches. For any other mode the button is left alone, but the value
        /// is still stored in attenuator.
        /// </summary>
        private void UpdateAttenuator(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAttenuator), new object[] { value });
            }
            else
            {
                // All three mode groups apply the same styling, so a mode's group decides only
                // whether the button changes at all, not how it looks.
                if (currentMode == StringTable.Get(38009))
                {
                    // Any value other than StringTable entry 39394 shows as active. The button
                    // text is the 48649 prefix joined to the raw value, in the active colour with
                    // Standard style. The 39394 value shows the fixed 48658 text in the inactive
                    // colour with Popup style.
                    if (value != StringTable.Get(39394))
                    {
                        attenuatorButton.Text = StringTable.Get(48649) + value;
                        attenuatorButton.ForeColor = activeColor;
                        attenuatorButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorButton.Text = StringTable.Get(48658);
                        attenuatorButton.ForeColor = inactiveColor;
                        attenuatorButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                else if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393))
                {
                    // Same active and inactive styling as the first group, applied for the two
                    // modes named in this condition.
                    if (value != StringTable.Get(39394))
                    {
                        attenuatorButton.Text = StringTable.Get(48649) + value;
                        attenuatorButton.ForeColor = activeColor;
                        attenuatorButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorButton.Text = StringTable.Get(48658);
                        attenuatorButton.ForeColor = inactiveColor;
                        attenuatorButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                else if (currentMode == StringTable.Get(38039) ||
                    currentMode == StringTable.Get(38054) ||
                    currentMode == StringTable.Get(44164) ||
                    currentMode == StringTable.Get(44223) ||
                    currentMode == StringTable.Get(42260) ||
                    currentMode == StringTable.Get(20791) ||
                    currentMode == StringTable.Get(38024) ||
                    currentMode == StringTable.Get(38069) ||
                    currentMode == StringTable.Get(38262))
                {
                    // Same styling again for the nine modes in this group.
                    if (value != StringTable.Get(39394))
                    {
                        attenuatorButton.Text = StringTable.Get(48649) + value;
                        attenuatorButton.ForeColor = activeColor;
                        attenuatorButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorButton.Text = StringTable.Get(48658);
                        attenuatorButton.ForeColor = inactiveColor;
                        attenuatorButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                // The value is stored after the button is drawn with it.
                attenuator = value;
            }
        }

        /// <summary>
        /// Picks one of six meter panels from a single code character in the reply. It brings that
        /// panel to the front and checks only the matching menu item, so exactly one item stays
        /// checked after a match.
        /// </summary>
        private void ShowMeterPanel(string reply)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ShowMeterPanel), new object[] { reply });
            }
            else
            {
                // The code is the third character of reply. A reply shorter than three characters
                // makes Substring throw ArgumentOutOfRangeException.
                string meterCode = reply.Substring(2, 1);
                // If the code matches none of the six table entries, no panel moves and the menu
                // checks stay as they were.
                if (meterCode == StringTable.Get(39394))
                {
                    MeterTwoPanel.BringToFront();
                    MeterOneItem.Checked = false;
                    MeterTwoItem.Checked = true;
                    MeterThreeItem.Checked = false;
                    MeterFourItem.Checked = false;
                    MeterFiveItem.Checked = false;
                    MeterSixItem.Checked = false;
                }
                else if (meterCode == StringTable.Get(18471))
                {
                    MeterOnePanel.BringToFront();
                    MeterOneItem.Checked = true;
                    MeterTwoItem.Checked = false;
                    MeterThreeItem.Checked = false;
                    MeterFourItem.Checked = false;
                    MeterFiveItem.Checked = false;
                    MeterSixItem.Checked = false;
                }
                else if (meterCode == StringTable.Get(18448))
                {
                    MeterFourPanel.BringToFront();
                    MeterOneItem.Checked = false;
                    MeterTwoItem.Checked = false;
                    MeterThreeItem.Checked = false;
                    MeterFourItem.Checked = true;
                    MeterFiveItem.Checked = false;
                    MeterSixItem.Checked = false;
                }
                else if (meterCode == StringTable.Get(18474))
                {
                    MeterFivePanel.BringToFront();
                    MeterOneItem.Checked = false;
                    MeterTwoItem.Checked = false;
                    MeterThreeItem.Checked = false;
                    MeterFourItem.Checked = false;
                    MeterFiveItem.Checked = true;
                    MeterSixItem.Checked = false;
                }
                else if (meterCode == StringTable.Get(37895))
                {
                    MeterThreePanel.BringToFront();
                    MeterOneItem.Checked = false;
                    MeterTwoItem.Checked = false;
                    MeterThreeItem.Checked = true;
                    MeterFourItem.Checked = false;
                    MeterFiveItem.Checked = false;
                    MeterSixItem.Checked = false;
                }
                else if (meterCode == StringTable.Get(40033))
                {
                    MeterSixPanel.BringToFront();
                    MeterOneItem.Checked = false;
                    MeterTwoItem.Checked = false;
                    MeterThreeItem.Checked = false;
                    MeterFourItem.Checked = false;
                    MeterFiveItem.Checked = false;
                    MeterSixItem.Checked = true;
                }
            }
        }

        /// <summary>
        /// Does nothing at all, not even the thread switch, unless isPolling is true.
        /// </summary>
        private void UpdateAgcButton(string value)
        {
            if (isPolling)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateAgcButton), new object[] { value });
                }
                else
                {
                    // A zero agcTimeConstant greys the button out and ignores value. In that case
                    // both the text and the agc field keep their previous contents.
                    if (agcTimeConstant == 0)
                    {
                        agcButton.ForeColor = inactiveColor;
                        agcButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        // With a non-zero time constant the button is styled active first. A value
                        // that then matches none of the three entries keeps that active styling
                        // but leaves the text and agc unchanged.
                        agcButton.ForeColor = activeColor;
                        agcButton.FlatStyle = FlatStyle.Standard;
                        // Each of the three recognised values gets its own button text and is
                        // copied into agc.
                        if (value == StringTable.Get(37986))
                        {
                            agcButton.Text = StringTable.Get(48665);
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            agc = StringTable.Get(37986);
                        }
                        else if (value == StringTable.Get(39784))
                        {
                            agcButton.Text = StringTable.Get(48676);
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            agc = StringTable.Get(39784);
                        }
                        else if (value == StringTable.Get(39791))
                        {
                            agcButton.Text = StringTable.Get(48687);
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;
                            agc = StringTable.Get(39791);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the 18632 entry checks the box. Every other value, including unexpected ones,
        /// unchecks it and records the 18625 entry in noiseReductionStatus, so the field only ever
        /// holds one of those two strings.
        /// </summary>
        private void SetNoiseReduction(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseReduction), new object[] { value });
            }
            else
            {
                if (value == StringTable.Get(18632))
                {
                    noiseReductionCheckBox.Checked = true;
                    noiseReductionStatus = StringTable.Get(18632);
                }
                else
                {
                    noiseReductionCheckBox.Checked = false;
                    noiseReductionStatus = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// Same two-way rule as noise reduction: 18632 shows the split button as active and stores
        /// that entry. Anything else shows it inactive and stores 18625.
        /// </summary>
        private void SetSplit(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetSplit), new object[] { value });
            }
            else
            {
                if (value == StringTable.Get(18632))
                {
                    splitButton2.ForeColor = activeColor;
                    splitButton2.FlatStyle = FlatStyle.Standard;
                    splitStatus = StringTable.Get(18632);
                }
                else
                {
                    splitButton2.ForeColor = inactiveColor;
                    splitButton2.FlatStyle = FlatStyle.Popup;
                    splitStatus = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// Only the 18632 value checks the auto-notch box and sets its 48698 text. Any other value
        /// stores the 18625 entry in both autoNotch and autoNotchStatus.
        /// </summary>
        private void SetAutoNotch(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetAutoNotch), new object[] { value });
            }
            else
            {
                if (value == StringTable.Get(18632))
                {
                    autoNotch = StringTable.Get(18632);
                    autoNotchCheckBox.Checked = true;
                    autoNotchCheckBox.Text = StringTable.Get(48698);
                    autoNotchStatus = StringTable.Get(18632);
                }
                else
                {
                    autoNotch = StringTable.Get(18625);
                    autoNotchStatus = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// Shares autoNotchCheckBox with SetAutoNotch, so whichever of the two runs last decides
        /// the box's text and checked state.
        /// </summary>
        private void SetManualNotchWidth(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetManualNotchWidth), new object[] { value });
            }
            else
            {
                // The box is checked before the value is examined. For an unrecognised value it
                // stays checked and manualNotchWidth keeps its old value.
                autoNotchCheckBox.Checked = true;
                if (value == StringTable.Get(42901))
                {
                    autoNotchCheckBox.Text = StringTable.Get(48723);
                    manualNotchWidth = StringTable.Get(42901);
                }
                else if (value == StringTable.Get(39784))
                {
                    autoNotchCheckBox.Text = StringTable.Get(48748);
                    manualNotchWidth = StringTable.Get(39784);
                }
                else if (value == StringTable.Get(42910))
                {
                    autoNotchCheckBox.Text = StringTable.Get(48771);
                    manualNotchWidth = StringTable.Get(42910);
                }
                else if (value == StringTable.Get(18625))
                {
                    // The 18625 entry is the only value that unchecks the box again. It leaves the
                    // text and manualNotchWidth as they were.
                    autoNotchCheckBox.Checked = false;
                }
            }
        }

        /// <summary>
        /// Parses the value twice with Convert.ToInt32, once for the slider and once for
        /// antivoxGain. A non-numeric string throws FormatException before either one is set.
        /// </summary>
        private void SetAntivoxGain(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetAntivoxGain), new object[] { value });
            }
            else
            {
                antivoxGainSlider.Value = Convert.ToInt32(value);
                antivoxGain = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Only stores the raw string; no control is updated here.
        /// </summary>
        private void SetVoxVoiceDelay(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVoxVoiceDelay), new object[] { value });
            }
            else
            {
                voxVoiceDelay = value;
            }
        }

        /// <summary>
        /// The string is stored in voxDelay before it is parsed. If the parse throws, voxDelay
        /// already holds the new text while the slider keeps its old position.
        /// </summary>
        private void SetVoxDelay(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVoxDelay), new object[] { value });
            }
            else
            {
                voxDelay = value;
                voxDelaySlider.Value = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Three outcomes. The 18625 entry shows as inactive, and the 42917 entry shows as active
        /// with its own text. Every other value falls through to the active 42926 text, so
        /// breakInStatus always ends up as one of those three strings.
        /// </summary>
        private void SetBreakIn(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetBreakIn), new object[] { value });
            }
            else
            {
                if (value == StringTable.Get(18625))
                {
                    breakInButton.Text = StringTable.Get(18625);
                    breakInButton.ForeColor = inactiveColor;
                    breakInButton.FlatStyle = FlatStyle.Popup;
                    breakInStatus = StringTable.Get(18625);
                }
                else if (value == StringTable.Get(42917))
                {
                    breakInButton.Text = StringTable.Get(42917);
                    breakInButton.ForeColor = activeColor;
                    breakInButton.FlatStyle = FlatStyle.Standard;
                    breakInStatus = StringTable.Get(42917);
                }
                else
                {
                    breakInButton.Text = StringTable.Get(42926);
                    breakInButton.ForeColor = activeColor;
                    breakInButton.FlatStyle = FlatStyle.Standard;
                    breakInStatus = StringTable.Get(42926);
                }
            }
        }

        /// <summary>
        /// Holds the parsed number in both speedSlider and cwSpeed, then shows a label value
        /// derived from it.
        /// </summary>
        private void SetCwSpeed(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetCwSpeed), new object[] { value });
            }
            else
            {
                int speed = Convert.ToInt32(value);
                speedSlider.Value = speed;
                cwSpeed = speed;
                // The label uses integer division of the slider value by six, plus six. For
                // example, 30 gives 30 / 6 + 6 = 11, and 35 also gives 5 + 6 = 11.
                speedLabel.Text = StringTable.Get(48794) + Convert.ToString((speed / 6) + 6);
            }
        }

        /// <summary>
        /// The slider gets the parsed number while cwPitch keeps the original string.
        /// </summary>
        private void SetCwPitch(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetCwPitch), new object[] { value });
            }
            else
            {
                pitchSlider.Value = Convert.ToInt32(value);
                cwPitch = value;
            }
        }

        /// <summary>
        /// Parses the value into both the slider and manualNotchLevel. A non-numeric string throws
        /// before either is changed.
        /// </summary>
        private void SetManualNotchLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetManualNotchLevel), new object[] { value });
            }
            else
            {
                manualNotchLevelSlider.Value = Convert.ToInt32(value);
                manualNotchLevel = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// The slider and rfPower always get the same final number, so both show the capped value
        /// when the cap applies.
        /// </summary>
        private void SetRfPower(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetRfPower), new object[] { value });
            }
            else
            {
                // With split enabled, the calibration call is made only when the new power is
                // above rfLevel, and its returned string is not used here; the power is then
                // capped to rfLevel. Without split, CheckRfPowerLimit runs instead.
                int power = Convert.ToInt32(value);
                if (splitEnabled)
                {
                    if (power > rfLevel)
                    {
                        string s = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                        power = Convert.ToInt32(rfLevel);
                    }
                }
                else
                {
                    CheckRfPowerLimit();
                }
                // Example with split enabled and rfLevel at 50: a value of "80" ends as 50 on the
                // slider and in rfPower, while "40" stays 40.
                rfPowerSlider.Value = power;
                rfPower = power;
            }
        }
    }
}
