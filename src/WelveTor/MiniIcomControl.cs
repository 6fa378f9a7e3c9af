/*
 * Loads this form at startup: it applies the skin, places the window on a visible screen and
 * builds timers and the spot table. It then adjusts the controls for the saved radio model and
 * restores the saved meter, tab and panel choices. Next it waits for _P3Class to open its port,
 * starts the polling thread and works out the radio address, which every aux port setup needs.
 * Finally it connects up to six aux ports, reopens the windows the settings mark as open, picks
 * the scope mode and launches up to six auto start programs.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace WelveTor
{
    public partial class MiniIcomControl : System.Windows.Forms.Form, ControlRadio
    {
        /// <summary>
        /// Initial loading of the SyleNo and all initial setup
        /// </summary>
        public void Form4_Load(object sender, EventArgs e)
        {
            var col = new System.Drawing.Color[4];
            // Skins.LoadSkin returns at least four colours for backPanel. Index 0 and 1 become the
            // selected and unselected button colours used later (for example by fineVFOButton and
            // the IC-9700 vfoABTN), and 2 and 3 colour the VFO A and VFO B text boxes.
            col = Skins.LoadSkin(backPanel);
            selectedButtonColor = col[0];
            unselectedButtonColor = col[1];
            vfoATextBox.ForeColor = col[2];
            vfoBTextBox.ForeColor = col[3];
            // Each tab page panel goes through the same loader. The colours it returns replace
            // col, and nothing after this reads col again.
            col = Skins.LoadSkin(tabPage1Panel);
            col = Skins.LoadSkin(tabPage2Panel);
            col = Skins.LoadSkin(tabPage3Panel);
            col = Skins.LoadSkin(tabPage4Panel);

            // Marks the fine step button with the selected colour taken from the skin above.
            fineVFOButton.ForeColor = selectedButtonColor;

            // Together with the subscription two lines down and the second pair further on, each
            // VFO text box ends up with two LostFocus handlers. The multicast event runs them in
            // the order they were added: vfoA_LostFocus first, then vfoATextBox_LostFocus.
            vfoATextBox.LostFocus += new EventHandler(vfoA_LostFocus);

            vfoBTextBox.LostFocus += new EventHandler(vfoB_LostFocus);

            // Read from the current culture, so it is "." under an English culture and "," under a
            // German one.
            decimalPoint = Convert.ToString(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            //Change initial window location for .Default
            int posX = Properties.Settings.Default.K3FormStartPositionX;
            int posY = Properties.Settings.Default.K3FormStartPositionY;
            // The single | evaluates both comparisons. If either coordinate is -32000, both are
            // reset to 20, 20 before the visibility test.
            if (posX == -32000 | posY == -32000)      // -32000 is invalid location
            //At this point, there's not enough environment to use the _parent.Width and _parent.Height.  Use an arbitrary setting for now or just leave default settings are a fail-safe
            {
                posX = 20;
                posY = 20;
            }
            Point formStartPosition = new Point(posX, posY);
            // If the point lies on no attached screen, the form is moved to a point whose X and Y
            // both take the value of courseTuneMultiplier instead. For example, a saved 3000, 200
            // with only one 1920 pixel wide screen takes that fallback.
            bool isVisible = isPointVisibleOnAScreen(formStartPosition);
            if (isVisible)
            {
                Location = formStartPosition;
            }
            else
            {
                posX = courseTuneMultiplier;
                posY = courseTuneMultiplier;
                formStartPosition = new Point(posX, posY);
                Location = formStartPosition;
            }

            // The TCP control is built and handed a reference to this form before the polling
            // thread starts further down.
            _hrdTCPControl = new hrdTCPControl();
            _hrdTCPControl.hrdTCPCntrolEntry(this);


            // The four aux decode timers get a one second interval but are not started or given
            // handlers here. A System.Timers.Timer stays idle until Start is called or Enabled is
            // set.
            auxTimer = new System.Timers.Timer(1000.0);         //  Decode timer for Aux port 1
            aux2Timer = new System.Timers.Timer(1000.0);        //  Decode timer for Aux port 2
            aux3Timer = new System.Timers.Timer(1000.0);        //  Decode timer for Aux port 3
            aux4Timer = new System.Timers.Timer(1000.0);        //  Decode timer for Aux port 4


            // This second pair of LostFocus handlers runs after the pair added near the top of
            // Load.
            vfoATextBox.LostFocus += vfoATextBox_LostFocus;
            vfoBTextBox.LostFocus += vfoBTextBox_LostFocus;

            //  Timer used to display certain messages on the data tab.
            messageTimer = new System.Timers.Timer(2000);
            messageTimer.AutoReset = false;  // Set to true if you want it to repeat
            // No SynchronizingObject is set, so Elapsed is raised on a thread pool thread and the
            // handler runs off the UI thread. With AutoReset false it fires once, two seconds
            // after each Start.
            messageTimer.Elapsed += new System.Timers.ElapsedEventHandler(messageTimer_Elapsed);

            // Nine columns are added in this order, and each is typed string, so Freq and Date are
            // held as text rather than numbers or dates.
            dt.Columns.Add("Call", typeof(string));
            dt.Columns.Add("Spotter", typeof(string));
            dt.Columns.Add("Comment", typeof(string));
            dt.Columns.Add("Freq", typeof(string));
            dt.Columns.Add("Bnd", typeof(string));
            dt.Columns.Add("Dxcc", typeof(string));
            dt.Columns.Add("Date", typeof(string));
            dt.Columns.Add("Status", typeof(string));
            dt.Columns.Add("LOTW", typeof(string));

            // initializeIcom runs before the model, tuning step and per-model control states below
            // are read or set.
            initializeIcom();

            keyboardTuneIncrement = WelveTor.Properties.Settings.Default.KeyboardTuneIncrement;

            // icomModel and modelOfIcom are loaded from the same setting. The model branches below
            // test icomModel, and the spectrum checks near the end test modelOfIcom.
            icomModel = WelveTor.Properties.Settings.Default.IcomModel;

            modelOfIcom = WelveTor.Properties.Settings.Default.IcomModel;

            // Default caption for trackBTN. Each model branch that shows the button sets it again.
            trackBTN.Text = "Tr-Du";

            // Each model branch is a separate if that matches the exact model string. A model
            // named in none of them, such as IC-7610, keeps the control states set before this
            // point and is affected only by the later scope and spectrum checks.
            if (icomModel == "IC-7300")
            {
                digiSelCB.Enabled = false;
                digiSelLevelCS.Enabled = false;
                digiselLBL.Visible = true;
                apfLevelCS.Enabled = false;
                apfPositionCS.Enabled = false;
                apfSharpCB.Enabled = false;
                apfSharpCB.Visible = false;
                apfSoftCB.Enabled = false;
                apfSoftCB.Visible = false;
                vfoBBTN.Visible = true;
                icomSpectrumMenuItemVfoB.Enabled = false;

                trackBTN.Visible = true;

            }
            // The 7850/7851 branch and the 7800 branch write the same meter scale labels. They
            // differ only in the two supply voltage label pairs (vddMinVLBL/vddMaxVLBL and
            // label82/label83), and only the 7800 also turns off both spectrum menu items.
            if (icomModel == "IC-7850" || icomModel == "IC-7851")
            {
                label87.Text = "20";
                label86.Text = "100";
                label45.Text = "200";
                label38.Text = "300";

                label36.Text = "4";
                label31.Text = "8";
                label24.Text = "12";
                label23.Text = "16";
                label22.Text = "20";

                vddMinVLBL.Text = "36";
                vddMaxVLBL.Text = "44";

                label41.Text = "20";
                label42.Text = "100";
                label43.Text = "200";
                label44.Text = "300";

                label73.Text = "4";
                label72.Text = "8";
                label71.Text = "12";
                label70.Text = "16";
                label68.Text = "20";

                label82.Text = "36";
                label83.Text = "44";
                ipBTN.Enabled = false;

                trackBTN.Visible = true;
                trackBTN.Text = "Tr-Du";
            }

            if (icomModel == "IC-7800")
            {
                label87.Text = "20";
                label86.Text = "100";
                label45.Text = "200";
                label38.Text = "300";

                label36.Text = "4";
                label31.Text = "8";
                label24.Text = "12";
                label23.Text = "16";
                label22.Text = "20";

                vddMinVLBL.Text = "44";
                vddMaxVLBL.Text = "52";

                label41.Text = "20";
                label42.Text = "100";
                label43.Text = "200";
                label44.Text = "300";

                label73.Text = "4";
                label72.Text = "8";
                label71.Text = "12";
                label70.Text = "16";
                label68.Text = "20";

                label82.Text = "44";
                label83.Text = "52";
                ipBTN.Enabled = false;

                trackBTN.Visible = true;
                trackBTN.Text = "Tr-Du";
                icomSpectrumToolStripMenuItem1.Enabled = false;
                icomSpectrumMenuItemVfoB.Enabled = false;
                // This clears IcomSpectrumOpen in memory for the IC-7800. That model is also not
                // in the spectrum list near the end, so no spectrum window opens for it either
                // way.
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
            }

            // The IC-7600 and IC-7700 enable the digiSel controls that the IC-7300 branch
            // disables. Both also disable ipBTN, both spectrum menu items and apfPositionCS.
            if (icomModel == "IC-7600")
            {
                digiSelCB.Enabled = true;
                digiSelLevelCS.Enabled = true;
                digiselLBL.Visible = true;
                icomSpectrumToolStripMenuItem1.Enabled = false;
                icomSpectrumMenuItemVfoB.Enabled = false;
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                ipBTN.Enabled = false;
                trackBTN.Visible = true;
                trackBTN.Text = "Tr-Du";
                apfPositionCS.Enabled = false;
            }
            if (icomModel == "IC-7700")
            {
                digiSelCB.Enabled = true;
                digiSelLevelCS.Enabled = true;
                digiselLBL.Visible = true;
                // Only the IC-7700 disables dualWatchBTN and greys out vfoBBTN.
                dualWatchBTN.Enabled = false;
                icomSpectrumToolStripMenuItem1.Enabled = false;
                icomSpectrumMenuItemVfoB.Enabled = false;
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                ipBTN.Enabled = false;
                trackBTN.Visible = true;
                trackBTN.Text = "Tr-Du";
                apfPositionCS.Enabled = false;
                vfoBBTN.Enabled = false;
                vfoBBTN.ForeColor = System.Drawing.Color.DarkGray;

            }
            // The IC-7100 and IC-705 branches are nearly the same. The IC-705 differs in four
            // ways: it shows keyerCB, enables the main spectrum menu item, leaves IcomSpectrumOpen
            // as saved, and uses "PWR (W)" for powerBLBL.
            if (icomModel == "IC-7100")
            {

                powerALBL.Text = "PWR (W)";
                powerBLBL.Text = "PWR W";

                xitBTN.Enabled = false;
                keyerCB.Visible = false;
                cwPanel.BringToFront();
                cwPanel.ContextMenuStrip = null;
                attenuatorBTN.ContextMenuStrip = null;

                digiSelCB.Enabled = false;
                digiSelLevelCS.Enabled = false;
                digiselLBL.Visible = true;
                icomSpectrumToolStripMenuItem1.Enabled = false;
                icomSpectrumMenuItemVfoB.Enabled = false;
                dStarRepeaterModeToolStripMenuItem.Enabled = true;
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                trackBTN.Text = "Tr-Du";
                trackBTN.Visible = true;
                pskBTN.Text = "WFM";
                pskRBTN.Text = "DV";
                // Passing null removes the tool tip text from each listed control.
                toolTipGeneralComment.SetToolTip(pskBTN, null);
                toolTipGeneralComment.SetToolTip(pskRBTN, null);
                toolTipGeneralComment.SetToolTip(attenuatorBTN, null);
                toolTipGeneralComment.SetToolTip(cwPanel, null);
                toolTipGeneralComment.SetToolTip(btn2m, null);
                toolTipGeneralComment.SetToolTip(btn70cm, null);
                toolTipGeneralComment.SetToolTip(xvtBTN, null);
            }
            if (icomModel == "IC-705")
            {
                powerALBL.Text = "PWR (W)";
                powerBLBL.Text = "PWR (W)";

                xitBTN.Enabled = false;
                keyerCB.Visible = true;
                cwPanel.BringToFront();
                cwPanel.ContextMenuStrip = null;
                attenuatorBTN.ContextMenuStrip = null;

                digiSelCB.Enabled = false;
                digiSelLevelCS.Enabled = false;
                digiselLBL.Visible = true;
                icomSpectrumToolStripMenuItem1.Enabled = true;
                icomSpectrumMenuItemVfoB.Enabled = false;
                dStarRepeaterModeToolStripMenuItem.Enabled = true;
                trackBTN.Text = "Tr-Du";
                trackBTN.Visible = true;
                pskBTN.Text = "WFM";
                pskRBTN.Text = "DV";
                toolTipGeneralComment.SetToolTip(pskBTN, null);
                toolTipGeneralComment.SetToolTip(pskRBTN, null);
                toolTipGeneralComment.SetToolTip(attenuatorBTN, null);
                toolTipGeneralComment.SetToolTip(cwPanel, null);
                toolTipGeneralComment.SetToolTip(btn2m, null);
                toolTipGeneralComment.SetToolTip(btn70cm, null);
                toolTipGeneralComment.SetToolTip(xvtBTN, null);
            }
            // The IC-9700 gets extra controls: the satellite and AFC buttons are shown, and
            // xvtBTN, pskBTN and swapVFOBTN are relabelled. VFO A is also drawn as selected from
            // the start.
            if (icomModel == "IC-9700")
            {

                powerALBL.Text = "PWR (W)";
                powerBLBL.Text = "PWR (W)";

                xitBTN.Enabled = false;
                keyerCB.Visible = false;
                cwPanel.BringToFront();
                attenuatorBTN.ContextMenuStrip = null;

                digiSelCB.Enabled = false;
                digiSelLevelCS.Enabled = false;
                digiselLBL.Visible = true;
                satelliteBTN.Visible = true;
                satelliteBTN.Enabled = true;
                afcBTN.Visible = true;
                xvtBTN.Text = "23cm";
                vfoABTN.ForeColor = selectedButtonColor;
                vfoABTN.FlatStyle = FlatStyle.Standard;
                icomSpectrumToolStripMenuItem1.Enabled = true;
                icomSpectrumMenuItemVfoB.Enabled = false;
                dStarRepeaterModeToolStripMenuItem.Enabled = true;
                trackBTN.Text = "Tr-Du";
                trackBTN.Visible = true;
                trackBTN.ContextMenuStrip = null;
                pskBTN.Text = "DD";
                pskRBTN.Text = "DV";
                toolTipGeneralComment.SetToolTip(pskBTN, "The DD mode is currently disabled");
                swapVFOBTN.Text = "M/S";
                toolTipGeneralComment.SetToolTip(pskRBTN, null);
                toolTipGeneralComment.SetToolTip(attenuatorBTN, null);
                toolTipGeneralComment.SetToolTip(cwPanel, null);
                toolTipGeneralComment.SetToolTip(btn2m, null);
                toolTipGeneralComment.SetToolTip(btn70cm, null);
                toolTipGeneralComment.SetToolTip(swapVFOBTN, "On the IC-9700, this button swaps the main and sub radios");
                toolTipGeneralComment.SetToolTip(vfoABTN, "On the IC-9700, do not use the A/B button on the radio itself or the indicator will be out of sync");
                toolTipGeneralComment.SetToolTip(vfoBBTN, "On the IC-9700, do not use the A/B button on the radio itself or the indicator will be out of sync");

                // The satellite timer is created disabled with AutoReset true. Once enabled, it
                // raises satellite_update_timer_Elapsed every second on a thread pool thread until
                // it is disabled again.
                satellite_update_timer = new System.Timers.Timer(1000.0);
                satellite_update_timer.AutoReset = true;
                satellite_update_timer.Elapsed += new System.Timers.ElapsedEventHandler(satellite_update_timer_Elapsed);
                satellite_update_timer.Enabled = false;

                autoVFOBUpdate = WelveTor.Properties.Settings.Default.SatelliteModeTracking;

                // The check box mirrors the saved SatelliteModeTracking flag.
                if (autoVFOBUpdate)
                {
                    autoVFOBCB.Checked = true;
                }
                else
                {
                    autoVFOBCB.Checked = false;
                }


                vfoBUpdateSpeed = WelveTor.Properties.Settings.Default.SatelliteUpdateInterval;

                // The saved speed name sets both the combo box text and the numeric value. For
                // example, MED gives text MED and vfoBUpdateSpeedValue 5000. Any other string
                // leaves both unchanged.
                if (vfoBUpdateSpeed == "FAST")
                {
                    vfoBSpeedCB.Text = "FAST";
                    vfoBUpdateSpeedValue = 1000;
                }
                else if (vfoBUpdateSpeed == "MED")
                {
                    vfoBSpeedCB.Text = "MED";
                    vfoBUpdateSpeedValue = 5000;
                }
                else if (vfoBUpdateSpeed == "SLOW")
                {
                    vfoBSpeedCB.Text = "SLOW";
                    vfoBUpdateSpeedValue = 10000;
                }
            }

            // Bandwidth and IF shift start as strings, one pair for the main receiver and one for
            // the sub receiver.
            bandwidth = "2800";
            subBandWidth = "2800";
            isIFShift = "0";
            isIFSubShift = "0";

            alwaysUseRxAnt1 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1;
            alwaysUseRxAnt2 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2;
            alwaysUseRxAnt3 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3;
            alwaysUseRxAnt4 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4;

            // MeterInUse selects one of six small meters. The matching panel is raised,
            // clearMeterCMS unchecks every item so only one stays checked, and activeMeter gets
            // the lower-case key. A value outside the six cases changes none of this.
            switch(WelveTor.Properties.Settings.Default.MeterInUse)
            {
                case ("POWER"):
                    poPanelV.BringToFront();
                    clearMeterCMS();
                    poStripMenuItem1.Checked = true;
                    activeMeter = "po";
                    break;
                case ("ALC"):
                    alcPanelV.BringToFront();
                    clearMeterCMS();
                    alcStripMenuItem1.Checked = true;
                    activeMeter = "alc";
                    break;
                case ("VDD"):
                    vddPanelV.BringToFront();
                    clearMeterCMS();
                    vddStripMenuItem4.Checked = true;
                    activeMeter = "vdd";
                    break;
                case ("SWR"):
                    swrPanelV.BringToFront();
                    clearMeterCMS();
                                swrStripMenuItem2.Checked = true;
                                activeMeter = "swr";
                    break;
                case ("COMP"):
                    compPanelV.BringToFront();
                    clearMeterCMS();
                    compStripMenuItem5.Checked = true;
                    activeMeter = "comp";
                    break;
                case ("ID"):
                    idPanelV.BringToFront();
                    clearMeterCMS();
                    idStripMenuItem3.Checked = true;
                    activeMeter = "id";
                    break;

            }

            // switchTSM and cwSwitchTSM simply mirror the two saved flags.
            switchMeterOnTransmit = WelveTor.Properties.Settings.Default.SwitchMeterOnTransmit;
            if (switchMeterOnTransmit)
            {
                switchTSM.Checked = true;
            }
            else
            {
                switchTSM.Checked = false;
            }

            includeCW = WelveTor.Properties.Settings.Default.IncludeCW;

            if (includeCW)
            {
                cwSwitchTSM.Checked = true;
            }
            else
            {
                cwSwitchTSM.Checked = false;
            }

            // Clear the context menu of any checked items first before restoring the active meter
            // Otherwise they all show as checked in the context menu
            clearMainCMS();

            // activeMainMeter keeps the saved name even when the transmit switch forces the S
            // meter panel below.
            activeMainMeter = WelveTor.Properties.Settings.Default.ActiveMainMeter;

            //  if switchMeterOnTransmit is true, only sMeter or SWR at present
            // will be selected from the context menu.  If larger meters are desired 
            // while transmitting, set switchMeterOnTransmit false and set the meter of 
            // choice.

            if (!switchMeterOnTransmit)
            {
                // With switching off, the saved name raises its panel and checks its item. A name
                // outside the seven cases leaves every item unchecked, because clearMainCMS has
                // already run.
                switch (activeMainMeter)
                {
                    case "sMeter":
                        smeterPanel.BringToFront();
                        sMeterTSM.Checked = true;
                                    break;
                    case "swr":
                        swrPanel2.BringToFront();
                        swrTSM.Checked = true;
                        break;
                    case "alc":
                        alcPanel2.BringToFront();
                        alcTSM.Checked = true;
                        break;
                    case "vdd":
                        vddPanel2.BringToFront();
                        vddTSM.Checked = true;
                        break;
                    case "id":
                        idPanel2.BringToFront();
                        idTSM.Checked = true;
                        break;
                    case "power":
                        poPanel2.BringToFront();
                        powerTSM.Checked = true;
                        break;
                    case "comp":
                        compPanel2.BringToFront();
                        compTSM.Checked = true;
                        break;

                }
            }
            else
            {

                // With switching on, smeterPanel is always raised, but the menu still checks the
                // saved choice. For example, a saved "swr" shows smeterPanel with swrTSM checked.
                smeterPanel.BringToFront();

                switch (WelveTor.Properties.Settings.Default.ActiveMainMeter)
                {
                    case "sMeter":
                        sMeterTSM.Checked = true;
                        break;
                    case "swr":
                        swrTSM.Checked = true;
                        break;
                    case "alc":
                        alcTSM.Checked = true;
                        break;
                    case "vdd":
                        vddTSM.Checked = true;
                        break;
                    case "id":
                        idTSM.Checked = true;
                        break;
                    case "power":
                        powerTSM.Checked = true;
                        break;
                    case "comp":
                        compTSM.Checked = true;
                        break;

                }
            }

            bandPanel.BringToFront();

            // The saved TabPage value is converted to int to pick the starting tab.
            tabControl1.SelectedIndex = Convert.ToInt32(WelveTor.Properties.Settings.Default.TabPage);


            // initializationComplete becomes true before the port wait below, so it is already set
            // while DoEvents processes messages in that loop. That loop has no timeout, so Load
            // stays there until portOpened turns true.
            initializationComplete = true;

            // This waits until _P3Class reports its port open, letting the other windows handle
            // their messages meanwhile so the port can still be opened. The polling thread
            // below must not start before that.
            while (!_P3Class.portOpened) { Application.DoEvents(); Thread.Sleep(10); }

            // start Com port thread
            ICOM_Control_thread = new Thread(RadioPollingThread);
            // The polling thread runs RadioPollingThread and starts only after the wait ends.
            // IsBackground is not set, so it is a foreground thread.
            ICOM_Control_thread.Start();

            //To find icom address from customized array
            if (WelveTor.Properties.Settings.Default.IcomCustomAddress == "")
            {
                // An empty custom address means the model's default address is looked up from
                // IcomBackEnd; any other text is used as given. civAddress must be set before the
                // aux setup below, because each port passes it to InitializeAuxCat_1.
                civAddress = IcomBackEnd.GetRadioAddress(icomModel);
            }
            else
            {
                civAddress = WelveTor.Properties.Settings.Default.IcomCustomAddress;
            }


            if (WelveTor.Properties.Settings.Default.SetClockOnStart)
            {
                try
                {
                    string runningTime = System.DateTime.Now.ToString("HH':'mm':'ss.f", System.Globalization.CultureInfo.InvariantCulture);
                    // The format always gives ten characters, HH:mm:ss.f, so Substring(6, 4) is
                    // the seconds with one decimal. For example, at 14:23:47.3 it takes "47.3",
                    // and 60 - 47.3 gives 12.7.
                    double runningSeconds = 60.0 - Convert.ToDouble(runningTime.Substring(6, 4), System.Globalization.CultureInfo.InvariantCulture);

                    // The interval is in milliseconds, so 12.7 seconds becomes 12700 and SetClock
                    // first fires at about the next whole minute. At exactly ss.0 = 00.0 the wait
                    // is the full 60 seconds.
                    clockTimer = new System.Timers.Timer(runningSeconds * 1000);
                    clockTimer.Elapsed += new System.Timers.ElapsedEventHandler(SetClock);
                    clockTimer.Start();
                }
                catch (Exception ex)
                {
                }
            }

            //*  This replaces manual connection to the AUX/CAT Radio Port, provided the connection is already present (through com0com)

            if (WelveTor.Properties.Settings.Default.AUXPresent)       //   only tries to connect to aux port if that option is set to true
            {
                // The status starts as OK, so a port that is already connected skips
                // ConnectToAuxPort and goes straight to setup. Only a connect call that returns
                // something other than OK shows the message, and in that case aux1 and
                // auxControlThreadRunning are left as they were.
                string auxStatus = "OK";

                if (!AuxCatSerialPorts.auxPort1Connected)
                {
                    auxStatus = AuxCatSerialPorts.ConnectToAuxPort(WelveTor.Properties.Settings.Default.AUXComPort, Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate));
                }

                if (auxStatus == "OK")
                {
                    aux1 = new Mini_Icom_AUX_CAT_Control();
                    aux1.Set_Com_Port(AuxCatSerialPorts.auxPort1);
                    aux1.Set_Echo(WelveTor.Properties.Settings.Default.AuxCat1Echo);
                    // The echo flag is stored twice: once in the aux object and once on _P3Class,
                    // which has a separate field per port.
                    _P3Class.auxEcho = WelveTor.Properties.Settings.Default.AuxCat1Echo;
                    aux1.InitializeAuxCat_1(WelveTor.Properties.Settings.Default.IcomModel, civAddress);

                    // Hardware control is turned on only when the port's AutoVFOA setting is set.
                    // Only ports 1 to 4 have such a setting.
                    if (WelveTor.Properties.Settings.Default.Aux1AutoVFOA)
                    {
                        aux1.Set_Hardware_Control(true);
                    }

                    auxControlThreadRunning = true;         //  allows the aux timer to run, if enabled, in the FrequencyChange function.
                }

                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 1 port.  Please check that the virtual cables are present");
                }
            }

            // Ports 2 to 6 repeat the port 1 pattern, each with its own settings, connect call,
            // aux object, echo field and run flag.
            if (WelveTor.Properties.Settings.Default.AUXPresent2)       //   only tries to connect to aux port if that option is set to true
            {
                string auxStatus2 = "OK";

                if (!AuxCatSerialPorts.auxPort2Connected)
                {
                    auxStatus2 = AuxCatSerialPorts.ConnectToAuxPort2(WelveTor.Properties.Settings.Default.AUXComPort2, Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate2));
                }

                if (auxStatus2 == "OK")
                {
                    aux2 = new Mini_Icom_AUX_CAT_Control();
                    aux2.Set_Com_Port(AuxCatSerialPorts.auxPort2);
                    aux2.Set_Echo(WelveTor.Properties.Settings.Default.AuxCat2Echo);
                    _P3Class.aux2Echo = WelveTor.Properties.Settings.Default.AuxCat2Echo;
                    aux2.InitializeAuxCat_1(WelveTor.Properties.Settings.Default.IcomModel, civAddress);

                    if (WelveTor.Properties.Settings.Default.Aux2AutoVFOA)
                    {
                        aux2.Set_Hardware_Control(true);
                    }

                    aux2ControlThreadRunning = true;         //  allows the aux timer to run, if enabled, in the FrequencyChange function.
                }

                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 2 port.  Please check that the virtual cables are present");
                }
            }

            if (WelveTor.Properties.Settings.Default.AUXPresent3)       //   only tries to connect to aux port if that option is set to true
            {
                string auxStatus3 = "OK";

                if (!AuxCatSerialPorts.auxPort3Connected)
                {
                    auxStatus3 = AuxCatSerialPorts.ConnectToAuxPort3(WelveTor.Properties.Settings.Default.AUXComPort3, Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate3));
                }

                if (auxStatus3 == "OK")
                {
                    aux3 = new Mini_Icom_AUX_CAT_Control();
                    aux3.Set_Com_Port(AuxCatSerialPorts.auxPort3);
                    aux3.Set_Echo(WelveTor.Properties.Settings.Default.AuxCat3Echo);
                    _P3Class.aux3Echo = WelveTor.Properties.Settings.Default.AuxCat3Echo;
                    aux3.InitializeAuxCat_1(WelveTor.Properties.Settings.Default.IcomModel, civAddress);

                    if (WelveTor.Properties.Settings.Default.Aux3AutoVFOA)
                    {
                        aux3.Set_Hardware_Control(true);
                    }

                    aux3ControlThreadRunning = true;         //  allows the aux timer to run, if enabled, in the FrequencyChange function.
                }

                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 3 port.  Please check that the virtual cables are present");
                }
            }

            if (WelveTor.Properties.Settings.Default.AUXPresent4)       //   only tries to connect to aux port if that option is set to true
            {
                string auxStatus4 = "OK";

                if (!AuxCatSerialPorts.auxPort4Connected)
                {
                    auxStatus4 = AuxCatSerialPorts.ConnectToAuxPort4(WelveTor.Properties.Settings.Default.AUXComPort4, Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate4));
                }

                if (auxStatus4 == "OK")
                {
                    aux4 = new Mini_Icom_AUX_CAT_Control();
                    aux4.Set_Com_Port(AuxCatSerialPorts.auxPort4);
                    aux4.Set_Echo(WelveTor.Properties.Settings.Default.AuxCat4Echo);
                    _P3Class.aux4Echo = WelveTor.Properties.Settings.Default.AuxCat4Echo;
                    aux4.InitializeAuxCat_1(WelveTor.Properties.Settings.Default.IcomModel, civAddress);

                    if (WelveTor.Properties.Settings.Default.Aux4AutoVFOA)
                    {
                        aux4.Set_Hardware_Control(true);
                    }

                    aux4ControlThreadRunning = true;         //  allows the aux timer to run, if enabled, in the FrequencyChange function.


                }

                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 4 port.  Please check that the virtual cables are present");
                }
            }

            if (WelveTor.Properties.Settings.Default.AUXPresent5)       //   only tries to connect to aux port if that option is set to true
            {
                string auxStatus5 = "OK";

                if (!AuxCatSerialPorts.auxPort5Connected)
                {
                    auxStatus5 = AuxCatSerialPorts.ConnectToAuxPort5(WelveTor.Properties.Settings.Default.AUXComPort5, Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate5));
                }

                if (auxStatus5 == "OK")
                {
                    // Ports 5 and 6 have no AutoVFOA check, so Set_Hardware_Control is not called
                    // for them here.
                    aux5 = new Mini_Icom_AUX_CAT_Control();
                    aux5.Set_Com_Port(AuxCatSerialPorts.auxPort5);
                    aux5.Set_Echo(WelveTor.Properties.Settings.Default.AuxCat5Echo);
                    _P3Class.aux5Echo = WelveTor.Properties.Settings.Default.AuxCat5Echo;
                    aux5.InitializeAuxCat_1(WelveTor.Properties.Settings.Default.IcomModel, civAddress);
                    aux5ControlThreadRunning = true;         //  allows the aux timer to run, if enabled, in the FrequencyChange function.
                }

                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 5 port.  Please check that the virtual cables are present");
                }
            }

            if (WelveTor.Properties.Settings.Default.AUXPresent6)       //   only tries to connect to aux port if that option is set to true
            {
                string auxStatus6 = "OK";

                if (!AuxCatSerialPorts.auxPort6Connected)
                {
                    auxStatus6 = AuxCatSerialPorts.ConnectToAuxPort6(WelveTor.Properties.Settings.Default.AUXComPort6, Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate6));
                }

                if (auxStatus6 == "OK")
                {
                    aux6 = new Mini_Icom_AUX_CAT_Control();
                    aux6.Set_Com_Port(AuxCatSerialPorts.auxPort6);
                    aux6.Set_Echo(WelveTor.Properties.Settings.Default.AuxCat6Echo);
                    _P3Class.aux6Echo = WelveTor.Properties.Settings.Default.AuxCat6Echo;
                    aux6.InitializeAuxCat_1(WelveTor.Properties.Settings.Default.IcomModel, civAddress);
                    aux6ControlThreadRunning = true;         //  allows the aux timer to run, if enabled, in the FrequencyChange function.
                }

                else
                {
                    MessageBox.Show("Unable to connected to AUX / CAT 6 port.  Please check that the virtual cables are present");
                }
            }

            // Each saved open flag reopens its window, checks the matching menu item and keeps the
            // new form in a field.
            if (WelveTor.Properties.Settings.Default.FreqFormOpen)
            {
                k3FrequenciesWindowToolStripMenuItem.Checked = true;

                Form frm = new IcomFrequencyMemories(this);
                _k3FrequencyMemoryForm = frm;
                frm.Show();
            }

            // The D-STAR repeater window is restored only for the three models whose branches
            // enabled its menu item.
            if (icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-705")
            {
                if (WelveTor.Properties.Settings.Default.DRModeOpen)
                {
                    Form frm4 = new DStarRepeaterMode(this);
                    _drMode = frm4;
                    _drMode.Show();
                    dStarRepeaterModeToolStripMenuItem.Checked = true;
                }
            }

            if (WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen)
            {
                cwMemoriesToolStripMenuItem.Checked = true;

                Form frmK = new KeyerMemory(this);
                _keyerMemory = frmK;
                frmK.Show();

            }


            if (WelveTor.Properties.Settings.Default.MacroFormOpen)
            {
                k3MacrosWindowToolStripMenuItem1.Checked = true;

                IcomMacros frm = new IcomMacros(this);
                _macroForm = frm;
                _macroForm.Show();
            }


            if (WelveTor.Properties.Settings.Default.ShortwaveDBOpen)
            {
                shortwaveDatabaseToolStripMenuItem.Checked = true;

                Form frm = new ShortwaveDBForm(this);
                _shortwave = frm;
                frm.Show();
            }

            if (WelveTor.Properties.Settings.Default.clFormOpen)
            {
                clubLogSpotsToolStripMenuItem.Checked = true;

                Form frm = new ClubLogForm(this);
                _clForm = frm;
                _clForm.Show();
            }

            if (WelveTor.Properties.Settings.Default.AudioFFT_Open)
            {
                audioFFTToolStripMenuItem1.Checked = true;

                Form frm = new AudioFFT(this);
                _audioFFT = frm;
                _audioFFT.Show();
            }

            if (WelveTor.Properties.Settings.Default.AudioScope_Open)
            {
                audioOScopeToolStripMenuItem.Checked = true;

                Form frm = new AudioScope(this);
                _audioScope = frm;
                _audioScope.Show();
            }

            if (WelveTor.Properties.Settings.Default.terminalFormOpen)
            {
                cwTerminalToolStripMenuItem.Checked = true;

                Terminal frm = new Terminal(this);
                _terminalForm = frm;
                // QSYToCallSign is added to this form's OnQSYWithCallSign before Show, so the
                // terminal receives QSY requests from the moment it appears.
                OnQSYWithCallSign += frm.QSYToCallSign;
                _terminalForm.Show();
                // Wire up the mode change arriving from the IcomControl thread so we can watch for mode change
                // to VARA
                frm.Subscribe(_modeChangeEventHandler);
            }

            if (WelveTor.Properties.Settings.Default.ScanningFormOpen)
            {
                Form frm = new ScanForm(this);
                _scanning = frm;
                _scanning.Show();
                scanningToolStripMenuItem1.Checked = true;
            }


            if (WelveTor.Properties.Settings.Default.vfoaOpen)
            {
                vfoAKeyPadOpen = true;

                // Both keypads are VFOAKeypad instances. The static _keypadLabel is assigned after
                // construction and before Show, and opening the VFO B keypad overwrites the value
                // set for VFO A.
                Form vfoAkeypad = new VFOAKeypad(this);
                VFOAKeypad._keypadLabel = "VFO A";

                // Show(this) makes this form the owner, so the keypad stays above it and is closed
                // and minimized along with it.
                vfoAkeypad.Show(this);
            }
            if (WelveTor.Properties.Settings.Default.vfobOpen)
            {
                vfoBKeyPadOpen = true;

                Form vfoBkeypad = new VFOAKeypad(this);
                VFOAKeypad._keypadLabel = "VFO B";

                vfoBkeypad.Show(this);
            }

            // Lets the newly shown windows process pending messages before the scope choice below
            // may hide this form.
            Application.DoEvents();



            // Every scope case clears P3FormOpened. The three SDRPlay-type cases hide this form
            // and open the IQ panadapter, and LP additionally disables the SDRPlay menu item.
            switch (WelveTor.Properties.Settings.Default.K3Scope)
            {
                case ("LP"):
                    iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = false;
                    WelveTor.Properties.Settings.Default.P3FormOpened = false;
                    this.Hide();
                    openIQPanadapter();
                    break;
                case ("SDRPlay"):
                    WelveTor.Properties.Settings.Default.P3FormOpened = false;
                    this.Hide();
                    openIQPanadapter();
                    break;
                case ("SDRPlayIF"):
                    WelveTor.Properties.Settings.Default.P3FormOpened = false;
                    this.Hide();
                    openIQPanadapter();
                    break;
                // IC-7610-IQ is the only case that opens the panadapter and keeps this form
                // visible.
                case ("IC-7610-IQ"):       //  This opens the IQ Scope in Mini-IcomControl
                    WelveTor.Properties.Settings.Default.P3FormOpened = false;
                    openIQPanadapter();
                    Application.DoEvents();        
                    break;
                // None, and any value not listed, hides this form without opening a panadapter.
                case ("None"):
                default:
                    iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = false;
                    WelveTor.Properties.Settings.Default.P3FormOpened = false;
                    this.Hide();
                    break;

            }

           // The main spectrum window is reopened only for these six models, and only if its flag
           // is still set. Earlier branches may have cleared that flag for other models.
           if (modelOfIcom == "IC-7850" || modelOfIcom == "IC-7851" || modelOfIcom == "IC-7300" || modelOfIcom == "IC-7610" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-705")
            {
                if (WelveTor.Properties.Settings.Default.IcomSpectrumOpen)
                {
                    icomSpectrumToolStripMenuItem1.Checked = true;

                    _icomSpectrum = new IcomSpectrum(this);

                    _icomSpectrum.Show();
                    Application.DoEvents();
                }
                
            }

                // The VFO B spectrum window is limited to the IC-7850, IC-7851 and IC-7610.
                if (modelOfIcom == "IC-7850" || modelOfIcom == "IC-7851" || modelOfIcom == "IC-7610")
                {
                    if (WelveTor.Properties.Settings.Default.IcomSpectrumBOpen)
                    {
                        icomSpectrumMenuItemVfoB.Checked = true;

                        _icomSpectrumVfoB = new IcomSpectrumVfoB(this);

                        _icomSpectrumVfoB.Show();

                        Application.DoEvents();
                    }
            }

            // _P3Class is hidden only after all scope and spectrum windows have been opened.
            _P3Class.Hide();

            
            
            // Wheel handlers are added after setup, so scrolling over a VFO box has no effect
            // during Load.
            vfoATextBox.MouseWheel += new MouseEventHandler(vfoATextBox_MouseWheel);
            vfoBTextBox.MouseWheel += new MouseEventHandler(vfoBTextBox_MouseWheel);

            //  Set the cwPanel vs. apfPanel
            if (WelveTor.Properties.Settings.Default.CwApfPanel == "CW")
            {
                // Any saved value other than "CW", including an empty one, selects the APF panel.
                cwPanel.BringToFront();
                cwApfPanel = "CW";
            }
            else
            {
                apfPanel.BringToFront();
                cwApfPanel = "APF";
            }

            // UpdatePowerLimits runs after the model-specific label and control changes above.
            UpdatePowerLimits();

            if (WelveTor.Properties.Settings.Default.AudioMute)
            {
                // Muting sends volume 0 to both VFO A and VFO B and sets the AF slider to 0. The
                // unmuted branch only clears the flags and sends no volume.
                muteAudio = true;
                muteCB.Checked = true;
                
                IcomBackEnd.Set_VFO_Volume("A", 0);
                IcomBackEnd.Set_VFO_Volume("B", 0);
                afGainCS.Value = 0;
            }
            else
            {
                muteAudio = false;
                muteCB.Checked = false;
            }

            try
            {
                // Each of the six auto start slots runs only when its path is non-null and its
                // checked flag is set. Each sits in its own try, so a slot that fails shows its
                // message and the later slots still run.
                if (WelveTor.Properties.Settings.Default.HRDLogBookPath != null)
                {
                    if (WelveTor.Properties.Settings.Default.AutoStart1Checked)
                        AutoStart1Process = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.HRDLogBookPath);
                }

            }

            catch (Exception ex)
            {
                // The box has only an OK button and uses "Test" as its caption.
                DialogResult dialogResult = MessageBox.Show("Autostart program 1 is not valid", "Test", MessageBoxButtons.OK);
            }
                
            try   
            {
                // The started process is kept in AutoStart2Process. Process.Start can return null
                // when an existing process is reused instead of a new one being started.
                if (WelveTor.Properties.Settings.Default.HRDDM780Path != null)
                {
                    if (WelveTor.Properties.Settings.Default.AutoStart2Checked)
                        AutoStart2Process = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.HRDDM780Path);
                }

            }

            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show("Autostart program 2 is not valid", "Test", MessageBoxButtons.OK);
            }

            try
            {
                // Slots 3 to 6 use their own AutoStartNPath and AutoStartNChecked settings, unlike
                // slots 1 and 2, which read HRDLogBookPath and HRDDM780Path.
                if (WelveTor.Properties.Settings.Default.AutoStart3Path != null)
                {
                    if (WelveTor.Properties.Settings.Default.AutoStart3Checked)
                        AutoStart3Process = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.AutoStart3Path);
                }

            }

            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show("Autostart program 3 is not valid", "Test", MessageBoxButtons.OK);
            }

            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart4Path != null)
                {
                    if (WelveTor.Properties.Settings.Default.AutoStart4Checked)
                        AutoStart4Process = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.AutoStart4Path);
                }

            }

            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show("Autostart program 4 is not valid", "Test", MessageBoxButtons.OK);
            }


            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart5Path != null)
                {
                    if (WelveTor.Properties.Settings.Default.AutoStart5Checked)
                        AutoStart5Process = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.AutoStart5Path);
                }

            }

            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show("Autostart program 5 is not valid", "Test", MessageBoxButtons.OK);
            }

            try
            {
                // The sixth slot follows the same rule and is the last step of Load.
                if (WelveTor.Properties.Settings.Default.AutoStart6Path != null)
                {
                    if (WelveTor.Properties.Settings.Default.AutoStart6Checked)
                        AutoStart6Process = System.Diagnostics.Process.Start(WelveTor.Properties.Settings.Default.AutoStart6Path);
                }

            }

            catch (Exception ex)
            {
                DialogResult dialogResult = MessageBox.Show("Autostart program 6 is not valid", "Test", MessageBoxButtons.OK);
            }

        }
    }
}
