/*
 * Runs once when the main radio form loads and brings the whole window up from saved application
 * settings. It hooks speech, focus and mouse-wheel handlers onto controls and restores colours,
 * position, meter panels and per-model control layouts. It then blocks until sessionHost reports a
 * connection, starts radio initialisation on a background thread and fixes DeviceAddress. After
 * that it opens any enabled auxiliary CAT serial ports with that address. Last, it reopens each
 * child window whose "open" flag was saved and launches up to nine external programs. Later steps
 * read fields set by earlier ones (colours, currentMode, DeviceAddress), so the order of the
 * blocks matters.
 */
#pragma warning disable 1591

namespace RadioControl
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Globalization;
    using System.Timers;
    using System.Windows.Forms;
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Load handler for the form. Nearly everything below is driven by
        /// WelveTor.Properties.Settings.Default and by comparing currentMode with StringTable
        /// entries, so the same settings give the same startup layout each time. There is no guard
        /// against a second call, so every handler subscription below would be added again if it
        /// ran twice.
        /// </summary>
        public void OnMainFormLoad(object sender, EventArgs e)
        {
            // Keeps the caption as it stands at load time in textPrefix, before anything below can
            // change Text.
            textPrefix = Text;
            
                // The same loop runs over twelve panels. Each direct child's Enter event is routed
                // to SpeakControl. Panel.Controls lists only direct children, so controls nested
                // inside a child container are not hooked by these loops.
                foreach (Control control in bandPanel.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

           
               foreach (Control control in panelMain.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
               foreach (Control control in panelManualTune.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
               foreach (Control control in panelControls.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
                foreach (Control control in panelACCLevel.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
               foreach (Control control in overlayPanel2.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
               foreach (Control control in panelLevels.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
                foreach (Control control in panelButtons.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
                foreach (Control control in panelFunction.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
               foreach (Control control in panelCenter.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
                foreach (Control control in vfoBPanel.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }
            

        
                foreach (Control control in extraPanel.Controls)
    {
        control.Enter += new System.EventHandler(SpeakControl);
    }

    // A voice is selected only when speech is enabled. With speech off, SpeechService keeps
    // whatever voice it already had.
    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
    {
        SpeechService.SelectVoice(WelveTor.Properties.Settings.Default.SpeechVoice);
    }  
            
            #region "Power Color"
            // The four-element array is replaced at once by the array LoadSkin returns. Indexes 0
            // to 3 are read below, so the skin must supply at least four colours or this block
            // throws IndexOutOfRangeException.
            Color[] powerScaleColors = new Color[4];
            
            powerScaleColors = ColorPalette.LoadSkin(colorScheme);
            
           // activeColor and inactiveColor are stored in fields because later branches reuse them,
           // for example buttonSendCw.ForeColor and vfoBButton.ForeColor in the model-specific
           // blocks. This region must therefore run before those blocks.
           activeColor = powerScaleColors[0];
           inactiveColor = powerScaleColors[1];
            
            // Entries 2 and 3 colour the two frequency text boxes directly. Entry 0 also marks
            // stepOneButton as the active step at startup.
            DisplayBox.ForeColor = powerScaleColors[2];
            frequencyTextBox.ForeColor = powerScaleColors[3];
            stepOneButton.ForeColor = activeColor;
            

            // Both boxes get a second LostFocus handler further down (ClearBusyFlag and
            // ClearTimerBusyFlag). A multicast event runs its handlers in subscription order, so
            // the focus-change handler here runs before the busy-flag clear.
            DisplayBox.LostFocus += new System.EventHandler(OnUpFocusChanged);
            frequencyTextBox.LostFocus += new System.EventHandler(OnDownFocusChanged);
            
            #endregion
            
            #region "Decimal Separator"
            
            // Caches the current culture's decimal separator, for example "." for en-US or "," for
            // de-DE, so later text handling can use the separator the user types.
            decimalSeparator = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            
            #endregion
            #region "FormPosition"
            // The saved top-left corner of the form is restored from two integer settings.
            int x = WelveTor.Properties.Settings.Default.K3FormStartPositionX;
            int y = WelveTor.Properties.Settings.Default.K3FormStartPositionY;

            // A value of -32000 in either coordinate is treated as unusable and replaced with
            // 20,20. The single '|' is a non-short-circuit OR, which gives the same result as '||'
            // here because both operands are plain comparisons.
            if (x == -32000 | y == -32000)
            {
                x = 20; y = 20;
            }
            Point p = new Point(x, y);



            // IsPointOnScreen decides whether the restored corner is kept. If it is not, for
            // example after a monitor was removed, the form falls back to 100,100.
            bool screenCheck = IsPointOnScreen(p);

            if (screenCheck == true)
            {
                this.Location = p;

            }
            else
            {
                x = 100;
                y = 100;
                p = new Point(x, y);
                this.Location = p;
            }

            #endregion
                // A new RadioStatusMonitor is created on each load and attached to this form.
                statusMonitor = new RadioStatusMonitor();
                statusMonitor.Attach(this);

            // System.Timers.Timer objects start disabled, so none of these four runs until Start
            // or Enabled is called elsewhere. Only scanTimer gets an Elapsed handler here. Elapsed
            // is raised on a thread-pool thread because no SynchronizingObject is set.
            scanTimer = new System.Timers.Timer(1000);
            playTimer = new System.Timers.Timer(1000);
            movementTimer = new System.Timers.Timer(1000);
            startTimer = new System.Timers.Timer(1000);
            scanTimer.Elapsed += new ElapsedEventHandler(OnReconnectTimerElapsed);
            // These are the second LostFocus handlers on the two boxes. They run after
            // OnUpFocusChanged and OnDownFocusChanged, which were added earlier.
            DisplayBox.LostFocus += new EventHandler(ClearBusyFlag);
            frequencyTextBox.LostFocus += new EventHandler(ClearTimerBusyFlag);
            // repeatTimer waits 2 seconds and, with AutoReset false, fires OnRepeatTimerElapsed
            // once per Start rather than every 2 seconds.
            repeatTimer = new System.Timers.Timer(2000);
            repeatTimer.AutoReset = false;
            repeatTimer.Elapsed += new ElapsedEventHandler(OnRepeatTimerElapsed);
            
            
                // Nine string columns are added to ChannelTable, with headers taken from
                // StringTable. A DataTable needs unique column names, so a header already present
                // would throw DuplicateNameException. The local DataColumn variables only hold the
                // returned column and are not used further in this method.
                ChannelTable.Columns.Add(StringTable.Get(15855), typeof(string));
    
    DataColumn Scalingfactor = ChannelTable.Columns.Add(StringTable.Get(15864), typeof(string));
        ChannelTable.Columns.Add(StringTable.Get(15879), typeof(string));
    
    DataColumn BlackmanHarrisWindowdBGain = ChannelTable.Columns.Add(StringTable.Get(15894), typeof(string));
       
  DataColumn LowSelectivity = ChannelTable.Columns.Add(StringTable.Get(15903), typeof(string));

           DataColumn AGCmode = ChannelTable.Columns.Add(StringTable.Get(15910), typeof(string));
  ChannelTable.Columns.Add(StringTable.Get(15919), typeof(string));
   DataColumn HighSelectivity = ChannelTable.Columns.Add(StringTable.Get(15928), typeof(string));
        ChannelTable.Columns.Add(StringTable.Get(15941), typeof(string));
          

            // Each optional control device is probed only when its enable setting is on. Both
            // calls come before the model-specific UI setup.
            if (WelveTor.Properties.Settings.Default.EnableKPOD)
                TryConnectDevice2();
            if (WelveTor.Properties.Settings.Default.EnableRC28)
                TryConnectDevice();


            CheckForUpdates();
            // Keyboard tuning step size is taken from settings.
            sliderStep = WelveTor.Properties.Settings.Default.KeyboardTuneIncrement;


            // currentMode and currentBand both start from the same model setting. Every model
            // branch below compares currentMode with a StringTable entry.
            currentMode = WelveTor.Properties.Settings.Default.IcomModel;
            currentBand = WelveTor.Properties.Settings.Default.IcomModel;

            // Sets the default filter-reset caption for all models. Several branches below set it
            // again to the same entry while making the button visible.
            buttonFilterReset.Text =  StringTable.Get(44153);
            // The model checks below are separate if statements, not an else-if chain. Each one is
            // evaluated, so if two entries ever matched the same value, the later block's settings
            // would win for the controls they share.
            if (currentMode == StringTable.Get(38378))
            {
                checkBoxChannelF.Enabled = false;
                ((Control)offsetSlider).Enabled = false;
                TxAntCheckBox.Visible = true;

                ((Control)secondarySlider).Enabled = false;
                ((Control)primarySlider).Enabled = false;
                checkApfTypeA.Enabled = false;
                checkApfTypeA.Visible = false;
                checkApfTypeB.Enabled = false;
                checkApfTypeB.Visible = false;
                statusButton.Visible = true;
                menuSpectrumB.Enabled = false;
                buttonFilterReset.Visible = true;
            }
            // This model shares most settings with the previous block, but the two sliders and
            // both APF check boxes are enabled and visible instead of disabled and hidden.
            if (currentMode == StringTable.Get(38393))
            {
                checkBoxChannelF.Enabled = false;
                ((Control)offsetSlider).Enabled = false;
                TxAntCheckBox.Visible = true;

                ((Control)secondarySlider).Enabled = true;
                ((Control)primarySlider).Enabled = true;
                checkApfTypeA.Enabled = true;
                checkApfTypeA.Visible = true;
                checkApfTypeB.Enabled = true;
                checkApfTypeB.Visible = true;
                statusButton.Visible = true;
                menuSpectrumB.Enabled = false;
                buttonFilterReset.Visible = true;
            }

            // Three models share this labelling of the main and sub receiver captions. The main
            // and sub columns get the same text entry for entry, and ipButton is disabled.
            if (currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054) || currentMode == StringTable.Get(44164))
            {
                infoLabel1.Text = StringTable.Get(18420);

                infoLabel2.Text = StringTable.Get(44179);
                infoLabel3.Text = StringTable.Get(44186);
                infoLabel4.Text = StringTable.Get(44193);
                mainMicGain.Text = StringTable.Get(37895);
                mainKeySpeed.Text = StringTable.Get(44200);
                powertext.Text = StringTable.Get(18435);
                microphone.Text = StringTable.Get(44203);

                mainDataLabel.Text = StringTable.Get(18420);
                maincompresslevel.Text = StringTable.Get(44208);
                maincompresslevel2.Text = StringTable.Get(44213);
                infoLabel5.Text = StringTable.Get(18420);
                infoLabel6.Text = StringTable.Get(44179);
                infoLabel7.Text = StringTable.Get(44186);
                infoLabel8.Text = StringTable.Get(44193);
                subMicGain.Text = StringTable.Get(37895);
                subKeySpeed.Text = StringTable.Get(44200);
                subpowertext.Text = StringTable.Get(18435);
                submicrophone.Text = StringTable.Get(44203);

                subDataLabel.Text = StringTable.Get(18420);
                subcompresslevel.Text = StringTable.Get(44208);
                subcompresslevel2.Text = StringTable.Get(44213);
                ipButton.Enabled = false;
                buttonFilterReset.Visible = true;
                buttonFilterReset.Text = StringTable.Get(44153);
            }

            // This is the same labelling as the three-model block above, except that both
            // compression labels move one StringTable entry along (44213 and 44218 instead of
            // 44208 and 44213). This model also turns the spectrum menus off.
            if (currentMode == StringTable.Get(38069))
            {
                infoLabel1.Text = StringTable.Get(18420);
                infoLabel2.Text = StringTable.Get(44179);
                infoLabel3.Text = StringTable.Get(44186);
                infoLabel4.Text = StringTable.Get(44193);
                mainMicGain.Text = StringTable.Get(37895);
                mainKeySpeed.Text = StringTable.Get(44200);
                powertext.Text = StringTable.Get(18435);
                microphone.Text = StringTable.Get(44203);

                mainDataLabel.Text = StringTable.Get(18420);
                maincompresslevel.Text = StringTable.Get(44213);
                maincompresslevel2.Text = StringTable.Get(44218);
                infoLabel5.Text = StringTable.Get(18420);
                infoLabel6.Text = StringTable.Get(44179);
                infoLabel7.Text = StringTable.Get(44186);
                infoLabel8.Text = StringTable.Get(44193);
                subMicGain.Text = StringTable.Get(37895);
                subKeySpeed.Text = StringTable.Get(44200);
                subpowertext.Text = StringTable.Get(18435);
                submicrophone.Text = StringTable.Get(44203);

                subDataLabel.Text = StringTable.Get(18420);
                subcompresslevel.Text = StringTable.Get(44213);
                subcompresslevel2.Text = StringTable.Get(44218);
                ipButton.Enabled = false;
                buttonFilterReset.Visible = true;
                buttonFilterReset.Text = StringTable.Get(44153);
                menuSpectrum.Enabled = false;
                menuSpectrum.Enabled = false;
                menuSpectrumB.Enabled = false;
                // Forces the saved spectrum-open flag off, so the spectrum window check further
                // down stays closed for this model even if it was open last session.
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
            }

            // For this model the channel check box and offset slider are enabled, the primary
            // slider is disabled and the spectrum flag is cleared.
            if (currentMode == StringTable.Get(44223))
            {
                checkBoxChannelF.Enabled = true;
                ((Control)offsetSlider).Enabled = true;
                TxAntCheckBox.Visible = true;
                menuSpectrum.Enabled = false;
                menuSpectrumB.Enabled = false;
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                ipButton.Enabled = false;
                buttonFilterReset.Visible = true;
                buttonFilterReset.Text = StringTable.Get(44153);
                ((Control)primarySlider).Enabled = false;
                
            }

             // This branch matches the previous one but also disables dual watch and the status
             // button, greying its text with DarkGray.
             if (currentMode == StringTable.Get(38024))
            {
                checkBoxChannelF.Enabled = true;
                ((Control)offsetSlider).Enabled = true;
                TxAntCheckBox.Visible = true;
                dualWatchButton.Enabled = false;
                menuSpectrum.Enabled = false;
                menuSpectrumB.Enabled = false;
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                ipButton.Enabled = false;
                buttonFilterReset.Visible = true;
                buttonFilterReset.Text = StringTable.Get(44153);
                ((Control)primarySlider).Enabled = false;
                statusButton.Enabled = false;
                statusButton.ForeColor = Color.DarkGray;

            }

            // Shared layout for a group of models: both title labels get one caption,
            // overlayPanel2 is raised, and the context menus on overlayPanel2 and the attenuator
            // button are removed. Passing null to SetToolTip removes an existing tooltip from each
            // listed control.
            if (currentMode == StringTable.Get(42260))
            {
                titleLabelA.Text = StringTable.Get(44238);
                
                titleLabelB.Text = StringTable.Get(44238);
                buttonSendCw.Enabled = false;
                checkBoxChannelJ.Visible = false;
                // This z-order is provisional. The CwApfPanel setting near the end of the method
                // raises either overlayPanel2 or vfoBPanel again, and that later call decides what
                // is on top.
                this.overlayPanel2.BringToFront();
                overlayPanel2.ContextMenuStrip = null;
              
                attenuatorButton.ContextMenuStrip = null;

                checkBoxChannelF.Enabled = false;
                ((Control)offsetSlider).Enabled = false;
                TxAntCheckBox.Visible = true;
                menuSpectrum.Enabled = false;
                menuSpectrumB.Enabled = false;
                secondaryFormMenuItem.Enabled = true;
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                buttonFilterReset.Text = StringTable.Get(44153);
                buttonFilterReset.Visible = true;

                buttonMode.Text = StringTable.Get(42783);
                buttonAux.Text = StringTable.Get(21357);
                HelpTips.SetToolTip(buttonMode, null);
                HelpTips.SetToolTip(buttonAux, null);
                HelpTips.SetToolTip(attenuatorButton, null);
                HelpTips.SetToolTip(overlayPanel2, null);
                HelpTips.SetToolTip(btnBand70cm, null);
                HelpTips.SetToolTip(btnBand33cm, null);
                HelpTips.SetToolTip(btnBand23cm, null);
            }
            // This differs from the previous block only in leaving buttonSendCw enabled (coloured
            // inactiveColor), showing checkBoxChannelJ and enabling the main spectrum menu. It
            // does not clear IcomSpectrumOpen.
            if (currentMode == StringTable.Get(38262))
            {
                titleLabelA.Text = StringTable.Get(44238);
                titleLabelB.Text = StringTable.Get(44238);
                buttonSendCw.Enabled = true;
                buttonSendCw.ForeColor = inactiveColor;
                checkBoxChannelJ.Visible = true;
                this.overlayPanel2.BringToFront();
                overlayPanel2.ContextMenuStrip = null;
              
                attenuatorButton.ContextMenuStrip = null;

                checkBoxChannelF.Enabled = false;
                ((Control)offsetSlider).Enabled = false;
                TxAntCheckBox.Visible = true;
                menuSpectrum.Enabled = true;
                menuSpectrumB.Enabled = false;
                secondaryFormMenuItem.Enabled = true;
                buttonFilterReset.Text = StringTable.Get(44153);
                buttonFilterReset.Visible = true;

                buttonMode.Text = StringTable.Get(42783);
                buttonAux.Text = StringTable.Get(21357);
                HelpTips.SetToolTip(buttonMode, null);
                HelpTips.SetToolTip(buttonAux, null);
                HelpTips.SetToolTip(attenuatorButton, null);
                HelpTips.SetToolTip(overlayPanel2, null);
                HelpTips.SetToolTip(btnBand70cm, null);
                HelpTips.SetToolTip(btnBand33cm, null);
                HelpTips.SetToolTip(btnBand23cm, null);

            }
            // This model additionally shows the sat and connect buttons, relabels the 23 cm band
            // button and styles vfoBButton as active. It is the only branch that builds pollTimer.
            if (currentMode == StringTable.Get(20791))
            {
                titleLabelA.Text = StringTable.Get(44238);
                titleLabelB.Text = StringTable.Get(44238);
                buttonSendCw.Enabled = false;
                checkBoxChannelJ.Visible = false;
                this.overlayPanel2.BringToFront();
               
                attenuatorButton.ContextMenuStrip = null;
                checkBoxChannelF.Enabled = false;
                ((Control)offsetSlider).Enabled = false;
                TxAntCheckBox.Visible = true;
                satButton.Visible = true;
                connectButton.Visible = true;

                // Only btnBand23cm's caption is changed. The 70 cm and 33 cm buttons only lose
                // their tooltips.
                btnBand23cm.Text = StringTable.Get(44264);

                vfoBButton.ForeColor = activeColor;
                vfoBButton.FlatStyle = FlatStyle.Standard;
                
                menuSpectrum.Enabled = true;
                menuSpectrumB.Enabled = false;
                secondaryFormMenuItem.Enabled = true;
                buttonFilterReset.Text = StringTable.Get(44153);
                buttonFilterReset.Visible = true;
                buttonFilterReset.ContextMenuStrip = null;

                buttonMode.Text = StringTable.Get(44273);
                buttonAux.Text = StringTable.Get(21357);
                HelpTips.SetToolTip(buttonMode, StringTable.Get(44278));
                readbackLabel.Text = StringTable.Get(44345);
                HelpTips.SetToolTip(buttonAux, null);
                HelpTips.SetToolTip(attenuatorButton, null);
                HelpTips.SetToolTip(overlayPanel2, null);
                HelpTips.SetToolTip(btnBand70cm, null);
                HelpTips.SetToolTip(btnBand33cm, null);
                HelpTips.SetToolTip(readbackLabel, StringTable.Get(44352));
                HelpTips.SetToolTip(vfoBButton, StringTable.Get(44467));
                HelpTips.SetToolTip(statusButton, StringTable.Get(44467));
                // pollTimer repeats every second once enabled but is left disabled here. It exists
                // only when this model is selected, so code elsewhere that uses pollTimer for
                // other models would find it unset.
                pollTimer = new System.Timers.Timer(1000);
                pollTimer.AutoReset = true;
                pollTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPollTimerElapsed);
                pollTimer.Enabled = false;
                // The saved tracking flag is copied into isFlagEighteen and mirrored on
                // pollCheckBox. Setting Checked raises CheckedChanged if the value changes, so any
                // handler on that box runs during load.
                isFlagEighteen = WelveTor.Properties.Settings.Default.SatelliteModeTracking;
                if (isFlagEighteen == true) 
                {
                    pollCheckBox.Checked = true;
                }
                else
                {
                    pollCheckBox.Checked = false;
                }
                // Maps the saved interval text to pollIntervalMs: one entry gives 1000 ms, another
                // 5000 ms, another 10000 ms. If the text matches none of them, both
                // intervalCheckBox.Text and pollIntervalMs keep their previous values. pollTimer's
                // own Interval stays at 1000 regardless.
                intervalText = WelveTor.Properties.Settings.Default.SatelliteUpdateInterval;
                if (intervalText == StringTable.Get(37986))
                {
                    intervalCheckBox.Text = StringTable.Get(37986);
                    pollIntervalMs = 1000;
                }
                else if (intervalText == StringTable.Get(44665))
                {
                    intervalCheckBox.Text = StringTable.Get(44665);
                    pollIntervalMs = 5000;
                }
                else if (intervalText == StringTable.Get(39791))
                {
                    intervalCheckBox.Text = StringTable.Get(39791);
                    pollIntervalMs = 10000;
                }
            }

            // Main and sub receivers start with the same bandwidth and IF-shift defaults, whatever
            // the model.
            bandwidth = StringTable.Get(44672);
            subBandWidth = StringTable.Get(44672);
            isIFShift = StringTable.Get(39394);
            isIFSubShift = StringTable.Get(39394);

            // The four receive-antenna preferences are copied from settings into fields.
            useRxAnt1 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1;
            useRxAnt2 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2;
            useRxAnt3 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3;
            useRxAnt4 = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4;
            // Restores which meter panel is shown. Each match raises its panel, clears the meter
            // menu checks, checks the matching menu item and stores an activeMeter key. If the
            // saved value matches none of the six entries, no panel is raised, no check is cleared
            // and activeMeter is unchanged.
            string meterInUse = WelveTor.Properties.Settings.Default.MeterInUse;
            if (meterInUse == StringTable.Get(44681))
            {
                breakInPanel.BringToFront();
                ClearMeterChecks();
                breakInMenuItem.Checked = true;
                activeMeter = StringTable.Get(44727);
            }
            else if (meterInUse == StringTable.Get(44692))
            {
                normalPanel.BringToFront();
                ClearMeterChecks();
                normalMenuItem.Checked = true;
                activeMeter = StringTable.Get(44732);
            }
            else if (meterInUse == StringTable.Get(44699))
            {
                autoNotchPanel.BringToFront();
                ClearMeterChecks();
                autoNotchMenuItem.Checked = true;
                activeMeter = StringTable.Get(44739);
            }
            else if (meterInUse == StringTable.Get(44706))
            {
                noisePanel.BringToFront();
                ClearMeterChecks();
                noiseMenuItem.Checked = true;
                activeMeter = StringTable.Get(44746);
            }
            else if (meterInUse == StringTable.Get(44713))
            {
                splitPanel.BringToFront();
                ClearMeterChecks();
                splitMenuItem2.Checked = true;
                activeMeter = StringTable.Get(44753);
            }
            else if (meterInUse == StringTable.Get(44722))
            {
                antivoxPanel.BringToFront();
                ClearMeterChecks();
                antivoxMenuItem.Checked = true;
                activeMeter = StringTable.Get(44762);
            }
            // The switch-on-transmit preference is kept in isFlagFifteen. Besides updating the
            // menu check, it decides which branch of the main-meter restore below runs.
            isFlagFifteen = WelveTor.Properties.Settings.Default.SwitchMeterOnTransmit;
            if (isFlagFifteen == true)
            {
                menuSwitchMeter.Checked = true;
            }
            else
            {
                menuSwitchMeter.Checked = false;
            }
            // The CW inclusion preference goes into includeCw and the menu check mirrors it.
            includeCw = WelveTor.Properties.Settings.Default.IncludeCW;
            if (includeCw == true)
            {
                menuIncludeCw.Checked = true;
            }
            else
            {
                menuIncludeCw.Checked = false;
            }
            // Clears the main-meter menu checks before one is set from ActiveMainMeter, so at most
            // one of these items ends up checked.
            UncheckAllMeters();
            activeMenuKey = WelveTor.Properties.Settings.Default.ActiveMainMeter;

            // With switching off, the saved key picks both the visible panel and the checked menu
            // item. Several keys are the same StringTable entries stored as activeMeter values
            // above. A key that matches nothing leaves every item unchecked and no panel raised.
            if (isFlagFifteen == false)
            {
                string meterKey = activeMenuKey;
                if (meterKey == StringTable.Get(44767))
                {
                    modePanel.BringToFront();
                    menuMain.Checked = true;
                }
                else if (meterKey == StringTable.Get(44746))
                {
                    agcPanel.BringToFront();
                    menuMemories.Checked = true;
                }
                else if (meterKey == StringTable.Get(44732))
                {
                    panelSetup.BringToFront();
                    menuScan.Checked = true;
                }
                else if (meterKey == StringTable.Get(44739))
                {
                    notchPanel.BringToFront();
                    menuScanMode.Checked = true;
                }
                else if (meterKey == StringTable.Get(44762))
                {
                    cwPanel.BringToFront();
                    menuFilter.Checked = true;
                }
                else if (meterKey == StringTable.Get(44780))
                {
                    gainPanel.BringToFront();
                    menuCw.Checked = true;
                }
                else if (meterKey == StringTable.Get(44753))
                {
                    audioPanel.BringToFront();
                    menuAudio.Checked = true;
                }
            }
            else
            {
                // With switching on, modePanel is always shown and the saved key only decides
                // which menu item is checked. The key is read from settings again here rather than
                // from activeMenuKey, but both hold the same value.
                modePanel.BringToFront();
                string meterKey = WelveTor.Properties.Settings.Default.ActiveMainMeter;
                if (meterKey == StringTable.Get(44767))
                {
                    menuMain.Checked = true;
                }
                else if (meterKey == StringTable.Get(44746))
                {
                    menuMemories.Checked = true;
                }
                else if (meterKey == StringTable.Get(44732))
                {
                    menuScan.Checked = true;
                }
                else if (meterKey == StringTable.Get(44739))
                {
                    menuScanMode.Checked = true;
                }
                else if (meterKey == StringTable.Get(44762))
                {
                    menuFilter.Checked = true;
                }
                else if (meterKey == StringTable.Get(44780))
                {
                    menuCw.Checked = true;
                }
                else if (meterKey == StringTable.Get(44753))
                {
                    menuAudio.Checked = true;
                }
            }

            // bandPanel is raised last among these panels so it is on top when the form first
            // appears. isDirty is then marked.
            bandPanel.BringToFront();
            isDirty = true;
            // Spins on the UI thread without sleeping until sessionHost reports a connection. The
            // form does not paint or respond while waiting. Nothing below, including the init
            // thread and the auxiliary ports, starts before the session is connected.
            while (sessionHost.IsConnected != true)
                ;
            
            // InitializeRadio runs on a background thread so the rest of the load can continue.
            // IsBackground means this thread does not keep the process alive after the foreground
            // threads end.
            initThread = new System.Threading.Thread(InitializeRadio);
            initThread.IsBackground = true;
            initThread.Start();

            // An empty custom address means the address is derived from the model via
            // DeviceCommands.ProcessCommand. Any other value is used as is. A null setting is not
            // equal to "", so null would be copied through unchanged. DeviceAddress must be set
            // before the auxiliary blocks below, which pass it to StartSending.
            if (WelveTor.Properties.Settings.Default.IcomCustomAddress == "")
            {
                DeviceAddress = DeviceCommands.ProcessCommand(currentMode);
            }
            else
            {
                DeviceAddress = WelveTor.Properties.Settings.Default.IcomCustomAddress;
            }

            #region "SetClockOnStart"
            // Schedules OnClockTick for the start of the next whole minute. Any exception, such as
            // a parse failure or a non-positive interval, is swallowed, and the clock is then
            // simply not set at startup.
            if (WelveTor.Properties.Settings.Default.SetClockOnStart)
            {
                try
                {
                    DateTime now = DateTime.Now;
                    // The time is formatted with a StringTable pattern under the invariant
                    // culture, so the digits and decimal point do not depend on the user's locale.
                    string timeText = now.ToString(StringTable.Get(44791), CultureInfo.InvariantCulture);
                    // Reads four characters from index 6 of that text as seconds and subtracts
                    // them from 60. For example, if those characters parse as 42.5, secondsLeft is
                    // 17.5 and the timer below gets 17500 ms.
                    double secondsLeft = 60 - Convert.ToDouble(timeText.Substring(6, 4), CultureInfo.InvariantCulture);
                    // The timer keeps the default AutoReset of true, so after its first tick it
                    // keeps firing at the same interval unless OnClockTick changes it.
                    clockTimer = new System.Timers.Timer(secondsLeft * 1000.0);
                    clockTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnClockTick);
                    clockTimer.Start();
                }
                catch (System.Exception)
                {
                }
            }
            #endregion

            #region "Action AUX CAT Devices"
            // Six auxiliary CAT blocks follow the same pattern. portResult starts as the success
            // text, so if the port is already connected the open is skipped and treated as
            // success. Otherwise the OpenPort result must equal that text. Convert.ToInt32 on a
            // non-numeric baud setting throws FormatException, and nothing in this handler catches
            // it.
            if (WelveTor.Properties.Settings.Default.AUXPresent)
            {
                string portResult = StringTable.Get(5820);

                if (AuxPorts.auxPort1Connected == false)
                {
                    portResult = AuxPorts.OpenPort1(WelveTor.Properties.Settings.Default.AUXComPort, System.Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate));
                }
                if (portResult == StringTable.Get(5820))
                {
                    // A fresh CatFrameHandler is bound to the shared port object in AuxPorts. The
                    // echo setting is applied to the handler and also copied to sessionHost, so
                    // both hold the same flag.
                    auxController1 = new CatFrameHandler();
                    auxController1.AttachPort(AuxPorts.auxPort1);
                    auxController1.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat1Echo);
                    sessionHost.auxCat1Echo = WelveTor.Properties.Settings.Default.AuxCat1Echo;
                    // StartSending gets the model and the DeviceAddress chosen above. The returned
                    // string is stored in reply and not used further in this method.
                    string reply = auxController1.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                    
                    // Timer polling is turned on only when the auto-VFO-A option is set for this
                    // port. Ports 1 to 4 have this option and ports 5 and 6 do not.
                    if (WelveTor.Properties.Settings.Default.Aux1AutoVFOA)
                    {
                        auxController1.SetTimerPolling(true);
                    }
                    // aux1Present is set only on the success path. A failed open shows a message
                    // and leaves the flag untouched.
                    aux1Present = true;
                     
                }
                else
                {
                    MessageBox.Show(StringTable.Get(44820));
                }
            }

            #endregion
            #region "Action AUX CAT Devices"
            // Port 2 follows the same steps as port 1, using its own COM port, baud rate, echo and
            // auto-VFO-A settings and its own failure message.
            if (WelveTor.Properties.Settings.Default.AUXPresent2)
            {
                string portResult = StringTable.Get(5820);
                if (AuxPorts.auxPort2Connected == false)
                {
                    portResult = AuxPorts.OpenPort2(WelveTor.Properties.Settings.Default.AUXComPort2, System.Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate2));
                }
                if (portResult == StringTable.Get(5820))
                {
                    auxController2 = new CatFrameHandler();
                    auxController2.AttachPort(AuxPorts.auxPort2);
                    auxController2.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat2Echo);
                    sessionHost.auxCat2Echo = WelveTor.Properties.Settings.Default.AuxCat2Echo;
                    string reply = auxController2.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                        
                            

                    if (WelveTor.Properties.Settings.Default.Aux2AutoVFOA)
                    {
                        auxController2.SetTimerPolling(true);
                    }
                            
                    aux2Present = true;

                }
                else
                {
                    DialogResult r2 = MessageBox.Show(StringTable.Get(45002));
                }
            }
            #endregion
            #region "Action AUX CAT Devices"
            // Port 3 follows the same pattern. Its StartSending result is discarded rather than
            // stored.
            if (WelveTor.Properties.Settings.Default.AUXPresent3)
            {
                string portResult = StringTable.Get(5820);
                if (AuxPorts.auxPort3Connected == false)
                {
                    portResult = AuxPorts.OpenPort3(WelveTor.Properties.Settings.Default.AUXComPort3, System.Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate3));
                }
                if (portResult == StringTable.Get(5820))
                {
                    auxController3 = new CatFrameHandler();
                    auxController3.AttachPort(AuxPorts.auxPort3);
                    auxController3.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat3Echo);
                    sessionHost.auxCat3Echo = WelveTor.Properties.Settings.Default.AuxCat3Echo;
                    auxController3.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                    if (WelveTor.Properties.Settings.Default.Aux3AutoVFOA)
                    {
                        auxController3.SetTimerPolling(true);
                    }
                    aux3Present = true;
                }
                else
                {
                    MessageBox.Show(StringTable.Get(45184));
                }
            }
            #endregion
            #region "Action AUX CAT Devices"
            // Port 4 follows the same pattern with its own settings and controller.
            if (WelveTor.Properties.Settings.Default.AUXPresent4)
            {
                string portResult = StringTable.Get(5820);
                if (AuxPorts.auxPort4Connected == false)
                {
                    portResult = AuxPorts.OpenPort4(WelveTor.Properties.Settings.Default.AUXComPort4, System.Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate4));
                }
                if (portResult == StringTable.Get(5820))
                {
                    auxController4 = new CatFrameHandler();
                    auxController4.AttachPort(AuxPorts.auxPort4);
                    auxController4.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat4Echo);
                    sessionHost.auxCat4Echo = WelveTor.Properties.Settings.Default.AuxCat4Echo;
                    string reply = auxController4.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);

                    if (WelveTor.Properties.Settings.Default.Aux4AutoVFOA)
                    {
                        auxController4.SetTimerPolling(true);
                    }
                    aux4Present = true;
                }                
                else
                {
                    MessageBox.Show(StringTable.Get(45366));
                }
            }
            #endregion
            #region "Action AUX CAT Devices"
            // Port 5 has no auto-VFO-A polling step. Success only starts sending and sets
            // aux5Present.
            if (WelveTor.Properties.Settings.Default.AUXPresent5)
            {
                string portResult = StringTable.Get(5820);
                if (AuxPorts.auxPort5Connected == false)
                {
                    portResult = AuxPorts.OpenPort5(WelveTor.Properties.Settings.Default.AUXComPort5, System.Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate5));
                }
                if (portResult == StringTable.Get(5820))
                {
                    auxController5 = new CatFrameHandler();
                    auxController5.AttachPort(AuxPorts.auxPort5);
                    auxController5.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat5Echo);
                    sessionHost.auxCat5Echo = WelveTor.Properties.Settings.Default.AuxCat5Echo;
                    string reply = auxController5.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                    aux5Present = true;
                    
                }
                else
                {
                    DialogResult r5 = MessageBox.Show(StringTable.Get(45548));
                }
            }
            #endregion
            #region "Action AUX CAT Devices"
            // Port 6 is the same as port 5: it has no polling option and success sets aux6Present.
            if (WelveTor.Properties.Settings.Default.AUXPresent6)
            {
                string portResult = StringTable.Get(5820);
                if (AuxPorts.auxPort6Connected == false)
                {
                    portResult = AuxPorts.OpenPort6(WelveTor.Properties.Settings.Default.AUXComPort6, System.Convert.ToInt32(WelveTor.Properties.Settings.Default.AUXBaudRate6));
                }
                if (portResult == StringTable.Get(5820))
                {
                    auxController6 = new CatFrameHandler();
                    auxController6.AttachPort(AuxPorts.auxPort6);
                    auxController6.SetEchoEnabled(WelveTor.Properties.Settings.Default.AuxCat6Echo);
                    sessionHost.auxCat6Echo = WelveTor.Properties.Settings.Default.AuxCat6Echo;
                    string reply = auxController6.StartSending(WelveTor.Properties.Settings.Default.IcomModel, DeviceAddress);
                     
                    aux6Present = true;
                }
                else
                {
                    DialogResult r6 = MessageBox.Show(StringTable.Get(45730));
                }
            }
            #endregion
            
            #region "FrequencyForm"
            // Each saved "open" flag below reopens its child window. The matching menu item is
            // checked first so the menu reflects the open window, and the form reference is kept
            // in a field so other code can reach it later.
            if (WelveTor.Properties.Settings.Default.FreqFormOpen)
            {
                PanelMenuItem.Checked = true;
                
               Form importForm = new ImportForm(this);
               childFormA = importForm;
                importForm.Show();



                // Stops any speech in progress right after the import window is shown.
                SpeechService.StopSpeaking();


            }
            #endregion
            #region "DRMODE"
            // The DR mode window is offered only for the three models whose layout blocks above
            // enable secondaryFormMenuItem. For other models the saved flag is ignored.
            if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(20791) || currentMode == StringTable.Get(38262))
            {
                if (WelveTor.Properties.Settings.Default.DRModeOpen)
                {
                    Form drModeForm = new MainForm5(this);
                    secondaryForm = drModeForm;
                    secondaryForm.Show();
                    secondaryFormMenuItem.Checked = true;
                }
            }
            #endregion

            #region "WinKeyerMemory"
            // Reopens the keyer memory window and keeps it in childFormB.
            if (WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen)
            {
                audioMenuItem.Checked = true;

                Form keyerForm = new KeyerMemoryForm(this);
                childFormB = keyerForm;
                keyerForm.Show();
            }

            #endregion
            #region "MacroForm"
            // Reopens the macro window through a MacroForm-typed local and keeps it in macroForm.
            if (WelveTor.Properties.Settings.Default.MacroFormOpen)
            {
                ScopeToolMenuItem.Checked = true;

                MacroForm macros = new MacroForm(this);
                macroForm = macros;
                macroForm.Show();
            }

            #endregion
            #region "Shortwave"
            // Reopens the page cache window and keeps it in pageCacheForm.
            if (WelveTor.Properties.Settings.Default.ShortwaveDBOpen)
            {
                tunerMenuItem.Checked = true;
                Form shortwaveForm =  new PageCacheForm(this);
                pageCacheForm = shortwaveForm;
                shortwaveForm.Show();
            }
            #endregion
            #region "FormClusterView"
          
            // Reopens the spot window into memoryWindow, checking memoryMenuItem.
            if (WelveTor.Properties.Settings.Default.clFormOpen)
            {
                memoryMenuItem.Checked = true;


                Form spotForm = new SpotForm(this);
                memoryWindow = spotForm;
                memoryWindow.Show();
            }
            #endregion
            #region "AudioFft"
            // Reopens the channel window into toolWindow, checking keyerMenuItem.
            if (WelveTor.Properties.Settings.Default.AudioFFT_Open)
            {
                keyerMenuItem.Checked = true;
                Form fftForm = new ChannelForm(this);
                toolWindow = fftForm;
                toolWindow.Show();
            }
            #endregion
            #region "AudioScope"
            // Reopens the log window into logWindow, checking logMenuItem.
            if (WelveTor.Properties.Settings.Default.AudioScope_Open)
            {
                logMenuItem.Checked = true;
                Form audioScopeForm = new LogForm2(this);
                logWindow = audioScopeForm;

                
                logWindow.Show();
            }

            #endregion
            #region "TerminalFormOpen"
            // Reopens the analyzer window and connects it to this form's StateChanged event.
            if (WelveTor.Properties.Settings.Default.terminalFormOpen)
            {
                menuAnalyzer.Checked = true;


                MainForm9 analyzer = new MainForm9(this);
                analyzerForm = analyzer;
                // The subscription is paired with an unsubscribe on FormClosed. Without it, this
                // form would keep calling OnTextCopied on a closed analyzer and would keep that
                // form reachable.
                StateChanged += analyzer.OnTextCopied; 
                analyzer.FormClosed += (s, a) => StateChanged -= analyzer.OnTextCopied;

                analyzerForm.Show();
                // The event source is attached only after Show, so the analyzer's handle exists
                // before radioState is connected.
                analyzer.AttachEventSource(radioState);
            }
            #endregion

            #region "Scanning"
            // Reopens the scanning window into auxiliaryForm and checks its menu item after
            // showing it.
            if(WelveTor.Properties.Settings.Default.ScanningFormOpen)
            {
                Form scanningForm = new ScanningForm(this);
                auxiliaryForm = scanningForm;
                auxiliaryForm.Show();
                auxiliaryFormMenuItem.Checked = true;
            }
            #endregion
            // The two keypad windows share the static KeypadForm._keypadLabel, which is set after
            // construction and before Show. When both open, the field is left holding the B label.
            // Show(this) makes each keypad an owned window of this form, so it stays above its
            // owner and closes with it.
            if (WelveTor.Properties.Settings.Default.vfoaOpen)
            {
                KeypadOpen = true;

                Form keypadA = new KeypadForm(this);
                KeypadForm._keypadLabel = StringTable.Get(45912);
                keypadA.Show(this);

            }

            // The B keypad sets memoryEnabled, while the A keypad above sets KeypadOpen.
            if (WelveTor.Properties.Settings.Default.vfobOpen)
            {
                
                memoryEnabled = true;
               
                Form keypadB = new KeypadForm(this);
                KeypadForm._keypadLabel = StringTable.Get(45923);
                keypadB.Show(this);
            }

            // The sampling rate setting is written before ScopeForm is constructed, so the scope
            // starts with 3072000. RemoteSpectrumOpen is then set to true again.
            if (WelveTor.Properties.Settings.Default.RemoteSpectrumOpen)
            {
                WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate = 3072000;
                scopeForm = new ScopeForm(this);
                scopeForm.Show();
                firstMenuItem.Checked = true;
                WelveTor.Properties.Settings.Default.RemoteSpectrumOpen = true;
            }
            // Pumps pending window messages so the windows just shown can create their handles and
            // paint before the scope handling below. Queued input events may also be handled at
            // this point.
            Application.DoEvents();
            // The scope setting decides whether the main form stays visible. Every branch clears
            // P3FormOpened. Three of the four cases hide this form, and any unrecognised value
            // also hides it without opening a scope.
            string scopeSetting = WelveTor.Properties.Settings.Default.K3Scope;
            if(scopeSetting == StringTable.Get(45934))
            {
                // For this value the scope menu is disabled as well as the form hidden, and then
                // OpenScopeIfEnabled runs.
                scopeMenuItem.Enabled = false;
                WelveTor.Properties.Settings.Default.P3FormOpened = false;
                this.Hide();
                OpenScopeIfEnabled();

            }
            else if(scopeSetting == StringTable.Get(45939) || scopeSetting == StringTable.Get(45954))
            {
                WelveTor.Properties.Settings.Default.P3FormOpened = false;
                this.Hide();
                OpenScopeIfEnabled();
            }
            else if(scopeSetting == StringTable.Get(45973))
            {
                // This is the only branch that leaves the main form visible. It opens the scope
                // and pumps messages so the scope window appears before the load continues.
                WelveTor.Properties.Settings.Default.P3FormOpened = false;
                OpenScopeIfEnabled();
                Application.DoEvents();
            }
            else
            {
                scopeMenuItem.Enabled = false;
                WelveTor.Properties.Settings.Default.P3FormOpened = false;
                
                
                this.Hide();
                
            }

               // The main spectrum window is restored for eight models. Models whose blocks above
               // cleared IcomSpectrumOpen never reach the inner check with the flag set.
               if (currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054) || currentMode == StringTable.Get(44164) || currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(20791) || currentMode == StringTable.Get(38262))
            {

                if (WelveTor.Properties.Settings.Default.IcomSpectrumOpen)
                {
                    menuSpectrum.Checked = true;

                    spectrumForm = new MainForm(this);
                    spectrumForm.Show();

                    Application.DoEvents();
                }

            }
            #region "Scope-B"
            // The second spectrum window is restored only for a four-model subset, using its own
            // IcomSpectrumBOpen flag.
            if (currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054) || currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(44164))
            {
                if (WelveTor.Properties.Settings.Default.IcomSpectrumBOpen)
                {

                    menuSpectrumB.Checked = true;

                    receiverWindow = new MainForm3(this);
                    receiverWindow.Show();

                    

                    Application.DoEvents();
                }
            }


            #endregion

            
            // The session host window is hidden only after all child windows have been created.
            sessionHost.Hide();
                           
            // Wheel handlers are attached to the three text boxes here rather than earlier.
            // Scrolling during startup therefore does not reach them.
            DisplayBox.MouseWheel += new MouseEventHandler(OnDisplayBoxMouseWheel);
            frequencyTextBox.MouseWheel += new MouseEventHandler(HandleFrequencyMouseWheel);
            SearchBox.MouseWheel += new MouseEventHandler(HandleCorrectionMouseWheel);

            // The saved panel choice raises overlayPanel2 or vfoBPanel and records the name in
            // lastPanel. Any value other than the one checked selects vfoBPanel.
            if (WelveTor.Properties.Settings.Default.CwApfPanel == StringTable.Get(7230))
            {
                overlayPanel2.BringToFront();
                lastPanel = StringTable.Get(7230);
            }
            else
            {
                        vfoBPanel.BringToFront();
                    lastPanel = StringTable.Get(45994);
            }
            // Power limits load after the model and panel setup above.
            LoadPowerLimits();

            #region "AudioMute"
            // Restores the mute state. When muted, both volume targets are written as 0 and the
            // slider is zeroed so the controls match the silent radio.
            if (WelveTor.Properties.Settings.Default.AudioMute == true)
            {
                // ignoreSliderEvents is raised before muteCheckBox.Checked and scrollSlider.Value
                // change, so the flag is already set when their change events fire. It is left
                // true afterwards.
                ignoreSliderEvents = true;
                muteCheckBox.Checked = true;
                // Two separate volume writes go to two StringTable targets. The second write's
                // reply is stored in ln and not used further in this method.
                DeviceCommands.WriteVfoAVolume(StringTable.Get(21223), 0);
                string ln = DeviceCommands.WriteVfoAVolume(StringTable.Get(21226), 0);
                scrollSlider.Value = 0;
            }
            else
            {
                // When not muted, the flag is cleared and the box unchecked, and the volume keeps
                // its existing value.
                ignoreSliderEvents = false;
                muteCheckBox.Checked = false;
            }
            #endregion

            // Nine auto-start programs follow, each in its own try block, so one failed launch
            // shows its own message and does not stop the rest. A path is launched only when it is
            // non-null and its checkbox setting is on. An empty path passes the null check, and
            // then Start throws and the catch shows the message.
            try
            {
                if (WelveTor.Properties.Settings.Default.HRDLogBookPath != null && WelveTor.Properties.Settings.Default.AutoStart1Checked)
                {
                    // UseShellExecute lets the path be any file the shell can open, not only an
                    // executable. The Process object is kept in a field so the launched program
                    // can be reached later.
                    launchProcess1 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.HRDLogBookPath)
                        {
                            UseShellExecute = true
                        }
                    };
                    // The bool returned by Start is stored in a local and not read further here.
                    bool started = launchProcess1.Start();


                }
            }
            catch (System.Exception)
            {

                // Every failure message uses the same caption entry (46066) with a text entry
                // specific to each program.
                DialogResult r = MessageBox.Show(StringTable.Get(46001), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            // The second program uses its own path setting and AutoStart2Checked, and otherwise
            // follows the same steps.
            try
            {
                if (WelveTor.Properties.Settings.Default.HRDDM780Path != null && WelveTor.Properties.Settings.Default.AutoStart2Checked)
                {
                    launchProcess2 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.HRDDM780Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess2.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46075), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            // Programs 3 to 9 use numbered AutoStartNPath and AutoStartNChecked settings with the
            // same launch and error pattern.
            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart3Path != null && WelveTor.Properties.Settings.Default.AutoStart3Checked)
                {
                    launchProcess3 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart3Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess3.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46140), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart4Path != null && WelveTor.Properties.Settings.Default.AutoStart4Checked)
                {
                    launchProcess4 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart4Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess4.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46205), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart5Path != null && WelveTor.Properties.Settings.Default.AutoStart5Checked)
                {
                    launchProcess5 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart5Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess5.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46270), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart6Path != null && WelveTor.Properties.Settings.Default.AutoStart6Checked)
                {
                    launchProcess6 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart6Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess6.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46335), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart7Path != null && WelveTor.Properties.Settings.Default.AutoStart7Checked)
                {
                    launchProcess7 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart7Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    // Program 7's Start result is discarded rather than stored. Behaviour is
                    // otherwise the same as the others.
                    launchProcess7.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46400), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            try
            {
                if (WelveTor.Properties.Settings.Default.AutoStart8Path != null && WelveTor.Properties.Settings.Default.AutoStart8Checked)
                {
                    launchProcess8 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart8Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess8.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46465), StringTable.Get(46066), MessageBoxButtons.OK);
            }
            try
            {
                // This is the last auto-start entry. After it the load handler returns and the
                // form is in its final startup state.
                if (WelveTor.Properties.Settings.Default.AutoStart9Path != null && WelveTor.Properties.Settings.Default.AutoStart9Checked)
                {
                    launchProcess9 = new System.Diagnostics.Process()
                    {
                        StartInfo = new System.Diagnostics.ProcessStartInfo(WelveTor.Properties.Settings.Default.AutoStart9Path)
                        {
                            UseShellExecute = true
                        }
                    };
                    bool started = launchProcess9.Start();

                }
            }
            catch (System.Exception)
            {

                DialogResult r = MessageBox.Show(StringTable.Get(46530), StringTable.Get(46066), MessageBoxButtons.OK);
            }
        }
    }
}
