/*
 * Applies radio settings, each received as a string, to the form. Each setter first checks
 * InvokeRequired and, when called off the UI thread, re-runs itself there through a blocking
 * Invoke. It then updates a button, check box, slider or label and records the value in a matching
 * field, so the fields hold the last state that was applied. Button state is shown by a pair of
 * settings: activeColor with FlatStyle.Standard for on, and inactiveColor with FlatStyle.Popup for
 * off. ShowPage instead brings one settings panel to the front and leaves only its menu item
 * checked.
 */
using System;
using System.Text;
using System.Windows.Forms;
using ColorSlider;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        private void SetAttenuator(string value)
        {
            // Invoke blocks the calling thread until the delegate has run on the UI thread. The
            // nested call then sees InvokeRequired as false and takes the else branch, so the
            // controls are only touched on the thread that owns them.
            if (InvokeRequired)
                Invoke(new Action<string>(SetAttenuator), new object[] { value });
            else
            {
                // The mode is compared with text taken from StringTable. The three branches apply
                // the same rule to different groups of modes: "1" shows the inactive IPO/AMP1
                // label, and any other value is shown with a plus sign, for example "2" becomes
                // "+2".
                if (currentMode == StringTable.GetString(38009))
                {
                    if (value != "1")
                    {
                        // The label shows the new attenuator value; the field is only updated after
                        // the branches, at the end of the method.
                        attenuatorButton.Text = "+" + value;
                        attenuatorButton.ForeColor = activeColor;
                        attenuatorButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorButton.Text = "IPO/AMP1";
                        attenuatorButton.ForeColor = inactiveColor;
                        attenuatorButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                else if ((currentMode == StringTable.GetString(38378)) || (currentMode == StringTable.GetString(38393)))
                {
                    // For a mode in this pair, "1" likewise resets the button to the inactive
                    // IPO/AMP1 label.
                    if (value != "1")
                    {
                        attenuatorButton.Text = "+" + value;
                        attenuatorButton.ForeColor = activeColor;
                        attenuatorButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorButton.Text = "IPO/AMP1";
                        attenuatorButton.ForeColor = inactiveColor;
                        attenuatorButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                else if ((currentMode == StringTable.GetString(38039)) ||
                    (currentMode == StringTable.GetString(38054)) ||
                    (currentMode == StringTable.GetString(44164)) ||
                    (currentMode == StringTable.GetString(44223)) ||
                    (currentMode == StringTable.GetString(42260)) ||
                    (currentMode == StringTable.GetString(20791)) ||
                    (currentMode == StringTable.GetString(38024)) ||
                    (currentMode == StringTable.GetString(38069)) ||
                    (currentMode == StringTable.GetString(38262)))
                {
                    // This is the largest group of modes and uses the same display rule. A mode
                    // that is in no group leaves the button exactly as it was.
                    if (value != "1")
                    {
                        attenuatorButton.Text = "+" + value;
                        attenuatorButton.ForeColor = activeColor;
                        attenuatorButton.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorButton.Text = "IPO/AMP1";
                        attenuatorButton.ForeColor = inactiveColor;
                        attenuatorButton.FlatStyle = FlatStyle.Popup;
                    }
                }
                // The field is stored even when the current mode matches none of the branches.
                attenuator = value;
            }
        }

        private void ShowPage(string command)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(ShowPage), new object[] { command });
            else
            {
                // The page is the single character at index 2 of the command. For example, "xx5"
                // selects "5", the break-in panel. A command shorter than three characters makes
                // Substring throw an ArgumentOutOfRangeException.
                String page = command.Substring(2, 1);
                switch (page)
                {
                    case "1":
                        splitPanel.BringToFront();
                        // Each case checks its own menu item and clears the other five, so the
                        // menu matches the panel that was just brought to the front.
                        splitMenuItem2.Checked = true;
                        normalMenuItem.Checked = false;
                        noiseMenuItem.Checked = false;
                        breakInMenuItem.Checked = false;
                        autoNotchMenuItem.Checked = false;
                        antivoxMenuItem.Checked = false;
                        break;
                    case "2":
                        antivoxPanel.BringToFront();
                        splitMenuItem2.Checked = false;
                        normalMenuItem.Checked = false;
                        noiseMenuItem.Checked = false;
                        breakInMenuItem.Checked = false;
                        autoNotchMenuItem.Checked = false;
                        antivoxMenuItem.Checked = true;
                        break;
                    case "5":
                        breakInPanel.BringToFront();
                        splitMenuItem2.Checked = false;
                        normalMenuItem.Checked = false;
                        noiseMenuItem.Checked = false;
                        breakInMenuItem.Checked = true;
                        autoNotchMenuItem.Checked = false;
                        antivoxMenuItem.Checked = false;
                        break;

                    case "6":
                        autoNotchPanel.BringToFront();
                        splitMenuItem2.Checked = false;
                        normalMenuItem.Checked = false;
                        noiseMenuItem.Checked = false;
                        breakInMenuItem.Checked = false;
                        autoNotchMenuItem.Checked = true;
                        antivoxMenuItem.Checked = false;
                        break;

                    case "9":
                        normalPanel.BringToFront();
                        splitMenuItem2.Checked = false;
                        normalMenuItem.Checked = true;
                        noiseMenuItem.Checked = false;
                        breakInMenuItem.Checked = false;
                        autoNotchMenuItem.Checked = false;
                        antivoxMenuItem.Checked = false;
                        break;

                    default:
                        // Any page other than the five literal cases is compared with one
                        // StringTable entry. If it does not match, no panel or menu item changes.
                        if (page == StringTable.GetString(18474))
                        {
                            noisePanel.BringToFront();
                            splitMenuItem2.Checked = false;
                            normalMenuItem.Checked = false;
                            noiseMenuItem.Checked = true;
                            breakInMenuItem.Checked = false;
                            autoNotchMenuItem.Checked = false;
                            antivoxMenuItem.Checked = false;
                        }
                        break;
                }
            }
        }

        private void SetAgcButton(string value)
        {
            // The agcEnabled test runs before the thread check. When it is false, the call does
            // nothing on any thread, and the agc field is not updated.
            if (agcEnabled)
            {
                if (InvokeRequired)
                    Invoke(new Action<string>(SetAgcButton), new object[] { value });
                else
                {
                    // A time constant of zero only greys out the button. The text and the agc
                    // field are left as they were, whatever value is passed.
                    if (agcTimeConstant == 0)
                    {
                        agcButton.ForeColor = inactiveColor;
                        agcButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        agcButton.ForeColor = activeColor;
                        agcButton.FlatStyle = FlatStyle.Standard;
                        // Only "0", "1" and "2" change the label (FAST, MID, SLOW) and the agc
                        // field. Any other value leaves the button styled as active but keeps its
                        // old text and the old agc.
                        if (value == "0")
                        {
                            agcButton.Text = "FAST";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;

                            agc = "0";
                        }
                        else if (value == "1")
                        {
                            agcButton.Text = "MID";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;

                            agc = "1";
                        }
                        else if (value == "2")
                        {
                            agcButton.Text = "SLOW";
                            agcButton.ForeColor = activeColor;
                            agcButton.FlatStyle = FlatStyle.Standard;

                            agc = "2";
                        }
                    }
                }
            }

        }

        private void SetNoiseReduction(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetNoiseReduction), new object[] { value });
            else
            {
                // Only "1" counts as on. Any other string, including "0" or an unexpected code,
                // clears the check box and stores "0".
                if (value == "1")
                {
                    checkBoxChannelC.Checked = true;
                    noiseReductionStatus = "1";
                }
                else
                {
                    checkBoxChannelC.Checked = false;
                    noiseReductionStatus = "0";
                }
            }
        }

        private void SetSplit(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetSplit), new object[] { value });
            else
            {
                // As with noise reduction, every value except "1" is treated as split off, and
                // splitStatus is normalised to "0".
                if (value == "1")
                {
                    splitButton.ForeColor = activeColor;
                    splitButton.FlatStyle = FlatStyle.Standard;

                    splitStatus = "1";
                }
                else
                {
                    splitButton.ForeColor = inactiveColor;
                    splitButton.FlatStyle = FlatStyle.Popup;

                    splitStatus = "0";
                }
            }
        }

        private void SetAutoNotch(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetAutoNotch), new object[] { value });
            else
            {
                // The "1" branch sets both autoNotch and autoNotchStatus and restores the "Auto
                // Notch" label. Other values reset only the two fields; the check box and its text
                // keep whatever SetManualNotchWidth or an earlier call left.
                if (value == "1")
                {
                    autoNotch = "1";
                    autoNotchCheckBox.Checked = true;
                    autoNotchCheckBox.Text = "Auto Notch";
                    autoNotchStatus = "1";
                }
                else
                {
                    autoNotch = "0";
                    autoNotchStatus = "0";
                }
            }
        }

        private void SetManualNotchWidth(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetManualNotchWidth), new object[] { value });
            else
            {
                // The box is checked before the switch so that widths 1 to 3 show as enabled. The
                // "0" case then unchecks it again without changing manualNotchWidth, and an
                // unrecognised value leaves it checked with its previous label.
                autoNotchCheckBox.Checked = true;

                switch (value)
                {
                    case "1":
                        {
                            autoNotchCheckBox.Text = "Notch (N)";
                            manualNotchWidth = "1";

                            break;
                        }
                    case "2":
                        {
                            autoNotchCheckBox.Text = "Notch (W)";
                            manualNotchWidth = "2";

                            break;
                        }
                    case "3":
                        {
                            autoNotchCheckBox.Text = "Notch (M)";
                            manualNotchWidth = "3";

                            break;
                        }
                    case "0":
                        {
                            autoNotchCheckBox.Checked = false;

                            break;
                        }
                }
            }
        }

        private void SetAntivoxGain(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetAntivoxGain), new object[] { value });
            else
            {
                // Convert.ToInt32 throws a FormatException for text that is not numeric. In that
                // case neither the slider nor antivoxGain changes, because the slider is set
                // first.
                antivoxGainSlider.Value = Convert.ToInt32(value);

                antivoxGain = Convert.ToInt32(value);
            }
        }

        private void SetVoxVoiceDelay(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetVoxVoiceDelay), new object[] { value });
            else
            {
                // Only the field is stored; no control on the form shows this delay.
                voxVoiceDelay = value;
            }
        }

        private void SetVoxDelay(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetVoxDelay), new object[] { value });
            else
            {
                // voxDelay is assigned before the string is parsed, so text that is not numeric
                // still updates the field even though setting the slider then throws.
                voxDelay = value;
                voxDelaySlider.Value = Convert.ToInt32(value);
            }
        }

        private void SetBreakIn(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetBreakIn), new object[] { value });
            else
            {
                // Any value other than "0" or "1" is displayed and stored as "2". For example, "3"
                // shows "2" and sets breakInStatus to "2".
                if (value == "0")
                {
                    breakInButton.Text = "0";
                    breakInButton.ForeColor = inactiveColor;
                    breakInButton.FlatStyle = FlatStyle.Popup;

                    breakInStatus = "0";
                }
                else if (value == "1")
                {
                    breakInButton.Text = "1";
                    breakInButton.ForeColor = activeColor;
                    breakInButton.FlatStyle = FlatStyle.Standard;

                    breakInStatus = "1";
                }
                else
                {
                    breakInButton.Text = "2";
                    breakInButton.ForeColor = activeColor;
                    breakInButton.FlatStyle = FlatStyle.Standard;

                    breakInStatus = "2";
                }
            }
        }

        private void SetCwSpeed(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetCwSpeed), new object[] { value });
            else
            {
                int speed = Convert.ToInt32(value);

                // The slider and cwSpeed hold the raw value, while the label shows a derived
                // figure.
                cwSpeedSlider.Value = speed;
                cwSpeed = speed;
                // The figure uses integer division. For example, 30 gives 30/6+6 = 11, 0 gives 6,
                // and 5 also gives 6, because 5/6 truncates to 0.
                cwSpeedLabel.Text = "Speed: " + Convert.ToString(speed/6+6);
            }
        }

        private void SetCwPitch(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetCwPitch), new object[] { value });
            else
            {
                // The slider receives the parsed number, but cwPitch keeps the original string.
                cwPitchSlider.Value = Convert.ToInt32(value);
                cwPitch = value;
            }
        }

        private void SetManualNotchLevel(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetManualNotchLevel), new object[] { value });
            else
            {
                // The manual notch level is shown on gainSlider, and the same parsed number is
                // stored in manualNotchLevel.
                gainSlider.Value = Convert.ToInt32(value);
                manualNotchLevel = Convert.ToInt32(value);
            }
        }

        private void SetRfPower(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetRfPower), new object[] { value });
            else
            {
                // When the offset is enabled, only the calibration command is built, using the
                // new power compared with rfLevel, and the power is then capped to rfLevel; the
                // power-limit check runs only when the offset is disabled.
                int power = Convert.ToInt32(value);
                if (offsetEnabled)
                {
                    // For example, with rfLevel at 50 a value of "80" is reduced to 50, while "30"
                    // passes through unchanged. A power equal to rfLevel is not capped.
                    if (power > rfLevel)
                    {
                        string calibrationCommand = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                        power = Convert.ToInt32(rfLevel);
                    }
                }
                else
                {
                    // CheckPowerLimits runs before rfPowerSlider and rfPower are updated here, so
                    // anything it reads from them is still the previous power.
                    CheckPowerLimits();
                }

                // The slider and the field are updated only after the cap, so both hold the
                // reduced value when the offset applies.
                rfPowerSlider.Value = power;

                rfPower = power;
            }
        }

        private void SetVoxCheckBoxText(string value)
        {
            if (InvokeRequired)
                Invoke(new Action<string>(SetVoxCheckBoxText), new object[] { value });
            else
            {
                // The string is used as the check box label as it is, with no parsing and no field
                // update.
                checkBoxChannelJ.Text = value;
            }
        }
    }
}
