/*
 * Reflects radio status strings on the main form's toggle buttons and check boxes, and records
 * each state in a form field. Every method can be called from any thread: off the UI thread it
 * calls itself again through Invoke, which blocks the caller until the UI thread has run it.
 * Entries from the string table mark states, and the comparisons are exact string equality. An
 * active control gets activeColor and FlatStyle.Standard, and an inactive one gets inactiveColor
 * and FlatStyle.Popup. actionButton is shared by the TQSL and repeater-tone methods, so whichever
 * ran last decides its text.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Stores the status in twinPeakStatus, then locks the APF controls and shows the status on
        /// apfStatusCheck.
        /// </summary>
        private void UpdateTwinPeakStatus(string status)
        {
            if (this.InvokeRequired)
            {
                // The re-entered call runs on the UI thread, where InvokeRequired is false, so it
                // falls through to the else branch.
                this.Invoke(new System.Action<string>(UpdateTwinPeakStatus), new object[] { status });
            }
            else
            {
                twinPeakStatus = status;
                // In the two listed modes the position slider is left as it was, not re-enabled.
                // In any other mode it is disabled.
                if (currentMode != StringTable.Get(44223) && currentMode != StringTable.Get(38024))
                {
                    apfPositionSlider.Enabled = false;
                }
                // The level slider and both auto and manual checks are disabled and hidden in
                // every case, whatever the status.
                apfLevelSlider.Enabled = false;
                apfAutoCheck.Enabled = false;
                apfManualCheck.Enabled = false;
                apfAutoCheck.Visible = false;
                apfManualCheck.Visible = false;
                statusLabel2.Text = StringTable.Get(48412);
                if (status == StringTable.Get(18632))
                {
                    apfStatusCheck.Checked = true;
                    apfStatusCheck.Text = StringTable.Get(18632);
                }
                else
                {
                    apfStatusCheck.Checked = false;
                    apfStatusCheck.Text = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// Acts only while Mode equals entry 8370, and ignores calls in any other mode.
        /// </summary>
        private void ToggleTqslState(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ToggleTqslState), new object[] { status });
            }
            else if (Mode == StringTable.Get(8370))
            {
                if (status == StringTable.Get(18632))
                {
                    actionButton.Text = StringTable.Get(48419);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    tqslStatus = StringTable.Get(18632);
                }
                else if (actionButton.Text == StringTable.Get(48419))
                {
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    tqslStatus = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// Unlike ToggleTqslState, this method rewrites actionButton whatever its current text, so
        /// it overrides an earlier toggle or repeater-tone label.
        /// </summary>
        private void ApplyTqslState(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ApplyTqslState), new object[] { status });
            }
            else if (Mode == StringTable.Get(8370))
            {
                if (status == StringTable.Get(18632))
                {
                    actionButton.Text = StringTable.Get(48437);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    tqslStatus = StringTable.Get(18625);
                }
                else
                {
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    tqslStatus = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// Updates filterResetButton. Outside alt mode it acts only while Mode equals entry 8370 or
        /// 21357. In alt mode it ignores status and sets only the text.
        /// </summary>
        private void UpdateMicButton(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMicButton), new object[] { status });
            }
            else if (!isAltMode)
            {
                if (Mode == StringTable.Get(8370) || Mode == StringTable.Get(21357))
                {
                    // Each of the two recognised statuses becomes the button text and clears
                    // isInitializing, which allows later unknown statuses to reset the button.
                    if (status == StringTable.Get(21238))
                    {
                        filterResetButton.Text = StringTable.Get(21238);
                        filterResetButton.ForeColor = activeColor;
                        filterResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        isInitializing = false;
                    }
                    else if (status == StringTable.Get(21229))
                    {
                        filterResetButton.Text = StringTable.Get(21229);
                        filterResetButton.ForeColor = activeColor;
                        filterResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        isInitializing = false;
                    }
                    else if (!isInitializing)
                    {
                        filterResetButton.Text = StringTable.Get(44153);
                        filterResetButton.ForeColor = inactiveColor;
                        filterResetButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    }
                }
            }
            else
            {
                // The alt-mode text depends only on labelConnection. Colour and style keep their
                // last values.
                if (labelConnection == StringTable.Get(48446))
                {
                    filterResetButton.Text = StringTable.Get(48453);
                }
                else
                {
                    filterResetButton.Text = StringTable.Get(48466);
                }
            }
        }

        /// <summary>
        /// Changes only colour and style, with no text and no state field. Any state other than
        /// entry 18632 shows as inactive.
        /// </summary>
        private void UpdateRepeaterToneButton(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRepeaterToneButton), new object[] { state });
            }
            else if (state == StringTable.Get(18632))
            {
                repeaterToneButton.ForeColor = activeColor;
                repeaterToneButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            else
            {
                repeaterToneButton.ForeColor = inactiveColor;
                repeaterToneButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Shares actionButton with the TQSL methods under the same Mode gate. Both branches set
        /// text 48428, so only colour, style and repeaterToneStatus tell the states apart.
        /// </summary>
        private void ToggleRepeaterTone(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ToggleRepeaterTone), new object[] { status });
            }
            else if (Mode == StringTable.Get(8370))
            {
                if (status == StringTable.Get(18632))
                {
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = activeColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    repeaterToneStatus = StringTable.Get(18632);
                }
                else if (actionButton.Text == StringTable.Get(48428))
                {
                    actionButton.Text = StringTable.Get(48428);
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    repeaterToneStatus = StringTable.Get(18625);
                }
            }
        }

        /// <summary>
        /// The test is against the off entry 18625, so any other value counts as on, including null
        /// or an unknown string. StepUpButton mirrors xitStatus.
        /// </summary>
        private void UpdateXitButton(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateXitButton), new object[] { status });
            }
            else if (status == StringTable.Get(18625))
            {
                StepUpButton.ForeColor = inactiveColor;
                StepUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                xitStatus = StringTable.Get(18625);
            }
            else
            {
                StepUpButton.ForeColor = activeColor;
                StepUpButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                xitStatus = StringTable.Get(18632);
            }
        }

        /// <summary>
        /// Mirrors UpdateXitButton for StepDownButton and ritStatus. Only entry 18625 turns it off,
        /// and every other status turns it on.
        /// </summary>
        private void UpdateRitButton(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRitButton), new object[] { status });
            }
            else if (status == StringTable.Get(18625))
            {
                StepDownButton.ForeColor = inactiveColor;
                StepDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                ritStatus = StringTable.Get(18625);
            }
            else
            {
                StepDownButton.ForeColor = activeColor;
                StepDownButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                ritStatus = StringTable.Get(18632);
            }
        }
    }
}
