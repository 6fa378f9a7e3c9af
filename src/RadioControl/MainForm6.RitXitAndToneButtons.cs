/*
 * Pushes status changes from any thread onto the form's UI thread and shows them on buttons,
 * checkboxes and status fields. Each method checks InvokeRequired and, if needed, re-runs itself
 * through Control.Invoke, which blocks the caller until the UI thread has finished. On the UI
 * thread, the incoming state string is compared with string table entries to pick an active or
 * inactive colour and flat style, and a matching status field is written. ToggleTqslButton,
 * SetTqslButton and ToggleRepeaterToneButton all write modeButton in mode 8370, so whichever runs
 * last decides its text.
 */
using System;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        #region Thread-safe control updates
        //delegate instances for calling methods from different threads//
        private void SetTwinPeakStatus(string state)
        {

            // InvokeRequired is true when the caller is not the thread that created the form's
            // handle; the re-invoked call then finds it false and takes the else branch.
            if (this.InvokeRequired)
            {

                this.Invoke(new Action<string>(SetTwinPeakStatus), new object[] { state });

                // It's on a different thread, so use Invoke.

            }
            else
            {
                twinPeakStatus = state;

                // primarySlider is left alone when currentMode matches entry 44223 or 38024; in
                // every other mode it is disabled, and nothing in this method enables it again.
                if (currentMode != StringTable.Get(44223) && currentMode != StringTable.Get(38024))
                {
                    primarySlider.Enabled = false;
                }

                // Every call disables the secondary slider and disables and hides both APF type
                // checkboxes, whatever the state is.
                secondarySlider.Enabled = false;
                checkApfTypeA.Enabled = false;
                checkApfTypeB.Enabled = false;
                
                checkApfTypeA.Visible = false;
                checkApfTypeB.Visible = false;


                
                labelStatus.Text = StringTable.Get(48412);

                // Only an exact match with entry 18632 ticks checkApfOn; any other string,
                // including null or empty, unticks it and shows entry 18625.
                if (state == StringTable.Get(18632))
                {
                    checkApfOn.Checked = true;
                    checkApfOn.Text = StringTable.Get(18632);
                }
                else
                {
                    checkApfOn.Checked = false;
                    checkApfOn.Text = StringTable.Get(18625);
                }
            }
        }

        private void ToggleTqslButton(string state)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ToggleTqslButton), new object[] { state });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                // Outside mode 8370 both modeButton and tqslStatus stay as they were.
                if (Mode == StringTable.Get(8370))
                {

                    // The off case only runs while the button still shows this method's own
                    // on-label 48419; if another method has changed the text since, an off state
                    // changes nothing.
                    if (state == StringTable.Get(18632))
                    {
                        modeButton.Text = StringTable.Get(48419);
                        modeButton.ForeColor = activeColor;
                        modeButton.FlatStyle = FlatStyle.Standard;
                        tqslStatus = StringTable.Get(18632);
                    } else if (modeButton.Text == StringTable.Get(48419)) {
                        modeButton.Text = StringTable.Get(48428);
                        modeButton.ForeColor = inactiveColor;
                        modeButton.FlatStyle = FlatStyle.Popup;
                        tqslStatus = StringTable.Get(18625);
                    }
                }
            }
        }

        private void SetTqslButton(string state)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetTqslButton), new object[] { state });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                if (Mode == StringTable.Get(8370))
                {

                    // Unlike ToggleTqslButton, the off look here is applied without checking the
                    // button's current text.
                    if (state == StringTable.Get(18632))
                    {
                        modeButton.Text = StringTable.Get(48437);
                        modeButton.ForeColor = activeColor;
                        modeButton.FlatStyle = FlatStyle.Standard;
                        tqslStatus = StringTable.Get(18625);
                    }
                    else
                    {
                        modeButton.Text = StringTable.Get(48428);
                        modeButton.ForeColor = inactiveColor;
                        modeButton.FlatStyle = FlatStyle.Popup;
                        tqslStatus = StringTable.Get(18625);
                    }
                }
            }
        }

        private void UpdateRepeaterButton(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRepeaterButton), new object[] { state });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                // In alternate mode only the button text is chosen, from footerText; colour, style
                // and filterLocked are left unchanged.
                if (!alternateMode)
                {
                    if (Mode == StringTable.Get(8370) || Mode ==
                        StringTable.Get(21357))
                    {

                        // State entries 21238 and 21229 are shown directly as the button text with
                        // the active look, and both clear filterLocked; any other state falls back
                        // to the inactive label 44153.
                        if (state == StringTable.Get(21238)) {
                            buttonFilterReset.Text = StringTable.Get(21238);
                            buttonFilterReset.ForeColor = activeColor;
                            buttonFilterReset.FlatStyle = FlatStyle.Standard;
                            filterLocked = false;
                        }
                        else if (state == StringTable.Get(21229))
                        {
                            buttonFilterReset.Text = StringTable.Get(21229);
                            buttonFilterReset.ForeColor = activeColor;
                            buttonFilterReset.FlatStyle = FlatStyle.Standard;
                            filterLocked = false;
                        }
                        else
                        {
                            // While filterLocked is set, a fallback state leaves the button
                            // exactly as it is; this return ends only the UI-thread call, and the
                            // Invoke caller then carries on.
                            if (filterLocked)
                            {
                                return;
                            }

                            buttonFilterReset.Text = StringTable.Get(44153);
                            buttonFilterReset.ForeColor = inactiveColor;
                            buttonFilterReset.FlatStyle = FlatStyle.Popup;
                        }
                    }
                }
                else
                {
                    if (footerText == StringTable.Get(48446))
                    {
                        // The text starts with spaces; without them the button does not repaint.
                        buttonFilterReset.Text = StringTable.Get(48453);
                    }
                    else
                    {
                        buttonFilterReset.Text = StringTable.Get(48466);
                    }
                }
            }
        }



        private void UpdateStatusButtonColor(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateStatusButtonColor), new object[] { status });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                // Only colour and flat style change here; connectButton's text is never touched,
                // and any value other than 18632 gives the inactive look.
                if (status == StringTable.Get(18632))
                {
                    connectButton.ForeColor = activeColor;
                    connectButton.FlatStyle = FlatStyle.Standard;
                }
                else
                {
                    connectButton.ForeColor = inactiveColor;
                    connectButton.FlatStyle = FlatStyle.Popup;

                }
            }
        }

        private void ToggleRepeaterToneButton(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ToggleRepeaterToneButton), new object[] { state });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                if (Mode == StringTable.Get(8370))
                {

                    // Both branches write text 48428, so the on and off cases differ only in
                    // colour, style and repeaterToneStatus.
                    if (state ==
                        StringTable.Get(18632))
                    {
                        modeButton.Text = StringTable.Get(48428);
                        modeButton.ForeColor = activeColor;
                        modeButton.FlatStyle = FlatStyle.Standard;
                        repeaterToneStatus = StringTable.Get(18632);
                    }
                    else if (modeButton.Text == StringTable.Get(48428))
                    {
                        modeButton.Text = StringTable.Get(48428);
                        modeButton.ForeColor = inactiveColor;
                        modeButton.FlatStyle = FlatStyle.Popup;
                        repeaterToneStatus = StringTable.Get(18625);
                    }
                }

            }
        }

        private void UpdateXitButton(string state)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateXitButton), new object[] { state });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                // The test is for the off entry 18625, so any other string, null included, counts
                // as on. This is the opposite default to UpdateStatusButtonColor, where only 18632
                // counts as on.
                if (state == StringTable.Get(18625))
                {
                    buttonSendCw.ForeColor = inactiveColor;
                    buttonSendCw.FlatStyle = FlatStyle.Popup;
                    xitStatus = StringTable.Get(18625);
                }
                else
                {
                    buttonSendCw.ForeColor = activeColor;
                    buttonSendCw.FlatStyle = FlatStyle.Standard;
                    // xitStatus always ends up as one of the two table entries, whatever string
                    // came in.
                    xitStatus = StringTable.Get(18632);
                }
            }
        }

        private void UpdateRitButton(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRitButton), new object[] { state });

                // It's on a different thread, so use Invoke.
            }
            else
            {
                // Same rule as UpdateXitButton: only entry 18625 gives the inactive look, and
                // every other value sets ritStatus to 18632.
                if (state == StringTable.Get(18625))
                {
                    buttonSendText.ForeColor = inactiveColor;
                    buttonSendText.FlatStyle = FlatStyle.Popup;
                    ritStatus = StringTable.Get(18625);
                }
                else
                {
                    buttonSendText.ForeColor = activeColor;
                    buttonSendText.FlatStyle = FlatStyle.Standard;
                    ritStatus = StringTable.Get(18632);
                }
            }
        }

        #endregion

    }
}
