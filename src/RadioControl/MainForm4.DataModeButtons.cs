/*
 * Click handlers that turn presses on the data-mode, PSK, RTTY, reverse RTTY and AGC buttons into
 * DeviceCommands writes, picking the call and its arguments from currentMode and activeVFO. The
 * data-mode and AGC handlers keep their state in the button's own Text: each click reads the
 * current label, replaces it with the next one and sends the code tied to that step. The three
 * mode handlers first call ResetModeButtonStyles and then mark their own button with activeColor
 * and the Standard flat style. Filters for PSK, RTTY and reverse RTTY are held per VFO in fields
 * that get a default the first time they are found null and are reused afterwards.
 */
namespace RadioControl {
    using System;
    using System.Windows.Forms;

    public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel {

        /// <summary>
        /// Steps through a label-driven cycle whose length depends on currentMode: nine models get
        /// a four-step cycle, A38 and A39 a two-step one, and A50 a two-step one with a different
        /// command. Any other currentMode, or a label not listed for the current model, changes
        /// nothing and sends nothing.
        /// </summary>
        private void CycleDataMode(object sender, System.EventArgs e) {
            if (currentMode != "A50")
            {
                // Four-step cycle SCAN, SCAN OFF, WRITE OFF, WRITE SCAN and back to SCAN; each
                // step sends the active VFO's name and stored mode with a code of FL7, FL0, FL1
                // and then FL, plus the shared filter. For example, a click while the label reads
                // WRITE OFF on VFOB sends WriteModeFilter("VFOB", modeVFO_B, "FL1", filter) and
                // shows WRITE SCAN.
                if (currentMode == "A31" || currentMode == "A32" || currentMode == "A35" || currentMode == "A52" || currentMode == "A56" || currentMode == "A51" || currentMode == "A30" || currentMode == "A34" || currentMode == "A36")
                {
                    if (dataModeButton.Text == "SCAN")
                    {
                        dataModeButton.Text = "SCAN OFF";
                        dataModeButton.ForeColor = activeColor;
                        // Any activeVFO value other than "VFOA" is treated as VFOB, and every
                        // other activeVFO check in this file does the same.
                        if (activeVFO == "VFOA")
                        {
                            DeviceCommands.WriteModeFilter("VFOA", modeVFO_A, "FL7", filter);
                        }
                        else
                        {
                            DeviceCommands.WriteModeFilter("VFOB", modeVFO_B, "FL7", filter);
                        }
                    }
                    else if (dataModeButton.Text == "SCAN OFF")
                    {
                        dataModeButton.Text = "WRITE OFF";
                        dataModeButton.ForeColor = activeColor;
                        if (activeVFO == "VFOA")
                        {
                            DeviceCommands.WriteModeFilter("VFOA", modeVFO_A, "FL0", filter);
                        }
                        else
                        {
                            DeviceCommands.WriteModeFilter("VFOB", modeVFO_B, "FL0", filter);
                        }
                    }
                    else if (dataModeButton.Text == "WRITE OFF")
                    {
                        dataModeButton.Text = "WRITE SCAN";
                        dataModeButton.ForeColor = activeColor;
                        if (activeVFO == "VFOA")
                        {
                            DeviceCommands.WriteModeFilter("VFOA", modeVFO_A, "FL1", filter);
                        }
                        else
                        {
                            DeviceCommands.WriteModeFilter("VFOB", modeVFO_B, "FL1", filter);
                        }
                    }
                    else if (dataModeButton.Text == "WRITE SCAN")
                    {
                        // Only the step back to SCAN restores inactiveColor, so the button stays
                        // highlighted through the three intermediate states.
                        dataModeButton.Text = "SCAN";
                        dataModeButton.ForeColor = inactiveColor;
                        if (activeVFO == "VFOA")
                        {
                            DeviceCommands.WriteModeFilter("VFOA", modeVFO_A, "FL", filter);
                        }
                        else
                        {
                            DeviceCommands.WriteModeFilter("VFOB", modeVFO_B, "FL", filter);
                        }
                    }
                }
                else if (currentMode == "A38" || currentMode == "A39")
                {
                    // A38 and A39 only toggle between SCAN OFF (code FL7) and SCAN (code FL); a
                    // WRITE OFF or WRITE SCAN label matches neither test, so the click then does
                    // nothing.
                    if (dataModeButton.Text == "SCAN")
                    {
                        dataModeButton.Text = "SCAN OFF";
                        dataModeButton.ForeColor = activeColor;
                        if (activeVFO == "VFOA")
                        {
                            DeviceCommands.WriteModeFilter("VFOA", modeVFO_A, "FL7", filter);
                        }
                        else
                        {
                            DeviceCommands.WriteModeFilter("VFOB", modeVFO_B, "FL7", filter);
                        }
                    }
                    else if (dataModeButton.Text == "SCAN OFF")
                    {
                        dataModeButton.Text = "SCAN";
                        dataModeButton.ForeColor = inactiveColor;
                        if (activeVFO == "VFOA")
                        {
                            DeviceCommands.WriteModeFilter("VFOA", modeVFO_A, "FL", filter);
                        }
                        else
                        {
                            DeviceCommands.WriteModeFilter("VFOB", modeVFO_B, "FL", filter);
                        }
                    }
                }
            }
            else if (currentMode == "A50")
            {
                // A50 uses a two-state toggle driven by WriteDataModeFilter instead of per-VFO
                // WriteModeFilter; any label other than "SCAN" falls to the else branch, so it
                // always returns to "SCAN".
                if (dataModeButton.Text == "SCAN")
                {
                    dataModeButton.Text = "SCAN OFF";
                    dataModeButton.ForeColor = activeColor;
                    // Unlike the other models, A50 also switches FlatStyle between Standard and
                    // Popup along with the colour.
                    dataModeButton.FlatStyle = FlatStyle.Standard;
                    string result = DeviceCommands.WriteDataModeFilter("FL0", "FL0");
                }
                else
                {
                    string result = DeviceCommands.WriteDataModeFilter("FL1", "FL1");
                    dataModeButton.Text = "SCAN";
                    dataModeButton.ForeColor = inactiveColor;
                    dataModeButton.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Highlights the PSK button and, for every model but A50 and A38, writes a PSK mode with a
        /// stored per-VFO filter; A50 gets only the styling, and A38 the styling plus the dimmed
        /// adjust buttons.
        /// </summary>
        private void OnPskButtonClick(object sender, System.EventArgs e) {
            this.ResetModeButtonStyles();
            pskButton.ForeColor = activeColor;
            pskButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != "A50")
            {
                // A51 targets VFOA and vfoA_PSK_Filter whatever activeVFO holds, and sends "CI_V"
                // as the mode with a default filter of FL3.
                if (currentMode == "A51")
                {
                    if (vfoA_PSK_Filter == null)
                    {
                        vfoA_PSK_Filter = "FL3";
                    }
                    string result = DeviceCommands.WriteModeFilter("VFOA", "CI_V", "FL7", vfoA_PSK_Filter);
                }
                else if (currentMode == "A36") {
                    // A36 uses the same CI_V mode and FL3 default as A51 but follows activeVFO.
                    // Neither A51 nor A36 touches the adjust buttons, which are dimmed only in the
                    // final else branch.
                    if (activeVFO == "VFOA")
                    {
                        if (vfoA_PSK_Filter == null)
                        {
                            vfoA_PSK_Filter = "FL3";
                        }
                        string result = DeviceCommands.WriteModeFilter("VFOA", "CI_V", "FL7", vfoA_PSK_Filter);
                    }
                    else {
                        if (vfoB_PSK_Filter == null)
                        {
                            vfoB_PSK_Filter = "FL3";
                        }
                        string result = DeviceCommands.WriteModeFilter("VFOB", "CI_V", "FL7", vfoB_PSK_Filter);
                    }
                }
                else
                {
                    // Remaining models send an empty mode string and default to FL1; A38 skips the
                    // write but still falls through to dim the adjust buttons.
                    if (currentMode != "A38")
                    {
                        if (activeVFO == "VFOA")
                        {
                            // The default is stored back into the field, so a filter already set
                            // is kept and the fallback applies only while the field is null.
                            if (vfoA_PSK_Filter == null)
                            {
                                vfoA_PSK_Filter = "FL1";
                            }
                            string result = DeviceCommands.WriteModeFilter("VFOA", "", "FL7", vfoA_PSK_Filter);
                        }
                        else
                        {
                            if (vfoB_PSK_Filter == null)
                            {
                                vfoB_PSK_Filter = "FL1";
                            }
                            string result = DeviceCommands.WriteModeFilter("VFOB", "", "FL7", vfoB_PSK_Filter);

                        }
                    }
                    // Adjust up and down are shown inactive with the Popup style for every model
                    // reaching this branch, A38 included.
                    buttonAdjustUp.ForeColor = inactiveColor;
                    buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                    buttonAdjustDown.ForeColor = inactiveColor;
                    buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Reverse RTTY uses "FLR", and plain RTTY uses "FLN". A50 goes through WriteBasicModeFilter without a
        /// VFO name, and other models use WriteModeFilter with the VFO. The filter field is chosen
        /// from activeVFO in both cases.
        /// </summary>
        private void OnRttyrButtonClick(object sender, System.EventArgs e) {
            this.ResetModeButtonStyles();
            rttyrButton.ForeColor = activeColor;
            rttyrButton.FlatStyle = FlatStyle.Standard;

            // On models other than A50 the write names the active VFO and passes FL7 as the third
            // argument, as the PSK and RTTY handlers do.
            if (currentMode != "A50")
            {
                if (activeVFO == "VFOA")
                {
                    if (vfoA_RTTYR_Filter == null)
                    {
                        // A null filter falls back to FL1 and is saved, so each VFO keeps its own
                        // reverse RTTY filter across clicks.
                        vfoA_RTTYR_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteModeFilter("VFOA", "FLR", "FL7", vfoA_RTTYR_Filter);
                }
                else
                {
                    if (vfoB_RTTYR_Filter == null)
                    {
                        vfoB_RTTYR_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteModeFilter("VFOB", "FLR", "FL7", vfoB_RTTYR_Filter);
                }
            }
            else
            {
                // WriteBasicModeFilter takes no VFO argument, so on A50 the VFO only decides which stored
                // filter is sent.
                if (activeVFO == "VFOA")
                {
                    if (vfoA_RTTYR_Filter == null)
                    {
                        vfoA_RTTYR_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteBasicModeFilter("FLR", vfoA_RTTYR_Filter);
                }
                else
                {
                    if (vfoB_RTTYR_Filter == null)
                    {
                        vfoB_RTTYR_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteBasicModeFilter("FLR", vfoB_RTTYR_Filter);
                }
            }
            // Adjust buttons are dimmed on every model here, A50 included, unlike in the PSK
            // handler.
            buttonAdjustUp.ForeColor = inactiveColor;
            buttonAdjustUp.FlatStyle = FlatStyle.Popup;
            buttonAdjustDown.ForeColor = inactiveColor;
            buttonAdjustDown.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Mirrors the reverse RTTY handler with mode code FLN and the vfoA_RTTY_Filter and
        /// vfoB_RTTY_Filter fields, which are kept apart from the reverse RTTY ones, so each of the
        /// two modes sends its own stored filter.
        /// </summary>
        private void OnRttyButtonClick(object sender, System.EventArgs e) {
            this.ResetModeButtonStyles();
            rttyButton.ForeColor = activeColor;
            rttyButton.FlatStyle = FlatStyle.Standard;

            if (currentMode != "A50")
            {
                if (activeVFO == "VFOA")
                {
                    if (vfoA_RTTY_Filter == null)
                    {
                        vfoA_RTTY_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteModeFilter("VFOA", "FLN", "FL7", vfoA_RTTY_Filter);
                }
                else
                {
                    if (vfoB_RTTY_Filter == null)
                    {
                        vfoB_RTTY_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteModeFilter("VFOB", "FLN", "FL7", vfoB_RTTY_Filter);
                }
            }
            else
            {
                // On A50 the active VFO only picks which stored filter WriteBasicModeFilter
                // receives, with the same FL1 default.
                if (activeVFO == "VFOA")
                {
                    if (vfoA_RTTY_Filter == null)
                    {
                        vfoA_RTTY_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteBasicModeFilter("FLN", vfoA_RTTY_Filter);
                }
                else
                {
                    if (vfoB_RTTY_Filter == null)
                    {
                        vfoB_RTTY_Filter = "FL1";
                    }
                    string result = DeviceCommands.WriteBasicModeFilter("FLN", vfoB_RTTY_Filter);
                }
            }
            // As with reverse RTTY, the adjust buttons are dimmed after either branch.
            buttonAdjustUp.ForeColor = inactiveColor;
            buttonAdjustUp.FlatStyle = FlatStyle.Popup;
            buttonAdjustDown.ForeColor = inactiveColor;
            buttonAdjustDown.FlatStyle = FlatStyle.Popup;

        }

        /// <summary>
        /// Cycles Dump Off, Dump On, Manual and back, sending CA1, CA2 and then CA0 as each new
        /// label is shown; currentMode and activeVFO play no part.
        /// </summary>
        private void CycleAgc(object sender, System.EventArgs e) {
            if (agcButton.Text == "Dump Off")
            {
                agcButton.Text = "Dump On";
                string result = DeviceCommands.WriteAgc("CA1");
            }
            else if (agcButton.Text == "Dump On")
            {
                agcButton.Text = "Manual";
                string result = DeviceCommands.WriteAgc("CA2");
            }
            else
            {
                // Any label other than Dump Off or Dump On, including Manual or any unexpected
                // text, lands here, so the cycle always returns to Dump Off with CA0.
                agcButton.Text = "Dump Off";
                string result = DeviceCommands.WriteAgc("CA0");
            }
        }
    }
}
