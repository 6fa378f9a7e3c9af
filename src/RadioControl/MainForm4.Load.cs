/*
 * Brings the main radio window from saved Settings.Default values to a running state when the form
 * loads. OnFormLoad works top to bottom. It first sets colours, window position, the status
 * monitor, timers and table columns. It then lays out controls per model by comparing currentMode
 * with StringTable entries, and sets the meter panels, the tab and the isReady flag. Next it waits
 * for connection.IsConnected, starts the background polling thread and resolves deviceAddress
 * before opening the AUX ports that use it. Last it reopens saved child windows, the scope and
 * spectrum views, restores mute and launches up to nine configured programs.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using WelveTor.Properties;
namespace RadioControl
{
    public partial class MainForm4
    {
        /// <summary>
        /// Runs as the form's load handler; sender and e are not read. Steps run strictly in
        /// sequence, so an exception nothing here catches, such as from a non-numeric baud-rate or
        /// tab setting, ends the load at that step and skips everything after it.
        /// </summary>
        public void OnFormLoad(object sender, EventArgs e)
        {
            // Remember the form caption and pick up the colour scheme
            this.baseStatusText = this.Text;
            // LoadSkin's result replaces this four-element array, so the array's own size does not
            // bound what comes back; the code below reads indexes 0 to 3 and needs at least four
            // colours. Indexes 0 and 1 become activeColor and inactiveColor, which later steps
            // reuse (step1Button here, vfoBButton in one model branch); indexes 2 and 3 colour the
            // VFO A and VFO B frequency boxes.
            Color[] colors = new Color[4];
            colors = ColorPalette.LoadSkin(this.colorSourceGroup);
            this.activeColor = colors[0];
            this.inactiveColor = colors[1];
            this.VfoAFrequencyBox.ForeColor = colors[2];
            this.vfoBFrequencyBox.ForeColor = colors[3];
            colors = ColorPalette.LoadSkin(this.colorSourceLabel1);
            colors = ColorPalette.LoadSkin(this.colorSourceLabel2);
            colors = ColorPalette.LoadSkin(this.colorSourceLabel3);
            colors = ColorPalette.LoadSkin(this.colorSourceLabel4);
            // step1Button starts in the active colour; no other step button is coloured in this
            // method.
            this.step1Button.ForeColor = this.activeColor;
            // Each frequency box gets a second LostFocus handler further down; Windows Forms calls
            // handlers in the order they were added, so these two run before
            // StopDraggingOnLostFocus and StopEditingOnLostFocus.
            this.VfoAFrequencyBox.LostFocus += new System.EventHandler(this.UpdateArrowButtons);
            this.vfoBFrequencyBox.LostFocus += new System.EventHandler(this.UpdateSideButtons);
            // The separator is read once at load, for example "." under en-US and "," under de-DE,
            // so a culture change while the program runs is not picked up.
            this.decimalSeparator = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);     // this is used when parsing user keyboard input
            // Get the previous location of the main window from properties and make sure it's in a visible screen area (if properties is first time, will be -32000)
            int x = Settings.Default.K3FormStartPositionX;
            int y = Settings.Default.K3FormStartPositionY;
            if ((x == -32000) ||
                (y == -32000))
            {
                x = 20;
                y = 20;
            }
            var point = new Point(x, y);

            // Set location
            bool onScreen = this.IsOnScreen(point);

            // A saved position on a screen that no longer exists would leave the window
            // unreachable. In that case both coordinates become 100 instead.
            if (onScreen)
            {
                this.Location = point;
            }
            else
            {
                x = 100;
                y = 100;
                point = new Point(x, y);

                this.Location = point;
            }

            // A new status monitor is created on every load and bound to this form through Attach
            // before the timers, table columns and worker thread are set up.
            this.poller = new RadioStatusMonitor();
            this.poller.Attach(this);

            // Timers for disabling ports after time
            this.portIdleTimer1 = new System.Timers.Timer(1000d);
            this.portIdleTimer2 = new System.Timers.Timer(1000d);
            this.portIdleTimer3 = new System.Timers.Timer(1000d);
            this.portIdleTimer4 = new System.Timers.Timer(1000d);
            this.portIdleTimer1.Elapsed += new ElapsedEventHandler(this.OnConnectTimerElapsed);
            this.portIdleTimer2.Elapsed += new ElapsedEventHandler(this.OnAux2Tick);
            this.portIdleTimer3.Elapsed += new ElapsedEventHandler(this.OnAux3Tick);
            this.portIdleTimer4.Elapsed += new ElapsedEventHandler(this.OnAux4Tick);

            this.VfoAFrequencyBox.LostFocus += new System.EventHandler(this.StopDraggingOnLostFocus);
            this.vfoBFrequencyBox.LostFocus += new System.EventHandler(this.StopEditingOnLostFocus);
            // Also left stopped; with AutoReset false it fires OnPollTimerElapsed3 once, two
            // seconds after it is started, and must be started again for another run.
            pollTimer2 = new System.Timers.Timer(2000d);
            pollTimer2.AutoReset = false;                                   // one time through needed
            pollTimer2.Elapsed += new ElapsedEventHandler(this.OnPollTimerElapsed3);

            #region SettingsTableColumns

            // Fill the data table with its columns
            frequencyTable.Columns.Add(StringTable.GetString(15855), typeof(string));

            DataColumn dc2 = frequencyTable.Columns.Add(StringTable.GetString(15864), typeof(string));
            DataColumn dc3 = frequencyTable.Columns.Add(StringTable.GetString(15879), typeof(string));

            frequencyTable.Columns.Add(StringTable.GetString(15894), typeof(string));
            DataColumn dc5 = frequencyTable.Columns.Add(StringTable.GetString(15903), typeof(string));

            frequencyTable.Columns.Add(StringTable.GetString(15910), typeof(string));
            DataColumn dc7 = frequencyTable.Columns.Add(StringTable.GetString(15919), typeof(string));

            DataColumn dc8 = frequencyTable.Columns.Add(StringTable.GetString(15928), typeof(string));

            frequencyTable.Columns.Add(StringTable.GetString(15941), typeof(string));
            #endregion SettingsTableColumns

            #region KPODSetup
            #region KPODInitialization
            // Each hardware controller is tried only when its own setting is on; the two settings
            // are independent, so the KPOD and the RC-28 may both be tried in one load.
            if (Settings.Default.EnableKPOD)
            {
                this.TryConnectKpod();
            }

            if (Settings.Default.EnableRC28)
            {
                #region RC-28

                bool rc28_initialized = this.TryConnectRc28();
                #endregion RC-28
            }
            // Runs on every load, whatever the two controller settings are, and before the model
            // branches below.
            this.CheckForUpdates();

            #endregion KPODInitialization
            #endregion KPODSetup

            // The saved keyboard tuning increment is restored before any model layout is applied.
            this.lastKey = Settings.Default.KeyboardTuneIncrement;

            // Get the radio type from properties
            this.currentMode = Settings.Default.IcomModel;

            // Save the selection to use in comparisons
            currentMode2 = Settings.Default.IcomModel;

            // Set here as a baseline for every model; several model branches below assign the same
            // text again, and a model matching none of them keeps this text.
            this.filterResetButton.Text = StringTable.GetString(44153);          // text of the button may change

            // Model specific settings
            if (this.currentMode == StringTable.GetString(38378))
            {
                this.speechCheckBox.Enabled = false;
                this.leftArrowButton.Enabled = false;
                this.tunerButton.Visible = true;
                this.apfLevelSlider.Enabled = false;
                this.apfPositionSlider.Enabled = false;
                this.apfAutoCheck.Enabled = false;
                this.apfAutoCheck.Visible = false;
                this.apfManualCheck.Enabled = false;
                this.apfManualCheck.Visible = false;
                this.connectButton.Visible = true;
                this.controlMenuItem.Enabled = false;
                this.filterResetButton.Visible = true;
            }

            // Same as the previous branch except that the APF level and position sliders and both
            // APF check boxes are enabled and shown.
            if (this.currentMode == StringTable.GetString(38393))
            {
                this.speechCheckBox.Enabled = false;
                this.leftArrowButton.Enabled = false;
                this.tunerButton.Visible = true;
                this.apfLevelSlider.Enabled = true;
                this.apfPositionSlider.Enabled = true;
                this.apfAutoCheck.Enabled = true;
                this.apfAutoCheck.Visible = true;
                this.apfManualCheck.Enabled = true;
                this.apfManualCheck.Visible = true;
                this.connectButton.Visible = true;
                this.controlMenuItem.Enabled = false;
                this.filterResetButton.Visible = true;
            }

            // Three models share this label set: captionLabel1 to 11 and the matching left-hand
            // labels receive the same eleven strings, with one string reused for labels 1 and 9.
            // The IP button is disabled for these models.
            if (
                this.currentMode == StringTable.GetString(38039) ||
                this.currentMode == StringTable.GetString(38054) ||
                this.currentMode == StringTable.GetString(44164)
                )
            {
                this.captionLabel1.Text = StringTable.GetString(18420);
                this.captionLabel2.Text = StringTable.GetString(44179);
                this.captionLabel3.Text = StringTable.GetString(44186);
                this.captionLabel4.Text = StringTable.GetString(44193);
                this.captionLabel5.Text = StringTable.GetString(37895);
                this.captionLabel6.Text = StringTable.GetString(44200);
                this.captionLabel7.Text = StringTable.GetString(18435);
                this.captionLabel8.Text = StringTable.GetString(44203);
                this.captionLabel9.Text = StringTable.GetString(18420);
                this.captionLabel10.Text = StringTable.GetString(44208);
                this.captionLabel11.Text = StringTable.GetString(44213);
                this.leftHeaderLabel.Text = StringTable.GetString(18420);
                this.leftSubHeaderLabel.Text = StringTable.GetString(44179);
                this.leftDetailLabel.Text = StringTable.GetString(44186);
                this.leftNoteLabel.Text = StringTable.GetString(44193);
                this.leftLabel5.Text = StringTable.GetString(37895);
                this.leftLabel6.Text = StringTable.GetString(44200);
                this.leftLabel7.Text = StringTable.GetString(18435);
                this.leftLabel8.Text = StringTable.GetString(44203);
                this.leftLabel9.Text = StringTable.GetString(18420);
                this.leftLabel10.Text = StringTable.GetString(44208);
                this.leftLabel11.Text = StringTable.GetString(44213);
                this.IpButton.Enabled = false;

                this.filterResetButton.Visible = true;                  // Window Button is visible
                this.filterResetButton.Text = StringTable.GetString(44153);
            }

            // Differs from the previous label set only in labels 10 and 11, which each take the
            // next entry along, and it also disables both the spectrum and the control menu items.
            if (this.currentMode == StringTable.GetString(38069))
            {
                this.captionLabel1.Text = StringTable.GetString(18420);
                this.captionLabel2.Text = StringTable.GetString(44179);
                this.captionLabel3.Text = StringTable.GetString(44186);
                this.captionLabel4.Text = StringTable.GetString(44193);
                this.captionLabel5.Text = StringTable.GetString(37895);
                this.captionLabel6.Text = StringTable.GetString(44200);
                this.captionLabel7.Text = StringTable.GetString(18435);
                this.captionLabel8.Text = StringTable.GetString(44203);
                this.captionLabel9.Text = StringTable.GetString(18420);
                this.captionLabel10.Text = StringTable.GetString(44213);
                this.captionLabel11.Text = StringTable.GetString(44218);
                this.leftHeaderLabel.Text = StringTable.GetString(18420);
                this.leftSubHeaderLabel.Text = StringTable.GetString(44179);
                this.leftDetailLabel.Text = StringTable.GetString(44186);
                this.leftNoteLabel.Text = StringTable.GetString(44193);
                this.leftLabel5.Text = StringTable.GetString(37895);
                this.leftLabel6.Text = StringTable.GetString(44200);
                this.leftLabel7.Text = StringTable.GetString(18435);
                this.leftLabel8.Text = StringTable.GetString(44203);
                this.leftLabel9.Text = StringTable.GetString(18420);
                this.leftLabel10.Text = StringTable.GetString(44213);
                this.leftLabel11.Text = StringTable.GetString(44218);
                this.IpButton.Enabled = false;
                this.filterResetButton.Visible = true;                  // Window Button is visible
                this.filterResetButton.Text = StringTable.GetString(44153);
                this.icomSpectrumMenuItem.Enabled = false;
                this.controlMenuItem.Enabled = false;
                // Clearing IcomSpectrumOpen changes the shared Settings.Default value, so if
                // settings are saved later this model's spectrum is stored as closed.
                Settings.Default.IcomSpectrumOpen = false;       // can't open the spectrum for this model in this session
            }

            // Enables speech and the left arrow button, unlike the previous four branches, and
            // disables only the APF position slider, leaving the level slider as the designer set
            // it.
            if (this.currentMode == StringTable.GetString(44223))
            {
                this.speechCheckBox.Enabled = true;
                this.leftArrowButton.Enabled = true;
                this.tunerButton.Visible = true;

                this.icomSpectrumMenuItem.Enabled = false;
                this.controlMenuItem.Enabled = false;
                Settings.Default.IcomSpectrumOpen = false;       // can't open the spectrum for this model in this session

                this.IpButton.Enabled = false;
                this.filterResetButton.Visible = true;                  // Window Button is visible
                this.filterResetButton.Text = StringTable.GetString(44153);
                this.apfPositionSlider.Enabled = false;
            }

            // Same steps as the previous branch plus two: dual watch is disabled, and the connect
            // button is both disabled and given DarkGray text by hand.
            if (this.currentMode == StringTable.GetString(38024))
            {
                this.speechCheckBox.Enabled = true;
                this.leftArrowButton.Enabled = true;
                this.tunerButton.Visible = true;
                this.dualWatchButton.Enabled = false;
                this.icomSpectrumMenuItem.Enabled = false;
                this.controlMenuItem.Enabled = false;
                Settings.Default.IcomSpectrumOpen = false;       // can't open the spectrum for this model in this session

                this.IpButton.Enabled = false;
                this.filterResetButton.Visible = true;                  // Window Button is visible
                this.filterResetButton.Text = StringTable.GetString(44153);
                this.apfPositionSlider.Enabled = false;
                this.connectButton.Enabled = false;

                this.connectButton.ForeColor = Color.DarkGray;
            }

            // This branch and the next two share a layout: sub-receiver captions, StepUpButton
            // disabled, panelVfoA in front and the attenuator context menu removed. In this one
            // panelVfoA also loses its context menu, the status check box is hidden, and the
            // spectrum menu item is disabled together with the saved spectrum flag.
            if (this.currentMode == StringTable.GetString(42260))
            {
                this.subReceiverLabel1.Text = StringTable.GetString(44238);
                this.subReceiverLabel2.Text = StringTable.GetString(44253);
                this.StepUpButton.Enabled = false;

                this.statusCheckBox.Visible = false;
                this.panelVfoA.BringToFront();
                this.panelVfoA.ContextMenuStrip = null;
                this.attenuatorButton.ContextMenuStrip = null;
                this.speechCheckBox.Enabled = false;
                this.leftArrowButton.Enabled = false;
                this.tunerButton.Visible = true;
                this.icomSpectrumMenuItem.Enabled = false;
                this.controlMenuItem.Enabled = false;
                this.consoleMenuItem.Enabled = true;
                Settings.Default.IcomSpectrumOpen = false;       // can't open the spectrum for this model in this session
                this.filterResetButton.Text = StringTable.GetString(44153);
                this.filterResetButton.Visible = true;

                // Tool tips resets

                this.pskButton.Text = StringTable.GetString(42783);
                this.pskrButton.Text = StringTable.GetString(21357);
                // Passing null to SetToolTip removes any tip text for that control, so these seven
                // controls show no tooltip for this model.
                this.mainToolTip.SetToolTip(this.pskButton, null);
                this.mainToolTip.SetToolTip(this.pskrButton, null);
                this.mainToolTip.SetToolTip(this.attenuatorButton, null);
                this.mainToolTip.SetToolTip(this.panelVfoA, null);
                this.mainToolTip.SetToolTip(this.band2mButton, null);
                this.mainToolTip.SetToolTip(this.band70cmButton, null);
                this.mainToolTip.SetToolTip(this.band23cmButton, null);
            }

            // Unlike the previous branch, both sub-receiver captions get the same string, the
            // status check box is shown and the spectrum menu item stays enabled. IcomSpectrumOpen
            // is not cleared, so the spectrum step near the end honours the saved flag for this
            // model.
            if (this.currentMode == StringTable.GetString(38262))
            {
                this.subReceiverLabel1.Text = StringTable.GetString(44238);
                this.subReceiverLabel2.Text = StringTable.GetString(44238);
                this.StepUpButton.Enabled = false;
                this.statusCheckBox.Visible = true;
                this.panelVfoA.BringToFront();
                this.panelVfoA.ContextMenuStrip = null;
                this.attenuatorButton.ContextMenuStrip = null;
                this.speechCheckBox.Enabled = false;
                this.leftArrowButton.Enabled = false;
                this.tunerButton.Visible = true;
                this.icomSpectrumMenuItem.Enabled = true;
                this.controlMenuItem.Enabled = false;
                this.consoleMenuItem.Enabled = true;
                this.filterResetButton.Text = StringTable.GetString(44153);
                this.filterResetButton.Visible = true;

                // Tool tips resets

                this.pskButton.Text = StringTable.GetString(42783);
                this.pskrButton.Text = StringTable.GetString(21357);
                this.mainToolTip.SetToolTip(this.pskButton, null);
                this.mainToolTip.SetToolTip(this.pskrButton, null);
                this.mainToolTip.SetToolTip(this.attenuatorButton, null);
                this.mainToolTip.SetToolTip(this.panelVfoA, null);
                this.mainToolTip.SetToolTip(this.band2mButton, null);
                this.mainToolTip.SetToolTip(this.band70cmButton, null);
                this.mainToolTip.SetToolTip(this.band23cmButton, null);
            }


            // Besides the shared layout, this model shows the split and repeater-tone buttons and
            // retitles band23cmButton. It draws vfoBButton in the active colour with standard
            // style, removes filterResetButton's context menu and sets its own tooltips. panelVfoA
            // keeps its context menu here. This is also the only branch that builds pollTimer and
            // reads the satellite settings.
            if (this.currentMode == StringTable.GetString(20791))
            {
                this.subReceiverLabel1.Text = StringTable.GetString(44238);
                this.subReceiverLabel2.Text = StringTable.GetString(44238);
                this.StepUpButton.Enabled = false;
                this.statusCheckBox.Visible = false;
                this.panelVfoA.BringToFront();
                this.attenuatorButton.ContextMenuStrip = null;
                this.speechCheckBox.Enabled = false;
                this.leftArrowButton.Enabled = false;
                this.tunerButton.Visible = true;
                this.splitButton.Visible = true;
                this.splitButton.Enabled = true;
                this.repeaterToneButton.Visible = true;
                this.band23cmButton.Text = StringTable.GetString(44264);
                this.vfoBButton.ForeColor = this.activeColor;
                this.vfoBButton.FlatStyle = FlatStyle.Standard;
                this.icomSpectrumMenuItem.Enabled = true;
                this.controlMenuItem.Enabled = false;
                this.consoleMenuItem.Enabled = true;
                this.filterResetButton.Text = StringTable.GetString(44153);
                this.filterResetButton.Visible = true;
                this.filterResetButton.ContextMenuStrip = null;

                // Tool tips

                this.pskButton.Text = StringTable.GetString(44273);
                this.pskrButton.Text = StringTable.GetString(21357);
                this.mainToolTip.SetToolTip(this.pskButton, StringTable.GetString(44278));
                this.sendTimeButton.Text = StringTable.GetString(44345);
                this.mainToolTip.SetToolTip(this.pskrButton, null);
                this.mainToolTip.SetToolTip(this.attenuatorButton, null);
                this.mainToolTip.SetToolTip(this.panelVfoA, null);
                this.mainToolTip.SetToolTip(this.band2mButton, null);
                this.mainToolTip.SetToolTip(this.band70cmButton, null);
                this.mainToolTip.SetToolTip(this.sendTimeButton, StringTable.GetString(44352));
                // vfoBButton and connectButton are given the same tooltip string.
                this.mainToolTip.SetToolTip(this.vfoBButton, StringTable.GetString(44467));
                this.mainToolTip.SetToolTip(this.connectButton, StringTable.GetString(44467));

                //   Store the timer object in the class
                pollTimer = new System.Timers.Timer(1000d);
                pollTimer.AutoReset = true;
                pollTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnPollTimerElapsed);
                pollTimer.Enabled = false;

                // get satellite mode tracking property
                this.pollingEnabled = Settings.Default.SatelliteModeTracking;
                // The check box mirrors the saved tracking flag; assigning Checked raises
                // CheckedChanged when the value changes, so any handler wired to it runs during
                // load.
                if (this.pollingEnabled)
                {
                    this.autoPollCheckBox.Checked = true;
                }
                else
                {
                    this.autoPollCheckBox.Checked = false;
                }

                // Three recognised interval strings map to 1000, 5000 and 10000 ms, and their text
                // is copied onto scanIntervalCheckBox; for example the second entry gives 5000.
                // Any other saved value matches nothing, leaving both pollIntervalMs and the check
                // box text as they were.
                this.labelCivAddress = Settings.Default.SatelliteUpdateInterval;
                if (this.labelCivAddress == StringTable.GetString(37986))
                {
                    this.scanIntervalCheckBox.Text = StringTable.GetString(37986);
                    this.pollIntervalMs = 1000;
                }
                else if (this.labelCivAddress == StringTable.GetString(44665))
                {
                    this.scanIntervalCheckBox.Text = StringTable.GetString(44665);
                    this.pollIntervalMs = 5000;
                }
                else if (this.labelCivAddress == StringTable.GetString(39791))
                {
                    this.scanIntervalCheckBox.Text = StringTable.GetString(39791);
                    this.pollIntervalMs = 10000;
                }
            }

            // These four run for every model, after all model branches, so each load starts with
            // the same default bandwidth strings and IF-shift flags whatever model was selected
            // last.
            bandwidth = StringTable.GetString(44672);  // need a default for the next to clear IF Shifts
            subBandWidth = StringTable.GetString(44672);
            isIFShift = StringTable.GetString(39394);       // clear IF Shift flags in case model is switched
            isIFSubShift = StringTable.GetString(39394);

            this.alwaysUseRxAnt1 = Settings.Default.AlwaysUseRxAnt1;
            this.alwaysUseRxAnt2 = Settings.Default.AlwaysUseRxAnt2;
            this.alwaysUseRxAnt3 = Settings.Default.AlwaysUseRxAnt3;
            this.alwaysUseRxAnt4 = Settings.Default.AlwaysUseRxAnt4;

            string meterInUse = Settings.Default.MeterInUse;

            // Six saved meter names are recognised. Each one brings its meter panel to the front,
            // checks its menu item and stores a second name in activeMeter. ClearMeterChecks runs
            // before the item is checked so that the new check survives; in the other order it
            // would be cleared again. An unknown name changes no panel or check and leaves
            // activeMeter as it was.
            if (meterInUse == StringTable.GetString(44681))
            {
                this.MeterFourPanel.BringToFront();
                this.ClearMeterChecks();             // when meter is changed, clear any hidden S-Bar
                this.MeterFourItem.Checked = true;
                activeMeter = StringTable.GetString(44727);
            }
            else if (meterInUse == StringTable.GetString(44692))
            {
                this.MeterOnePanel.BringToFront();
                this.ClearMeterChecks();             // when meter is changed, clear any hidden S-Bar
                this.MeterOneItem.Checked = true;
                activeMeter = StringTable.GetString(44732);
            }
            else if (meterInUse == StringTable.GetString(44699))
            {
                this.MeterSixPanel.BringToFront();
                this.ClearMeterChecks();             // when meter is changed, clear any hidden S-Bar
                this.MeterSixItem.Checked = true;
                activeMeter = StringTable.GetString(44739);
            }
            else if (meterInUse == StringTable.GetString(44706))
            {
                this.MeterFivePanel.BringToFront();
                this.ClearMeterChecks();             // when meter is changed, clear any hidden S-Bar
                this.MeterFiveItem.Checked = true;
                activeMeter = StringTable.GetString(44746);
            }
            else if (meterInUse == StringTable.GetString(44713))
            {
                this.MeterTwoPanel.BringToFront();
                this.ClearMeterChecks();             // when meter is changed, clear any hidden S-Bar
                this.MeterTwoItem.Checked = true;
                activeMeter = StringTable.GetString(44753);
            }
            else if (meterInUse == StringTable.GetString(44722))
            {
                this.MeterThreePanel.BringToFront();
                this.ClearMeterChecks();             // when meter is changed, clear any hidden S-Bar
                this.MeterThreeItem.Checked = true;
                activeMeter = StringTable.GetString(44762);
            }

            // The switch-on-transmit setting is kept in panelsEnabled, which decides below whether
            // the saved main meter also picks the visible mode panel.
            this.panelsEnabled = Settings.Default.SwitchMeterOnTransmit;
            if (this.panelsEnabled)
            {
                this.menuItemCw.Checked = true;
            }
            else
            {
                this.menuItemCw.Checked = false;
            }

            // Only mirrored into the field and the menu check here; this method does not read
            // includeCw again.
            this.includeCw = Settings.Default.IncludeCW;
            if (this.includeCw)
            {
                this.menuItemIncludeCw.Checked = true;
            }
            else
            {
                this.menuItemIncludeCw.Checked = false;
            }
            this.ClearMeterChecks2();

            this.activeMeterName = Settings.Default.ActiveMainMeter;

            // With switching off, the saved ActiveMainMeter picks both the visible mode panel and
            // the checked menu item from seven names. Five of those names are the same StringTable
            // entries stored in activeMeter above. A name matching none of the seven leaves every
            // panel and menu item as they were.
            if (!this.panelsEnabled)
            {
                if (this.activeMeterName == StringTable.GetString(44767))
                {
                    this.modePanel1.BringToFront();
                    this.menuItemMeter.Checked = true;
                }
                else if (this.activeMeterName == StringTable.GetString(44746))
                {
                    this.modePanel4.BringToFront();
                    this.menuItemSplit.Checked = true;
                }
                else if (this.activeMeterName == StringTable.GetString(44732))
                {
                    this.modePanel7.BringToFront();
                    this.menuItemScan.Checked = true;
                }
                else if (this.activeMeterName == StringTable.GetString(44739))
                {
                    this.modePanel3.BringToFront();
                    this.menuItemDefault.Checked = true;
                }
                else if (this.activeMeterName == StringTable.GetString(44762))
                {
                    this.modePanel5.BringToFront();
                    this.menuItemFilter.Checked = true;
                }
                else if (this.activeMeterName == StringTable.GetString(44780))
                {
                    this.modePanel2.BringToFront();
                    this.menuItemTone.Checked = true;
                }
                else if (this.activeMeterName == StringTable.GetString(44753))
                {
                    this.modePanel6.BringToFront();
                    this.menuItemMode.Checked = true;
                }
            }
            else
            {
                // when the meter switches on transmit always show the graphic meter
                this.modePanel1.BringToFront();
                // Only the menu check follows the saved name in this branch; for example a saved
                // name matching the split entry checks menuItemSplit while modePanel1, not
                // modePanel4, stays in front.
                string mainMeter = Settings.Default.ActiveMainMeter;
                if (mainMeter == StringTable.GetString(44767))
                {
                    this.menuItemMeter.Checked = true;
                }
                else if (mainMeter == StringTable.GetString(44746))
                {
                    this.menuItemSplit.Checked = true;
                }
                else if (mainMeter == StringTable.GetString(44732))
                {
                    this.menuItemScan.Checked = true;
                }
                else if (mainMeter == StringTable.GetString(44739))
                {
                    this.menuItemDefault.Checked = true;
                }
                else if (mainMeter == StringTable.GetString(44762))
                {
                    this.menuItemFilter.Checked = true;
                }
                else if (mainMeter == StringTable.GetString(44780))
                {
                    this.menuItemTone.Checked = true;
                }
                else if (mainMeter == StringTable.GetString(44753))
                {
                    this.menuItemMode.Checked = true;
                }
            }

            // The primary band panel is brought to the front for every model, after all model and
            // meter steps.
            this.bandPanelPrimary.BringToFront();             // initial setup on startup
            // Convert.ToInt32 throws on a value that isn't a whole number, and SelectedIndex
            // throws ArgumentOutOfRangeException outside -1 to the tab count minus one. Neither is
            // caught, so a bad saved tab stops the rest of the load.
            this.mainTabControl.SelectedIndex = Convert.ToInt32(Settings.Default.TabPage);

            // isReady is set before the wait and the worker thread, so the flag is already true
            // when RunPollingLoop first runs.
            this.isReady = true;                                                            //start reading bands

            // Execution stays in this empty loop until connection.IsConnected reads true, and
            // nothing below runs before then: not the polling thread, the AUX ports or the child
            // windows. The loop pumps no messages, so the change has to come from another thread.
            while (!this.connection.IsConnected)
            {
                // Wait for the main form to update itself
            }

            // Start the read thread after the main form is set up
            this.workerThread = new Thread(this.RunPollingLoop);
            this.workerThread.IsBackground = true;
            this.workerThread.Start();

            // An empty custom address falls back to the address DeviceCommands returns for the
            // model in currentMode, and any other value is used as is. deviceAddress is resolved
            // here, after the wait, because every AUX OpenConnection below passes it on.
            if (Settings.Default.IcomCustomAddress == "")                                                // if custom address is not defined
            {
                this.deviceAddress = DeviceCommands.ProcessCommand(this.currentMode);                      // use the model's default address
            }
            else
            {
                this.deviceAddress = Settings.Default.IcomCustomAddress;
            }

            string cs1;
            double start;                                           // for timing actions to the minute

            // now (maybe) update the clock on the radio
            if (Settings.Default.SetClockOnStart)
            {
                // The format string comes from the string table. Four characters from offset 6 are
                // parsed as a number and subtracted from 60 to give the first delay; for example
                // 12.5 gives 47.5 s, an interval of 47500 ms. AutoReset stays true, so after the
                // first Elapsed the timer repeats at that interval unless its handler changes it.
                // A short string, an unparsable number, or a value of 60 or more (the Timer
                // constructor throws on an interval of zero or less) is swallowed, and no clock
                // timer starts.
                try
                {
                    DateTime dateTime = DateTime.Now;
                    cs1 = dateTime.ToString(StringTable.GetString(44791), CultureInfo.InvariantCulture);
                    start = 60d - System.Convert.ToDouble(cs1.Substring(6, 4), CultureInfo.InvariantCulture);
                    this.refreshTimer = new System.Timers.Timer(start * 1000d);
                    this.refreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnRefreshTimerElapsed);
                    this.refreshTimer.Start();
                }
                catch (Exception)
                {
                    // do nothing
                }
            }

            // open the AUX ports if they are enabled
            string cs;
            // cs starts at the success string, so a port that AuxPorts already reports as
            // connected counts as opened and only the handler setup runs. A fresh open returns a
            // string, and anything other than that same success text counts as failure: a message
            // is shown and auxPresent1 stays unchanged. The baud-rate conversion is outside any
            // try, so a non-numeric setting throws out of the load.
            if (Settings.Default.AUXPresent)
            {
                cs = StringTable.GetString(5820);
                if (!AuxPorts.auxPort1Connected)
                {
                    cs = AuxPorts.OpenPort1(Settings.Default.AUXComPort, System.Convert.ToInt32(Settings.Default.AUXBaudRate));
                }

                if (cs == StringTable.GetString(5820))
                {
                    // The handler is created, bound to the shared port, given the echo flag (which
                    // is also copied onto connection) and opened with the model and the
                    // deviceAddress resolved above, in that order; auto rate is switched on only
                    // after the open.
                    this.AutoVfoControllerA = new RadioCommandHandler();
                    this.AutoVfoControllerA.AttachPort(AuxPorts.auxPort1);
                    this.AutoVfoControllerA.SetEchoEnabled(Settings.Default.AuxCat1Echo);
                    this.connection.auxCat1Echo = Settings.Default.AuxCat1Echo;
                    string responseFromOpen = this.AutoVfoControllerA.OpenConnection(Settings.Default.IcomModel, this.deviceAddress);  // do the port open function

                    if (Settings.Default.Aux1AutoVFOA)
                    {
                        this.AutoVfoControllerA.SetUseAutoRate(true);
                    }
                    this.auxPresent1 = true;                               // this means the AUX1 port is open
                }
                else
                {
                    DialogResult message = MessageBox.Show(StringTable.GetString(44820));
                }
            }

            // Ports 2 to 6 repeat the port 1 steps with their own settings, flag and error
            // message. The ports are independent, so a failed open on one shows its message and
            // the next port is still tried.
            if (Settings.Default.AUXPresent2)
            {
                cs = StringTable.GetString(5820);
                if (!AuxPorts.auxPort2Connected)
                {
                    cs = AuxPorts.OpenPort2(Settings.Default.AUXComPort2, System.Convert.ToInt32(Settings.Default.AUXBaudRate2));
                }

                if (cs == StringTable.GetString(5820))
                {
                    this.AutoVfoControllerB = new RadioCommandHandler();
                    this.AutoVfoControllerB.AttachPort(AuxPorts.auxPort2);
                    this.AutoVfoControllerB.SetEchoEnabled(Settings.Default.AuxCat2Echo);
                    this.connection.auxCat2Echo = Settings.Default.AuxCat2Echo;
                    string responseFromOpen = this.AutoVfoControllerB.OpenConnection(Settings.Default.IcomModel, this.deviceAddress);                                                                                                       // do the port open function

                    if (Settings.Default.Aux2AutoVFOA)
                    {
                        this.AutoVfoControllerB.SetUseAutoRate(true);
                    }
                    this.auxPresent2 = true;
                }
                else
                {
                    DialogResult message = MessageBox.Show(StringTable.GetString(45002));
                }
            }

            if (Settings.Default.AUXPresent3)
            {
                cs = StringTable.GetString(5820);
                if (!AuxPorts.auxPort3Connected)
                {
                    cs = AuxPorts.OpenPort3(Settings.Default.AUXComPort3, System.Convert.ToInt32(Settings.Default.AUXBaudRate3));
                }

                if (cs == StringTable.GetString(5820))
                {
                    this.AutoVfoControllerC = new RadioCommandHandler();
                    this.AutoVfoControllerC.AttachPort(AuxPorts.auxPort3);
                    this.AutoVfoControllerC.SetEchoEnabled(Settings.Default.AuxCat3Echo);
                    this.connection.auxCat3Echo = Settings.Default.AuxCat3Echo;
                    string responseFromOpen = this.AutoVfoControllerC.OpenConnection(Settings.Default.IcomModel, this.deviceAddress);                                                                                                       // do the port open function

                    if (Settings.Default.Aux3AutoVFOA)
                    {
                        this.AutoVfoControllerC.SetUseAutoRate(true);
                    }
                    this.auxPresent3 = true;
                }
                else
                {
                    DialogResult message = MessageBox.Show(StringTable.GetString(45184));
                }
            }

            if (Settings.Default.AUXPresent4)
            {
                cs = StringTable.GetString(5820);
                if (!AuxPorts.auxPort4Connected)
                {
                    cs = AuxPorts.OpenPort4(Settings.Default.AUXComPort4, System.Convert.ToInt32(Settings.Default.AUXBaudRate4));
                }

                if (cs == StringTable.GetString(5820))
                {
                    this.AutoVfoControllerD = new RadioCommandHandler();
                    this.AutoVfoControllerD.AttachPort(AuxPorts.auxPort4);
                    this.AutoVfoControllerD.SetEchoEnabled(Settings.Default.AuxCat4Echo);
                    this.connection.auxCat4Echo = Settings.Default.AuxCat4Echo;
                    this.AutoVfoControllerD.OpenConnection(Settings.Default.IcomModel, this.deviceAddress);           // do the port open function
                    if (Settings.Default.Aux4AutoVFOA)
                    {
                        this.AutoVfoControllerD.SetUseAutoRate(true);
                    }
                    this.auxPresent4 = true;
                }
                else
                {
                    DialogResult message = MessageBox.Show(StringTable.GetString(45366));
                }
            }

            // Ports 5 and 6 have no auto-rate setting; after opening they only set their
            // auxPresent flag.
            if (Settings.Default.AUXPresent5)
            {
                cs = StringTable.GetString(5820);
                if (!AuxPorts.auxPort5Connected)
                {
                    cs = AuxPorts.OpenPort5(Settings.Default.AUXComPort5, System.Convert.ToInt32(Settings.Default.AUXBaudRate5));
                }

                if (cs == StringTable.GetString(5820))
                {
                    this.AutoVfoControllerE = new RadioCommandHandler();
                    this.AutoVfoControllerE.AttachPort(AuxPorts.auxPort5);
                    this.AutoVfoControllerE.SetEchoEnabled(Settings.Default.AuxCat5Echo);
                    this.connection.auxCat5Echo = Settings.Default.AuxCat5Echo;
                    string responseFromOpen = this.AutoVfoControllerE.OpenConnection(Settings.Default.IcomModel, this.deviceAddress);                                                                                                                 // do the port open function
                    this.auxPresent5 = true;
                }
                else
                {
                    MessageBox.Show(StringTable.GetString(45548));
                }
            }

            if (Settings.Default.AUXPresent6)
            {
                // The sixth port is stored in AutoVfoControllerF rather than in an auxController
                // field. Code that reads the AUX handlers has to look there for port 6.
                cs = StringTable.GetString(5820);
                if (!AuxPorts.auxPort6Connected)
                {
                    cs = AuxPorts.OpenPort6(Settings.Default.AUXComPort6, System.Convert.ToInt32(Settings.Default.AUXBaudRate6));
                }

                if (cs == StringTable.GetString(5820))
                {
                    this.AutoVfoControllerF = new RadioCommandHandler();
                    this.AutoVfoControllerF.AttachPort(AuxPorts.auxPort6);
                    this.AutoVfoControllerF.SetEchoEnabled(Settings.Default.AuxCat6Echo);
                    this.connection.auxCat6Echo = Settings.Default.AuxCat6Echo;
                    this.AutoVfoControllerF.OpenConnection(Settings.Default.IcomModel, this.deviceAddress);
                    this.auxPresent6 = true;
                }
                else
                {
                     MessageBox.Show(StringTable.GetString(45730));
                }
            }

            // ready to open second receiver frequency form if open at close
            if (Settings.Default.FreqFormOpen)
            {
                this.freqMenuItem.Checked = true;          // needed by form
                Form freqRx = new ImportForm(this);      // needs a reference to the parent for close
                this.freqForm = freqRx;
                freqRx.Show();
            }

            // The DR-mode window reopens only for these three models, and a saved DRModeOpen flag
            // is ignored for any other model. The window is assigned to this class's ParentForm
            // member before being shown.
            if (this.currentMode == StringTable.GetString(42260) ||
                this.currentMode == StringTable.GetString(20791) ||
                this.currentMode == StringTable.GetString(38262))
            {
                if (Settings.Default.DRModeOpen)
                {
                    Form drmMode = new MainForm5(this);
                    this.ParentForm = drmMode;
                    this.ParentForm.Show();
                    this.consoleMenuItem.Checked = true;
                }
            }

            if (Settings.Default.KeyerMemoryFormOpen)
            {
                this.controlResetItem.Checked = true;
                Form keyerMemory = new KeyerMemoryForm(this);
                this.keyerMemoryForm = keyerMemory;
                keyerMemory.Show();
            }

            if (Settings.Default.MacroFormOpen)
            {
                this.ScopeMenuEntry.Checked = true;
                MacroForm macroKeyerMemory = new MacroForm(this);
                this.macroForm = macroKeyerMemory;
                this.macroForm.Show();
            }

            if (Settings.Default.ShortwaveDBOpen)
            {
                this.channelResetItem.Checked = true;
                Form shortwaveDB = new PageCacheForm(this);
                this.shortwaveDbForm = shortwaveDB;
                shortwaveDB.Show();
            }

            if (Settings.Default.clFormOpen)
            {
                this.clMenuItem.Checked = true;
                Form cfForm = new SpotForm(this);
                this.clForm = cfForm;
                this.clForm.Show();
            }

            if (Settings.Default.AudioFFT_Open)
            {
                this.audioFftMenuItem.Checked = true;
                Form fftForm = new ChannelForm(this);
                this.audioFftForm = fftForm;
                this.audioFftForm.Show();
            }

            if (Settings.Default.AudioScope_Open)
            {
                this.audioScopeMenuItem.Checked = true;
                Form audioScope = new LogForm2(this);
                this.audioScopeForm = audioScope;
                this.audioScopeForm.Show();
            }

            if (Settings.Default.terminalFormOpen)
            {
                this.ToggleWindowItem.Checked = true;
                MainForm9 TermRx = new MainForm9(this);

                this.openMeterForm = TermRx;
                this.ChangeNotified += TermRx.OnTextCopied;
                // The lambda removes the handler when the terminal window closes, so
                // ChangeNotified stops calling into the closed form and no longer holds a
                // reference to it.
                TermRx.FormClosed += (s, a) => this.ChangeNotified -= TermRx.OnTextCopied;
                this.openMeterForm.Show();
                // The event source is attached after Show, so the terminal window is already
                // visible when it is bound to meterSettings.
                TermRx.AttachEventSource(this.meterSettings);
            }

            if (Settings.Default.ScanningFormOpen)
            {
                Form scannerForm = new ScanningForm(this);
                this.scanningForm = scannerForm;
                this.scanningForm.Show();
                // Here the menu item is checked after Show, while the other windows above check
                // theirs before the window is constructed.
                this.muteMenuItem.Checked = true;
            }

            // _keypadLabel is a static KeypadForm field, set after the constructor and before
            // Show; when both keypads reopen, the VFO B value overwrites the VFO A one. Show(this)
            // makes each keypad an owned window of the main form, so it stays above its owner and
            // closes with it.
            if (Settings.Default.vfoaOpen)
            {
                IsLocked = true;
                Form vfoAForm = new KeypadForm(this);
                KeypadForm._keypadLabel = StringTable.GetString(45912);
                vfoAForm.Show(this);
            }

            if (Settings.Default.vfobOpen)
            {
                IsMuted = true;
                Form vfoBForm = new KeypadForm(this);
                KeypadForm._keypadLabel = StringTable.GetString(45923);
                vfoBForm.Show(this);
            }


            Application.DoEvents();         // REQUIRED to handle multiple commands in rapid succession.  Otherwise they get queued up.

            // Open the scope if it was open at close
            string scope = Settings.Default.K3Scope;
            // The saved scope setting has four outcomes. The first value disables the scope menu
            // item and hides the main window before opening the scope, and the next two do the
            // same without disabling the item. The fourth opens the scope without hiding and then
            // pumps messages. Any other value disables the item and hides the window without
            // opening a scope. Every branch clears P3FormOpened before OpenScopeIfEnabled.
            if (scope == StringTable.GetString(45934))
            {
                this.scopeMenuItem.Enabled = false;
                Settings.Default.P3FormOpened = false;

                this.Hide();

                this.OpenScopeIfEnabled();
            }
            // open window form
            else if (scope == StringTable.GetString(45939) || scope == StringTable.GetString(45954))
            {
                Settings.Default.P3FormOpened = false;
                this.Hide();

                this.OpenScopeIfEnabled();
            }
            else if (scope == StringTable.GetString(45973))
            {
                Settings.Default.P3FormOpened = false;
                this.OpenScopeIfEnabled();

                Application.DoEvents();
            }
            else
            {
                this.scopeMenuItem.Enabled = false;
                Settings.Default.P3FormOpened = false;
                this.Hide();
            }

            // set up new spectrum based upon model

            if (this.currentMode == StringTable.GetString(38039) ||
                this.currentMode == StringTable.GetString(38054) ||
                this.currentMode == StringTable.GetString(44164) ||
                this.currentMode == StringTable.GetString(38378) ||
                this.currentMode == StringTable.GetString(38393) ||
                this.currentMode == StringTable.GetString(38009) ||
                this.currentMode == StringTable.GetString(20791) ||
                this.currentMode == StringTable.GetString(38262))
            {
                if (Settings.Default.IcomSpectrumOpen)

                {
                    this.icomSpectrumMenuItem.Checked = true;                                       // Set the Spectrum Checkbox

                    this.icomSpectrumForm = new MainForm(this);
                    this.icomSpectrumForm.Show();

                    Application.DoEvents();
                }
            }

            // set up second spectrum
            if (this.currentMode == StringTable.GetString(38039) ||
                this.currentMode == StringTable.GetString(38054) ||
                this.currentMode == StringTable.GetString(38009) ||
                this.currentMode == StringTable.GetString(44164))
            {
                if (Settings.Default.IcomSpectrumBOpen)

                {
                    this.controlMenuItem.Checked = true;                                        // Set the Spectrum Checkbox

                    this.controlForm = new MainForm3(this);
                    this.controlForm.Show();

                    Application.DoEvents();
                }
            }

            // The connection window is hidden only after every child window and spectrum view has
            // been opened.
            this.connection.Hide();

            // MouseWheel is not shown in the designer's event list, so the wheel handlers for both
            // frequency boxes and adjustBox are attached in code.
            this.VfoAFrequencyBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.OnFrequencyMouseWheel);
            this.vfoBFrequencyBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.HandleBoxWheel);
            this.adjustBox.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.HandleAdjustWheel);

            // the CW/APF setting is converted into the form panel brought to front
            if (Settings.Default.CwApfPanel == StringTable.GetString(7230))     //  restored on recall
            {
                this.panelVfoA.BringToFront();
                this.cwApfPanelState = StringTable.GetString(7230);
            }
            else
            {
                this.panelVfoB.BringToFront();
                this.cwApfPanelState = StringTable.GetString(45994);
            }

            // set up the main form speaker button
            this.LoadPowerLimits();

            // restore audio mute state
            if (Settings.Default.AudioMute)
            {
                this.suppressSliderEvents = true;
                this.muteCheckBox.Checked = true;
                DeviceCommands.WriteVfoAVolume(StringTable.GetString(21223), 0);
                string get_Mute_Status_Return = DeviceCommands.WriteVfoAVolume(StringTable.GetString(21226), 0);
                this.sliderLevel.Value = 0;
            }
            else
            {
                this.suppressSliderEvents = false;
                this.muteCheckBox.Checked = false;
            }

            // Open the configured programs
            try
            {
                if (Settings.Default.HRDLogBookPath != null && Settings.Default.AutoStart1Checked)
                {
                    this.launch1Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.HRDLogBookPath)
                        {
                            UseShellExecute = true
                        }
                    };
                    this.launch1Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46001), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            // Slots 1 and 2 read their paths from two differently named settings; slots 3 to 9
            // pair AutoStartNPath with the matching AutoStartNChecked.
            try
            {
                if (Settings.Default.HRDDM780Path != null && Settings.Default.AutoStart2Checked)
                {
                    this.launch2Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.HRDDM780Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    this.launch2Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46075), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            try
            {
                if (Settings.Default.AutoStart3Path != null && Settings.Default.AutoStart3Checked)
                {
                    this.launch3Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart3Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch3Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46140), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            try
            {
                if (Settings.Default.AutoStart4Path != null && Settings.Default.AutoStart4Checked)
                {
                    this.launch4Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart4Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch4Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46205), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            try
            {
                if (Settings.Default.AutoStart5Path != null && Settings.Default.AutoStart5Checked)
                {
                    this.launch5Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart5Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch5Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46270), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            try
            {
                if (Settings.Default.AutoStart6Path != null && Settings.Default.AutoStart6Checked)
                {
                    this.launch6Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart6Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch6Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46335), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            try
            {
                if (Settings.Default.AutoStart7Path != null && Settings.Default.AutoStart7Checked)
                {
                    this.launch7Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart7Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch7Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46400), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            try
            {
                if (Settings.Default.AutoStart8Path != null && Settings.Default.AutoStart8Checked)
                {
                    this.launch8Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart8Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch8Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46465), StringTable.GetString(46066), MessageBoxButtons.OK);
            }

            // This is the last step of the load, so a failure here still lets the method return
            // normally once its message is closed.
            try
            {
                if (Settings.Default.AutoStart9Path != null && Settings.Default.AutoStart9Checked)
                {
                    this.launch9Process = new Process()
                    {
                        StartInfo = new ProcessStartInfo(Settings.Default.AutoStart9Path)
                        {
                            UseShellExecute = true
                        }
                    };

                    this.launch9Process.Start();
                }
            }
            catch (Exception)
            {
                MessageBox.Show(StringTable.GetString(46530), StringTable.GetString(46066), MessageBoxButtons.OK);
            }
        }
    }
}
