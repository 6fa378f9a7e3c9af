/*
 * Applies a radio's reported mode to the form. HandleRigModeResponse takes a three-part status
 * (mode, data mode, filter) and records it in the form's static mode fields for whichever side
 * activeVFO selects. It then restyles the mode, data-mode and data-filter buttons to match.
 * UpdateDualWatchStatus does the same for a dual-watch flag. When called off the UI thread, both
 * methods re-run themselves through Invoke and return, so the control and field writes below
 * happen on the UI thread. Each button is shown either as activeColor with Standard style or as
 * inactiveColor with Popup style.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    partial class MainForm4
    {
        /// <summary>
        /// mode_status needs at least three elements: index 0 is the mode name, 1 the data-mode
        /// name and 2 the filter. A shorter array throws IndexOutOfRangeException partway through,
        /// after some styling and fields have already changed, and a null array throws on first
        /// use. All matches below are exact, case-sensitive string comparisons.
        /// </summary>
        private void HandleRigModeResponse(string[] mode_status)
        {
            // Update the GUI thread with the mode state
            if (InvokeRequired)
            {
                // Invoke on the UI thread
                Invoke(new Action<string[]>(HandleRigModeResponse), new object[] { mode_status });
                // Invoke blocks until the UI thread has run the re-entrant call, where
                // InvokeRequired is false. Returning here stops the body from running a second
                // time off the UI thread.
                return;
            }

            // Clearing styles first means only the buttons set by the switches below end up
            // highlighted. An unrecognised mode name leaves every mode button as this call left
            // it.
            ResetModeButtonStyles();

            // Any mode other than FM shows actionButton as inactive; in FM it keeps the style
            // ResetModeButtonStyles gave it.
            if ((mode_status[0] != "FM"))
            {
                    actionButton.ForeColor = inactiveColor;
                    actionButton.FlatStyle = FlatStyle.Popup;
            }

            // Any activeVFO value other than exactly "MainReceiver" takes the else branch, so
            // state goes to the B-side fields. Mode and filter are written before the switches, so
            // they update even when the mode name matches no case.
            if (MainForm4.activeVFO == "MainReceiver")
            {
                MainForm4.modeVFO_A = mode_status[0];
                MainForm4.Mode = mode_status[0];
                MainForm4.filter = mode_status[2];
            }
            else
            {
                MainForm4.modeVFO_B = mode_status[0];
                MainForm4.modeVFO_B = mode_status[0];
                MainForm4.Mode = mode_status[0];
                MainForm4.subMode = mode_status[0];
                MainForm4.filter = mode_status[2];
            }
             // Each recognised mode lights its button, brings forward the label that suits it and
             // stores mode_status[2] as that mode's filter for the active side. For example, with
             // ["CW", d, f] and activeVFO "MainReceiver", cwButton lights, cwLabel comes forward
             // and vfoA_CW_Filter becomes f.
             switch (mode_status[0])
             {
                 case "LSB":
                     lsbButton.ForeColor = activeColor; lsbButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_LSB_Filter = mode_status[2]; else vfoB_LSB_Filter = mode_status[2];
                     // While isInitializing is set, filterResetButton is left untouched; otherwise
                     // it returns to its inactive "Reset" look.
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     break;
                 case "USB":
                     usbButton.ForeColor = activeColor; usbButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_USB_Filter = mode_status[2]; else vfoB_USB_Filter = mode_status[2];
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     break;
                 case "DSB":
                     amButton.ForeColor = activeColor; amButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_AM_Filter = mode_status[2]; else vfoB_AM_Filter = mode_status[2];
                     // Here the adjust buttons get both colour and style changed. Among the cases
                     // below, only PSKR_ALT_1 does the same; the others change only their colour.
                     buttonAdjustUp.ForeColor = inactiveColor; buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                     buttonAdjustDown.ForeColor = inactiveColor; buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     break;
                 case "CW":
                     cwButton.ForeColor = activeColor; cwButton.FlatStyle = FlatStyle.Standard;
                     cwLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_CW_Filter = mode_status[2]; else vfoB_CW_Filter = mode_status[2];
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     break;
                 case "CWR":
                     cwrButton.ForeColor = activeColor; cwrButton.FlatStyle = FlatStyle.Standard;
                     cwLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_CWR_Filter = mode_status[2]; else vfoB_CWR_Filter = mode_status[2];
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     break;
                 case "RTTY":
                     rttyButton.ForeColor = activeColor; rttyButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_RTTY_Filter = mode_status[2]; else vfoB_RTTY_Filter = mode_status[2];
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     buttonAdjustUp.ForeColor = inactiveColor;
                     buttonAdjustDown.ForeColor = inactiveColor;
                     break;
                 case "RTTYR":
                     rttyrButton.ForeColor = activeColor; rttyrButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_RTTYR_Filter = mode_status[2]; else vfoB_RTTYR_Filter = mode_status[2];
                     if (!isInitializing)
                     {
                         filterResetButton.Text = "Reset"; filterResetButton.ForeColor = inactiveColor; filterResetButton.FlatStyle = FlatStyle.Popup;
                     }
                     buttonAdjustUp.ForeColor = inactiveColor;
                     buttonAdjustDown.ForeColor = inactiveColor;
                     break;
                 // These three names share one branch and one stored filter. Unlike the voice, CW
                 // and RTTY cases, the packet cases never touch filterResetButton.
                 case "PKTLSB":
                 case "PSK_ALT_1":
                 case "PSK_ALT_2":
                     pskButton.ForeColor = activeColor; pskButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_PSK_Filter = mode_status[2]; else vfoB_PSK_Filter = mode_status[2];
                     buttonAdjustUp.ForeColor = inactiveColor;
                     buttonAdjustDown.ForeColor = inactiveColor;
                     break;
                 case "PKTLSR":
                     pskrButton.ForeColor = activeColor; pskrButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_PSKR_Filter = mode_status[2]; else vfoB_PSKR_Filter = mode_status[2];
                     buttonAdjustUp.ForeColor = inactiveColor;
                     buttonAdjustDown.ForeColor = inactiveColor;
                     break;
                 case "PSKR_ALT_1":
                     pskrButton.ForeColor = activeColor; pskrButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_PSKR_Filter = mode_status[2]; else vfoB_PSKR_Filter = mode_status[2];
                     buttonAdjustUp.ForeColor = inactiveColor; buttonAdjustUp.FlatStyle = FlatStyle.Popup;
                     buttonAdjustDown.ForeColor = inactiveColor; buttonAdjustDown.FlatStyle = FlatStyle.Popup;
                     break;
                 case "FM":
                     fmButton.ForeColor = activeColor; fmButton.FlatStyle = FlatStyle.Standard;
                     sidebandLabel.BringToFront();
                     if (activeVFO == "MainReceiver") vfoA_FM_Filter = mode_status[2]; else vfoB_FM_Filter = mode_status[2];
                     buttonAdjustUp.ForeColor = inactiveColor;
                     buttonAdjustDown.ForeColor = inactiveColor;
                     break;
                default: break;
            }
            // "DATA" shows the data-mode button inactive with the text "DATA CAT". The three
            // DATA-x values show it active under their own name. Any other value leaves the button
            // and dataModeMode unchanged.
            switch (mode_status[1])
             {
                 case "DATA":   dataModeButton.ForeColor = inactiveColor; dataModeButton.FlatStyle = FlatStyle.Popup; dataModeButton.Text = "DATA CAT"; dataModeMode = "DATA";  break;
                 case "DATA-U": dataModeButton.ForeColor = activeColor; dataModeButton.FlatStyle = FlatStyle.Standard; dataModeButton.Text = "DATA-U";  dataModeMode = "DATA-U";  break;
                 case "DATA-L": dataModeButton.ForeColor = activeColor; dataModeButton.FlatStyle = FlatStyle.Standard; dataModeButton.Text = "DATA-L";  dataModeMode = "DATA-L";  break;
                 case "DATA-FM": dataModeButton.ForeColor = activeColor; dataModeButton.FlatStyle = FlatStyle.Standard; dataModeButton.Text = "DATA-FM"; dataModeMode = "DATA-FM";  break;
                 default: break;
            }

            // Index 2 is read a second time here. Only DATA-U, DATA-L and DATA-FM select a data
            // filter button, lighting A, B or C respectively and dimming the other two. Any other
            // value leaves those buttons and dataModeFilter as they were.
            switch (mode_status[2])
             {
                 case "DATA-U": 
                     dataFilterAButton.ForeColor = activeColor; dataFilterAButton.FlatStyle = FlatStyle.Standard;
                     dataFilterBButton.ForeColor = inactiveColor; dataFilterBButton.FlatStyle = FlatStyle.Popup;
                     dataFilterCButton.ForeColor = inactiveColor; dataFilterCButton.FlatStyle = FlatStyle.Popup;
                     dataModeFilter = "DATA-U"; break;
                 case "DATA-L": 
                     dataFilterAButton.ForeColor = inactiveColor; dataFilterAButton.FlatStyle = FlatStyle.Popup;
                     dataFilterBButton.ForeColor = activeColor; dataFilterBButton.FlatStyle = FlatStyle.Standard;
                     dataFilterCButton.ForeColor = inactiveColor; dataFilterCButton.FlatStyle = FlatStyle.Popup;
                     dataModeFilter = "DATA-L"; break;
                 case "DATA-FM":
                     dataFilterAButton.ForeColor = inactiveColor; dataFilterAButton.FlatStyle = FlatStyle.Popup;
                     dataFilterBButton.ForeColor = inactiveColor; dataFilterBButton.FlatStyle = FlatStyle.Popup;
                     dataFilterCButton.ForeColor = activeColor; dataFilterCButton.FlatStyle = FlatStyle.Standard;
                     dataModeFilter = "DATA-FM"; break;
                 default: break;
            }

    }

        /// <summary>
        /// dWS is compared case-sensitively to "Yes". Any other value, null included, takes the
        /// else branch and stores "No". The button shows inactive when the stored status is "Yes"
        /// and active otherwise.
        /// </summary>
        private void UpdateDualWatchStatus(string dWS)
        {
            // Update the GUI thread with the mode state
            if (InvokeRequired)
            {
                // Invoke on the UI thread
                Invoke(new Action<string>(UpdateDualWatchStatus), new object[] { dWS });
                // This uses the same marshalling as the mode handler: the UI-thread call does the
                // work, and this call returns without touching any control.
                return;
            }

            if (dWS == "Yes")
            {
                dualWatchButton.ForeColor = inactiveColor; dualWatchButton.FlatStyle = FlatStyle.Popup; dualWatchStatus = "Yes";
            } else { dualWatchButton.ForeColor = activeColor; dualWatchButton.FlatStyle = FlatStyle.Standard; dualWatchStatus = "No"; }
        }

    }


}
