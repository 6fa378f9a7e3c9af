/*
 * These are the event handlers of a WinForms window that controls an Icom radio through the static
 * IcomBackEnd. Most handlers branch on the icomModel string and on activeVFO ("A" or "B") to pick
 * which backend command to send. Many buttons keep their own state in their Text or ForeColor, so
 * each click reads that state, moves to the next one and sends the matching command. The
 * FormClosing handler records which windows and meter were in use and closes the child windows and
 * auto-launched programs. It then stops scope output, may power the radio off, shuts down the
 * serial or network link and saves the window position. The public setters at the end take
 * frequency strings from other forms and apply the transverter offset before sending them.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using WelveTor.Properties;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        #region Misc Functions
        /// <summary>
        /// Steps the data-mode setting on each click, using the button's Text as the current state
        /// and sending the matching data code with the active VFO's current mode and the current
        /// filter.
        /// </summary>
        private void dataBTN_Click(object sender, EventArgs e)
        {


            // The IC-9700 takes a different backend command with no VFO letter, so it has its own
            // branch below.
            if (icomModel != "IC-9700")
            {
                // These models cycle through four states: DATA, DATA-1, DATA-2, DATA-3 and back to
                // DATA. Any other model except the IC-7300 and IC-9700 matches no branch, so the
                // click does nothing.
                if (icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7600" || icomModel == "IC-7100" || icomModel == "IC-7700" || icomModel == "IC-7800" || icomModel == "IC-705")
                {
                    // The button label is the only record of the data state here. For example, a
                    // label of "DATA-1" makes the next click send code "02" and show "DATA-2".
                    if (dataBTN.Text == "DATA")
                    {
                        dataBTN.Text = "DATA-1";
                        dataBTN.ForeColor = selectedButtonColor;
                        if (activeVFO == "A")
                        {
                            // The arguments are the VFO letter, that VFO's current mode, the
                            // two-digit data code ("01" for DATA-1) and the current filter, so
                            // only the data setting changes.
                            IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, "01", filter);
                        }
                        else
                        {
                            IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, "01", filter);
                        }
                    }
                    else if (dataBTN.Text == "DATA-1")
                    {
                        dataBTN.Text = "DATA-2";
                        dataBTN.ForeColor = selectedButtonColor;
                        if (activeVFO == "A")
                        {
                            IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, "02", filter);
                        }
                        else
                        {
                            IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, "02", filter);
                        }
                    }
                    else if (dataBTN.Text == "DATA-2")
                    {
                        dataBTN.Text = "DATA-3";
                        dataBTN.ForeColor = selectedButtonColor;
                        if (activeVFO == "A")
                        {
                            IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, "03", filter);
                        }
                        else
                        {
                            IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, "03", filter);
                        }
                    }
                    else if (dataBTN.Text == "DATA-3")
                    {
                        // DATA-3 wraps back to plain DATA. Code "00" turns data mode off, and the
                        // label goes back to the unselected colour.
                        dataBTN.Text = "DATA";
                        dataBTN.ForeColor = unselectedButtonColor;
                        if (activeVFO == "A")
                        {
                            IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, "00", filter);
                        }
                        else
                        {
                            IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, "00", filter);
                        }

                    }
                }
                else if (icomModel == "IC-7300")
                {
                    // The IC-7300 has only two states, DATA and DATA-1. If the label holds
                    // "DATA-2" or "DATA-3" when this model is active, no branch matches and
                    // nothing is sent.
                    if (dataBTN.Text == "DATA")
                    {
                        dataBTN.Text = "DATA-1";
                        dataBTN.ForeColor = selectedButtonColor;
                        if (activeVFO == "A")
                        {
                            IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, "01", filter);
                        }
                        else
                        {
                            IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, "01", filter);
                        }
                    }
                    else if (dataBTN.Text == "DATA-1")
                    {
                        dataBTN.Text = "DATA";
                        dataBTN.ForeColor = unselectedButtonColor;
                        if (activeVFO == "A")
                        {
                            IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, "00", filter);
                        }
                        else
                        {
                            IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, "00", filter);
                        }
                    }
                }
            }
            else if (icomModel == "IC-9700")
            {
                // On the IC-9700 the button is a plain on/off toggle. FlatStyle marks the state
                // visually, Standard for on and Popup for off.
                if (dataBTN.Text == "DATA")
                {
                    dataBTN.Text = "DATA-1";
                    dataBTN.ForeColor = selectedButtonColor;
                    dataBTN.FlatStyle = FlatStyle.Standard;
                    // Set_Data_Mode_Filter takes a data code and a filter value, with no VFO
                    // letter and no mode name.
                    IcomBackEnd.Set_Data_Mode_Filter("01", "01");
                }
                else
                {
                    // Any label other than "DATA" counts as on, so this branch turns data off and
                    // resets the label, colour and style.
                    IcomBackEnd.Set_Data_Mode_Filter("00", "OFF");
                    dataBTN.Text = "DATA";
                    dataBTN.ForeColor = unselectedButtonColor;
                    dataBTN.FlatStyle = FlatStyle.Popup;

                }
            }
        }

        /// <summary>
        /// Selects the PSK mode for the active VFO, using a filter kept per VFO. Each filter field
        /// gets a default the first time it is used while still null.
        /// </summary>
        private void pskBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (icomModel == "IC-7100")
                {

                    // The IC-7100 branch only ever targets VFO A, and the default filter for this
                    // model is "01".
                    if (vfoA_PSK_Filter == null)
                    {
                        vfoA_PSK_Filter = "01";
                    }

                    IcomBackEnd.Set_Mode_Filter("A", "WFM", "00", vfoA_PSK_Filter);

                }
                else if (icomModel == "IC-705")
                {
                    // The IC-705 picks its VFO from activeVFO. Each VFO keeps its own PSK filter
                    // field, with "01" as the default.
                    if (activeVFO == "A")
                    {
                        if (vfoA_PSK_Filter == null)
                        {
                            vfoA_PSK_Filter = "01";
                        }

                        IcomBackEnd.Set_Mode_Filter("A", "WFM", "00", vfoA_PSK_Filter);
                    }
                    else
                    {
                        if (vfoB_PSK_Filter == null)
                        {
                            vfoB_PSK_Filter = "01";
                        }

                        IcomBackEnd.Set_Mode_Filter("B", "WFM", "00", vfoB_PSK_Filter);
                    }

                }
                else
                {
                    // The IC-7300 sends no mode command in this branch, but the IF-shape buttons
                    // below are still reset for it.
                    if (icomModel != "IC-7300")
                    {
                        if (activeVFO == "A")
                        {
                            if (vfoA_PSK_Filter == null)
                            {
                                // For these models the PSK filter defaults to "02" instead of
                                // "01". A value set earlier is reused, so the filter survives mode
                                // changes.
                                vfoA_PSK_Filter = "02";
                            }

                            IcomBackEnd.Set_Mode_Filter("A", "PSK", "00", vfoA_PSK_Filter);
                        }
                        else
                        {
                            if (vfoB_PSK_Filter == null)
                            {
                                vfoB_PSK_Filter = "02";
                            }

                            IcomBackEnd.Set_Mode_Filter("B", "PSK", "00", vfoB_PSK_Filter);
                        }
                    }
                    // Both IF-shape buttons are drawn unselected after a mode change, so neither
                    // sharp nor soft is shown as active.
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;

                }
            }
        }

        /// <summary>
        /// Selects reverse-polarity RTTY on the active VFO. The filter is kept per VFO and defaults
        /// to "02" when unset.
        /// </summary>
        private void rttyRButton_Click(object sender, EventArgs e)
        {
            // Models other than the IC-9700 name the VFO in Set_Mode_Filter and send data code
            // "00", which also turns data mode off.
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_RTTYR_Filter == null)
                    {
                        vfoA_RTTYR_Filter = "02";
                    }

                    // The filter stored for this VFO is sent as-is, so a filter value left from an
                    // earlier RTTY-R selection is restored.
                    IcomBackEnd.Set_Mode_Filter("A", "RTTY-R", "00", vfoA_RTTYR_Filter);
                }
                else
                {
                    if (vfoB_RTTYR_Filter == null)
                    {
                        vfoB_RTTYR_Filter = "02";
                    }

                    IcomBackEnd.Set_Mode_Filter("B", "RTTY-R", "00", vfoB_RTTYR_Filter);
                }


                sharpIFBTN.ForeColor = unselectedButtonColor;
                sharpIFBTN.FlatStyle = FlatStyle.Popup;
                softIFBTN.ForeColor = unselectedButtonColor;
                softIFBTN.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                // On the IC-9700, Set_Basic_Mode_Filter takes no VFO letter. activeVFO only
                // chooses which stored filter field is read and defaulted.
                if (activeVFO == "A")
                {
                    if (vfoA_RTTYR_Filter == null)
                    {
                        vfoA_RTTYR_Filter = "02";
                    }                    

                    IcomBackEnd.Set_Basic_Mode_Filter("RTTY-R", vfoA_RTTYR_Filter);

                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    if (vfoB_RTTYR_Filter == null)
                    {
                        vfoB_RTTYR_Filter = "02";
                    }

                    IcomBackEnd.Set_Basic_Mode_Filter("RTTY-R", vfoB_RTTYR_Filter);

                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                }                
            }
        }

        /// <summary>
        /// Selects normal RTTY the same way as rttyRButton_Click, with its own pair of per-VFO
        /// filter fields defaulting to "02".
        /// </summary>
        private void rttyButton_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_RTTY_Filter == null)
                    {
                        vfoA_RTTY_Filter = "02";
                    }

                    IcomBackEnd.Set_Mode_Filter("A", "RTTY", "00", vfoA_RTTY_Filter);
                }
                else
                {
                    if (vfoB_RTTY_Filter == null)
                    {
                        vfoB_RTTY_Filter = "02";
                    }

                    IcomBackEnd.Set_Mode_Filter("B", "RTTY", "00", vfoB_RTTY_Filter);
                }

                sharpIFBTN.ForeColor = unselectedButtonColor;
                sharpIFBTN.FlatStyle = FlatStyle.Popup;
                softIFBTN.ForeColor = unselectedButtonColor;
                softIFBTN.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_RTTY_Filter == null)
                    {
                        vfoA_RTTY_Filter = "02";
                    }

                    // The IC-9700 path again sends only the mode and filter. The VFO choice
                    // affects only which field supplies the filter.
                    IcomBackEnd.Set_Basic_Mode_Filter("RTTY", vfoA_RTTY_Filter);
                }
                else
                {
                    if (vfoB_RTTY_Filter == null)
                    {
                        vfoB_RTTY_Filter = "02";
                    }

                    IcomBackEnd.Set_Basic_Mode_Filter("RTTY", vfoB_RTTY_Filter);
                }
                sharpIFBTN.ForeColor = unselectedButtonColor;
                sharpIFBTN.FlatStyle = FlatStyle.Popup;
                softIFBTN.ForeColor = unselectedButtonColor;
                softIFBTN.FlatStyle = FlatStyle.Popup;
            }
        }
        #endregion
        #region AGC and Notch Functions
        /// <summary>
        /// Cycles the AGC setting FAST to MID to SLOW and back to FAST, using the button Text as
        /// the current state.
        /// </summary>
        private void agcBTN_Click(object sender, EventArgs e)
        {
            if (agcBTN.Text == "AGC-F")
            {
                agcBTN.Text = "AGC-M";
                IcomBackEnd.Set_AGC("MID");
            }
            else if (agcBTN.Text == "AGC-M")
            {
                agcBTN.Text = "AGC-S";
                IcomBackEnd.Set_AGC("SLOW");
            }
            else
            {
                // Any label other than AGC-F or AGC-M, including an unexpected one, resets the
                // cycle to FAST.
                agcBTN.Text = "AGC-F";
                IcomBackEnd.Set_AGC("FAST");
            }
        }


        /// <summary>
        /// Steps the notch through auto, then manual wide, mid and narrow, and back. The choice
        /// depends on both the checkbox label and its Checked state when the handler runs.
        /// </summary>
        private void manualNotchCB_Click(object sender, EventArgs e)
        {
            // Clicks in FM, DV and WFM modes are ignored, so no notch command is sent in those
            // modes.
            if (mode != "FM" && mode != "DV" && mode != "WFM")
            {
                // Checked with the AUTO label turns the automatic notch on and records "ON" in
                // autoNotch. No other branch writes that field.
                if (manualNotchCB.Checked && manualNotchCB.Text == "Notch - AUTO")
                {
                    IcomBackEnd.Set_Auto_Notch("ON");
                    autoNotch = "ON";
                }
                else if (manualNotchCB.Text == "Notch - AUTO")
                {
                    // Unchecked with the AUTO label switches from auto to a manual notch at WIDE
                    // width and forces the box back to checked. The label is not changed here.
                    IcomBackEnd.Set_Auto_Notch("OFF");
                    IcomBackEnd.Set_Manual_Notch("ON");
                    IcomBackEnd.Set_Manual_Notch_Width("WIDE");
                    manualNotchCB.Checked = true;
                }
                else if (manualNotchCB.Text == "Notch - WIDE")
                {
                    // With the WIDE label, the manual notch is narrowed to MID. Auto is sent OFF
                    // again, so the state is consistent even if auto was left on.
                    IcomBackEnd.Set_Auto_Notch("OFF");
                    IcomBackEnd.Set_Manual_Notch("ON");
                    IcomBackEnd.Set_Manual_Notch_Width("MID");
                    manualNotchCB.Checked = true;
                }
                else if (manualNotchCB.Text == "Notch - MID")
                {
                    IcomBackEnd.Set_Auto_Notch("OFF");
                    IcomBackEnd.Set_Manual_Notch("ON");
                    IcomBackEnd.Set_Manual_Notch_Width("NAR");
                    manualNotchCB.Checked = true;
                }
                else if (manualNotchCB.Checked && manualNotchCB.Text == "Notch - NAR")
                {
                    // Checked with the NAR label sends manual notch ON and resets the label to
                    // AUTO, unchecked, so the next click starts the cycle again.
                    IcomBackEnd.Set_Manual_Notch("ON");
                    manualNotchCB.Text = "Notch - AUTO";
                    manualNotchCB.Checked = false;
                }
                else if (manualNotchCB.Text == "Notch - NAR")
                {
                    // Unchecked with the NAR label turns the manual notch off and returns the
                    // control to its unchecked AUTO state.
                    IcomBackEnd.Set_Manual_Notch("OFF");
                    manualNotchCB.Text = "Notch - AUTO";
                    manualNotchCB.Checked = false;
                }
            }
        }

        #endregion

        #region Spot Button and VOX Button
        private void spotButton_Click(object sender, EventArgs e)
        {
        }

        private void keyerBTN_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Toggles VOX, using the button's ForeColor as the current state. The colour, the flat
        /// style and the radio command are changed together.
        /// </summary>
        private void voxBTN_Click(object sender, EventArgs e)
        {

            // Any colour other than the selected colour counts as off, so the click turns VOX on.
            if (voxBTN.ForeColor == selectedButtonColor)
            {
                voxBTN.ForeColor = unselectedButtonColor;
                voxBTN.FlatStyle = FlatStyle.Popup;
                IcomBackEnd.Set_VOX_Status("OFF");
            }
            else
            {
                voxBTN.ForeColor = selectedButtonColor;
                voxBTN.FlatStyle = FlatStyle.Standard;
                IcomBackEnd.Set_VOX_Status("ON");
            }
        }
        #endregion

        /// <summary>
        /// Cycles the transmit bandwidth WIDE to MID to NAR and back, using the button Text as the
        /// current state.
        /// </summary>
        private void txBandwidthBTN_Click(object sender, EventArgs e)
        {
            if (txBandwidthBTN.Text == "SSB-W")
            {
                txBandwidthBTN.Text = "SSB-M";
                IcomBackEnd.Set_TX_BW("MID");
            }
            else if (txBandwidthBTN.Text == "SSB-M")
            {
                txBandwidthBTN.Text = "SSB-N";
                IcomBackEnd.Set_TX_BW("NAR");
            }
            else
            {
                // Any label other than SSB-W or SSB-M, including an unexpected one, resets to
                // WIDE.
                txBandwidthBTN.Text = "SSB-W";
                IcomBackEnd.Set_TX_BW("WIDE");
            }
        }
        #region RIT/XIT
        /// <summary>
        /// Toggles RIT by reading the button colour. The colour is not changed here, so a second
        /// click sends the same command until something else recolours the button.
        /// </summary>
        private void ritBTN_Click(object sender, EventArgs e)
        {
            if (ritBTN.ForeColor == unselectedButtonColor)
            {
                IcomBackEnd.Set_RIT_Status("ON");
            }
            else
            {
                IcomBackEnd.Set_RIT_Status("OFF");
            }
        }

        /// <summary>
        /// Toggles XIT the same way as RIT, reading the button colour and leaving it unchanged.
        /// </summary>
        private void xitBTN_Click(object sender, EventArgs e)
        {
            // No XIT command is sent for the IC-7100, IC-9700 or IC-705, so a click does nothing
            // on those models.
            if (icomModel != "IC-7100" && icomModel != "IC-9700" && icomModel != "IC-705")
            {
                if (xitBTN.ForeColor == unselectedButtonColor)
                {
                    IcomBackEnd.Set_XIT_Status("ON");
                }
                else
                {
                    IcomBackEnd.Set_XIT_Status("OFF");
                }
            }
        }
        #endregion
        #region Close Function
        /// <summary>
        /// Shuts the form down in stages. It stops scope output and saves settings, closes child
        /// windows and recording which were open, and ends auto-launched programs. It then releases
        /// the radio link and saves the window position.
        /// </summary>
        private void K3Control_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Set first, so anything that checks controlDirectedClosing while the child windows
            // close below sees that the main form is closing them.
            controlDirectedClosing = true;

            // Scope streaming is turned off before anything else. The 500 ms pause gives the radio
            // time to stop sending, and ClearComms then discards what has already arrived.
            if (Settings.Default.IcomSpectrumBOpen || Settings.Default.IcomSpectrumOpen)
            {
                IcomBackEnd.Set_Scope_Data_Output("OFF");
                Thread.Sleep(500);
                IcomBackEnd.ClearComms();
            }

            // IC-9700 only: stops the satellite update timer and saves the satellite tracking
            // choice and update interval.
            if (icomModel == "IC-9700")
            {
                satellite_update_timer.Stop();
                Settings.Default.SatelliteModeTracking = autoVFOBCB.Checked;
                Settings.Default.SatelliteUpdateInterval = vfoBSpeedCB.Text;
            }

            // Maps the internal meter key to the name stored in settings, for example "po" becomes
            // "POWER". An unknown key leaves the saved value as it was.
            switch (activeMeter)
            {
                case "po":
                    Settings.Default.MeterInUse = "POWER";
                    break;
                case "alc":
                    Settings.Default.MeterInUse = "ALC";
                    break;
                case "vdd":
                    Settings.Default.MeterInUse = "VDD";
                    break;
                case "swr":
                    Settings.Default.MeterInUse = "SWR";
                    break;
                case "id":
                    Settings.Default.MeterInUse = "ID";
                    break;
                case "comp":
                    Settings.Default.MeterInUse = "COMP";
                    break;
            }

            // Saved here as well as later, so the settings written so far are kept even if a later
            // step throws.
            Settings.Default.Save();



            // On a network link, a wait form is shown. DoEvents lets it paint before the blocking
            // shutdown steps that follow.
            if (IcomBackEnd.networkIO)
            {
                PleaseWaitNetworkForm NetworkForm = new PleaseWaitNetworkForm();
                NetworkForm.Show();
                Application.DoEvents();
            }

            // Each of the next three checks adds one to closeCount in both branches. One pass
            // through this block raises the count by three, from 0 to 3 for example.
            if (closeCount != 2)
            {
                #region Form Close / Setting Saves
                // Each menu item's Checked state shows whether its window is open. The flag is
                // saved so the window can be reopened on the next start, and then the window is
                // closed.
                if ((icomSpectrumToolStripMenuItem1.Checked))
                {

                    Settings.Default.IcomSpectrumOpen = true;
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);
                    IcomBackEnd.ClearComms();

                    _icomSpectrum.Close();
                    // Closing the spectrum window is preceded by stopping scope output, pausing
                    // 500 ms and clearing comms, the same sequence used at the start of this
                    // handler.
                    closeCount++;
                }
                else
                {
                    Settings.Default.IcomSpectrumOpen = false;
                    closeCount++;
                }

                if ((icomSpectrumMenuItemVfoB.Checked))
                {
                    Settings.Default.IcomSpectrumBOpen = true;
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);
                    IcomBackEnd.ClearComms();

                    _icomSpectrumVfoB.Close();
                    closeCount++;
                }
                else
                {
                    Settings.Default.IcomSpectrumBOpen = false;
                    closeCount++;
                }

                // The remaining windows follow the same save-flag-then-close pattern without
                // changing closeCount.
                if (iQSpectrumScopeSDRPlayToolStripMenuItem.Checked)
                {
                    Settings.Default.KX3ScopeOpen = true;
                    _kx3SpectrumScope.Close();
                    closeCount++;
                }
                else
                {
                    Settings.Default.KX3ScopeOpen = false;
                    closeCount++;
                }

                // A window is closed only when its menu item is checked, so the form field for an
                // unchecked window is never touched.
                if (clubLogSpotsToolStripMenuItem.Checked)
                {
                    Settings.Default.clFormOpen = true;
                    _clForm.Close();
                }
                else
                {
                    Settings.Default.clFormOpen = false;
                }

                if (shortwaveDatabaseToolStripMenuItem.Checked)
                {
                    Settings.Default.ShortwaveDBOpen = true;
                    _shortwave.Close();
                }
                else
                {
                    Settings.Default.ShortwaveDBOpen = false;
                }

                if (audioFFTToolStripMenuItem1.Checked)
                {
                    Settings.Default.AudioFFT_Open = true;
                    _audioFFT.Close();
                }
                else
                {
                    Settings.Default.AudioFFT_Open = false;
                }

                if (audioOScopeToolStripMenuItem.Checked)
                {
                    Settings.Default.AudioScope_Open = true;
                    _audioScope.Close();
                }
                else
                {
                    Settings.Default.AudioScope_Open = false;
                }

                if (k3FrequenciesWindowToolStripMenuItem.Checked)
                {
                    _k3FrequencyMemoryForm.Close();
                    Settings.Default.FreqFormOpen = true;
                }
                else
                {
                    Settings.Default.FreqFormOpen = false;
                }

                // The DR mode window is handled only on the IC-7100, IC-9700 and IC-705. On other
                // models DRModeOpen keeps its saved value.
                if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-705")
                {
                    if (dStarRepeaterModeToolStripMenuItem.Checked)
                    {
                        Settings.Default.DRModeOpen = true;
                        _drMode.Close();
                    }
                    else
                    {
                        Settings.Default.DRModeOpen = false;
                    }
                }

                //Keyer Memories

                if (cwMemoriesToolStripMenuItem.Checked)
                {
                    _keyerMemory.Close();
                    Settings.Default.KeyerMemoryFormOpen = true;
                }
                else
                {
                    Settings.Default.KeyerMemoryFormOpen = false;
                }

                //CW Terminal
                if (cwTerminalToolStripMenuItem.Checked)
                {
                    Settings.Default.terminalFormOpen = true;
                    _terminalForm.Close();
                }
                else
                {
                    Settings.Default.terminalFormOpen = false;
                }

                //Macros
                if (k3MacrosWindowToolStripMenuItem1.Checked)
                {
                    Settings.Default.MacroFormOpen = true;
                    _macroForm.Close();
                }
                else
                {
                    Settings.Default.MacroFormOpen = false;
                }
                
                //Input/Output Devices
                if (inputOutputMenuItem.Checked) {
                    // The input/output window is closed but no open flag is saved for it.
                    _inputOutputForm.Close();
                }

                if (scanningToolStripMenuItem1.Checked)
                {
                    Settings.Default.ScanningFormOpen = true;
                    _scanning.Close();
                }
                else
                {
                    Settings.Default.ScanningFormOpen = false;
                }
                //Forms - Main Control
                Settings.Default.CwApfPanel = cwApfPanel;
                // This save happens only when the block above runs. It stores the window flags and
                // the CwApfPanel value.
                Settings.Default.Save();

                #endregion
            }
            #region Auto Processes
            //Second Start
            try
            {
                // Each of the six auto-started programs is handled only if it exists and its
                // CloseOnExit setting is on. Each one is wrapped in its own try, so a failure with
                // one program does not stop the others.
                if (AutoStart1Process != null)
                {
                    if (Settings.Default.Launch1CloseOnExit)
                    {
                        // CloseMainWindow sends a close request to the program's main window and
                        // returns false if that cannot be done. Close then only releases the
                        // Process object. Kill is used when the request could not be sent.
                        if (AutoStart1Process.CloseMainWindow())
                        {
                            AutoStart1Process.Close();
                        }
                        else
                        {
                            // Kill ends the program at once, without letting it save its state.
                            AutoStart1Process.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //Third Start
            try
            {
                if (AutoStart2Process != null)
                {
                    if (Settings.Default.Launch2CloseOnExit)
                    {
                        if (AutoStart2Process.CloseMainWindow())
                        {
                            AutoStart2Process.Close();
                        }
                        else
                        {
                            AutoStart2Process.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //Fourth Start
            try
            {
                if (AutoStart3Process != null)
                {
                    if (Settings.Default.Launch3CloseOnExit)
                    {
                        if (AutoStart3Process.CloseMainWindow())
                        {
                            AutoStart3Process.Close();
                        }
                        else
                        {
                            AutoStart3Process.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //Fifth Start
            try
            {
                if (AutoStart4Process != null)
                {
                    if (Settings.Default.Launch4CloseOnExit)
                    {
                        if (AutoStart4Process.CloseMainWindow())
                        {
                            AutoStart4Process.Close();
                        }
                        else
                        {
                            AutoStart4Process.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //Sixth Start
            try
            {
                if (AutoStart5Process != null)
                {
                    if (Settings.Default.Launch5CloseOnExit)
                    {
                        if (AutoStart5Process.CloseMainWindow())
                        {
                            AutoStart5Process.Close();
                        }
                        else
                        {
                            AutoStart5Process.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            //Seventh Start
            try
            {
                if (AutoStart6Process != null)
                {
                    if (Settings.Default.Launch6CloseOnExit)
                    {
                        if (AutoStart6Process.CloseMainWindow())
                        {
                            AutoStart6Process.Close();
                        }
                        else
                        {
                            AutoStart6Process.Kill();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            #endregion

            // An AUX flag is cleared only when its control thread is not running. A running thread
            // leaves the saved flag as it was.
            if (auxControlThreadRunning)
            {
            }
            else
            {
                Settings.Default.AUXPresent = false;
            }

            if (aux2ControlThreadRunning)
            {
            }
            else
            {
                Settings.Default.AUXPresent2 = false;
            }

            if (aux3ControlThreadRunning)
            {
            }
            else
            {
                Settings.Default.AUXPresent3 = false;
            }

            if (aux4ControlThreadRunning)
            {
            }
            else
            {
                Settings.Default.AUXPresent4 = false;
            }

            if (aux5ControlThreadRunning)
            {
            }
            else
            {
                Settings.Default.AUXPresent5 = false;
            }

            if (aux6ControlThreadRunning)
            {
            }
            else
            {
                Settings.Default.AUXPresent6 = false;
            }


            // Sends the memory mode command before the link is released, as long as the setting
            // asks for it.
            if (Settings.Default.RestoreMemoryMode)
            {
                IcomBackEnd.Set_Memory_Mode();
            }

            // A closed network connection means the serial link is in use. The else branch handles
            // the network link.
            if (_P3Class.networkOpened == false)
            {

                // On the serial link, the IC-7600, IC-7100 and IC-7700 skip the echo and scope
                // commands. Errors from those commands are ignored so shutdown can continue.
                if (modelOfIcom != "IC-7600" && modelOfIcom != "IC-7100")
                {
                    if (modelOfIcom != "IC-7700")
                    {
                        try
                        {
                            // Echo is turned back on, and scope output is stopped, paused and
                            // cleared, before the port closes.
                            IcomBackEnd.TurnOnEcho();
                            IcomBackEnd.Set_Scope_Data_Output("OFF");
                            Thread.Sleep(500);
                            IcomBackEnd.ClearComms();
                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                // The radio is switched off either when a shutdown was requested for this exit or
                // when the AutoShutDown setting is on.
                if (shutdownOnExit || Settings.Default.AutoShutDown)
                {
                    IcomBackEnd.Set_Power_On("OFF");
                }
                // The control thread is aborted before the port closes, so it stops using the
                // serial port first.
                ICOM_Control_thread.Abort();
                IcomBackEnd.CloseSerialPort();
            }
            else

            {
                // On the network link, the IC-9700 and IC-705 are excluded as well. These commands
                // have no try/catch here, so an exception ends the handler early.
                if (modelOfIcom != "IC-7600" && modelOfIcom != "IC-7100" && modelOfIcom != "IC-9700" && modelOfIcom != "IC-705")
                {
                    if (modelOfIcom != "IC-7700")
                    {
                        IcomBackEnd.TurnOnEcho();
                        IcomBackEnd.Set_Scope_Data_Output("OFF");
                        Thread.Sleep(500);
                        IcomBackEnd.ClearComms();
                    }
                }

                if (shutdownOnExit || Settings.Default.AutoShutDown)
                {
                    IcomBackEnd.Set_Power_On("OFF");
                }
                ICOM_Control_thread.Abort();
                // The network connection is closed after the control thread is aborted, in the
                // same order as on the serial path.
                IcomBackEnd.CloseNetwork();
            }

            // Stops polling and the HRD TCP server. The one-second sleep lets running loops see
            // the cleared flag before the TCP objects are closed.
            continuePolling = false;
            _hrdTCPControl.Stop();

            System.Threading.Thread.Sleep(1000);

            // For a TCPIP connection the stream is closed before the client that owns it.
            if (Settings.Default.ConnectionType == "TCPIP")
            {
                _P3Class._clientStream.Close();
                _P3Class.tcpClient.Close();
            }
            // A minimized window reports an off-screen Location, so it is restored first to make
            // the saved start position usable.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            // Saves the final window position and makes the last settings save.
            Settings.Default.K3FormStartPositionX = this.Location.X;
            Settings.Default.K3FormStartPositionY = this.Location.Y;
            Settings.Default.Save();

        }
        #endregion
        #region Frequency TextBoxes

        /// <summary>
        /// Opens one VFO A keypad on double-click. vfoAKeyPadOpen stops a second one from opening
        /// while that flag is still set.
        /// </summary>
        private void vfoATextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!vfoAKeyPadOpen)
            {
                vfoAKeyPadOpen = true;

                Point pos = this.Location;

                // The keypad gets this form, so it can send its entry back through the public
                // frequency setters below.
                Form openForm = new VFOAKeypad(this);

                openForm.StartPosition = FormStartPosition.Manual;
                openForm.Location = new Point(pos.X, pos.Y);
                // The static label is set before Show, so the keypad already has it when it first
                // displays. Show(this) makes this form the owner.
                VFOAKeypad._keypadLabel = "VFO A";
                openForm.Show(this);
            }

        }


        #endregion
        #region Events
        /// <summary>
        /// Clears the flag that records whether the CW memories window is open.
        /// </summary>
        public void cwMemoriesClosed()
        {
            cwMemoryFormOpen = false;
        }

        /// <summary>
        /// Sends a VFO A frequency. With a transverter active, the value is parsed, checked against
        /// the transverter range and shifted by the offset before sending.
        /// </summary>
        public void setFrequencyVFOA(string frequency)
        {
            if (transverterActive)
            {
                double frequencyDouble = Convert.ToDouble(frequency);
                // Frequencies outside minTransverter to maxTransverter inclusive are dropped, with
                // nothing sent and no error raised.
                if (frequencyDouble >= minTransverter && frequencyDouble <= maxTransverter)
                {
                    // For example, with an offset of 116 an entry of 144.2 is sent as 28.2, the
                    // frequency the radio itself tunes to.
                    frequencyDouble -= transverterOffset;
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(frequencyDouble));
                }
            }
            else
            {
                // With no transverter, the string goes to the backend exactly as given.
                IcomBackEnd.SetVFOAFrequency(frequency);
            }
        }

        /// <summary>
        /// Same as setFrequencyVFOA but for VFO B: the transverter range check and offset apply in
        /// the same way, and out-of-range values are not sent.
        /// </summary>
        public void setFrequencyVFOB(string frequency)
        {
            if (transverterActive)
            {
                double frequencyDouble = Convert.ToDouble(frequency);
                if (frequencyDouble >= minTransverter && frequencyDouble <= maxTransverter)
                {
                    frequencyDouble -= transverterOffset;
                    IcomBackEnd.SetVFOBFrequency(Convert.ToString(frequencyDouble));
                }
            }
            else
            {
                IcomBackEnd.SetVFOBFrequency(frequency);
            } 
        }

        public void setModeVFOA(string vfoAMode)
        {

        }


        public void setModeVFOB(string vfoBMode)
        {

        }
        #endregion

    }
}
