/*
 * Six click handlers switch the radio's mode from the form. Each one may speak a cue, restyles the
 * mode buttons, and sends the active VFO's stored filter for that mode to the device. The handlers
 * share activeVFO, currentMode and one filter field per VFO per mode. A null field is filled with
 * a default the first time it is needed and kept for later presses. currentMode picks the command:
 * WriteModeFilter gets a VFO string, the mode, a fixed third string and the filter, while
 * WriteBasicModeFilter gets only mode and filter. The AM and FM handlers also set buttonSideA and
 * buttonLock to the inactive style after the command.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        private void OnUsbButtonEnter(		// btnUsb
            object sender,
            System.EventArgs e)
        {
        }

        private void OnLsbButtonEnter(		// btnLsb
            object sender,
            System.EventArgs e)
        {
        }

        private void OnCwButtonEnter(		// btnCw
            object sender,
            System.EventArgs e)
        {
        }

        private void OnCwrButtonEnter(		// btnCwR
            object sender,
            System.EventArgs e)
        {
        }

        /// <summary>
        /// Sends the mode setting tied to usbButton for whichever VFO is active. Trace: activeVFO
        /// equals the A string, currentMode differs from the compared string, and vfoA_USB_Filter
        /// is null. The field becomes the default string, and WriteModeFilter gets the A string,
        /// the mode string, the fixed third string and that default. A later press in the other
        /// mode sends the stored value through WriteBasicModeFilter.
        /// </summary>
        private void SetUsbFilter(		// btnUsb
            object sender,
            System.EventArgs e)
        {
            // The speech cue depends only on the user setting and comes before any device command,
            // so it is issued even if the write that follows throws.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(228133));
            }

            // Styles are reset before this button is highlighted; reversing the two steps would
            // let the reset act after the highlight.
            ResetButtonStyles();

            // activeColor with FlatStyle.Standard marks the selected button; the AM and FM
            // handlers use inactiveColor with FlatStyle.Popup for the unselected look.
            usbButton.ForeColor = this.activeColor;
            usbButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            // This test chooses the command. Outside the mode named by this string, all four
            // settings go through WriteModeFilter. In that mode, only mode and filter go out through
            // WriteBasicModeFilter.
            if (currentMode != StringTable.GetString(20791))
            {
                // Only an exact match with the A string selects VFO A; any other activeVFO value,
                // null included, takes the B branch and writes vfoB_USB_Filter.
                if (activeVFO == StringTable.GetString(21223))
                 {
                    // The default is written back into the field, not just passed to the command,
                    // so the same value is sent on every later press until something else changes
                    // the field.
                    if (vfoA_USB_Filter == null)
                     {
                        vfoA_USB_Filter = StringTable.GetString(37679);
                     }
                    // The third string is the same in every WriteModeFilter call in these
                    // handlers; only the VFO, mode and filter strings vary.
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7439), StringTable.GetString(21362), vfoA_USB_Filter);
                 }
                else
                {
                    if (vfoB_USB_Filter == null)
                     {
                        vfoB_USB_Filter = StringTable.GetString(37679);
                    }
                    // The B branch passes its own VFO string as the first argument; the mode,
                    // fixed third string and filter follow the same pattern as the A branch.
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21226), StringTable.GetString(7439), StringTable.GetString(21362), vfoB_USB_Filter);
                }
            }
            else
            {
                // WriteBasicModeFilter takes no VFO argument, so here activeVFO only chooses which
                // stored filter field is read and, when null, defaulted.
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_USB_Filter == null)
                     {
                        vfoA_USB_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(7439), vfoA_USB_Filter);
                 }
                else
                {
                    if (vfoB_USB_Filter == null)
                    {
                        vfoB_USB_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(7439), vfoB_USB_Filter);
                }
            }
        }

        /// <summary>
        /// Same flow as SetUsbFilter with its own cue, lsbButton, and the vfoA_LSB_Filter and
        /// vfoB_LSB_Filter fields; USB and LSB fields are separate, so each VFO keeps its own
        /// filter per mode.
        /// </summary>
        private void SetLsbFilter(		// btnLsb
            object sender,
            System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(228158));
            }

            ResetButtonStyles();

            lsbButton.ForeColor = this.activeColor;
            lsbButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            // Both branches share the LSB fields, so a default chosen in one branch is what the
            // other branch later sends.
            if (currentMode != StringTable.GetString(20791))
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_LSB_Filter == null)
                     {
                        vfoA_LSB_Filter = StringTable.GetString(37679);
                     }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7205), StringTable.GetString(21362), vfoA_LSB_Filter);
                 }
                else
                {
                    if (vfoB_LSB_Filter == null)
                     {
                        vfoB_LSB_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21226), StringTable.GetString(7205), StringTable.GetString(21362), vfoB_LSB_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_LSB_Filter == null)
                     {
                        vfoA_LSB_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(7205), vfoA_LSB_Filter);
                 }
                else
                {
                    if (vfoB_LSB_Filter == null)
                    {
                        vfoB_LSB_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(7205), vfoB_LSB_Filter);
                }
            }
        }

        /// <summary>
        /// CW counterpart of the handlers above, keyed on cwButton and the CW filter fields, with
        /// the same default string in all four null cases.
        /// </summary>
        private void SetCwFilter(		// btnCw
            object sender,
            System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(228183));
            }

            ResetButtonStyles();

            cwButton.ForeColor = this.activeColor;
            cwButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            if (currentMode != StringTable.GetString(20791))
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_CW_Filter == null)
                     {
                        vfoA_CW_Filter = StringTable.GetString(37679);
                     }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(7230), StringTable.GetString(21362), vfoA_CW_Filter);
                 }
                else
                {
                    if (vfoB_CW_Filter == null)
                     {
                        vfoB_CW_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21226), StringTable.GetString(7230), StringTable.GetString(21362), vfoB_CW_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_CW_Filter == null)
                     {
                        vfoA_CW_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(7230), vfoA_CW_Filter);
                 }
                else
                {
                    if (vfoB_CW_Filter == null)
                    {
                        vfoB_CW_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(7230), vfoB_CW_Filter);
                }
            }
        }

        /// <summary>
        /// CWR counterpart, using cwrButton, the CWR filter fields and its own mode string; none of
        /// these handlers change currentMode or activeVFO, they only read them.
        /// </summary>
        private void SetCwrFilter(		// btnCwR
            object sender,
            System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(228206));
            }

            ResetButtonStyles();

            cwrButton.ForeColor = this.activeColor;
            cwrButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            if (currentMode != StringTable.GetString(20791))
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_CWR_Filter == null)
                     {
                        vfoA_CWR_Filter = StringTable.GetString(37679);
                     }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(11235), StringTable.GetString(21362), vfoA_CWR_Filter);
                 }
                else
                {
                    if (vfoB_CWR_Filter == null)
                     {
                        vfoB_CWR_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21226), StringTable.GetString(11235), StringTable.GetString(21362), vfoB_CWR_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_CWR_Filter == null)
                     {
                        vfoA_CWR_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(11235), vfoA_CWR_Filter);
                 }
                else
                {
                    if (vfoB_CWR_Filter == null)
                    {
                        vfoB_CWR_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(11235), vfoB_CWR_Filter);
                }
            }
        }

        /// <summary>
        /// AM handler; unlike the handlers above, its null default depends on the branch taken, and
        /// it also restyles buttonSideA and buttonLock afterward.
        /// </summary>
        private void SetAmFilter(		// btnAm
            object sender,
            System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(228233));
            }

            ResetButtonStyles();

            amButton.ForeColor = this.activeColor;
            amButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

            if (currentMode != StringTable.GetString(20791))
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_AM_Filter == null)
                     {
                        // A null AM filter here takes a different default than the WriteBasicModeFilter
                        // branch uses at 296. Whichever branch meets the null first fixes the
                        // value kept in vfoA_AM_Filter from then on.
                        vfoA_AM_Filter = StringTable.GetString(21367);
                     }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(8365), StringTable.GetString(21362), vfoA_AM_Filter);
                 }
                else
                {
                    // VFO B follows the same split defaults as VFO A: this branch fills a null
                    // with the second default string, and the basic branch fills it with the one
                    // the other modes use.
                    if (vfoB_AM_Filter == null)
                     {
                        vfoB_AM_Filter = StringTable.GetString(21367);
                    }
                    DeviceCommands.WriteModeFilter(StringTable.GetString(21226), StringTable.GetString(8365), StringTable.GetString(21362), vfoB_AM_Filter);
                }
            }
            else
            {
                if (activeVFO == StringTable.GetString(21223))
                 {
                    if (vfoA_AM_Filter == null)
                     {
                        vfoA_AM_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(8365), vfoA_AM_Filter);
                 }
                else
                {
                    if (vfoB_AM_Filter == null)
                    {
                        vfoB_AM_Filter = StringTable.GetString(37679);
                    }
                    DeviceCommands.WriteBasicModeFilter(StringTable.GetString(8365), vfoB_AM_Filter);
                }
            }

            // These two buttons are set to the inactive style only after the command is sent, and
            // only by the AM and FM handlers; the other four handlers leave them as they were.
            buttonSideA.ForeColor = this.inactiveColor;
            buttonSideA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

            buttonLock.ForeColor = this.inactiveColor;
            buttonLock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }

        /// <summary>
        /// FM handler, shaped like SetAmFilter: the same two defaults split by branch, and the same
        /// closing change to buttonSideA and buttonLock.
        /// </summary>
        private void SetFmFilter(		// btnFm
            object sender,
            System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(228256));
            }

                ResetButtonStyles();

                fmButton.ForeColor = this.activeColor;
                fmButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;

                if (currentMode != StringTable.GetString(20791))
                {
                    if (activeVFO == StringTable.GetString(21223))
                     {
                        // As with AM, the WriteModeFilter branch fills a null FM filter with the
                        // second default, so the first press that meets the null decides which
                        // default vfoA_FM_Filter keeps.
                        if (vfoA_FM_Filter == null)
                         {
                            vfoA_FM_Filter = StringTable.GetString(21367);
                         }
                        DeviceCommands.WriteModeFilter(StringTable.GetString(21223), StringTable.GetString(8370), StringTable.GetString(21362), vfoA_FM_Filter);
                     }
                    else
                    {
                        if (vfoB_FM_Filter == null)
                         {
                            vfoB_FM_Filter = StringTable.GetString(21367);
                        }
                        DeviceCommands.WriteModeFilter(StringTable.GetString(21226), StringTable.GetString(8370), StringTable.GetString(21362), vfoB_FM_Filter);
                    }
                }
                else
                {
                    if (activeVFO == StringTable.GetString(21223))
                     {
                        // Reached only in the mode named by the compared string; a null here gets
                        // the same default the other four modes use.
                        if (vfoA_FM_Filter == null)
                        {
                            vfoA_FM_Filter = StringTable.GetString(37679);
                        }
                        DeviceCommands.WriteBasicModeFilter(StringTable.GetString(8370), vfoA_FM_Filter);
                     }
                    else
                    {
                        if (vfoB_FM_Filter == null)
                        {
                            vfoB_FM_Filter = StringTable.GetString(37679);
                        }
                        DeviceCommands.WriteBasicModeFilter(StringTable.GetString(8370), vfoB_FM_Filter);
                    }
                }

                // Runs after either branch, so an FM selection leaves these two buttons in the
                // inactive style whichever command was sent.
                buttonSideA.ForeColor = this.inactiveColor;
                buttonSideA.FlatStyle = System.Windows.Forms.FlatStyle.Popup;

                buttonLock.ForeColor = this.inactiveColor;
                buttonLock.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
        }
    }
}
