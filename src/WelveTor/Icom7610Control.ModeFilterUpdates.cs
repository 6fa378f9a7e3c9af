/*
 * Turns parsed status reports from the radio into the state of the form's mode, filter, data,
 * dual-watch, transmit, antenna and VFO controls, and into the fields the rest of the form reads.
 * Each method takes a report as a string or string array. When called off the UI thread, it
 * re-runs itself there through a blocking Invoke. It then sets button colours and flat styles to
 * show selected or unselected, and copies the reported values into fields such as mode, filter,
 * dataModeMode and activeVFO. The methods depend on each other through these fields:
 * UpdateVFOSelection sets activeVFO, which UpdateModeFilter reads to pick VFO A or B, and the mode
 * it stores is what UpdateTransceiverStatus checks when choosing a meter on transmit.
 * UpdateAntenna is the only method here that also sends a command back to the radio.
 */
using System.Windows.Forms;
using System;
using System.ServiceProcess;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        /// <summary>
        /// Handles a two-part report where multiResult[0] is the mode name and multiResult[1] the
        /// filter number, "01" to "03". Unlike UpdateModeFilter it never reads activeVFO, so the
        /// mode and filter always land in the VFO A fields. The array needs at least two entries or
        /// the indexing throws.
        /// </summary>
        private void UpdateBasicModeFilter(string[] multiResult)
        {
            // Controls may only be touched on the thread that created them. From any other thread,
            // the call is re-posted to that thread through Invoke, which blocks the caller until
            // the UI thread has run it.
            if (this.InvokeRequired)
            {
                // The array is wrapped in an object[] so Invoke passes it as the single string[]
                // argument; handed over bare, a string[] would be taken as the argument list
                // itself and its items spread into separate parameters. The return keeps the
                // background thread from running the UI code a second time after Invoke finishes.
                this.Invoke(new Action<string[]>(UpdateBasicModeFilter), new object[] { multiResult });
                return;
            }
            else
            {
                // ClearModeButtons runs before any button is marked selected, so whatever it
                // resets cannot undo the selection made by the switch below.
                ClearModeButtons();
                // The FM tone button is dimmed for every mode other than FM; for FM it is left
                // unchanged rather than turned on.
                if (multiResult[0] != "FM")
                {
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
                // mode and filter are the current-mode fields the rest of the form reads, for
                // example UpdateTransceiverStatus checks mode for CW before switching meters. They
                // are set even when the mode name matches no case below.
                modeVFO_A = multiResult[0];
                mode = multiResult[0];
                filter = multiResult[1];
                // Each known mode lights its button and stores the filter number in that mode's
                // VFO A slot, so the last filter seen per mode is remembered. Several names share
                // a button and slot: WFM, PSK and DD all light pskBTN and write vfoA_PSK_Filter,
                // while PSK-R and DV share pskRBTN and vfoA_PSKR_Filter. An unlisted mode name
                // lights no button and stores no per-mode filter.
                switch (multiResult[0])
                {
                    case "LSB":
                        lsbBTN.ForeColor = selectedButtonColor;
                        lsbBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_LSB_Filter = multiResult[1];
                        // While tracking is not active, the track button is put back to its idle
                        // text and look; while tracking is active it is left alone so its shown
                        // state survives the mode change. FM, WFM, DV and DD skip this step
                        // entirely.
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                       break;
                    case "USB":
                        usbBTN.ForeColor = selectedButtonColor;
                        usbBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_USB_Filter = multiResult[1];
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "AM":
                        amBTN.ForeColor = selectedButtonColor;
                        amBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_AM_Filter = multiResult[1];
                        // For AM both IF buttons get the unselected colour and the popup style.
                        // The other modes below that touch them change only their colour and leave
                        // the flat style as it was.
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        sharpIFBTN.FlatStyle = FlatStyle.Popup;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.FlatStyle = FlatStyle.Popup;
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "CW":
                        cwBTN.ForeColor = selectedButtonColor;
                        cwBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_CW_Filter = multiResult[1];
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "RTTY":
                        rttyBTN.ForeColor = selectedButtonColor;
                        rttyBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_RTTY_Filter = multiResult[1];
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "FM":
                        fmBTN.ForeColor = selectedButtonColor;
                        fmBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_FM_Filter = multiResult[1];
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    // WFM lights pskBTN and writes vfoA_PSK_Filter, so WFM, PSK and DD reports
                    // share one remembered filter value.
                    case "WFM":
                        pskBTN.ForeColor = selectedButtonColor;
                        pskBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_PSK_Filter = multiResult[1];
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "CW-R":
                        cwrBTN.ForeColor = selectedButtonColor;
                        cwrBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_CWR_Filter = multiResult[1];
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "RTTY-R":
                        rttyRBTN.ForeColor = selectedButtonColor;
                        rttyRBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_RTTYR_Filter = multiResult[1];
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "PSK":
                        pskBTN.ForeColor = selectedButtonColor;
                        pskBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_PSK_Filter = multiResult[1];
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        // For PSK and PSK-R the track button is reset only when icomModel is none
                        // of IC-9700, IC-7100 or IC-705. On those three models it keeps whatever
                        // it showed, even with tracking off.
                        if (!(icomModel == "IC-9700" || icomModel == "IC-7100" || icomModel == "IC-705"))
                        {
                            if (trackingActive == false)
                            {
                                trackBTN.Text = "Tr-Du";
                                trackBTN.ForeColor = unselectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Popup;
                            }
                        }

                        break;
                    case "PSK-R":
                        pskRBTN.ForeColor = selectedButtonColor;
                        pskRBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_PSKR_Filter = multiResult[1];
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        if (!(icomModel == "IC-9700" || icomModel == "IC-7100" || icomModel == "IC-705"))
                        {
                            if (trackingActive == false)
                            {
                                trackBTN.Text = "Tr-Du";
                                trackBTN.ForeColor = unselectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Popup;
                            }
                        }
                        break;
                    // DV is shown on the PSK-R button and its filter goes to the PSK-R slot;
                    // unlike PSK-R it never resets the track button.
                    case "DV":
                        pskRBTN.ForeColor = selectedButtonColor;
                        pskRBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_PSKR_Filter = multiResult[1];
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "DD":
                        pskBTN.ForeColor = selectedButtonColor;
                        pskBTN.FlatStyle = FlatStyle.Standard;
                        vfoA_PSK_Filter = multiResult[1];
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                }

                // The filter number selects exactly one of the three filter buttons and dims the
                // other two, and dataModeFilter is set to the same value, so that field follows
                // normal-mode reports as well as data-mode ones. Any value other than "01", "02"
                // or "03" leaves the filter buttons and dataModeFilter unchanged. For example, a
                // report of "04" keeps the previous filter highlighted while filter above already
                // holds "04".
                switch (multiResult[1])
                {
                    case "01":
                        filter1BTN.ForeColor = selectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Standard;
                        filter2BTN.ForeColor = unselectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Popup;
                        filter3BTN.ForeColor = unselectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Popup;
                        dataModeFilter = "01";
                        break;
                    case "02":
                        filter1BTN.ForeColor = unselectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Popup;
                        filter2BTN.ForeColor = selectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Standard;
                        filter3BTN.ForeColor = unselectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Popup;
                        dataModeFilter = "02";
                        break;
                    case "03":
                        filter1BTN.ForeColor = unselectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Popup;
                        filter2BTN.ForeColor = unselectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Popup;
                        filter3BTN.ForeColor = selectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Standard;
                        dataModeFilter = "03";
                        break;
                }
            }
        }

        /// <summary>
        /// Handles a three-part data-mode report: multiResult[1] is the data mode and
        /// multiResult[2] the filter, while multiResult[0] is not read. It neither calls
        /// ClearModeButtons nor touches mode, filter or the per-VFO filter slots, so it updates
        /// only the DATA button and the filter buttons. The array needs at least three entries.
        /// </summary>
        private void UpdateDataModeFilter(string[] multiResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string[]>(UpdateDataModeFilter), new object[] { multiResult });
                return;
            }
            else
            {
                // The DATA button's text carries the data mode number, so "02" lights the button
                // as DATA-2, and dataModeMode keeps the same two-digit code. An unlisted value
                // leaves the button and the field as they were.
                switch (multiResult[1])
                {
                    case "01":
                        dataBTN.ForeColor = selectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Standard;
                        dataBTN.Text = "DATA-1";
                        dataModeMode = "01";
                        break;
                    case "02":
                        dataBTN.ForeColor = selectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Standard;
                        dataBTN.Text = "DATA-2";
                        dataModeMode = "02";
                        break;
                    case "03":
                        dataBTN.ForeColor = selectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Standard;
                        dataBTN.Text = "DATA-3";
                        dataModeMode = "03";
                        break;
                    // Both "00" and "OFF" mean data mode off and are stored as "00", so code
                    // reading dataModeMode sees one off value whichever form the report used.
                    case "00":
                    case "OFF":
                        dataBTN.ForeColor = unselectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Popup;
                        dataBTN.Text = "DATA";
                        dataModeMode = "00";
                        break;
                }
                // Same three-way filter selection as in the other update methods. It sets
                // dataModeFilter but not filter, so after a data-mode report the two fields can
                // hold different values.
                switch (multiResult[2])
                {
                    case "01":
                        filter1BTN.ForeColor = selectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Standard;
                        filter2BTN.ForeColor = unselectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Popup;
                        filter3BTN.ForeColor = unselectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Popup;
                        dataModeFilter = "01";
                        break;
                    case "02":
                        filter1BTN.ForeColor = unselectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Popup;
                        filter2BTN.ForeColor = selectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Standard;
                        filter3BTN.ForeColor = unselectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Popup;
                        dataModeFilter = "02";
                        break;
                    case "03":
                        filter1BTN.ForeColor = unselectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Popup;
                        filter2BTN.ForeColor = unselectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Popup;
                        filter3BTN.ForeColor = selectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Standard;
                        dataModeFilter = "03";
                        break;
                }
            }
        }

        /// <summary>
        /// Handles the full three-part report: multiResult[0] is the mode, multiResult[1] the data
        /// mode and multiResult[2] the filter. It does the work of both methods above, and also
        /// routes the values to VFO A or VFO B by activeVFO. A VFO selection report must therefore
        /// have been handled first for the values to land on the right VFO.
        /// </summary>
        private void UpdateModeFilter(string[] multiResult)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string[]>(UpdateModeFilter), new object[] { multiResult });
                return;
            }
            else
            {
                ClearModeButtons();
                if (multiResult[0] != "FM")
                {
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
                // activeVFO holds "A" or "B" as set by UpdateVFOSelection. Any value other than
                // "A", null included, sends the report to the VFO B fields. Only the B branch
                // writes subMode, so subMode keeps the last mode seen while B was active.
                if (activeVFO == "A")
                {
                    modeVFO_A = multiResult[0];
                    mode = multiResult[0];
                    filter = multiResult[2];
                }
                else
                {
                    modeVFO_B = multiResult[0];
                    mode = multiResult[0];
                    subMode = multiResult[0];
                    filter = multiResult[2];
                }

                // As in the basic handler, each mode lights its button. Here it also brings a
                // label forward and stores the filter in the slot of the active VFO; for example,
                // USB on VFO B writes vfoB_USB_Filter. The shared buttons and slots are the same:
                // WFM, PSK and DD use the PSK ones, and PSK-R and DV the PSK-R ones.
                switch (multiResult[0])
                {
                    case "LSB":
                        lsbBTN.ForeColor = selectedButtonColor;
                        lsbBTN.FlatStyle = FlatStyle.Standard;
                        // micLBL is raised for every mode except CW and CW-R, which raise
                        // sideToneLBL instead, so the label on top follows the last mode reported.
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_LSB_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_LSB_Filter = multiResult[2];
                        }
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "USB":
                        usbBTN.ForeColor = selectedButtonColor;
                        usbBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_USB_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_USB_Filter = multiResult[2];
                        }
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "AM":
                        amBTN.ForeColor = selectedButtonColor;
                        amBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_AM_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_AM_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        sharpIFBTN.FlatStyle = FlatStyle.Popup;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.FlatStyle = FlatStyle.Popup;
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    // CW puts the side-tone label on top in place of the microphone label, and
                    // CW-R does the same further down.
                    case "CW":
                        cwBTN.ForeColor = selectedButtonColor;
                        cwBTN.FlatStyle = FlatStyle.Standard;
                        sideToneLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_CW_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_CW_Filter = multiResult[2];
                        }
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "RTTY":
                        rttyBTN.ForeColor = selectedButtonColor;
                        rttyBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_RTTY_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_RTTY_Filter = multiResult[2];
                        }
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "FM":
                        fmBTN.ForeColor = selectedButtonColor;
                        fmBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_FM_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_FM_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "WFM":
                        pskBTN.ForeColor = selectedButtonColor;
                        pskBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_PSK_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_PSK_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "CW-R":
                        cwrBTN.ForeColor = selectedButtonColor;
                        cwrBTN.FlatStyle = FlatStyle.Standard;
                        sideToneLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_CWR_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_CWR_Filter = multiResult[2];
                        }
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        break;
                    case "RTTY-R":
                        rttyRBTN.ForeColor = selectedButtonColor;
                        rttyRBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_RTTYR_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_RTTYR_Filter = multiResult[2];
                        }
                        if (trackingActive == false)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    // Unlike UpdateBasicModeFilter, PSK and PSK-R here never reset the track
                    // button, whatever icomModel holds.
                    case "PSK":
                        pskBTN.ForeColor = selectedButtonColor;
                        pskBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_PSK_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_PSK_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "PSK-R":
                        pskRBTN.ForeColor = selectedButtonColor;
                        pskRBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_PSKR_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_PSKR_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                    case "DV":
                        pskRBTN.ForeColor = selectedButtonColor;
                        pskRBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_PSKR_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_PSKR_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        // For DV the IF buttons also get the popup style; the FM and data modes
                        // around it change only their colour.
                        sharpIFBTN.FlatStyle = FlatStyle.Popup;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    case "DD":
                        pskBTN.ForeColor = selectedButtonColor;
                        pskBTN.FlatStyle = FlatStyle.Standard;
                        micLBL.BringToFront();
                        if (activeVFO == "A")
                        {
                            vfoA_PSK_Filter = multiResult[2];
                        }
                        else
                        {
                            vfoB_PSK_Filter = multiResult[2];
                        }
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        break;
                }

                // The data mode code gives the DATA button its text, for example "03" lights it as
                // DATA-3, and dataModeMode keeps the code. Only "00" turns it off here. An "OFF"
                // value, which UpdateDataModeFilter accepts, matches no case and leaves the button
                // as it was.
                switch (multiResult[1])
                {
                    case "00":
                        dataBTN.ForeColor = unselectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Popup;
                        dataBTN.Text = "DATA";
                        dataModeMode = "00";
                        break;
                    case "01":
                        dataBTN.ForeColor = selectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Standard;
                        dataBTN.Text = "DATA-1";
                        dataModeMode = "01";
                        break;
                    case "02":
                        dataBTN.ForeColor = selectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Standard;
                        dataBTN.Text = "DATA-2";
                        dataModeMode = "02";
                        break;
                    case "03":
                        dataBTN.ForeColor = selectedButtonColor;
                        dataBTN.FlatStyle = FlatStyle.Standard;
                        dataBTN.Text = "DATA-3";
                        dataModeMode = "03";
                        break;
                }


                // The filter buttons and dataModeFilter follow multiResult[2], the same value
                // already stored in filter and in the per-mode slot above. Values outside "01" to
                // "03" leave the buttons and dataModeFilter as they were.
                switch (multiResult[2])
                {
                    case "01":
                        filter1BTN.ForeColor = selectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Standard;
                        filter2BTN.ForeColor = unselectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Popup;
                        filter3BTN.ForeColor = unselectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Popup;
                        dataModeFilter = "01";
                        break;
                    case "02":
                        filter1BTN.ForeColor = unselectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Popup;
                        filter2BTN.ForeColor = selectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Standard;
                        filter3BTN.ForeColor = unselectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Popup;
                        dataModeFilter = "02";
                        break;
                    case "03":
                        filter1BTN.ForeColor = unselectedButtonColor;
                        filter1BTN.FlatStyle = FlatStyle.Popup;
                        filter2BTN.ForeColor = unselectedButtonColor;
                        filter2BTN.FlatStyle = FlatStyle.Popup;
                        filter3BTN.ForeColor = selectedButtonColor;
                        filter3BTN.FlatStyle = FlatStyle.Standard;
                        dataModeFilter = "03";
                        break;
                }
            }
            
        }

        /// <summary>
        /// Reflects the radio's dual-watch state on its button and in dualWatchStatus, which it
        /// reduces to the two values "OFF" and "ON".
        /// </summary>
        private void UpdateDualWatch(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDualWatch), new object[] { status });
                return;
            } else
            {
                // Only the exact string "OFF" counts as off; any other value, null included, is
                // treated as on.
                if (status == "OFF")
                {
                    dualWatchBTN.ForeColor = unselectedButtonColor;
                    dualWatchBTN.FlatStyle = FlatStyle.Popup;
                    dualWatchStatus = "OFF";
                }
                else
                {
                    dualWatchBTN.ForeColor = selectedButtonColor;
                    dualWatchBTN.FlatStyle = FlatStyle.Standard;
                    dualWatchStatus = "ON";
                }

            }
        }

        /// <summary>
        /// Applies a receive or transmit report. It records transceiverStatus, shows or hides the
        /// transmit indicator, and changes which meter panel sits on top when switchMeterOnTransmit
        /// is set. Values other than "RX" and "TX" are ignored entirely.
        /// </summary>
        private void UpdateTransceiverStatus(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTransceiverStatus), new object[] { status });
                return;
            }
            else
            {
                switch (status)
                {
                    case "RX":
                        transceiverStatus = "RX";
                        transmitIndicator.Visible = false;
                        rxtxBTN.ForeColor = unselectedButtonColor;
                        rxtxBTN.FlatStyle = FlatStyle.Popup;
                        
                        // On return to receive, the S-meter panel is brought back to the front
                        // whichever meter the transmit branch raised.
                        if (switchMeterOnTransmit)
                        {
                            smeterPanel.BringToFront();
                        }
                        break;
                    case "TX":
                        transceiverStatus = "TX";
                        transmitIndicator.Visible = true;
                        rxtxBTN.ForeColor = selectedButtonColor;
                        rxtxBTN.FlatStyle = FlatStyle.Standard;
                        
                        if (switchMeterOnTransmit)
                        {
                            // In CW or CW-R with includeCW off, the method returns before touching
                            // the panels, so the receive meter stays in front while transmitting.
                            // Status and indicator have already been set above. The mode checked
                            // is the one last stored by the mode handlers in this class.
                            if ((mode == "CW" | mode == "CW-R") && includeCW == false)
                            {
                                return;
                            }
                            // activeMainMeter names the panel to show while transmitting; for
                            // example, "swr" raises swrPanel2. "sMeter" keeps the S-meter panel,
                            // and an unknown name leaves whatever panel is on top.
                            switch (activeMainMeter)
                            {
                                case "sMeter":
                                    smeterPanel.BringToFront();
                                    break;
                                case "swr":
                                    swrPanel2.BringToFront();
                                    break;
                                case "alc":
                                    alcPanel2.BringToFront();
                                    break;
                                case "vdd":
                                    vddPanel2.BringToFront();
                                    break;
                                case "id":
                                    idPanel2.BringToFront();
                                    break;
                                case "power":
                                    poPanel2.BringToFront();
                                    break;
                                case "comp":
                                    compPanel2.BringToFront();
                                    break;
                                default:
                                    break;
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Applies an antenna report where result[0] is the antenna number "1" to "4" and result[1]
        /// is the receive-antenna state, "OFF" or any other value for on. Besides updating the
        /// antenna and receive-antenna buttons, it can send a command back through IcomBackEnd when
        /// the AlwaysUseRxAnt1 setting is on.
        /// </summary>
        private void UpdateAntenna(string[] result)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<string[]>(UpdateAntenna), new object[] { result });
                return;
            }
            else
            {
                // Each branch labels the antenna button with the number and stores it in antenna.
                // A number outside 1 to 4 leaves both unchanged, but the receive-antenna button
                // below is still updated.
                if (result[0] == "1")
                {
                    antBTN.Text = "Ant 1";
                    antBTN.ForeColor = selectedButtonColor;
                    antBTN.FlatStyle = FlatStyle.Standard;
                    antenna = "1";
                    // The setting is checked for each of the four antennas, not only antenna 1,
                    // and the command re-sends the current antenna number with the receive antenna
                    // on. For example, a report of "3" and "OFF" sends Set_Antenna("3", "ON").
                    if (Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        // This check reads the receive-antenna state from this report, not from
                        // the button, which is only updated further down.
                        if (result[1] == "OFF")
                        {
                            // The radio is asked to turn the receive antenna on only while the
                            // AlwaysUseRxAnt1 setting is set and this report shows it off. This
                            // keeps repeated reports from sending the command again each time.
                            IcomBackEnd.Set_Antenna("1", "ON");
                        }
                    }
                }
                else if (result[0] == "2")
                {
                    antBTN.Text = "Ant 2";
                    antBTN.ForeColor = selectedButtonColor;
                    antBTN.FlatStyle = FlatStyle.Standard;
                    antenna = "2";
                    if (Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        if (result[1] == "OFF")
                        {
                            IcomBackEnd.Set_Antenna("2", "ON");
                        }
                    }
                }
                else if (result[0] == "3")
                {
                    antBTN.Text = "Ant 3";
                    antBTN.ForeColor = selectedButtonColor;
                    antBTN.FlatStyle = FlatStyle.Standard;
                    antenna = "3";
                    if (Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        if (result[1] == "OFF")
                        {
                            IcomBackEnd.Set_Antenna("3", "ON");
                        }
                    }
                }
                else if (result[0] == "4")
                {
                    antBTN.Text = "Ant 4";
                    antBTN.ForeColor = selectedButtonColor;
                    antBTN.FlatStyle = FlatStyle.Standard;
                    antenna = "4";
                    if (Properties.Settings.Default.AlwaysUseRxAnt1)
                    {
                        if (result[1] == "OFF")
                        {
                            IcomBackEnd.Set_Antenna("4", "ON");
                        }
                    }
                }
                // The receive-antenna button shows the reported state, not the one just requested.
                // After Set_Antenna is sent, the button stays dimmed until a later report shows
                // the receive antenna on.
                if (result[1] == "OFF")
                {
                    rxAntBTN.ForeColor = unselectedButtonColor;
                    rxAntBTN.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    rxAntBTN.ForeColor = selectedButtonColor;
                    rxAntBTN.FlatStyle = FlatStyle.Standard;
                }
            }
        }

        /// <summary>
        /// Marks VFO A or B as active on its two buttons and in activeVFO, which UpdateModeFilter
        /// reads to route mode and filter values.
        /// </summary>
        private void UpdateVFOSelection(string vfo)
        {
            if (this.InvokeRequired)
            {
                Invoke(new Action<string>(UpdateVFOSelection), new object[] { vfo });
                return;
            } else
            {
                // Only "A" and "B" change the buttons and activeVFO; any other value leaves them
                // as they were.
                switch (vfo)
                {
                    case "A":
                        vfoABTN.ForeColor = selectedButtonColor;
                        vfoABTN.FlatStyle = FlatStyle.Standard;
                        vfoBBTN.ForeColor = unselectedButtonColor;
                        vfoBBTN.FlatStyle = FlatStyle.Popup;
                        activeVFO = "A";
                        break;
                    case "B":
                        vfoBBTN.ForeColor = selectedButtonColor;
                        vfoBBTN.FlatStyle = FlatStyle.Standard;
                        vfoABTN.ForeColor = unselectedButtonColor;
                        vfoABTN.FlatStyle = FlatStyle.Popup;
                        activeVFO = "B";
                        break;
                }
                // updateVFO_Labels is called with the raw value even when it matched neither case.
                // It runs only after activeVFO has been set, so it sees the new selection if it
                // reads that field.
                updateVFO_Labels(vfo);
            }
        }
    }
}
