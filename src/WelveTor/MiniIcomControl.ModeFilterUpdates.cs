/*
 * These methods take status reports from the radio, as mode, data-mode, filter, dual-watch,
 * transmit, antenna and VFO values, and copy them onto the form's buttons, panels and cached
 * fields. Each method first re-invokes itself on the UI thread when called from another thread,
 * and only then touches controls or fields. They share state: UpdateVFOSelection writes activeVFO,
 * and UpdateModeFilter reads it to choose which VFO's per-mode filter cache to fill. The mode
 * methods write mode, which UpdateTransceiverStatus later reads to decide meter switching, and
 * UpdateAntenna can send an antenna command back through IcomBackEnd.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Media;
using System.Runtime.CompilerServices;
using WelveTor.Properties;
using static WelveTor.Freinds;
using Mitov.InstrumentLab;
using Mitov;
using System.Timers;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        /// <summary>
        /// Applies a two-field mode report to the display: multiResult[0] is the mode name and
        /// multiResult[1] is the filter code "01", "02" or "03". It always writes the VFO A fields,
        /// whatever activeVFO holds, and it does not touch the DATA button. An array shorter than
        /// two elements throws IndexOutOfRangeException. An unknown mode still overwrites mode and
        /// filter but lights no mode button.
        /// </summary>
        private void UpdateBasicModeFilter(string[] multiResult)
        {
            // WinForms controls may only be changed on the thread that created them. Invoke runs
            // this same method on that thread and blocks the caller until it finishes, and the
            // return stops the body from running a second time on the calling thread.
            if (InvokeRequired)
            {
                Invoke(new Action<string[]>(UpdateBasicModeFilter), new object[] { multiResult });
                return;
            }

            // Runs before the mode switch below, which styles only the button for the reported
            // mode and never restyles the other mode buttons itself.
            ClearModeButtons();

            // The FM tone button is popped out for every mode except FM. In FM its style is left
            // as it was, so a tone setting already shown stays visible.
            if (multiResult[0] != "FM")
            {
                fmToneBTN.ForeColor = unselectedButtonColor;
                fmToneBTN.FlatStyle = FlatStyle.Popup;
            }

            // These fields take the raw report even when the switch below matches no case. filter
            // may then hold a code the filter switch does not recognise.
            modeVFO_A = multiResult[0];
            mode = multiResult[0];
            filter = multiResult[1];
            // Each recognised mode lights its button and stores the filter code in that mode's VFO
            // A cache. For example, "LSB" with "03" lights lsbBTN and sets vfoA_LSB_Filter to
            // "03". The track button is reset only when trackingActive is false, and FM, WFM, DV
            // and DD never reset it.
            switch (multiResult[0])
            {
                case "LSB":
                    lsbBTN.ForeColor = selectedButtonColor;
                    lsbBTN.FlatStyle = FlatStyle.Standard;
                    vfoA_LSB_Filter = multiResult[1];
                    // When tracking is active, the track button keeps its current text and style
                    // so the tracking state stays visible.
                    if (!trackingActive)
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
                    if (!trackingActive)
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
                    // AM pops both IF-shape buttons and also resets their FlatStyle. RTTY, FM,
                    // WFM, RTTY-R, PSK, PSK-R, DV and DD change only their ForeColor.
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    if (!trackingActive)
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
                    if (!trackingActive)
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
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    if (!trackingActive)
                    {
                        trackBTN.Text = "Tr-Du";
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                    break;
                case "FM":
                    fmBTN.ForeColor = selectedButtonColor;
                    fmBTN.FlatStyle = FlatStyle.Standard;
                    vfoA_FM_Filter = multiResult[1];
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    break;
                // WFM lights the PSK button and writes vfoA_PSK_Filter. That cache slot is shared
                // with the PSK and DD cases.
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
                    if (!trackingActive)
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
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    if (!trackingActive)
                    {
                        trackBTN.Text = "Tr-Du";
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                    break;
                case "PSK":
                    pskBTN.ForeColor = selectedButtonColor;
                    pskBTN.FlatStyle = FlatStyle.Standard;
                    vfoA_PSK_Filter = multiResult[1];
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    // For IC-9700, IC-7100 and IC-705 the track button is left untouched in PSK.
                    // For any other model string it is reset when tracking is inactive, as in the
                    // voice modes.
                    if (icomModel != "IC-9700" && icomModel != "IC-7100" && icomModel != "IC-705")
                    {
                        if (!trackingActive)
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
                    // The same model check applies to PSK-R, so on those three models a PSK-R
                    // report never changes the track button.
                    if (icomModel != "IC-9700" && icomModel != "IC-7100" && icomModel != "IC-705")
                    {
                        if (!trackingActive)
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Popup;
                        }
                    }
                    break;
                // DV lights the PSK-R button and stores its filter in vfoA_PSKR_Filter, the slot
                // PSK-R also uses. DD, below, shares the PSK button and slot.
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
            // Exactly one of the three filter buttons is shown selected, and dataModeFilter
            // mirrors the code. For example, "02" selects filter2BTN, pops out filters 1 and 3 and
            // sets dataModeFilter to "02". Any other code leaves all three buttons and
            // dataModeFilter as they were.
            switch (multiResult[1])
            {
                case "01":
                    filter1BTN.ForeColor = selectedButtonColor;
                    filter1BTN.FlatStyle = FlatStyle.Standard;
                    filter2BTN.ForeColor = unselectedButtonColor;
                    filter2BTN.FlatStyle = FlatStyle.Popup;
                    filter3BTN.ForeColor = unselectedButtonColor;
                    filter3BTN.FlatStyle = FlatStyle.Popup;
                    // dataModeFilter is written here as well as in the data-mode methods, so it
                    // always holds the last filter code seen from any of the three update paths.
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
        /// <summary>
        /// Applies a data-mode report. multiResult[1] is the data mode and multiResult[2] is the
        /// filter code, while multiResult[0] is not read. The array needs at least three elements.
        /// Mode buttons, mode, filter and the per-VFO caches are left unchanged.
        /// </summary>
        private void UpdateDataModeFilter(string[] multiResult)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string[]>(UpdateDataModeFilter), new object[] { multiResult });
                return;
            }

            // "00" and "OFF" both mean data mode is off, and "01" to "03" select DATA-1 to DATA-3.
            // For example, "02" lights dataBTN, labels it "DATA-2" and stores "02" in
            // dataModeMode. Any other value leaves the button and dataModeMode unchanged.
            switch (multiResult[1])
            {
                case "00":
                case "OFF":
                    dataBTN.ForeColor = unselectedButtonColor;
                    dataBTN.FlatStyle = FlatStyle.Popup;
                    // The label is reset to the plain "DATA" text so that an earlier "DATA-n"
                    // label does not remain while data mode is off.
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
            // Uses the same filter mapping as the other update methods: "01" to "03" select one
            // filter button and update dataModeFilter, and other codes change nothing.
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
        /// <summary>
        /// Applies a full mode report. multiResult[0] is the mode, multiResult[1] the data mode and
        /// multiResult[2] the filter code, so the array needs three elements. Unlike
        /// UpdateBasicModeFilter, it routes the filter into the VFO A or VFO B cache by activeVFO,
        /// moves the mic or side-tone label to the front, and updates the DATA button.
        /// </summary>
        private void UpdateModeFilter(string[] multiResult)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string[]>(UpdateModeFilter), new object[] { multiResult });
                return;
            }

            // As in the basic update, this runs before the mode switch, which lights only the
            // reported mode's button.
            ClearModeButtons();

            if (multiResult[0] != "FM")
            {
                fmToneBTN.ForeColor = unselectedButtonColor;
                fmToneBTN.FlatStyle = FlatStyle.Popup;
            }

            // Any activeVFO value other than exactly "A", including null, takes the VFO B branch.
            // activeVFO must therefore already reflect the radio's selection, as set by
            // UpdateVFOSelection, before this report arrives.
            if (activeVFO == "A")
            {
                modeVFO_A = multiResult[0];
                mode = multiResult[0];
                filter = multiResult[2];
            }
            else
            {
                // Only the VFO B branch writes subMode. In the VFO A branch subMode keeps its
                // previous value.
                modeVFO_B = multiResult[0];
                modeVFO_B = multiResult[0];
                mode = multiResult[0];
                subMode = multiResult[0];
                filter = multiResult[2];
            }

            // Each case lights one mode button, brings either sideToneLBL (CW and CW-R) or micLBL
            // (all other listed modes) to the front, and stores multiResult[2] in the active VFO's
            // slot for that mode. An unrecognised mode moves neither label.
            switch (multiResult[0])
            {
                case "LSB":
                    lsbBTN.ForeColor = selectedButtonColor;
                    lsbBTN.FlatStyle = FlatStyle.Standard;
                    // Bringing micLBL forward covers any control placed at the same spot, such as
                    // sideToneLBL in the CW cases, so the visible label follows the current mode.
                    micLBL.BringToFront();
                    if (activeVFO == "A")
                    {
                        vfoA_LSB_Filter = multiResult[2];
                    }
                    else
                    {
                        vfoB_LSB_Filter = multiResult[2];
                    }
                    // The track button is reset only for LSB, USB, AM, CW, RTTY, CW-R and RTTY-R,
                    // and only while tracking is inactive. Here PSK and PSK-R never reset it,
                    // unlike in the basic update.
                    if (!trackingActive)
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
                    if (!trackingActive)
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
                    if (!trackingActive)
                    {
                        trackBTN.Text = "Tr-Du";
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                    break;
                case "CW":
                    cwBTN.ForeColor = selectedButtonColor;
                    cwBTN.FlatStyle = FlatStyle.Standard;
                    // CW shows the side-tone label in place of the mic label, and CW-R below does
                    // the same.
                    sideToneLBL.BringToFront();
                    if (activeVFO == "A")
                    {
                        vfoA_CW_Filter = multiResult[2];
                    }
                    else
                    {
                        vfoB_CW_Filter = multiResult[2];
                    }
                    if (!trackingActive)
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
                    if (!trackingActive)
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
                // WFM shares the PSK button and the PSK filter slot of the active VFO with the PSK
                // and DD cases.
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
                    if (!trackingActive)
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
                    if (!trackingActive)
                    {
                        trackBTN.Text = "Tr-Du";
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    break;
                // In this path PSK has no model check and no track-button reset.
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
                // DV maps onto the PSK-R button and PSK-R filter slot. Like AM, it resets both
                // ForeColor and FlatStyle of the IF-shape buttons.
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

            // Unlike UpdateDataModeFilter, this switch accepts only "00" for data off. An "OFF"
            // value here leaves the DATA button and dataModeMode unchanged.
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
            // multiResult[2] drives both the per-VFO cache above and the filter buttons here. For
            // example, "01" selects filter1BTN and sets dataModeFilter to "01".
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

        /// <summary>
        /// Only the exact string "OFF" shows dual watch as off. Any other value, including an empty
        /// string, shows it on. dualWatchStatus is stored as either "OFF" or "ON", never as the raw
        /// input.
        /// </summary>
        private void UpdateDualWatch(string status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateDualWatch), new object[] { status });
                return;
            }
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
        /// <summary>
        /// Accepts "RX" or "TX". Any other status, including a different case, changes nothing, so
        /// transceiverStatus keeps its last value.
        /// </summary>
        private void UpdateTransceiverStatus(string status)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateTransceiverStatus), new object[] { status });
                return;
            }
            switch (status)
            {
                case "RX":
                    transceiverStatus = "RX";
                    transmitIndicator.Visible = false;
                    rxtxBTN.ForeColor = unselectedButtonColor;
                    rxtxBTN.FlatStyle = FlatStyle.Popup;
                    // The S-meter panel comes back to the front on receive only when meter
                    // switching on transmit is enabled. Otherwise the meter panel chosen earlier
                    // stays in place.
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
                        // In CW or CW-R with includeCW false, the method returns before changing
                        // the meter panel. transceiverStatus, the transmit indicator and the RX/TX
                        // button have already been set to TX by then. The check reads mode as last
                        // written by the mode update methods.
                        if (
                            (!includeCW) && 
                            (mode == "CW" || mode == "CW-R"))
                        {
                            return;
                        }
                        // activeMainMeter picks the panel brought forward during transmit. For
                        // example, "swr" shows swrPanel2 and "power" shows poPanel2. A value not
                        // listed leaves the current panel in front.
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
                        }
                    }
                    break;

            }

        }
        /// <summary>
        /// result[0] is the antenna number "1" to "4" and result[1] is the receive-antenna state,
        /// where "OFF" means off. A number outside that range leaves antBTN and antenna unchanged,
        /// but the RX ANT button is still restyled from result[1]. The array needs two elements.
        /// </summary>
        private void UpdateAntenna(string[] result)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string[]>(UpdateAntenna), new object[] { result });
                return;
            }
            // The four branches differ only in the antenna number used for the label, the antenna
            // field and the command sent back.
            if (result[0] == "1")
            {
                antBTN.Text = "Ant 1";
                antBTN.ForeColor = selectedButtonColor;
                antBTN.FlatStyle = FlatStyle.Standard;
                antenna = "1";
                if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                {
                    // With AlwaysUseRxAnt1 set, the receive antenna is only requested when this
                    // report says it is off; the RX ANT button is only restyled further down.
                    if (result[1] == "OFF") // don't toggle it back off.
                    {
                        // For example, with the setting on, the report {"1","OFF"} sends
                        // Set_Antenna("1", "ON") for the same antenna. A report that already says
                        // the receive antenna is on sends nothing, so an echoed report does not
                        // trigger another command.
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
                if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                {
                    if (result[1] == "OFF") // don't toggle it back off.
                    {
                        // Passes the current antenna number, so this request leaves antenna 2
                        // selected and asks only for the receive antenna to be turned on.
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
                if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                {
                    if (result[1] == "OFF") // don't toggle it back off.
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
                if (WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1)
                {
                    if (result[1] == "OFF") // don't toggle it back off.
                    {
                        IcomBackEnd.Set_Antenna("4", "ON");
                    }
                }
            }
            // This follows the value in this report only. After a Set_Antenna request above, the
            // button still shows off until a later report says otherwise. Any value other than
            // exactly "OFF" shows the button as selected.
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
        /// <summary>
        /// Only "A" or "B" change the two VFO buttons and activeVFO, which UpdateModeFilter reads
        /// to route filter codes. Any other value leaves both buttons and activeVFO unchanged.
        /// </summary>
        private void UpdateVFOSelection(string vfo)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(UpdateVFOSelection), new object[] { vfo });
                return;
            }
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
            // Called outside the switch, so it receives the raw vfo value even when that value
            // matched neither "A" nor "B".
            updateVFO_Labels(vfo);
        }
       
    }
}
