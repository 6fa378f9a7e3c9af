/*
 * Button handlers on the radio control form change the data submode, the digital modes (PSK, RTTY,
 * RTTY-R), AGC, notch, VOX, TX bandwidth, RIT and XIT. Each one uses its own button's text or
 * colour as the current state and sends the matching command through IcomBackEnd. The closing
 * handler turns off scope output and saves settings. It then closes child windows and stops
 * programs that were launched, and can power the radio off. Last, it aborts the control thread and
 * closes the serial or network link. The VFO frequency setters subtract a transverter offset
 * before passing the frequency to the back end.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.Timers;
using DateTime = System.DateTime;
using Encoding = System.Text.Encoding;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        #region "Manual Controls"

        /// <summary>
        /// Cycles the data submode, using the button text as the only record of the current state.
        /// For the eight models in the first list it steps DATA → DATA-1 → DATA-2 → DATA-3 → DATA
        /// and sends codes "01", "02", "03" and "00". Each command carries the active VFO's stored
        /// mode and the current filter. An IC-7300 only toggles between DATA and DATA-1. An IC-9700
        /// uses a command with no VFO letter. Any other model, or a text that matches no branch,
        /// leaves the radio and the button unchanged.
        /// </summary>
        private void dataBTN_Click(object sender, EventArgs e)
        {
            // Every model except the IC-9700 needs a VFO letter and mode in the command, so this
            // branch handles those models.
            if (icomModel != "IC-9700")
            {
                // Example: the text is "DATA-1" on an IC-7610 and activeVFO is "A". The text
                // becomes "DATA-2" and Set_Mode_Filter("A", modeVFO_A, "02", filter) is sent.
                if (icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7600" || icomModel == "IC-7100" || icomModel == "IC-7700" ||
                    icomModel == "IC-7800" || icomModel == "IC-705")
                {
                    if (dataBTN.Text == "DATA")
                    {
                        dataBTN.Text = "DATA-1";
                        dataBTN.ForeColor = selectedButtonColor;
                        // Any activeVFO value other than "A" is treated as VFO B here and in every
                        // handler below.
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
                        // Wrapping back to "DATA" sends "00" and restores the unselected colour,
                        // which marks data mode as off.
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
                // On the IC-9700, any text other than "DATA" counts as on, so the next click
                // always turns data off. Only this branch also switches FlatStyle along with the
                // colour.
                if (dataBTN.Text == "DATA")
                {
                    dataBTN.Text = "DATA-1";
                    dataBTN.ForeColor = selectedButtonColor;
                    dataBTN.FlatStyle = FlatStyle.Standard;
                    // Both arguments are "01" to switch on; switching off below passes "00" and
                    // "OFF".
                    IcomBackEnd.Set_Data_Mode_Filter("01", "01");
                }
                else
                {
                    IcomBackEnd.Set_Data_Mode_Filter("00", "OFF");
                    dataBTN.Text = "DATA";
                    dataBTN.ForeColor = unselectedButtonColor;
                    dataBTN.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Chooses the PSK mode command by model. The IC-7100 always targets VFO A whatever
        /// activeVFO holds. The IC-705 follows the active VFO. Both send mode "WFM" with a default
        /// filter of "01". The remaining non-IC-9700 models, except the IC-7300, send mode "PSK"
        /// with a default filter of "02". The IC-9700 gets nothing.
        /// </summary>
        private void pskBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (icomModel == "IC-7100") // MODE WFM PSK
                {
                    // A null filter means none has been stored for this VFO and mode yet. The
                    // default is written back to the field, so later clicks reuse it.
                    if (vfoA_PSK_Filter == null)
                    {
                        vfoA_PSK_Filter = "01";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "WFM", "00", vfoA_PSK_Filter);
                }

                else if (icomModel == "IC-705")
                {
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
                else // Not the IC-7100
                {
                    // The IC-7300 sends no command in this branch; only the IF filter button reset
                    // below runs for it.
                    if (icomModel != "IC-7300")
                    {
                        if (activeVFO == "A")
                        {
                            if (vfoA_PSK_Filter == null)
                            {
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
                    // The sharp and soft IF buttons are reset to their unselected look only in
                    // this branch. The IC-7100 and IC-705 branches leave them unchanged.
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Selects RTTY-R using the filter stored for the active VFO, with "02" as the default when
        /// none is stored. Models other than the IC-9700 get the VFO letter and data code "00". The
        /// IC-9700 gets a command that carries only the mode and filter.
        /// </summary>
        private void rttyRButton_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_RTTYR_Filter == null)
                    {
                        vfoA_RTTYR_Filter = "02";
                    }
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
            }
            else
            {
                // On the IC-9700 the active VFO only chooses which stored filter is sent; the
                // command itself names no VFO.
                if (activeVFO == "A")
                {
                    if (vfoA_RTTYR_Filter == null)
                    {
                        vfoA_RTTYR_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("RTTY-R", vfoA_RTTYR_Filter);
                }

                else
                {
                    if (vfoB_RTTYR_Filter == null)
                    {
                        vfoB_RTTYR_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("RTTY-R", vfoB_RTTYR_Filter);
                }
            }

            // Unlike the PSK handler, this reset of the IF filter buttons runs for every model,
            // including the IC-9700.
            sharpIFBTN.ForeColor = unselectedButtonColor;
            sharpIFBTN.FlatStyle = FlatStyle.Popup;
            softIFBTN.ForeColor = unselectedButtonColor;
            softIFBTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Same structure as the RTTY-R handler but with mode "RTTY" and its own per-VFO filter
        /// fields, which also default to "02".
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
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_RTTY_Filter == null)
                    {
                        vfoA_RTTY_Filter = "02";
                    }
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
            }

            sharpIFBTN.ForeColor = unselectedButtonColor;
            sharpIFBTN.FlatStyle = FlatStyle.Popup;
            softIFBTN.ForeColor = unselectedButtonColor;
            softIFBTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Cycles AGC FAST → MID → SLOW → FAST using the button text. Any unrecognised text falls
        /// through to FAST, which resynchronises the button and the radio.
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
                agcBTN.Text = "AGC-F";
                IcomBackEnd.Set_AGC("FAST");
            }
        }

        /// <summary>
        /// Steps through the notch states using the check box text and Checked. The whole handler
        /// is skipped in FM, DV and WFM modes. The branches are tested in order, so a checked box
        /// labelled "Notch - AUTO" always takes the first branch. It only turns auto notch on and
        /// records "ON" in autoNotch. An unchecked "AUTO" box turns auto notch off, turns manual
        /// notch on at WIDE width and forces Checked to true.
        /// </summary>
        private void manualNotchCB_Click(object sender, EventArgs e)
        {
            if ((mode != "FM") && (mode != "DV") && (mode != "WFM"))
            {
                if (manualNotchCB.Checked && (manualNotchCB.Text == "Notch - AUTO"))
                {

                    IcomBackEnd.Set_Auto_Notch("ON");
                    autoNotch = "ON";
                }
                else if (manualNotchCB.Text == "Notch - AUTO")
                {
                    IcomBackEnd.Set_Auto_Notch("OFF");
                    IcomBackEnd.Set_Manual_Notch("ON");
                    IcomBackEnd.Set_Manual_Notch_Width("WIDE");
                    manualNotchCB.Checked = true;
                }
                else if (manualNotchCB.Text == "Notch - WIDE")
                {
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
                else if (manualNotchCB.Checked && (manualNotchCB.Text == "Notch - NAR"))
                {
                    IcomBackEnd.Set_Manual_Notch("ON");
                    manualNotchCB.Text = "Notch - AUTO";
                    manualNotchCB.Checked = false;
                }
                else if (manualNotchCB.Text == "Notch - NAR")
                {
                    IcomBackEnd.Set_Manual_Notch("OFF");
                    manualNotchCB.Text = "Notch - AUTO";
                    manualNotchCB.Checked = false;
                }
            }
        }

        private void spotButton_Click(object sender, EventArgs e)
        {
        }

        private void keyerBTN_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Toggles VOX using the button colour as its state. The selected colour with the Standard
        /// flat style marks VOX as on, and the Popup style marks it as off.
        /// </summary>
        private void voxBTN_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Cycles TX bandwidth WIDE → MID → NARROW → WIDE using the button text. Unknown text falls
        /// back to WIDE.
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
                txBandwidthBTN.Text = "SSB-W";
                IcomBackEnd.Set_TX_BW("WIDE");
            }
        }

        /// <summary>
        /// Chooses the command from the button colour alone: the unselected colour sends ON and any
        /// other colour sends OFF. This handler does not change the button's appearance.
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
        /// XIT is not sent for the IC-7100, IC-9700 or IC-705. For other models the command depends
        /// on the button colour, as in the RIT handler.
        /// </summary>
        private void xitBTN_Click(object sender, EventArgs e)
        {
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

        /// <summary>
        /// Runs the shutdown sequence in a fixed order. It saves the form state first, then closes
        /// child windows and launched programs. Next it puts the radio back in its exit state and
        /// closes the control link. The settings are saved three times along the way, so values set
        /// before each save survive even if a later step throws.
        /// </summary>
        private void K3Control_FormClosing(object sender, FormClosingEventArgs e)
        {
            controlDirectedClosing = true;

            // If either spectrum-open setting is true, scope data output is turned off first. The
            // 500 ms pause lets the radio react before pending communication is cleared.
            if (WelveTor.Properties.Settings.Default.IcomSpectrumBOpen || WelveTor.Properties.Settings.Default.IcomSpectrumOpen)
            {
                IcomBackEnd.Set_Scope_Data_Output("OFF");
                Thread.Sleep(500);
                IcomBackEnd.ClearComms();
            }
            


            // Only the IC-9700 has the satellite timer. Stopping it first prevents further updates
            // while the form is closing, and its tracking choice and interval text are stored.
            if (icomModel == "IC-9700")
            {
                // Stop Satellite update timer
                satellite_update_timer.Stop();

                // Save the timer settings
                WelveTor.Properties.Settings.Default.SatelliteModeTracking = autoVFOBCB.Checked;
                WelveTor.Properties.Settings.Default.SatelliteUpdateInterval = vfoBSpeedCB.Text;
            }
            // Maps the short meter code to the name stored in MeterInUse, for example "swr" to
            // "SWR". An unknown code leaves the previous setting unchanged.
            switch (activeMeter)
            {
                case "po":
                    WelveTor.Properties.Settings.Default.MeterInUse = "POWER";
                    break;
                case "alc":
                    WelveTor.Properties.Settings.Default.MeterInUse = "ALC";
                    break;
                case "vdd":
                    WelveTor.Properties.Settings.Default.MeterInUse = "VDD";
                    break;
                case "swr":
                    WelveTor.Properties.Settings.Default.MeterInUse = "SWR";
                    break;
                case "id":
                    WelveTor.Properties.Settings.Default.MeterInUse = "ID";
                    break;
                case "comp":
                    WelveTor.Properties.Settings.Default.MeterInUse = "COMP";
                    break;
            }

            // The selected tab index is stored as text; for example, the third tab is stored as
            // "2".
            int tabPage = this.tabControl1.SelectedIndex;
            string tempTab = Convert.ToString(tabPage);
            WelveTor.Properties.Settings.Default.TabPage = tempTab;

            WelveTor.Properties.Settings.Default.Save();

            // On a network link a wait form is shown. DoEvents lets it paint before the blocking
            // sleeps and closes below. This handler does not close it again.
            if (IcomBackEnd.networkIO)
            {
                PleaseWaitNetworkForm _pwnForm = new PleaseWaitNetworkForm();
                _pwnForm.Show();
                Application.DoEvents();
            }

            // This block runs only while closeCount is not 2. Each of the first three window
            // checks adds one to closeCount whether its window is open or not, so one pass raises
            // it by three (for example, from 0 to 3).
            if (closeCount != 2)
            {
                // Each child window's menu check state is written to its open-flag setting before
                // the window is closed. Both spectrum windows first get scope output off, a 500 ms
                // pause and a comms clear, as at the top of the handler.
                if (icomSpectrumToolStripMenuItem1.Checked)
                {
                    WelveTor.Properties.Settings.Default.IcomSpectrumOpen = true;
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);
                    IcomBackEnd.ClearComms();
                    _icomSpectrum.Close();
                    closeCount++;
                }
                else
                {
                    WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                    closeCount++;
                }

                if (icomSpectrumMenuItemVfoB.Checked)
                {
                    WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = true;
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);
                    IcomBackEnd.ClearComms();
                    _icomSpectrumVfoB.Close();
                    closeCount++;
                }
                else
                {
                    WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = false;
                    closeCount++;
                }

                if (iQSpectrumScopeSDRPlayToolStripMenuItem.Checked)
                {
                    WelveTor.Properties.Settings.Default.KX3ScopeOpen = true;
                    _kx3SpectrumScope.Close();
                    closeCount++;
                }
                else
                {
                    WelveTor.Properties.Settings.Default.KX3ScopeOpen = false;
                    closeCount++;
                }

                if (clubLogSpotsToolStripMenuItem.Checked)
                {
                    WelveTor.Properties.Settings.Default.clFormOpen = true;
                    _clForm.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.clFormOpen = false;
                }

                if (shortwaveDatabaseToolStripMenuItem.Checked)
                {
                    WelveTor.Properties.Settings.Default.ShortwaveDBOpen = true;
                    _shortwave.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.ShortwaveDBOpen = false;
                }

                if (audioFFTToolStripMenuItem1.Checked)
                {
                    WelveTor.Properties.Settings.Default.AudioFFT_Open = true;
                    _audioFFT.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AudioFFT_Open = false;
                }

                if (audioOScopeToolStripMenuItem.Checked)
                {
                    WelveTor.Properties.Settings.Default.AudioScope_Open = true;
                    _audioScope.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AudioScope_Open = false;
                }

                if (k3FrequenciesWindowToolStripMenuItem.Checked)
                {
                    _k3FrequencyMemoryForm.Close();
                    WelveTor.Properties.Settings.Default.FreqFormOpen = true;
                }
                else
                {
                    WelveTor.Properties.Settings.Default.FreqFormOpen = false;
                }

                // The D-STAR repeater window is only handled for these three models. For other
                // models DRModeOpen keeps its previous value.
                if (icomModel == "IC-7100" || icomModel == "IC-9700" ||  icomModel == "IC-705")
                {
                    if (dStarRepeaterModeToolStripMenuItem.Checked)
                    {
                        WelveTor.Properties.Settings.Default.DRModeOpen = true;
                        _drMode.Close();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.DRModeOpen = false;
                    }
                }

                if (cwMemoriesToolStripMenuItem.Checked)
                {
                    _keyerMemory.Close();
                    WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = true;
                }
                else
                {
                    WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = false;
                }

                if (cwTerminalToolStripMenuItem.Checked)
                {
                    WelveTor.Properties.Settings.Default.terminalFormOpen = true;
                    _terminalForm.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.terminalFormOpen = false;
                }
                if (k3MacrosWindowToolStripMenuItem1.Checked)
                {
                    WelveTor.Properties.Settings.Default.MacroFormOpen = true;
                    _macroForm.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.MacroFormOpen = false;
                }

                // The input/output window is closed, but no open-flag setting is saved for it.
                if (inputOutputMenuItem.Checked)
                {
                    _inputOutputForm.Close();
                }

                if (scanningToolStripMenuItem1.Checked)
                {
                    WelveTor.Properties.Settings.Default.ScanningFormOpen = true;
                    _scanning.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.ScanningFormOpen = false;
                }

                // Saves the CW APF panel value with the window flags set above, in the second
                // save.
                WelveTor.Properties.Settings.Default.CwApfPanel = cwApfPanel;
                WelveTor.Properties.Settings.Default.Save();
            }

            // Each of the six launched programs is handled only if its process object exists and
            // its close-on-exit setting is on. CloseMainWindow asks the program to close. If that
            // returns true, Close releases the local Process object. If it returns false (for
            // example, there is no main window), the process is killed.
            try
            {
                if (AutoStart1Process != null && WelveTor.Properties.Settings.Default.Launch1CloseOnExit)
                {
                    if (AutoStart1Process.CloseMainWindow())
                    {
                        AutoStart1Process.Close();
                    }
                    else
                    {
                        AutoStart1Process.Kill();
                    }
                }

            }
            catch (Exception)
            {

            }

            try
            {
                if (AutoStart2Process != null && WelveTor.Properties.Settings.Default.Launch2CloseOnExit)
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
            catch (Exception)
            {

            }

            try
            {
                if (AutoStart3Process != null && WelveTor.Properties.Settings.Default.Launch3CloseOnExit)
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
            catch (Exception)
            {

            }

            try
            {
                if (AutoStart4Process != null && WelveTor.Properties.Settings.Default.Launch4CloseOnExit)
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
            catch (Exception)
            {

            }

            try
            {
                if (AutoStart5Process != null && WelveTor.Properties.Settings.Default.Launch5CloseOnExit)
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
            catch (Exception)
            {

            }

            try
            {
                if (AutoStart6Process != null && WelveTor.Properties.Settings.Default.Launch6CloseOnExit)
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
            catch (Exception)
            {

            }
            // For each of the six AUX control threads, the presence setting is cleared when its
            // thread is not running. A running thread leaves its setting unchanged.
            if(auxControlThreadRunning)
            {
            }
            else
            {
                WelveTor.Properties.Settings.Default.AUXPresent = false;
            }
            if (aux2ControlThreadRunning)
            {
            }
            else
            {
                WelveTor.Properties.Settings.Default.AUXPresent2 = false;
            }
            if (aux3ControlThreadRunning)
            {
            }
            else
            {
                WelveTor.Properties.Settings.Default.AUXPresent3 = false;
            }
            if (aux4ControlThreadRunning)
            {
            }
            else
            {
                WelveTor.Properties.Settings.Default.AUXPresent4 = false;
            }
            if (aux5ControlThreadRunning)
            {
            }
            else
            {
                WelveTor.Properties.Settings.Default.AUXPresent5 = false;
            }
            if (aux6ControlThreadRunning)
            {
            }
            else
            {
                WelveTor.Properties.Settings.Default.AUXPresent6 = false;
            }

            // Restore Memory Mode
            if (WelveTor.Properties.Settings.Default.RestoreMemoryMode)
            {
                // Sent while the control link is still open, before the thread abort and port
                // close below.
                IcomBackEnd.Set_Memory_Mode();
            }

            // Picks the shutdown path by link type: the serial path when the network is not open,
            // and the network path otherwise.
            if (!_P3Class.networkOpened)
            {
                // On serial, every model except the IC-7600, IC-7100 and IC-7700 gets echo
                // restored and scope output off. A 500 ms pause follows, then pending data is
                // cleared. Failures there are ignored.
                if (modelOfIcom != "IC-7600")
                {
                    if (modelOfIcom != "IC-7100")
                    {
                        if (modelOfIcom != "IC-7700")
                        {
                            try
                            {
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
                }
                // The power-off command must be sent before the control thread is aborted and the
                // port closed, since it goes out over the same link.
                if (shutdownOnExit || WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    IcomBackEnd.Set_Power_On("OFF");
                }
                ICOM_Control_thread.Abort();
                IcomBackEnd.CloseSerialPort();
            }
            else
            {
                // The network path also skips the IC-9700 and IC-705. Unlike the serial path, it
                // has no try block around these commands.
                if (modelOfIcom != "IC-7600")
                {
                    if (modelOfIcom != "IC-7100" && modelOfIcom != "IC-9700" && modelOfIcom != "IC-705")
                    {
                        if (modelOfIcom != "IC-7700")
                        {
                            IcomBackEnd.TurnOnEcho();
                            IcomBackEnd.Set_Scope_Data_Output("OFF");
                            Thread.Sleep(500);
                            IcomBackEnd.ClearComms();
                        }
                    }
                }
                if (shutdownOnExit || WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    IcomBackEnd.Set_Power_On("OFF");
                }
                ICOM_Control_thread.Abort();
                IcomBackEnd.CloseNetwork();
            }

            // Polling is stopped and the HRD TCP control is stopped, followed by a one-second
            // pause before the TCP client is closed. The stream is closed before its client when
            // the connection type is "TCPIP".
            continuePolling = false;
            _hrdTCPControl.Stop();
            System.Threading.Thread.Sleep(1000);
            if (WelveTor.Properties.Settings.Default.ConnectionType == "TCPIP")
            {
                _P3Class._clientStream.Close();
                _P3Class.tcpClient.Close();
            }

            // A minimized window reports an off-screen location, so the form is restored to Normal
            // before its X and Y are saved below.
            if (this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }


            // The final save stores the macro file name and the form position.
            WelveTor.Properties.Settings.Default.MacroFileName = macroFileName;
            WelveTor.Properties.Settings.Default.K3FormStartPositionX = this.Location.X;
            WelveTor.Properties.Settings.Default.K3FormStartPositionY = this.Location.Y;
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Opens the VFO A keypad at the form's top-left corner, owned by this form. vfoAKeyPadOpen
        /// blocks a second keypad. This handler never resets it.
        /// </summary>
        private void vfoATextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (vfoAKeyPadOpen == false)
            {
                vfoAKeyPadOpen = true;
                Point _KeypadLocation = this.Location;
                Form keypadForm = new VFOAKeypad(this);
                keypadForm.StartPosition = FormStartPosition.Manual;
                keypadForm.Location = new Point(_KeypadLocation.X, _KeypadLocation.Y);
                // The static label is set after the keypad is constructed but before it is shown.
                VFOAKeypad._keypadLabel = "VFO A";

                keypadForm.Show(this);
            }
        }
        #endregion

        #region "CW Memories"
        /// <summary>
        /// Clears cwMemoryFormOpen. Being public, it can be called by other forms.
        /// </summary>
        public void cwMemoriesClosed()
        {
            cwMemoryFormOpen = false;
        }

        #endregion

        #region "Transverter Offsets"
        /// <summary>
        /// With a transverter active, the text is parsed as a double and is sent only if it lies
        /// within minTransverter..maxTransverter inclusive. Before sending, transverterOffset is
        /// subtracted. For example, with a range of 144–148 and an offset of 116, "144.2" is sent
        /// as 28.2. A value outside the range sends nothing.
        /// </summary>
        public void setFrequencyVFOA(string frequency)
        {
            if (transverterActive)
            {
                double transVFOA = System.Convert.ToDouble(frequency); 

                if ((transVFOA >= minTransverter) && (transVFOA <= maxTransverter))
                {
                    transVFOA = transVFOA - transverterOffset;
                    IcomBackEnd.SetVFOAFrequency(System.Convert.ToString(transVFOA));
                }
            }
            else
            {
                // Without a transverter, the text is passed on unchanged and unchecked.
                IcomBackEnd.SetVFOAFrequency(frequency);
            }
        }
        /// <summary>
        /// Same as the VFO A setter: the same range check and offset, sent through the VFO B call.
        /// </summary>
        public void setFrequencyVFOB(string frequency)
        {
            if (transverterActive)
            {
                double transVFOB = System.Convert.ToDouble(frequency);
                if ((transVFOB >= minTransverter) && (transVFOB <= maxTransverter))
                {
                    transVFOB = transVFOB - transverterOffset;
                    IcomBackEnd.SetVFOBFrequency(System.Convert.ToString(transVFOB));
                }
            }
            else
            {
                IcomBackEnd.SetVFOBFrequency(frequency);
            }
        }

        public void setModeVFOA (string vfoAMode)
        {
        }

        public void setModeVFOB (string vfoBMode)
        {
        }
        #endregion
    }
    
}
