/*
 * Builds the radio control window when it loads and brings up everything that depends on it, all
 * driven by saved user settings. It applies a skin and a saved window position, then enables,
 * hides and relabels controls for the selected Icom model and restores the chosen meter panels.
 * Next it blocks until the P3 class reports its port open, starts the radio polling thread and
 * works out the CI-V address. The AUX/CAT ports are then wired to that address, companion windows
 * are reopened, the scope mode is chosen and autostart programs are launched. Later steps read
 * fields set by earlier ones, so the order of the blocks matters.
 */
namespace WelveTor
{
    using Mitov.InstrumentLab;
    using System;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.IO.Ports;
    using System.Net.NetworkInformation;
    using System.Net.Sockets;
    using System.Threading;
    using System.Timers;
    using System.Windows.Forms;

    public partial class Icom7610Control : Form, ControlRadio
    {
        /// <summary>
        /// Load handler for the form. It runs once, on the UI thread, before the form is first
        /// shown. Besides setting up the UI, it starts the polling thread, the clock timer, the
        /// AUX/CAT links, child windows and external programs, so it does not return until all of
        /// those have been tried.
        /// </summary>
        public void Form4_Load(object sender, EventArgs e)
        {
            Color[] colorArray = new Color[4];
            // LoadSkin's result replaces the array allocated on the line above. The code reads
            // indexes 0 to 3 as the selected button color, the unselected button color and the VFO
            // A and VFO B text colors, so the skin must return at least four entries or an
            // IndexOutOfRangeException ends the load.
            colorArray = Skins.LoadSkin(this.backPanel);
            this.selectedButtonColor = colorArray[0];
            this.unselectedButtonColor = colorArray[1];
            this.vfoATextBox.ForeColor = colorArray[2];
            this.vfoBTextBox.ForeColor = colorArray[3];
            // The fine-tune button starts out drawn in the selected color.
            this.fineVFOButton.ForeColor = this.selectedButtonColor;
            this.vfoATextBox.LostFocus += new EventHandler(this.vfoA_LostFocus);
            this.vfoBTextBox.LostFocus += new EventHandler(this.vfoB_LostFocus);
            // Caches the culture's decimal separator, for example "." under en-US and "," under
            // de-DE, so code that parses or builds typed frequency text can use it instead of
            // assuming a dot.
            this.decimalPoint = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            int x = Properties.Settings.Default.K3FormStartPositionX;
            int y = Properties.Settings.Default.K3FormStartPositionY;
            // A saved value of -32000 on either axis resets both coordinates to 20,20. For
            // example, a saved point (-32000, 150) becomes (20, 20).
            if ((x == -32000) || (y == -32000))
            {
                x = 20;
                y = 20;
            }
            Point p = new Point(x, y);
            // The saved or reset point is applied only if isPointVisibleOnAScreen accepts it.
            // Otherwise the form is placed at a point whose X and Y are both courseTuneMultiplier.
            bool flag = this.isPointVisibleOnAScreen(p);
            if (flag)
            {
                this.Location = p;
            }
            else
            {
                x = this.courseTuneMultiplier;
                y = this.courseTuneMultiplier;
                p = new Point(x, y);
                this.Location = p;
            }
            // Creates the TCP control helper and hands it this form through hrdTCPCntrolEntry, so
            // that helper can act on this window.
            this._hrdTCPControl = new hrdTCPControl();
            this._hrdTCPControl.hrdTCPCntrolEntry(this);
            // Four one-second timers are created here but are neither started nor given Elapsed
            // handlers in this method.
            this.auxTimer = new System.Timers.Timer(1000.0);
            this.aux2Timer = new System.Timers.Timer(1000.0);
            this.aux3Timer = new System.Timers.Timer(1000.0);
            this.aux4Timer = new System.Timers.Timer(1000.0);
            this.vfoATextBox.LostFocus += new EventHandler(this.vfoATextBox_LostFocus);
            this.vfoBTextBox.LostFocus += new EventHandler(this.vfoBTextBox_LostFocus);
            // The message timer is one-shot (AutoReset is false), so each Start produces a single
            // Elapsed event 2 seconds later. No SynchronizingObject is set, so
            // messageTimer_Elapsed runs on a thread-pool thread and must marshal any control
            // updates back to the UI thread.
            this.messageTimer = new System.Timers.Timer(2000.0);
            this.messageTimer.AutoReset = false;
            this.messageTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.messageTimer_Elapsed);
            // Defines the nine columns of the spot table dt. Every column is a string, so values
            // such as Freq and Date are stored and compared as text.
            this.dt.Columns.Add("Call", typeof(string));
            this.dt.Columns.Add("Spotter", typeof(string));
            this.dt.Columns.Add("Comment", typeof(string));
            this.dt.Columns.Add("Freq", typeof(string));
            this.dt.Columns.Add("Bnd", typeof(string));
            this.dt.Columns.Add("Dxcc", typeof(string));
            this.dt.Columns.Add("Date", typeof(string));
            this.dt.Columns.Add("Status", typeof(string));
            this.dt.Columns.Add("LOTW", typeof(string));
            // initializeIcom runs before the model and keyboard settings below are read into
            // fields.
            initializeIcom();
            this.keyboardTuneIncrement = Properties.Settings.Default.KeyboardTuneIncrement;
            // icomModel and modelOfIcom both take the same setting. The model checks that follow
            // compare icomModel.
            this.icomModel = Properties.Settings.Default.IcomModel;
            this.modelOfIcom = Properties.Settings.Default.IcomModel;
            // Default label for the track button. The model blocks below set the same text again
            // and also make the button visible.
            this.trackBTN.Text = "Tr-Du";
            // Each model block is an exact, case-sensitive string match, and the blocks are
            // independent ifs. A model with no block here, IC-7610 for example, keeps the designer
            // settings for these controls.
            if (this.icomModel == "IC-7300")
            {
                this.digiSelCB.Enabled = false;
                this.digiSelLevelCS.Enabled = false;
                this.digiselLBL.Visible = true;
                this.apfLevelCS.Enabled = false;
                this.apfPositionCS.Enabled = false;
                this.apfSharpCB.Enabled = false;
                this.apfSharpCB.Visible = false;
                this.apfSoftCB.Enabled = false;
                this.apfSoftCB.Visible = false;
                this.vfoBBTN.Visible = true;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                this.trackBTN.Visible = true;
            }
            if ((this.icomModel == "IC-7850") || (this.icomModel == "IC-7851"))
            {
                // Rewrites the scale labels on two sets of meter panels for the IC-7850 and
                // IC-7851. The Vdd ends read 36 to 44 here, while the IC-7800 block uses 44 to 52.
                this.label23.Text = "20";
                this.label24.Text = "100";
                this.label31.Text = "200";
                this.label36.Text = "300";
                this.label66.Text = "4";
                this.label65.Text = "8";
                this.label64.Text = "12";
                this.label63.Text = "16";
                this.label61.Text = "20";
                this.vddMinLBL.Text = "36";
                this.vddMaxLBL.Text = "44";
                this.label41.Text = "20";
                this.label42.Text = "100";
                this.label43.Text = "200";
                this.label44.Text = "300";
                this.label73.Text = "4";
                this.label72.Text = "8";
                this.label71.Text = "12";
                this.label70.Text = "16";
                this.label68.Text = "20";
                this.label82.Text = "36";
                this.label83.Text = "44";
                this.ipBTN.Enabled = false;
                this.trackBTN.Visible = true;
                this.trackBTN.Text = "Tr-Du";
            }
            if (this.icomModel == "IC-7800")
            {
                this.label23.Text = "20";
                this.label24.Text = "100";
                this.label31.Text = "200";
                this.label36.Text = "300";
                this.label66.Text = "4";
                this.label65.Text = "8";
                this.label64.Text = "12";
                this.label63.Text = "16";
                this.label61.Text = "20";
                this.vddMinLBL.Text = "44";
                this.vddMaxLBL.Text = "52";
                this.label41.Text = "20";
                this.label42.Text = "100";
                this.label43.Text = "200";
                this.label44.Text = "300";
                this.label73.Text = "4";
                this.label72.Text = "8";
                this.label71.Text = "12";
                this.label70.Text = "16";
                this.label68.Text = "20";
                this.label82.Text = "44";
                this.label83.Text = "52";
                this.ipBTN.Enabled = false;
                this.trackBTN.Visible = true;
                this.trackBTN.Text = "Tr-Du";
                // Turning IcomSpectrumOpen off in the settings object means the spectrum-restore
                // step near the end will not open that window. The change is stored permanently
                // only if the settings are saved later.
                this.icomSpectrumToolStripMenuItem1.Enabled = false;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                Properties.Settings.Default.IcomSpectrumOpen = false;
            }
            if (this.icomModel == "IC-7600")
            {
                this.digiSelCB.Enabled = true;
                this.digiSelLevelCS.Enabled = true;
                this.digiselLBL.Visible = true;
                // Like the IC-7800, the IC-7600 has both spectrum menu items disabled and the
                // saved spectrum-open flag cleared.
                this.icomSpectrumToolStripMenuItem1.Enabled = false;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                Properties.Settings.Default.IcomSpectrumOpen = false;
                this.ipBTN.Enabled = false;
                this.trackBTN.Visible = true;
                this.trackBTN.Text = "Tr-Du";
                this.apfPositionCS.Enabled = false;
            }
            if (this.icomModel == "IC-7700")
            {
                this.digiSelCB.Enabled = true;
                this.digiSelLevelCS.Enabled = true;
                this.digiselLBL.Visible = true;
                // The IC-7700 also loses dual watch and the VFO B button. The button is greyed by
                // color as well as disabled.
                this.dualWatchBTN.Enabled = false;
                this.icomSpectrumToolStripMenuItem1.Enabled = false;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                Properties.Settings.Default.IcomSpectrumOpen = false;
                this.ipBTN.Enabled = false;
                this.trackBTN.Visible = true;
                this.trackBTN.Text = "Tr-Du";
                this.apfPositionCS.Enabled = false;
                this.vfoBBTN.Enabled = false;
                this.vfoBBTN.ForeColor = Color.DarkGray;
            }
            if (this.icomModel == "IC-7100")
            {
                // The IC-7100 power labels read in watts. XIT is disabled, and the CW panel is
                // raised with its context menu removed.
                this.powerALBL.Text = "PWR (W)";
                this.powerBLBL.Text = "PWR (W)";
                this.xitBTN.Enabled = false;
                this.keyerCB.Visible = false;
                this.cwPanel.BringToFront();
                this.cwPanel.ContextMenuStrip = null;
                this.attenuatorBTN.ContextMenuStrip = null;
                this.digiSelCB.Enabled = false;
                this.digiSelLevelCS.Enabled = false;
                this.digiselLBL.Visible = true;
                this.icomSpectrumToolStripMenuItem1.Enabled = false;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                this.dStarRepeaterModeToolStripMenuItem.Enabled = true;
                Properties.Settings.Default.IcomSpectrumOpen = false;
                this.trackBTN.Text = "Tr-Du";
                this.trackBTN.Visible = true;
                // The two data-mode buttons are relabelled WFM and DV. Passing null to SetToolTip
                // removes the tooltip on each listed control.
                this.pskBTN.Text = "WFM";
                this.pskRBTN.Text = "DV";
                this.toolTipGeneralComment.SetToolTip(this.pskBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.pskRBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.attenuatorBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.cwPanel, null);
                this.toolTipGeneralComment.SetToolTip(this.btn2m, null);
                this.toolTipGeneralComment.SetToolTip(this.btn70cm, null);
                this.toolTipGeneralComment.SetToolTip(this.xvtBTN, null);
            }
            // Same layout as the IC-7100, except that the keyer checkbox stays visible, the main
            // spectrum menu item is enabled and the saved spectrum-open flag is not cleared.
            if (this.icomModel == "IC-705")
            {
                this.powerALBL.Text = "PWR (W)";
                this.powerBLBL.Text = "PWR (W)";
                this.xitBTN.Enabled = false;
                this.keyerCB.Visible = true;
                this.cwPanel.BringToFront();
                this.cwPanel.ContextMenuStrip = null;
                this.attenuatorBTN.ContextMenuStrip = null;
                this.digiSelCB.Enabled = false;
                this.digiSelLevelCS.Enabled = false;
                this.digiselLBL.Visible = true;
                this.icomSpectrumToolStripMenuItem1.Enabled = true;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                this.dStarRepeaterModeToolStripMenuItem.Enabled = true;
                this.trackBTN.Text = "Tr-Du";
                this.trackBTN.Visible = true;
                this.pskBTN.Text = "WFM";
                this.pskRBTN.Text = "DV";
                this.toolTipGeneralComment.SetToolTip(this.pskBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.pskRBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.attenuatorBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.cwPanel, null);
                this.toolTipGeneralComment.SetToolTip(this.btn2m, null);
                this.toolTipGeneralComment.SetToolTip(this.btn70cm, null);
                this.toolTipGeneralComment.SetToolTip(this.xvtBTN, null);
            }
            if (this.icomModel == "IC-9700")
            {
                this.powerALBL.Text = "PWR (W)";
                this.powerBLBL.Text = "PWR (W)";
                this.xitBTN.Enabled = false;
                this.keyerCB.Visible = false;
                this.cwPanel.BringToFront();
                this.attenuatorBTN.ContextMenuStrip = null;
                this.digiSelCB.Enabled = false;
                this.digiSelLevelCS.Enabled = false;
                this.digiselLBL.Visible = true;
                // Only the IC-9700 block shows the satellite and AFC buttons, renames the
                // transverter button to 23cm and the swap button to M/S, and marks VFO A as
                // selected.
                this.satelliteBTN.Visible = true;
                this.afcBTN.Visible = true;
                this.xvtBTN.Text = "23cm";
                this.vfoABTN.ForeColor = this.selectedButtonColor;          
                this.vfoABTN.FlatStyle = FlatStyle.Standard;
                this.icomSpectrumToolStripMenuItem1.Enabled = true;
                this.icomSpectrumMenuItemVfoB.Enabled = false;
                this.dStarRepeaterModeToolStripMenuItem.Enabled = true;
                this.trackBTN.Text = "Tr-Du";
                this.trackBTN.Visible = true;
                this.trackBTN.ContextMenuStrip = null;
                this.pskBTN.Text = "DD";
                this.pskRBTN.Text = "DV";
                this.toolTipGeneralComment.SetToolTip(this.pskBTN, "The DD mode is currently disabled");
                this.swapVFOBTN.Text = "M/S";
                this.toolTipGeneralComment.SetToolTip(this.pskRBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.attenuatorBTN, null);
                this.toolTipGeneralComment.SetToolTip(this.cwPanel, null);
                this.toolTipGeneralComment.SetToolTip(this.btn2m, null);
                this.toolTipGeneralComment.SetToolTip(this.btn70cm, null);
                this.toolTipGeneralComment.SetToolTip(this.swapVFOBTN, "On the IC-9700, this button swaps the main and sub radios");
                this.toolTipGeneralComment.SetToolTip(this.vfoABTN, "On the IC-9700, do not use the A/B button on the radio itself or the indicator will be out of sync");
                this.toolTipGeneralComment.SetToolTip(this.vfoBBTN, "On the IC-9700, do not use the A/B button on the radio itself or the indicator will be out of sync");
                // The satellite timer ticks every second and repeats, but it stays disabled here.
                // Its interval is not changed from vfoBUpdateSpeedValue in this method.
                this.satellite_update_timer = new System.Timers.Timer(1000.0);
                this.satellite_update_timer.AutoReset = true;
                this.satellite_update_timer.Elapsed += new System.Timers.ElapsedEventHandler(this.satellite_update_timer_Elapsed);
                this.satellite_update_timer.Enabled = false;
                // The checkbox mirrors the saved satellite tracking flag, so after load they
                // agree.
                this.autoVFOBUpdate = Properties.Settings.Default.SatelliteModeTracking;
                if (this.autoVFOBUpdate)
                {
                    this.autoVFOBCB.Checked = true;
                }
                else
                {
                    this.autoVFOBCB.Checked = false;
                }
                this.vfoBUpdateSpeed = Properties.Settings.Default.SatelliteUpdateInterval;
                // Maps the saved speed name to milliseconds: FAST is 1000, MED is 5000 and SLOW is
                // 10000. Any other string, including an empty one, leaves both the combo text and
                // vfoBUpdateSpeedValue unchanged.
                if (this.vfoBUpdateSpeed == "FAST")
                {
                    this.vfoBSpeedCB.Text = "FAST";
                    this.vfoBUpdateSpeedValue = 1000;
                }
                else if (this.vfoBUpdateSpeed == "MED")
                {
                    this.vfoBSpeedCB.Text = "MED";
                    this.vfoBUpdateSpeedValue = 5000;
                }
                else if (this.vfoBUpdateSpeed == "SLOW")
                {
                    this.vfoBSpeedCB.Text = "SLOW";
                    this.vfoBUpdateSpeedValue = 10000;
                }
            }
            // Starting values for main and sub filter width and IF shift, held as strings: 2800
            // and 0. They stay in place until newer values replace them.
            this.bandwidth = "2800";
            this.subBandWidth = "2800";
            this.isIFShift = "0";
            this.isIFSubShift = "0";
            this.alwaysUseRxAnt1 = Properties.Settings.Default.AlwaysUseRxAnt1;
            this.alwaysUseRxAnt2 = Properties.Settings.Default.AlwaysUseRxAnt2;
            this.alwaysUseRxAnt3 = Properties.Settings.Default.AlwaysUseRxAnt3;
            this.alwaysUseRxAnt4 = Properties.Settings.Default.AlwaysUseRxAnt4;
            // MeterInUse uses upper-case names (POWER, ALC, VDD, SWR, COMP, ID), which map to
            // lower-case activeMeter values (po, alc, vdd, swr, comp, id). A null or unknown value
            // raises no panel, clears no menu and leaves activeMeter unchanged.
            string str3 = Properties.Settings.Default.MeterInUse;
            if (str3 != null)
            {
                if (!(str3 == "POWER"))
                {
                    if (str3 == "ALC")
                    {
                        this.alcPanel.BringToFront();
                        // The menu is cleared after the panel is raised and before the one
                        // matching item is checked, so only that item ends up ticked.
                        this.clearMeterCMS();
                        this.alcStripMenuItem1.Checked = true;
                        this.activeMeter = "alc";
                    }
                    else if (str3 == "VDD")
                    {
                        this.vddPanel.BringToFront();
                        this.clearMeterCMS();
                        this.vddStripMenuItem4.Checked = true;
                        this.activeMeter = "vdd";
                    }
                    else if (str3 == "SWR")
                    {
                        this.swrPanel.BringToFront();
                        this.clearMeterCMS();
                        this.swrStripMenuItem2.Checked = true;
                        this.activeMeter = "swr";
                    }
                    else if (str3 == "COMP")
                    {
                        this.compPanel.BringToFront();
                        this.clearMeterCMS();
                        this.compStripMenuItem5.Checked = true;
                        this.activeMeter = "comp";
                    }
                    else if (str3 == "ID")
                    {
                        this.idPanel.BringToFront();
                        this.clearMeterCMS();
                        this.idStripMenuItem3.Checked = true;
                        this.activeMeter = "id";
                    }
                }
                else
                {
                    this.poPanel.BringToFront();
                    this.clearMeterCMS();
                    this.poStripMenuItem1.Checked = true;
                    this.activeMeter = "po";
                }
            }
            // Each checkbox is set to match its saved flag, the meter-switch flag here and the CW
            // flag below.
            this.switchMeterOnTransmit = Properties.Settings.Default.SwitchMeterOnTransmit;
            if (this.switchMeterOnTransmit)
            {
                this.switchTSM.Checked = true;
            }
            else
            {
                this.switchTSM.Checked = false;
            }
            this.includeCW = Properties.Settings.Default.IncludeCW;
            if (this.includeCW)
            {
                this.cwSwitchTSM.Checked = true;
            }
            else
            {
                this.cwSwitchTSM.Checked = false;
            }
            // Clears the main meter menu before one of its items is ticked below. Main meter names
            // are sMeter, swr, alc, vdd, id, power and comp, which differ from the names used by
            // MeterInUse.
            this.clearMainCMS();
            this.activeMainMeter = Properties.Settings.Default.ActiveMainMeter;
            // Without switching on transmit, the saved main meter's panel is raised and its menu
            // item is ticked. An unknown or null name raises nothing and leaves every item
            // unticked.
            if (!this.switchMeterOnTransmit)
            {
                string str2 = this.activeMainMeter;
                if (str2 != null)
                {
                    if (!(str2 == "sMeter"))
                    {
                        if (str2 == "swr")
                        {
                            this.swrPanel2.BringToFront();
                            this.swrTSM.Checked = true;
                        }
                        else if (str2 == "alc")
                        {
                            this.alcPanel2.BringToFront();
                            this.alcTSM.Checked = true;
                        }
                        else if (str2 == "vdd")
                        {
                            this.vddPanel2.BringToFront();
                            this.vddTSM.Checked = true;
                        }
                        else if (str2 == "id")
                        {
                            this.idPanel2.BringToFront();
                            this.idTSM.Checked = true;
                        }
                        else if (str2 == "power")
                        {
                            this.poPanel2.BringToFront();
                            this.powerTSM.Checked = true;
                        }
                        else if (str2 == "comp")
                        {
                            this.compPanel2.BringToFront();
                            this.compTSM.Checked = true;
                        }
                    }
                    else
                    {
                        this.smeterPanel.BringToFront();
                        this.sMeterTSM.Checked = true;
                    }
                }
            }
            else
            {
                // With switching on transmit, the S-meter panel is always raised at start. The
                // saved choice only ticks its menu item, so the panel and the tick can differ
                // until something changes the panel.
                this.smeterPanel.BringToFront();
                string str = Properties.Settings.Default.ActiveMainMeter;
                if (str != null)
                {
                    if (!(str == "sMeter"))
                    {
                        if (str == "swr")
                        {
                            this.swrTSM.Checked = true;
                        }
                        else if (str == "alc")
                        {
                            this.alcTSM.Checked = true;
                        }
                        else if (str == "vdd")
                        {
                            this.vddTSM.Checked = true;
                        }
                        else if (str == "id")
                        {
                            this.idTSM.Checked = true;
                        }
                        else if (str == "power")
                        {
                            this.powerTSM.Checked = true;
                        }
                        else if (str == "comp")
                        {
                            this.compTSM.Checked = true;
                        }
                    }
                    else
                    {
                        this.sMeterTSM.Checked = true;
                    }
                }
            }
            // initializationComplete becomes true before the wait loop below. Code run by DoEvents
            // during that wait therefore already sees the form as initialized.
            this.bandPanel.BringToFront();
            this.initializationComplete = true;
            // Waits until the P3 class reports its port open, letting the other windows handle
            // their messages meanwhile so the port can still be opened. Polling must not start
            // before this point.
            while (!this._P3Class.portOpened)
            {
                // There is no timeout, so Load stays here until portOpened becomes true. Each pass
                // sleeps 10 ms, which gives about 100 checks per second. DoEvents also lets this
                // form's own event handlers run in the meantime.
                Application.DoEvents();
                Thread.Sleep(10);
            }
            // The polling thread is created without IsBackground, so it is a foreground thread and
            // keeps the process alive until RadioPollingThread returns.
            this.ICOM_Control_thread = new Thread(new ThreadStart(this.RadioPollingThread));
            this.ICOM_Control_thread.Start();
            // An empty custom address selects the model's default from GetRadioAddress. Any other
            // value is used exactly as typed. Every AUX port below is initialized with this
            // civAddress, so it must be set first.
            if (Properties.Settings.Default.IcomCustomAddress == "")
            {
                this.civAddress = IcomBackEnd.GetRadioAddress(this.icomModel);
            }
            else
            {
                this.civAddress = Properties.Settings.Default.IcomCustomAddress;
            }
            if (Properties.Settings.Default.SetClockOnStart)
            {
                try
                {
                    // Example: at 14:07:23.4 the text is "14:07:23.4", Substring(6, 4) gives
                    // "23.4" and 60 minus 23.4 is 36.6. The timer therefore first fires 36,600 ms
                    // later, at the top of the next minute.
                    string str5 = DateTime.Now.ToString("HH':'mm':'ss.f", CultureInfo.InvariantCulture);
                    double num6 = 60.0 - Convert.ToDouble(str5.Substring(6, 4), CultureInfo.InvariantCulture);
                    // At 59.9 seconds the wait is only 100 ms, and at 0.0 it is a full 60 seconds.
                    // AutoReset keeps its default of true, so after the first firing the timer
                    // repeats at the same interval unless SetClock changes it.
                    this.clockTimer = new System.Timers.Timer(num6 * 1000.0);
                    this.clockTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.SetClock);
                    this.clockTimer.Start();
                }
                catch (Exception)
                {
                }
            }
            if (Properties.Settings.Default.AUXPresent)
            {
                // The result starts as OK, so a port that is already connected skips
                // ConnectToAuxPort and goes straight to setup. A new connection must return
                // exactly "OK" to be used. Any other string shows the error box instead.
                string str4 = "OK";
                if (!AuxCatSerialPorts.auxPort1Connected)
                {
                    // The baud setting is parsed with Convert.ToInt32. A value that is not an
                    // integer string throws here, and nothing in this method catches it.
                    str4 = AuxCatSerialPorts.ConnectToAuxPort(Properties.Settings.Default.AUXComPort, Convert.ToInt32(Properties.Settings.Default.AUXBaudRate));
                }
                if (str4 == "OK")
                {
                    this.aux1 = new Icom_AUX_CAT_Control();
                    this.aux1.Set_Com_Port(AuxCatSerialPorts.auxPort1);
                    this.aux1.Set_Echo(Properties.Settings.Default.AuxCat1Echo);
                    // The P3 class gets its own copy of port 1's echo flag so it can act on the
                    // same echo setting.
                    this._P3Class.auxEcho = Properties.Settings.Default.AuxCat1Echo;
                    this.aux1.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, this.civAddress);
                    if (Properties.Settings.Default.Aux1AutoVFOA)
                    {
                        // Hardware control is turned on only when the port's auto-VFO-A setting is
                        // true. Ports 5 and 6 have no such option.
                        this.aux1.Set_Hardware_Control(true);
                    }
                    // The running flag is set only after a successful connection and
                    // initialization. A failed port leaves its flag unchanged.
                    this.auxControlThreadRunning = true;
                }
                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 1 port.  Please check that the virtual cables are present");
                }
            }
            // Ports 2 to 6 follow the same steps as port 1, each with its own connect method,
            // settings, echo flag on the P3 class and running flag. All six are set up through
            // InitializeAuxCat_1 with the same model and civAddress.
            if (Properties.Settings.Default.AUXPresent2)
            {
                string str6 = "OK";
                if (!AuxCatSerialPorts.auxPort2Connected)
                {
                    str6 = AuxCatSerialPorts.ConnectToAuxPort2(Properties.Settings.Default.AUXComPort2, Convert.ToInt32(Properties.Settings.Default.AUXBaudRate2));
                }
                if (str6 == "OK")
                {
                    this.aux2 = new Icom_AUX_CAT_Control();
                    this.aux2.Set_Com_Port(AuxCatSerialPorts.auxPort2);
                    this.aux2.Set_Echo(Properties.Settings.Default.AuxCat2Echo);
                    this._P3Class.aux2Echo = Properties.Settings.Default.AuxCat2Echo;
                    this.aux2.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, this.civAddress);
                    if (Properties.Settings.Default.Aux2AutoVFOA)
                    {
                        this.aux2.Set_Hardware_Control(true);
                    }
                    this.aux2ControlThreadRunning = true;
                }
                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 2 port.  Please check that the virtual cables are present");
                }
            }
            if (Properties.Settings.Default.AUXPresent3)
            {
                string str7 = "OK";
                if (!AuxCatSerialPorts.auxPort3Connected)
                {
                    str7 = AuxCatSerialPorts.ConnectToAuxPort3(Properties.Settings.Default.AUXComPort3, Convert.ToInt32(Properties.Settings.Default.AUXBaudRate3));
                }
                if (str7 == "OK")
                {
                    this.aux3 = new Icom_AUX_CAT_Control();
                    this.aux3.Set_Com_Port(AuxCatSerialPorts.auxPort3);
                    this.aux3.Set_Echo(Properties.Settings.Default.AuxCat3Echo);
                    this._P3Class.aux3Echo = Properties.Settings.Default.AuxCat3Echo;
                    this.aux3.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, this.civAddress);
                    if (Properties.Settings.Default.Aux3AutoVFOA)
                    {
                        this.aux3.Set_Hardware_Control(true);
                    }
                    this.aux3ControlThreadRunning = true;
                }
                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 3 port.  Please check that the virtual cables are present");
                }
            }
            if (Properties.Settings.Default.AUXPresent4)
            {
                string str8 = "OK";
                if (!AuxCatSerialPorts.auxPort4Connected)
                {
                    str8 = AuxCatSerialPorts.ConnectToAuxPort4(Properties.Settings.Default.AUXComPort4, Convert.ToInt32(Properties.Settings.Default.AUXBaudRate4));
                }
                if (str8 == "OK")
                {
                    this.aux4 = new Icom_AUX_CAT_Control();
                    this.aux4.Set_Com_Port(AuxCatSerialPorts.auxPort4);
                    this.aux4.Set_Echo(Properties.Settings.Default.AuxCat4Echo);
                    this._P3Class.aux4Echo = Properties.Settings.Default.AuxCat4Echo;
                    this.aux4.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, this.civAddress);
                    if (Properties.Settings.Default.Aux4AutoVFOA)
                    {
                        this.aux4.Set_Hardware_Control(true);
                    }
                    this.aux4ControlThreadRunning = true;
                }
                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 4 port.  Please check that the virtual cables are present");
                }
            }
            if (Properties.Settings.Default.AUXPresent5)
            {
                string str9 = "OK";
                if (!AuxCatSerialPorts.auxPort5Connected)
                {
                    str9 = AuxCatSerialPorts.ConnectToAuxPort5(Properties.Settings.Default.AUXComPort5, Convert.ToInt32(Properties.Settings.Default.AUXBaudRate5));
                }
                if (str9 == "OK")
                {
                    this.aux5 = new Icom_AUX_CAT_Control();
                    this.aux5.Set_Com_Port(AuxCatSerialPorts.auxPort5);
                    this.aux5.Set_Echo(Properties.Settings.Default.AuxCat5Echo);
                    this._P3Class.aux5Echo = Properties.Settings.Default.AuxCat5Echo;
                    this.aux5.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, this.civAddress);
                    this.aux5ControlThreadRunning = true;
                }
                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 5 port.  Please check that the virtual cables are present");
                }
            }
            if (Properties.Settings.Default.AUXPresent6)
            {
                string str10 = "OK";
                if (!AuxCatSerialPorts.auxPort6Connected)
                {
                    str10 = AuxCatSerialPorts.ConnectToAuxPort6(Properties.Settings.Default.AUXComPort6, Convert.ToInt32(Properties.Settings.Default.AUXBaudRate6));
                }
                if (str10 == "OK")
                {
                    this.aux6 = new Icom_AUX_CAT_Control();
                    this.aux6.Set_Com_Port(AuxCatSerialPorts.auxPort6);
                    this.aux6.Set_Echo(Properties.Settings.Default.AuxCat6Echo);
                    this._P3Class.aux6Echo = Properties.Settings.Default.AuxCat6Echo;
                    this.aux6.InitializeAuxCat_1(Properties.Settings.Default.IcomModel, this.civAddress);
                    this.aux6ControlThreadRunning = true;
                }
                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 6 port.  Please check that the virtual cables are present");
                }
            }
            // Each companion window whose Open flag was saved is recreated with this form passed
            // in. Its menu item is ticked, and the instance is kept in a field so it can be
            // reached later.
            if (Properties.Settings.Default.FreqFormOpen)
            {
                this.k3FrequenciesWindowToolStripMenuItem.Checked = true;
                Form form = new IcomFrequencyMemories(this);
                this._k3FrequencyMemoryForm = form;
                form.Show();
            }
            // The D-STAR repeater window is restored only for the IC-7100, IC-9700 and IC-705, the
            // models whose blocks enabled its menu item.
            if (((this.icomModel == "IC-7100") || (this.icomModel == "IC-9700")) || (this.icomModel == "IC-705"))
            {
                if (Properties.Settings.Default.DRModeOpen)
                {
                    Form form2 = new DStarRepeaterMode(this);
                    this._drMode = form2;
                    this._drMode.Show();
                    this.dStarRepeaterModeToolStripMenuItem.Checked = true;
                }
            }
            if (Properties.Settings.Default.KeyerMemoryFormOpen)
            {
                this.cwMemoriesToolStripMenuItem.Checked = true;
                Form form3 = new KeyerMemory(this);
                this._keyerMemory = form3;
                form3.Show();
            }
            if (Properties.Settings.Default.MacroFormOpen)
            {
                this.k3MacrosWindowToolStripMenuItem1.Checked = true;
                IcomMacros form4 = new IcomMacros(this);
                this._macroForm = form4;
                this._macroForm.Show();
            }
            if (Properties.Settings.Default.ShortwaveDBOpen)
            {
                this.shortwaveDatabaseToolStripMenuItem.Checked = true;
                Form form5 = new ShortwaveDBForm(this);
                this._shortwave = form5;
                form5.Show();
            }
            if (Properties.Settings.Default.clFormOpen)
            {
                this.clubLogSpotsToolStripMenuItem.Checked = true;
                Form form6 = new ClubLogForm(this);
                this._clForm = form6;
                this._clForm.Show();
            }
            if (Properties.Settings.Default.AudioFFT_Open)
            {
                this.audioFFTToolStripMenuItem1.Checked = true;
                Form form7 = new AudioFFT(this);
                this._audioFFT = form7;
                this._audioFFT.Show();
            }
            if (Properties.Settings.Default.AudioScope_Open)
            {
                this.audioOScopeToolStripMenuItem.Checked = true;
                Form form8 = new AudioScope(this);
                this._audioScope = form8;
                this._audioScope.Show();
            }
            if (Properties.Settings.Default.terminalFormOpen)
            {
                this.cwTerminalToolStripMenuItem.Checked = true;
                Terminal terminal = new Terminal(this);
                this._terminalForm = terminal;
                // The terminal is subscribed to QSY-with-callsign events before it is shown. It
                // then subscribes itself to the mode-change handler, so it receives both kinds of
                // events from this form.
                this.OnQSYWithCallSign += new QSYWithCallSign(terminal.QSYToCallSign);
                this._terminalForm.Show();
                terminal.Subscribe(this._modeChangeEventHandler);
            }
            if (Properties.Settings.Default.ScanningFormOpen)
            {
                Form form9 = new ScanForm(this);
                this._scanning = form9;
                this._scanning.Show();
                this.scanningToolStripMenuItem1.Checked = true;
            }
            if (Properties.Settings.Default.vfoaOpen)
            {
                // Both keypads are built from the same VFOAKeypad class and told apart only by the
                // static _keypadLabel, which is set just after each is constructed. If both open,
                // the label is left as "VFO B".
                this.vfoAKeyPadOpen = true;
                Form form10 = new VFOAKeypad(this);
                VFOAKeypad._keypadLabel = "VFO A";
                // Show(this) makes this form the keypad's owner, so the keypad stays above it and
                // minimizes with it.
                form10.Show(this);
            }
            if (Properties.Settings.Default.vfobOpen)
            {
                this.vfoBKeyPadOpen = true;
                Form form11 = new VFOAKeypad(this);
                VFOAKeypad._keypadLabel = "VFO B";
                form11.Show(this);
            }
            // Lets the restored windows process their pending messages before the scope mode is
            // applied.
            Application.DoEvents();
            // P3FormOpened is cleared in every case. LP, SDRPlay, SDRPlayIF and IC-7610-IQ all
            // open the IQ panadapter. Only IC-7610-IQ keeps this form visible and the IQ menu item
            // enabled. None and any unlisted value, such as an empty string, hide the form without
            // opening a panadapter.
            switch (Properties.Settings.Default.K3Scope)
            {
                case "LP":
                    this.iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = false;
                    Properties.Settings.Default.P3FormOpened = false;
                    base.Hide();
                    this.openIQPanadapter();
                    break;

                case "SDRPlay":
                case "SDRPlayIF":
                    Properties.Settings.Default.P3FormOpened = false;
                    base.Hide();
                    this.openIQPanadapter();
                    break;

                case "IC-7610-IQ":
                    Properties.Settings.Default.P3FormOpened = false;
                    this.openIQPanadapter();
                    Application.DoEvents();
                    break;

                case "None":
                    this.iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = false;
                    Properties.Settings.Default.P3FormOpened = false;
                    base.Hide();
                    break;

                default:
                    this.iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = false;
                    Properties.Settings.Default.P3FormOpened = false;
                    base.Hide();
                    break;
            }
            // The main Icom spectrum window is restored only for the IC-7850, IC-7851, IC-7300,
            // IC-7610, IC-9700 and IC-705, and only when its saved flag is still true after the
            // model blocks above.
            if ((((this.icomModel == "IC-7850") || (this.icomModel == "IC-7851")) || (this.icomModel == "IC-7300")) || (((this.icomModel == "IC-7610") || (this.icomModel == "IC-9700")) || (this.icomModel == "IC-705")))
            {
                if (Properties.Settings.Default.IcomSpectrumOpen)
                {
                    this.icomSpectrumToolStripMenuItem1.Checked = true;
                    this._icomSpectrum = new IcomSpectrum(this);
                    this._icomSpectrum.Show();
                    Application.DoEvents();
                }
            }
            // The VFO B spectrum window is restored only for the IC-7850, IC-7851 and IC-7610.
            if (((this.icomModel == "IC-7850") || (this.icomModel == "IC-7851")) || (this.icomModel == "IC-7610"))
            {
                if (Properties.Settings.Default.IcomSpectrumBOpen)
                {
                    this.icomSpectrumMenuItemVfoB.Checked = true;
                    this._icomSpectrumVfoB = new IcomSpectrumVfoB(this);
                    this._icomSpectrumVfoB.Show();
                    Application.DoEvents();
                }
            }
            // The P3 window is hidden once the port wait and everything after it are done.
            this._P3Class.Hide();
            // Mouse-wheel handlers are attached to both frequency boxes for wheel tuning.
            this.vfoATextBox.MouseWheel += new MouseEventHandler(this.vfoATextBox_MouseWheel);
            this.vfoBTextBox.MouseWheel += new MouseEventHandler(this.vfoBTextBox_MouseWheel);
            // A value of exactly "CW" raises the CW panel. Anything else, including null or an
            // empty string, raises the APF panel. This step runs after the model blocks, so for
            // the IC-7100, IC-705 and IC-9700 it can replace the CW panel they raised.
            if (Properties.Settings.Default.CwApfPanel == "CW")
            {
                this.cwPanel.BringToFront();
                this.cwApfPanel = "CW";
            }
            else
            {
                this.apfPanel.BringToFront();
                this.cwApfPanel = "APF";
            }
            // Power limits are updated only after the model and its controls have been set up
            // above.
            this.UpdatePowerLimits();
            // With mute saved, both VFO volumes are sent as 0 and the AF gain slider is set to 0.
            // With mute off, only the flag and checkbox are cleared, and the volume is not sent.
            if (Properties.Settings.Default.AudioMute)
            {
                this.muteAudio = true;
                this.muteCB.Checked = true;
                IcomBackEnd.Set_VFO_Volume("A", 0);
                IcomBackEnd.Set_VFO_Volume("B", 0);
                this.afGainCS.Value = 0;
            }
            else
            {
                this.muteAudio = false;
                this.muteCB.Checked = false;
            }
            // Each autostart program has its own try block, so a bad path for one program does not
            // stop the others from launching. Only a null path is skipped, so an empty path with
            // its box checked fails inside Process.Start and shows the error message.
            try
            {
                if ((Properties.Settings.Default.HRDLogBookPath != null) && Properties.Settings.Default.AutoStart1Checked)
                {
                    // The started Process is kept in a field so the program can be referred to
                    // after launch.
                    this.AutoStart1Process = System.Diagnostics.Process.Start(Properties.Settings.Default.HRDLogBookPath);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Autostart program 1 is not valid", "Test", MessageBoxButtons.OK);
            }
            try
            {
                if ((Properties.Settings.Default.HRDDM780Path != null) && Properties.Settings.Default.AutoStart2Checked)
                {
                    this.AutoStart2Process = System.Diagnostics.Process.Start(Properties.Settings.Default.HRDDM780Path);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Autostart program 2 is not valid", "Test", MessageBoxButtons.OK);
            }
            try
            {
                if ((Properties.Settings.Default.AutoStart3Path != null) && Properties.Settings.Default.AutoStart3Checked)
                {
                    this.AutoStart3Process = System.Diagnostics.Process.Start(Properties.Settings.Default.AutoStart3Path);
                }
            }
            catch (Exception)
            {
                // Programs 3 to 6 follow the same pattern as programs 1 and 2, each with its own
                // path, checkbox setting, process field and error message.
                MessageBox.Show("Autostart program 3 is not valid", "Test", MessageBoxButtons.OK);
            }
            try
            {
                if ((Properties.Settings.Default.AutoStart4Path != null) && Properties.Settings.Default.AutoStart4Checked)
                {
                    this.AutoStart4Process = System.Diagnostics.Process.Start(Properties.Settings.Default.AutoStart4Path);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Autostart program 4 is not valid", "Test", MessageBoxButtons.OK);
            }
            try
            {
                if ((Properties.Settings.Default.AutoStart5Path != null) && Properties.Settings.Default.AutoStart5Checked)
                {
                    this.AutoStart5Process = System.Diagnostics.Process.Start(Properties.Settings.Default.AutoStart5Path);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Autostart program 5 is not valid", "Test", MessageBoxButtons.OK);
            }
            try
            {
                if ((Properties.Settings.Default.AutoStart6Path != null) && Properties.Settings.Default.AutoStart6Checked)
                {
                    this.AutoStart6Process = System.Diagnostics.Process.Start(Properties.Settings.Default.AutoStart6Path);
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Autostart program 6 is not valid", "Test", MessageBoxButtons.OK);
            }
        }
    }
}
