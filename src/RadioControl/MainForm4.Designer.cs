namespace RadioControl
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm4 : Form, IDocumentModel
    {
        private void ApplyChannel3(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel3);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52472));
            }
        }

        private void ApplyChannel4(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel4);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.GetString(37679);
                }
                string text3 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52529));
            }
        }

        private void ApplyChannel5(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel5);
            string frequencyReply = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.GetString(37679);
                }
                string text = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52586));
            }
        }

        private void ApplyChannel6(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel6);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                string text3 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52643));
            }
        }

        private void ApplyChannel7(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel7);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52700));
            }
        }

        private void ApplyChannel8(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel8);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52757));
            }
        }

        private void ApplyChannel9(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel9);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52814));
            }
        }

        private void ApplyChannel10(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel10);
            string text = activeVFO == StringTable.GetString(21223) ? DeviceCommands.WriteCounterValue(newChannel) : DeviceCommands.WriteVfoBFrequency(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteModeFilter(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52871));
            }
        }

        private void OnDigiSelCheckedChanged(object sender, EventArgs e)
        {
            if (currentMode != StringTable.GetString(20791))
            {
                if (speechCheckBox.Checked)
                {
                    string text = DeviceCommands.WriteDigiSel(
                        StringTable.GetString(18632));
                }
                else
                {
                    string text2 = DeviceCommands.WriteDigiSel(
                        StringTable.GetString(18625));
                }
            }
        }

        private void PopulateAgcTcItems(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int num = DeviceCommands.ReadAgcTc();
                filterComboBox.Items.Clear();
                string text = Mode;
                if (text == StringTable.GetString(7439)
                    || text == StringTable.GetString(7205)
                    || text == StringTable.GetString(7230)
                    || text == StringTable.GetString(11235)
                    || text == StringTable.GetString(7260)
                    || text == StringTable.GetString(11244)
                    || text == StringTable.GetString(7253)
                    || text == StringTable.GetString(11257))
                {
                    filterComboBox.Items.Add(StringTable.GetString(18625));
                    filterComboBox.Items.Add(StringTable.GetString(52930));
                    filterComboBox.Items.Add(StringTable.GetString(52937));
                    filterComboBox.Items.Add(StringTable.GetString(52944));
                    filterComboBox.Items.Add(StringTable.GetString(52951));
                    filterComboBox.Items.Add(StringTable.GetString(52958));
                    filterComboBox.Items.Add(StringTable.GetString(52965));
                    filterComboBox.Items.Add(StringTable.GetString(52972));
                    filterComboBox.Items.Add(StringTable.GetString(52979));
                    filterComboBox.Items.Add(StringTable.GetString(52986));
                    filterComboBox.Items.Add(StringTable.GetString(52993));
                    filterComboBox.Items.Add(StringTable.GetString(53000));
                    filterComboBox.Items.Add(StringTable.GetString(11163));
                    filterComboBox.Items.Add(StringTable.GetString(53007));
                    filterComboBox.SelectedIndex = num;
                }
                else if (text == StringTable.GetString(8365))
                {
                    filterComboBox.Items.Add(StringTable.GetString(18625));
                    filterComboBox.Items.Add(StringTable.GetString(52944));
                    filterComboBox.Items.Add(StringTable.GetString(52951));
                    filterComboBox.Items.Add(StringTable.GetString(52958));
                    filterComboBox.Items.Add(StringTable.GetString(52965));
                    filterComboBox.Items.Add(StringTable.GetString(52972));
                    filterComboBox.Items.Add(StringTable.GetString(52979));
                    filterComboBox.Items.Add(StringTable.GetString(52986));
                    filterComboBox.Items.Add(StringTable.GetString(52993));
                    filterComboBox.Items.Add(StringTable.GetString(53000));
                    filterComboBox.Items.Add(StringTable.GetString(11163));
                    filterComboBox.Items.Add(StringTable.GetString(53007));
                    filterComboBox.Items.Add(StringTable.GetString(53014));
                    filterComboBox.Items.Add(StringTable.GetString(53021));
                    filterComboBox.SelectedIndex = num;
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnAgcTcSelectionChanged(object sender, EventArgs e)
        {
            string text = DeviceCommands.WriteAgcTc(filterComboBox.SelectedIndex);
        }
    }

    /// <summary>The window's controls, laid out plainly, and the wiring of their events.</summary>
    public partial class MainForm4
    {
        private ToolStripMenuItem MeterFiveItem;
        private Panel MeterFivePanel;
        private ToolStripMenuItem MeterFourItem;
        private Panel MeterFourPanel;
        private ToolStripMenuItem MeterOneItem;
        private Panel MeterOnePanel;
        private ToolStripMenuItem MeterSixItem;
        private Panel MeterSixPanel;
        private ToolStripMenuItem MeterThreeItem;
        private Panel MeterThreePanel;
        private ToolStripMenuItem MeterTwoItem;
        private Panel MeterTwoPanel;
        private Button agcButton;
        private Button antennaButton;
        private ColorSlider.ColorSlider antivoxGainSlider;
        private CheckBox apfAutoCheck;
        private ColorSlider.ColorSlider apfLevelSlider;
        private CheckBox apfManualCheck;
        private ColorSlider.ColorSlider apfPositionSlider;
        private CheckBox apfStatusCheck;
        private Button attenuatorButton;
        private CheckBox autoNotchCheckBox;
        private Button band12mButton;
        private Button band15mButton;
        private Button band17mButton;
        private Button band160mButton;
        private Button band20mButton;
        private Button band30mButton;
        private Button band70cmButton;
        private Button band23cmButton;
        private Button band4mButton;
        private Button band40mButton;
        private Button band60mButton;
        private Button band6mButton;
        private Button band10mButton;
        private Button band2mButton;
        private Button band80mButton;
        private ComboBox bandwidthComboBox;
        private Label bandwidthLabel;
        private ColorSlider.ColorSlider bandwidthSlider;
        private Button breakInButton;
        private Label captionLabel1;
        private Label captionLabel10;
        private Label captionLabel11;
        private Label captionLabel2;
        private Label captionLabel3;
        private Label captionLabel4;
        private Label captionLabel5;
        private Label captionLabel6;
        private Label captionLabel7;
        private Label captionLabel8;
        private Label captionLabel9;
        private ComboBox channelComboBox;
        private Panel colorSourceLabel1;
        private Panel colorSourceLabel2;
        private Panel colorSourceLabel3;
        private Panel colorSourceLabel4;
        private Label cwLabel;
        private ColorSlider.ColorSlider digiSelSlider;
        private ColorSlider.ColorSlider displaySlider;
        private Button dualWatchButton;
        private ComboBox filterComboBox;
        private Panel footerPanel;
        private Label ifBandwidthLabel;
        private ColorSlider.ColorSlider innerShiftSlider;
        private Button leftArrowButton;
        private Label leftDetailLabel;
        private Label leftHeaderLabel;
        private Label leftLabel10;
        private Label leftLabel11;
        private Label leftLabel5;
        private Label leftLabel6;
        private Label leftLabel7;
        private Label leftLabel8;
        private Label leftLabel9;
        private Label leftNoteLabel;
        private Label leftSubHeaderLabel;
        private Mitov.InstrumentLab.AngularGauge levelAngularGauge;
        private Mitov.InstrumentLab.ProgressBar levelProgressBar;
        private Button lockButton;
        private CheckBox logOptionCheckBox;
        private Panel mainPanel;
        private ColorSlider.ColorSlider manualNotchLevelSlider;
        private ToolStripMenuItem menuItemCw;
        private ToolStripMenuItem menuItemDefault;
        private ToolStripMenuItem menuItemFilter;
        private ToolStripMenuItem menuItemIncludeCw;
        private ToolStripMenuItem menuItemMeter;
        private ToolStripMenuItem menuItemMode;
        private ToolStripMenuItem menuItemScan;
        private ToolStripMenuItem menuItemSplit;
        private ToolStripMenuItem menuItemTone;
        private Mitov.InstrumentLab.AngularGauge meterAngularGauge;
        private Mitov.InstrumentLab.ProgressBar meterProgressBar;
        private Mitov.InstrumentLab.AngularGauge meterValueGauge;
        private ColorSlider.ColorSlider micGainSlider;
        private ColorSlider.ColorSlider modeLevelSlider;
        private Mitov.InstrumentLab.AngularGauge modeOffsetAngularGauge;
        private Mitov.InstrumentLab.ProgressBar modeOffsetProgressBar;
        private Panel modePanel1;
        private Panel modePanel2;
        private Panel modePanel3;
        private Panel modePanel4;
        private Panel modePanel5;
        private Panel modePanel6;
        private Panel modePanel7;
        private Button step100Button;
        private Button step10Button;
        private CheckBox noiseBlankerCheckBox;
        private CheckBox noiseReductionCheckBox;
        private ColorSlider.ColorSlider noiseSlider;
        private Panel panelVfoA;
        private Panel panelVfoB;
        private ColorSlider.ColorSlider passbandOuterTrack;
        private ColorSlider.ColorSlider pitchSlider;
        private ColorSlider.ColorSlider rfPowerSlider;
        private Button rxAnt1Button;
        private Button sendTimeButton;
        private Label shiftLabel;
        private Label sidebandLabel;
        private Mitov.InstrumentLab.AngularGauge signalGauge;
        private Mitov.InstrumentLab.ProgressBar signalProgressBar;
        private ColorSlider.ColorSlider sliderHigh;
        private ColorSlider.ColorSlider sliderLevel;
        private ColorSlider.ColorSlider sliderLow;
        private ColorSlider.ColorSlider sliderVfoB;
        private CheckBox speechCheckBox;
        private Label speedLabel;
        private ColorSlider.ColorSlider speedSlider;
        private ToolStripMenuItem splitMenuItem;
        private CheckBox statusCheckBox;
        private Label statusLabel;
        private Label statusLabel2;
        private Mitov.InstrumentLab.AngularGauge strengthAngularGauge;
        private Mitov.InstrumentLab.ProgressBar strengthProgressBar;
        private Label subReceiverLabel1;
        private Label subReceiverLabel2;
        private Button tunerButton;
        private Mitov.InstrumentLab.AngularGauge valueAngularGauge;
        private Mitov.InstrumentLab.ProgressBar valueProgressBar;
        private Label vfoLabel1;
        private Label vfoLabel2;
        private Label vfoLabel3;
        private Label vfoLabel4;
        private Label vfoLabel5;
        private ColorSlider.ColorSlider voxDelaySlider;
        private TextBox adjustBox;
        private PictureBox signalIndicator;
        private PictureBox busyIndicator;
        private Panel colorSourceGroup;
        private TabControl mainTabControl;
        private ToolTip mainToolTip;
        private Button splitButton2;
        private Button startAutoStartButton;
        private Button stopAutoStartButton;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            var menuStrip = new MenuStrip();
            var menuItems = new ToolStripMenuItem(StringTable.GetString(21223));
            this.usbButton = new Button();
            this.usbButton.Name = "usbButton";
            this.usbButton.Text = "usbButton";
            this.lsbButton = new Button();
            this.lsbButton.Name = "lsbButton";
            this.lsbButton.Text = "lsbButton";
            this.cwButton = new Button();
            this.cwButton.Name = "cwButton";
            this.cwButton.Text = "cwButton";
            this.pskButton = new Button();
            this.pskButton.Name = "pskButton";
            this.pskButton.Text = "pskButton";
            this.amButton = new Button();
            this.amButton.Name = "amButton";
            this.amButton.Text = "amButton";
            this.fmButton = new Button();
            this.fmButton.Name = "fmButton";
            this.fmButton.Text = "fmButton";
            this.dataFilterAButton = new Button();
            this.dataFilterAButton.Name = "dataFilterAButton";
            this.dataFilterAButton.Text = "dataFilterAButton";
            this.dataFilterBButton = new Button();
            this.dataFilterBButton.Name = "dataFilterBButton";
            this.dataFilterBButton.Text = "dataFilterBButton";
            this.rttyrButton = new Button();
            this.rttyrButton.Name = "rttyrButton";
            this.rttyrButton.Text = "rttyrButton";
            this.rttyButton = new Button();
            this.rttyButton.Name = "rttyButton";
            this.rttyButton.Text = "rttyButton";
            this.cwrButton = new Button();
            this.cwrButton.Name = "cwrButton";
            this.cwrButton.Text = "cwrButton";
            this.dataFilterCButton = new Button();
            this.dataFilterCButton.Name = "dataFilterCButton";
            this.dataFilterCButton.Text = "dataFilterCButton";
            this.pskrButton = new Button();
            this.pskrButton.Name = "pskrButton";
            this.pskrButton.Text = "pskrButton";
            this.buttonAdjustDown = new Button();
            this.buttonAdjustDown.Name = "buttonAdjustDown";
            this.buttonAdjustDown.Text = "buttonAdjustDown";
            this.buttonAdjustUp = new Button();
            this.buttonAdjustUp.Name = "buttonAdjustUp";
            this.buttonAdjustUp.Text = "buttonAdjustUp";
            this.dataModeButton = new Button();
            this.dataModeButton.Name = "dataModeButton";
            this.dataModeButton.Text = "dataModeButton";
            this.actionButton = new Button();
            this.actionButton.Name = "actionButton";
            this.actionButton.Text = "actionButton";
            this.filterResetButton = new Button();
            this.filterResetButton.Name = "filterResetButton";
            this.filterResetButton.Text = "filterResetButton";
            this.ToggleWindowItem = new ToolStripMenuItem();
            this.ToggleWindowItem.Text = "ToggleWindowItem";
            this.vfoBFrequencyBox = new TextBox();
            this.vfoBFrequencyBox.Name = "frequencyBox";
            this.VfoAFrequencyBox = new TextBox();
            this.VfoAFrequencyBox.Name = "FrequencyBox";
            this.ScopeMenuEntry = new ToolStripMenuItem();
            this.ScopeMenuEntry.Text = "ScopeMenuEntry";
            this.clMenuItem = new ToolStripMenuItem();
            this.clMenuItem.Text = "clMenuItem";
            this.scopeMenuItem = new ToolStripMenuItem();
            this.scopeMenuItem.Text = "scopeMenuItem";
            this.controlResetItem = new ToolStripMenuItem();
            this.controlResetItem.Text = "controlResetItem";
            this.icomSpectrumMenuItem = new ToolStripMenuItem();
            this.icomSpectrumMenuItem.Text = "icomSpectrumMenuItem";
            this.audioFftMenuItem = new ToolStripMenuItem();
            this.audioFftMenuItem.Text = "audioFftMenuItem";
            this.audioScopeMenuItem = new ToolStripMenuItem();
            this.audioScopeMenuItem.Text = "audioScopeMenuItem";
            this.controlMenuItem = new ToolStripMenuItem();
            this.controlMenuItem.Text = "controlMenuItem";
            this.auxMenuItem = new ToolStripMenuItem();
            this.auxMenuItem.Text = "auxMenuItem";
            this.channelResetItem = new ToolStripMenuItem();
            this.channelResetItem.Text = "channelResetItem";
            this.upButton = new Button();
            this.upButton.Name = "upButton";
            this.upButton.Text = "upButton";
            this.downButton = new Button();
            this.downButton.Name = "downButton";
            this.downButton.Text = "downButton";
            this.colorSlider = new ColorSlider.ColorSlider();
            this.colorSlider.Name = "colorSlider";
            this.consoleMenuItem = new ToolStripMenuItem();
            this.consoleMenuItem.Text = "consoleMenuItem";
            this.muteMenuItem = new ToolStripMenuItem();
            this.muteMenuItem.Text = "muteMenuItem";
            this.acceptButton = new Button();
            this.acceptButton.Name = "acceptButton";
            this.acceptButton.Text = "acceptButton";
            this.cancelButton = new Button();
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "cancelButton";
            this.bandPanelPrimary = new Panel();
            this.bandPanelPrimary.Name = "bandPanelPrimary";
            this.bandPanelSecondary = new Panel();
            this.bandPanelSecondary.Name = "bandPanelSecondary";
            this.tv76Button = new Button();
            this.tv76Button.Name = "tv76Button";
            this.tv76Button.Text = "tv76Button";
            this.tv47Button = new Button();
            this.tv47Button.Name = "tv47Button";
            this.tv47Button.Text = "tv47Button";
            this.tv3Button = new Button();
            this.tv3Button.Name = "tv3Button";
            this.tv3Button.Text = "tv3Button";
            this.tv6cmButton = new Button();
            this.tv6cmButton.Name = "tv6cmButton";
            this.tv6cmButton.Text = "tv6cmButton";
            this.tv9Button = new Button();
            this.tv9Button.Name = "tv9Button";
            this.tv9Button.Text = "tv9Button";
            this.tv13Button = new Button();
            this.tv13Button.Name = "tv13Button";
            this.tv13Button.Text = "tv13Button";
            this.buttonTv23 = new Button();
            this.buttonTv23.Name = "buttonTv23";
            this.buttonTv23.Text = "buttonTv23";
            this.buttonTv70 = new Button();
            this.buttonTv70.Name = "buttonTv70";
            this.buttonTv70.Text = "buttonTv70";
            this.buttonTv4 = new Button();
            this.buttonTv4.Name = "buttonTv4";
            this.buttonTv4.Text = "buttonTv4";
            this.buttonTv6 = new Button();
            this.buttonTv6.Name = "buttonTv6";
            this.buttonTv6.Text = "buttonTv6";
            this.buttonTv630 = new Button();
            this.buttonTv630.Name = "buttonTv630";
            this.buttonTv630.Text = "buttonTv630";
            this.tv2200Button = new Button();
            this.tv2200Button.Name = "tv2200Button";
            this.tv2200Button.Text = "tv2200Button";
            this.buttonTv2 = new Button();
            this.buttonTv2.Name = "buttonTv2";
            this.buttonTv2.Text = "buttonTv2";
            this.tv24Button = new Button();
            this.tv24Button.Name = "tv24Button";
            this.tv24Button.Text = "tv24Button";
            this.tv1mmButton = new Button();
            this.tv1mmButton.Name = "tv1mmButton";
            this.tv1mmButton.Text = "tv1mmButton";
            this.tv2mmButton = new Button();
            this.tv2mmButton.Name = "tv2mmButton";
            this.tv2mmButton.Text = "tv2mmButton";
            this.scanIntervalCheckBox = new CheckBox();
            this.scanIntervalCheckBox.Name = "scanIntervalCheckBox";
            this.scanIntervalCheckBox.Text = "scanIntervalCheckBox";
            this.autoPollCheckBox = new CheckBox();
            this.autoPollCheckBox.Name = "autoPollCheckBox";
            this.autoPollCheckBox.Text = "autoPollCheckBox";
            this.tv12mButton = new Button();
            this.tv12mButton.Name = "tv12mButton";
            this.tv12mButton.Text = "tv12mButton";
            this.StepUpButton = new Button();
            this.StepUpButton.Name = "StepUpButton";
            this.StepUpButton.Text = "StepUpButton";
            this.StepDownButton = new Button();
            this.StepDownButton.Name = "StepDownButton";
            this.StepDownButton.Text = "StepDownButton";
            this.frequencySlider = new ColorSlider.ColorSlider();
            this.frequencySlider.Name = "frequencySlider";
            this.autoUpdateMenuItem = new ToolStripMenuItem();
            this.autoUpdateMenuItem.Text = "autoUpdateMenuItem";
            this.overlayPanel = new Panel();
            this.overlayPanel.Name = "overlayPanel";
            this.PreAmpButton = new Button();
            this.PreAmpButton.Name = "PreAmpButton";
            this.PreAmpButton.Text = "PreAmpButton";
            this.MonitorCheckBox = new CheckBox();
            this.MonitorCheckBox.Name = "MonitorCheckBox";
            this.MonitorCheckBox.Text = "MonitorCheckBox";
            this.CompressionCheckBox = new CheckBox();
            this.CompressionCheckBox.Name = "CompressionCheckBox";
            this.CompressionCheckBox.Text = "CompressionCheckBox";
            this.VoxButton = new Button();
            this.VoxButton.Name = "VoxButton";
            this.VoxButton.Text = "VoxButton";
            this.OverflowLabel = new Label();
            this.OverflowLabel.Name = "OverflowLabel";
            this.OverflowLabel.Text = "OverflowLabel";
            this.BandwidthButton = new Button();
            this.BandwidthButton.Name = "BandwidthButton";
            this.BandwidthButton.Text = "BandwidthButton";
            this.MonitorSlider = new ColorSlider.ColorSlider();
            this.MonitorSlider.Name = "MonitorSlider";
            this.CompressionSlider = new ColorSlider.ColorSlider();
            this.CompressionSlider.Name = "CompressionSlider";
            this.VoxGainSlider = new ColorSlider.ColorSlider();
            this.VoxGainSlider.Name = "VoxGainSlider";
            this.NoiseBlankerDepthSlider = new ColorSlider.ColorSlider();
            this.NoiseBlankerDepthSlider.Name = "NoiseBlankerDepthSlider";
            this.NoiseBlankerWidthSlider = new ColorSlider.ColorSlider();
            this.NoiseBlankerWidthSlider.Name = "NoiseBlankerWidthSlider";
            this.NoiseBlankerSlider = new ColorSlider.ColorSlider();
            this.NoiseBlankerSlider.Name = "NoiseBlankerSlider";
            this.NoiseReductionSlider = new ColorSlider.ColorSlider();
            this.NoiseReductionSlider.Name = "NoiseReductionSlider";
            this.DialLockLabel = new Label();
            this.DialLockLabel.Name = "DialLockLabel";
            this.DialLockLabel.Text = "DialLockLabel";
            this.DialLockIconLabel = new Label();
            this.DialLockIconLabel.Name = "DialLockIconLabel";
            this.DialLockIconLabel.Text = "DialLockIconLabel";
            this.TunerPrimaryButton = new Button();
            this.TunerPrimaryButton.Name = "TunerPrimaryButton";
            this.TunerPrimaryButton.Text = "TunerPrimaryButton";
            this.step1Button = new Button();
            this.step1Button.Name = "buttonAutoRun";
            this.step1Button.Text = "buttonAutoRun";
            this.ToggleButton = new Button();
            this.ToggleButton.Name = "ToggleButton";
            this.ToggleButton.Text = "ToggleButton";
            this.freqMenuItem = new ToolStripMenuItem();
            this.freqMenuItem.Text = "freqMenuItem";
            this.backgroundPanel = new Panel();
            this.backgroundPanel.Name = "backgroundPanel";
            this.connectButton = new Button();
            this.connectButton.Name = "connectButton";
            this.connectButton.Text = "connectButton";
            this.vfoBButton = new Button();
            this.vfoBButton.Name = "vfoBButton";
            this.vfoBButton.Text = "vfoBButton";
            this.IpButton = new Button();
            this.IpButton.Name = "IpButton";
            this.IpButton.Text = "IpButton";
            this.splitButton = new Button();
            this.splitButton.Name = "splitButton";
            this.splitButton.Text = "splitButton";
            this.repeaterToneButton = new Button();
            this.repeaterToneButton.Name = "repeaterToneButton";
            this.repeaterToneButton.Text = "repeaterToneButton";
            this.muteCheckBox = new CheckBox();
            this.muteCheckBox.Name = "muteCheckBox";
            this.muteCheckBox.Text = "muteCheckBox";
            this.macroButton20 = new Button();
            this.macroButton20.Name = "macroButton20";
            this.macroButton20.Text = "macroButton20";
            this.macroButton19 = new Button();
            this.macroButton19.Name = "macroButton19";
            this.macroButton19.Text = "macroButton19";
            this.macroButton18 = new Button();
            this.macroButton18.Name = "macroButton18";
            this.macroButton18.Text = "macroButton18";
            this.macroButton17 = new Button();
            this.macroButton17.Name = "macroButton17";
            this.macroButton17.Text = "macroButton17";
            this.macroButton16 = new Button();
            this.macroButton16.Name = "macroButton16";
            this.macroButton16.Text = "macroButton16";
            this.macroButton15 = new Button();
            this.macroButton15.Name = "macroButton15";
            this.macroButton15.Text = "macroButton15";
            this.macroButton14 = new Button();
            this.macroButton14.Name = "macroButton14";
            this.macroButton14.Text = "macroButton14";
            this.macroButton13 = new Button();
            this.macroButton13.Name = "macroButton13";
            this.macroButton13.Text = "macroButton13";
            this.macroButton12 = new Button();
            this.macroButton12.Name = "macroButton12";
            this.macroButton12.Text = "macroButton12";
            this.macroButton11 = new Button();
            this.macroButton11.Name = "macroButton11";
            this.macroButton11.Text = "macroButton11";
            this.macroButton10 = new Button();
            this.macroButton10.Name = "macroButton10";
            this.macroButton10.Text = "macroButton10";
            this.macroButton9 = new Button();
            this.macroButton9.Name = "macroButton9";
            this.macroButton9.Text = "macroButton9";
            this.macroButton8 = new Button();
            this.macroButton8.Name = "macroButton8";
            this.macroButton8.Text = "macroButton8";
            this.macroButton7 = new Button();
            this.macroButton7.Name = "macroButton7";
            this.macroButton7.Text = "macroButton7";
            this.macroButton6 = new Button();
            this.macroButton6.Name = "macroButton6";
            this.macroButton6.Text = "macroButton6";
            this.macroButton5 = new Button();
            this.macroButton5.Name = "macroButton5";
            this.macroButton5.Text = "macroButton5";
            this.macroButton4 = new Button();
            this.macroButton4.Name = "macroButton4";
            this.macroButton4.Text = "macroButton4";
            this.macroButton3 = new Button();
            this.macroButton3.Name = "macroButton3";
            this.macroButton3.Text = "macroButton3";
            this.macroButton2 = new Button();
            this.macroButton2.Name = "macroButton2";
            this.macroButton2.Text = "macroButton2";
            this.MacroButton1 = new Button();
            this.MacroButton1.Name = "MacroButton1";
            this.MacroButton1.Text = "MacroButton1";
            this.MeterFiveItem = new ToolStripMenuItem();
            this.MeterFiveItem.Text = "MeterFiveItem";
            this.MeterFivePanel = new Panel();
            this.MeterFivePanel.Name = "MeterFivePanel";
            this.MeterFourItem = new ToolStripMenuItem();
            this.MeterFourItem.Text = "MeterFourItem";
            this.MeterFourPanel = new Panel();
            this.MeterFourPanel.Name = "MeterFourPanel";
            this.MeterOneItem = new ToolStripMenuItem();
            this.MeterOneItem.Text = "MeterOneItem";
            this.MeterOnePanel = new Panel();
            this.MeterOnePanel.Name = "MeterOnePanel";
            this.MeterSixItem = new ToolStripMenuItem();
            this.MeterSixItem.Text = "MeterSixItem";
            this.MeterSixPanel = new Panel();
            this.MeterSixPanel.Name = "MeterSixPanel";
            this.MeterThreeItem = new ToolStripMenuItem();
            this.MeterThreeItem.Text = "MeterThreeItem";
            this.MeterThreePanel = new Panel();
            this.MeterThreePanel.Name = "MeterThreePanel";
            this.MeterTwoItem = new ToolStripMenuItem();
            this.MeterTwoItem.Text = "MeterTwoItem";
            this.MeterTwoPanel = new Panel();
            this.MeterTwoPanel.Name = "MeterTwoPanel";
            this.agcButton = new Button();
            this.agcButton.Name = "agcButton";
            this.agcButton.Text = "agcButton";
            this.antennaButton = new Button();
            this.antennaButton.Name = "antennaButton";
            this.antennaButton.Text = "antennaButton";
            this.antivoxGainSlider = new ColorSlider.ColorSlider();
            this.antivoxGainSlider.Name = "antivoxGainSlider";
            this.apfAutoCheck = new CheckBox();
            this.apfAutoCheck.Name = "apfAutoCheck";
            this.apfAutoCheck.Text = "apfAutoCheck";
            this.apfLevelSlider = new ColorSlider.ColorSlider();
            this.apfLevelSlider.Name = "apfLevelSlider";
            this.apfManualCheck = new CheckBox();
            this.apfManualCheck.Name = "apfManualCheck";
            this.apfManualCheck.Text = "apfManualCheck";
            this.apfPositionSlider = new ColorSlider.ColorSlider();
            this.apfPositionSlider.Name = "apfPositionSlider";
            this.apfStatusCheck = new CheckBox();
            this.apfStatusCheck.Name = "apfStatusCheck";
            this.apfStatusCheck.Text = "apfStatusCheck";
            this.attenuatorButton = new Button();
            this.attenuatorButton.Name = "attenuatorButton";
            this.attenuatorButton.Text = "attenuatorButton";
            this.autoNotchCheckBox = new CheckBox();
            this.autoNotchCheckBox.Name = "autoNotchCheckBox";
            this.autoNotchCheckBox.Text = "autoNotchCheckBox";
            this.band12mButton = new Button();
            this.band12mButton.Name = "band10mButton";
            this.band12mButton.Text = "band10mButton";
            this.band15mButton = new Button();
            this.band15mButton.Name = "band12mButton";
            this.band15mButton.Text = "band12mButton";
            this.band17mButton = new Button();
            this.band17mButton.Name = "band15mButton";
            this.band17mButton.Text = "band15mButton";
            this.band160mButton = new Button();
            this.band160mButton.Name = "band160mButton";
            this.band160mButton.Text = "band160mButton";
            this.band20mButton = new Button();
            this.band20mButton.Name = "band17mButton";
            this.band20mButton.Text = "band17mButton";
            this.band30mButton = new Button();
            this.band30mButton.Name = "band20mButton";
            this.band30mButton.Text = "band20mButton";
            this.band70cmButton = new Button();
            this.band70cmButton.Name = "band23cmLowerButton";
            this.band70cmButton.Text = "band23cmLowerButton";
            this.band23cmButton = new Button();
            this.band23cmButton.Name = "band23cmUpperButton";
            this.band23cmButton.Text = "band23cmUpperButton";
            this.band4mButton = new Button();
            this.band4mButton.Name = "band2mButton";
            this.band4mButton.Text = "band2mButton";
            this.band40mButton = new Button();
            this.band40mButton.Name = "band30mButton";
            this.band40mButton.Text = "band30mButton";
            this.band60mButton = new Button();
            this.band60mButton.Name = "band40mButton";
            this.band60mButton.Text = "band40mButton";
            this.band6mButton = new Button();
            this.band6mButton.Name = "band4mButton";
            this.band6mButton.Text = "band4mButton";
            this.band10mButton = new Button();
            this.band10mButton.Name = "band6mButton";
            this.band10mButton.Text = "band6mButton";
            this.band2mButton = new Button();
            this.band2mButton.Name = "band70cmButton";
            this.band2mButton.Text = "band70cmButton";
            this.band80mButton = new Button();
            this.band80mButton.Name = "band80mButton";
            this.band80mButton.Text = "band80mButton";
            this.bandwidthComboBox = new ComboBox();
            this.bandwidthComboBox.Name = "bandwidthComboBox";
            this.bandwidthLabel = new Label();
            this.bandwidthLabel.Name = "bandwidthLabel";
            this.bandwidthLabel.Text = "bandwidthLabel";
            this.bandwidthSlider = new ColorSlider.ColorSlider();
            this.bandwidthSlider.Name = "bandwidthSlider";
            this.breakInButton = new Button();
            this.breakInButton.Name = "breakInButton";
            this.breakInButton.Text = "breakInButton";
            this.captionLabel1 = new Label();
            this.captionLabel1.Name = "captionLabel1";
            this.captionLabel1.Text = "captionLabel1";
            this.captionLabel10 = new Label();
            this.captionLabel10.Name = "captionLabel10";
            this.captionLabel10.Text = "captionLabel10";
            this.captionLabel11 = new Label();
            this.captionLabel11.Name = "captionLabel11";
            this.captionLabel11.Text = "captionLabel11";
            this.captionLabel2 = new Label();
            this.captionLabel2.Name = "captionLabel2";
            this.captionLabel2.Text = "captionLabel2";
            this.captionLabel3 = new Label();
            this.captionLabel3.Name = "captionLabel3";
            this.captionLabel3.Text = "captionLabel3";
            this.captionLabel4 = new Label();
            this.captionLabel4.Name = "captionLabel4";
            this.captionLabel4.Text = "captionLabel4";
            this.captionLabel5 = new Label();
            this.captionLabel5.Name = "captionLabel5";
            this.captionLabel5.Text = "captionLabel5";
            this.captionLabel6 = new Label();
            this.captionLabel6.Name = "captionLabel6";
            this.captionLabel6.Text = "captionLabel6";
            this.captionLabel7 = new Label();
            this.captionLabel7.Name = "captionLabel7";
            this.captionLabel7.Text = "captionLabel7";
            this.captionLabel8 = new Label();
            this.captionLabel8.Name = "captionLabel8";
            this.captionLabel8.Text = "captionLabel8";
            this.captionLabel9 = new Label();
            this.captionLabel9.Name = "captionLabel9";
            this.captionLabel9.Text = "captionLabel9";
            this.channelComboBox = new ComboBox();
            this.channelComboBox.Name = "channelComboBox";
            this.colorSourceLabel1 = new Panel();
            this.colorSourceLabel1.Name = "colorSourceLabel1";
            this.colorSourceLabel2 = new Panel();
            this.colorSourceLabel2.Name = "colorSourceLabel2";
            this.colorSourceLabel3 = new Panel();
            this.colorSourceLabel3.Name = "colorSourceLabel3";
            this.colorSourceLabel4 = new Panel();
            this.colorSourceLabel4.Name = "colorSourceLabel4";
            this.cwLabel = new Label();
            this.cwLabel.Name = "cwLabel";
            this.cwLabel.Text = "cwLabel";
            this.digiSelSlider = new ColorSlider.ColorSlider();
            this.digiSelSlider.Name = "digiSelSlider";
            this.displaySlider = new ColorSlider.ColorSlider();
            this.displaySlider.Name = "displaySlider";
            this.dualWatchButton = new Button();
            this.dualWatchButton.Name = "dualWatchButton";
            this.dualWatchButton.Text = "dualWatchButton";
            this.filterComboBox = new ComboBox();
            this.filterComboBox.Name = "filterComboBox";
            this.footerPanel = new Panel();
            this.footerPanel.Name = "footerPanel";
            this.ifBandwidthLabel = new Label();
            this.ifBandwidthLabel.Name = "ifBandwidthLabel";
            this.ifBandwidthLabel.Text = "ifBandwidthLabel";
            this.innerShiftSlider = new ColorSlider.ColorSlider();
            this.innerShiftSlider.Name = "innerShiftSlider";
            this.leftArrowButton = new Button();
            this.leftArrowButton.Name = "leftArrowButton";
            this.leftArrowButton.Text = "leftArrowButton";
            this.leftDetailLabel = new Label();
            this.leftDetailLabel.Name = "leftDetailLabel";
            this.leftDetailLabel.Text = "leftDetailLabel";
            this.leftHeaderLabel = new Label();
            this.leftHeaderLabel.Name = "leftHeaderLabel";
            this.leftHeaderLabel.Text = "leftHeaderLabel";
            this.leftLabel10 = new Label();
            this.leftLabel10.Name = "leftLabel10";
            this.leftLabel10.Text = "leftLabel10";
            this.leftLabel11 = new Label();
            this.leftLabel11.Name = "leftLabel11";
            this.leftLabel11.Text = "leftLabel11";
            this.leftLabel5 = new Label();
            this.leftLabel5.Name = "leftLabel5";
            this.leftLabel5.Text = "leftLabel5";
            this.leftLabel6 = new Label();
            this.leftLabel6.Name = "leftLabel6";
            this.leftLabel6.Text = "leftLabel6";
            this.leftLabel7 = new Label();
            this.leftLabel7.Name = "leftLabel7";
            this.leftLabel7.Text = "leftLabel7";
            this.leftLabel8 = new Label();
            this.leftLabel8.Name = "leftLabel8";
            this.leftLabel8.Text = "leftLabel8";
            this.leftLabel9 = new Label();
            this.leftLabel9.Name = "leftLabel9";
            this.leftLabel9.Text = "leftLabel9";
            this.leftNoteLabel = new Label();
            this.leftNoteLabel.Name = "leftNoteLabel";
            this.leftNoteLabel.Text = "leftNoteLabel";
            this.leftSubHeaderLabel = new Label();
            this.leftSubHeaderLabel.Name = "leftSubHeaderLabel";
            this.leftSubHeaderLabel.Text = "leftSubHeaderLabel";
            this.levelAngularGauge = new Mitov.InstrumentLab.AngularGauge();
            this.levelAngularGauge.Name = "levelAngularGauge";
            this.levelProgressBar = new Mitov.InstrumentLab.ProgressBar();
            this.levelProgressBar.Name = "levelProgressBar";
            this.lockButton = new Button();
            this.lockButton.Name = "lockButton";
            this.lockButton.Text = "lockButton";
            this.logOptionCheckBox = new CheckBox();
            this.logOptionCheckBox.Name = "logOptionCheckBox";
            this.logOptionCheckBox.Text = "logOptionCheckBox";
            this.mainPanel = new Panel();
            this.mainPanel.Name = "mainPanel";
            this.manualNotchLevelSlider = new ColorSlider.ColorSlider();
            this.manualNotchLevelSlider.Name = "manualNotchLevelSlider";
            this.menuItemCw = new ToolStripMenuItem();
            this.menuItemCw.Text = "menuItemCw";
            this.menuItemDefault = new ToolStripMenuItem();
            this.menuItemDefault.Text = "menuItemDefault";
            this.menuItemFilter = new ToolStripMenuItem();
            this.menuItemFilter.Text = "menuItemFilter";
            this.menuItemIncludeCw = new ToolStripMenuItem();
            this.menuItemIncludeCw.Text = "menuItemIncludeCw";
            this.menuItemMeter = new ToolStripMenuItem();
            this.menuItemMeter.Text = "menuItemMeter";
            this.menuItemMode = new ToolStripMenuItem();
            this.menuItemMode.Text = "menuItemMode";
            this.menuItemScan = new ToolStripMenuItem();
            this.menuItemScan.Text = "menuItemScan";
            this.menuItemSplit = new ToolStripMenuItem();
            this.menuItemSplit.Text = "menuItemSplit";
            this.menuItemTone = new ToolStripMenuItem();
            this.menuItemTone.Text = "menuItemTone";
            this.meterAngularGauge = new Mitov.InstrumentLab.AngularGauge();
            this.meterAngularGauge.Name = "meterAngularGauge";
            this.meterProgressBar = new Mitov.InstrumentLab.ProgressBar();
            this.meterProgressBar.Name = "meterProgressBar";
            this.meterValueGauge = new Mitov.InstrumentLab.AngularGauge();
            this.meterValueGauge.Name = "meterValueGauge";
            this.micGainSlider = new ColorSlider.ColorSlider();
            this.micGainSlider.Name = "micGainSlider";
            this.modeLevelSlider = new ColorSlider.ColorSlider();
            this.modeLevelSlider.Name = "modeLevelSlider";
            this.modeOffsetAngularGauge = new Mitov.InstrumentLab.AngularGauge();
            this.modeOffsetAngularGauge.Name = "modeOffsetAngularGauge";
            this.modeOffsetProgressBar = new Mitov.InstrumentLab.ProgressBar();
            this.modeOffsetProgressBar.Name = "modeOffsetProgressBar";
            this.modePanel1 = new Panel();
            this.modePanel1.Name = "modePanel1";
            this.modePanel2 = new Panel();
            this.modePanel2.Name = "modePanel2";
            this.modePanel3 = new Panel();
            this.modePanel3.Name = "modePanel3";
            this.modePanel4 = new Panel();
            this.modePanel4.Name = "modePanel4";
            this.modePanel5 = new Panel();
            this.modePanel5.Name = "modePanel5";
            this.modePanel6 = new Panel();
            this.modePanel6.Name = "modePanel6";
            this.modePanel7 = new Panel();
            this.modePanel7.Name = "modePanel7";
            this.step100Button = new Button();
            this.step100Button.Name = "modeThreeButton";
            this.step100Button.Text = "modeThreeButton";
            this.step10Button = new Button();
            this.step10Button.Name = "modeTwoButton";
            this.step10Button.Text = "modeTwoButton";
            this.noiseBlankerCheckBox = new CheckBox();
            this.noiseBlankerCheckBox.Name = "noiseBlankerCheckBox";
            this.noiseBlankerCheckBox.Text = "noiseBlankerCheckBox";
            this.noiseReductionCheckBox = new CheckBox();
            this.noiseReductionCheckBox.Name = "noiseReductionCheckBox";
            this.noiseReductionCheckBox.Text = "noiseReductionCheckBox";
            this.noiseSlider = new ColorSlider.ColorSlider();
            this.noiseSlider.Name = "noiseSlider";
            this.panelVfoA = new Panel();
            this.panelVfoA.Name = "panelVfoA";
            this.panelVfoB = new Panel();
            this.panelVfoB.Name = "panelVfoB";
            this.passbandOuterTrack = new ColorSlider.ColorSlider();
            this.passbandOuterTrack.Name = "passbandOuterTrack";
            this.pitchSlider = new ColorSlider.ColorSlider();
            this.pitchSlider.Name = "pitchSlider";
            this.rfPowerSlider = new ColorSlider.ColorSlider();
            this.rfPowerSlider.Name = "rfPowerSlider";
            this.rxAnt1Button = new Button();
            this.rxAnt1Button.Name = "rxAnt1Button";
            this.rxAnt1Button.Text = "rxAnt1Button";
            this.sendTimeButton = new Button();
            this.sendTimeButton.Name = "sendTimeButton";
            this.sendTimeButton.Text = "sendTimeButton";
            this.shiftLabel = new Label();
            this.shiftLabel.Name = "shiftLabel";
            this.shiftLabel.Text = "shiftLabel";
            this.sidebandLabel = new Label();
            this.sidebandLabel.Name = "sidebandLabel";
            this.sidebandLabel.Text = "sidebandLabel";
            this.signalGauge = new Mitov.InstrumentLab.AngularGauge();
            this.signalGauge.Name = "signalGauge";
            this.signalProgressBar = new Mitov.InstrumentLab.ProgressBar();
            this.signalProgressBar.Name = "signalProgressBar";
            this.sliderHigh = new ColorSlider.ColorSlider();
            this.sliderHigh.Name = "sliderHigh";
            this.sliderLevel = new ColorSlider.ColorSlider();
            this.sliderLevel.Name = "sliderLevel";
            this.sliderLow = new ColorSlider.ColorSlider();
            this.sliderLow.Name = "sliderLow";
            this.sliderVfoB = new ColorSlider.ColorSlider();
            this.sliderVfoB.Name = "sliderVfoB";
            this.speechCheckBox = new CheckBox();
            this.speechCheckBox.Name = "speechCheckBox";
            this.speechCheckBox.Text = "speechCheckBox";
            this.speedLabel = new Label();
            this.speedLabel.Name = "speedLabel";
            this.speedLabel.Text = "speedLabel";
            this.speedSlider = new ColorSlider.ColorSlider();
            this.speedSlider.Name = "speedSlider";
            this.splitMenuItem = new ToolStripMenuItem();
            this.splitMenuItem.Text = "splitMenuItem";
            this.statusCheckBox = new CheckBox();
            this.statusCheckBox.Name = "statusCheckBox";
            this.statusCheckBox.Text = "statusCheckBox";
            this.statusLabel = new Label();
            this.statusLabel.Name = "statusLabel";
            this.statusLabel.Text = "statusLabel";
            this.statusLabel2 = new Label();
            this.statusLabel2.Name = "statusLabel2";
            this.statusLabel2.Text = "statusLabel2";
            this.strengthAngularGauge = new Mitov.InstrumentLab.AngularGauge();
            this.strengthAngularGauge.Name = "strengthAngularGauge";
            this.strengthProgressBar = new Mitov.InstrumentLab.ProgressBar();
            this.strengthProgressBar.Name = "strengthProgressBar";
            this.subReceiverLabel1 = new Label();
            this.subReceiverLabel1.Name = "subReceiverLabel1";
            this.subReceiverLabel1.Text = "subReceiverLabel1";
            this.subReceiverLabel2 = new Label();
            this.subReceiverLabel2.Name = "subReceiverLabel2";
            this.subReceiverLabel2.Text = "subReceiverLabel2";
            this.tunerButton = new Button();
            this.tunerButton.Name = "tunerButton";
            this.tunerButton.Text = "tunerButton";
            this.valueAngularGauge = new Mitov.InstrumentLab.AngularGauge();
            this.valueAngularGauge.Name = "valueAngularGauge";
            this.valueProgressBar = new Mitov.InstrumentLab.ProgressBar();
            this.valueProgressBar.Name = "valueProgressBar";
            this.vfoLabel1 = new Label();
            this.vfoLabel1.Name = "vfoLabel1";
            this.vfoLabel1.Text = "vfoLabel1";
            this.vfoLabel2 = new Label();
            this.vfoLabel2.Name = "vfoLabel2";
            this.vfoLabel2.Text = "vfoLabel2";
            this.vfoLabel3 = new Label();
            this.vfoLabel3.Name = "vfoLabel3";
            this.vfoLabel3.Text = "vfoLabel3";
            this.vfoLabel4 = new Label();
            this.vfoLabel4.Name = "vfoLabel4";
            this.vfoLabel4.Text = "vfoLabel4";
            this.vfoLabel5 = new Label();
            this.vfoLabel5.Name = "vfoLabel5";
            this.vfoLabel5.Text = "vfoLabel5";
            this.voxDelaySlider = new ColorSlider.ColorSlider();
            this.voxDelaySlider.Name = "voxDelaySlider";
            this.adjustBox = new TextBox();
            this.adjustBox.Name = "adjustBox";
            this.signalIndicator = new PictureBox();
            this.signalIndicator.Name = "signalIndicator";
            this.busyIndicator = new PictureBox();
            this.busyIndicator.Name = "busyIndicator";
            this.colorSourceGroup = new Panel();
            this.colorSourceGroup.Name = "colorSourceGroup";
            this.mainTabControl = new TabControl();
            this.mainTabControl.Name = "mainTabControl";
            this.mainToolTip = new ToolTip();
            this.splitButton2 = new Button();
            this.splitButton2.Name = "splitButton2";
            this.splitButton2.Text = "splitButton2";
            this.band20mRecallButton = new Button();
            this.band20mRecallButton.Name = "button1";
            this.band20mRecallButton.Text = "button1";
            this.band17mRecallButton = new Button();
            this.band17mRecallButton.Name = "button2";
            this.band17mRecallButton.Text = "button2";
            this.band15mRecallButton = new Button();
            this.band15mRecallButton.Name = "button3";
            this.band15mRecallButton.Text = "button3";
            this.band12mRecallButton = new Button();
            this.band12mRecallButton.Name = "button4";
            this.band12mRecallButton.Text = "button4";
            this.band10mRecallButton = new Button();
            this.band10mRecallButton.Name = "button5";
            this.band10mRecallButton.Text = "button5";
            this.band6mRecallButton = new Button();
            this.band6mRecallButton.Name = "button6";
            this.band6mRecallButton.Text = "button6";
            this.band4mRecallButton = new Button();
            this.band4mRecallButton.Name = "button7";
            this.band4mRecallButton.Text = "button7";
            this.panel1 = new Panel();
            this.panel1.Name = "panel1";
            this.button8 = new Button();
            this.button8.Name = "button8";
            this.button8.Text = "button8";
            this.button9 = new Button();
            this.button9.Name = "button9";
            this.button9.Text = "button9";
            this.button10 = new Button();
            this.button10.Name = "button10";
            this.button10.Text = "button10";
            this.button11 = new Button();
            this.button11.Name = "button11";
            this.button11.Text = "button11";
            this.compressionLevelButton = new Button();
            this.compressionLevelButton.Name = "button12";
            this.compressionLevelButton.Text = "button12";
            this.button13 = new Button();
            this.button13.Name = "button13";
            this.button13.Text = "button13";
            this.button14 = new Button();
            this.button14.Name = "button14";
            this.button14.Text = "button14";
            this.button15 = new Button();
            this.button15.Name = "button15";
            this.button15.Text = "button15";
            this.button16 = new Button();
            this.button16.Name = "button16";
            this.button16.Text = "button16";
            this.button17 = new Button();
            this.button17.Name = "button17";
            this.button17.Text = "button17";
            this.menuItem1 = new ToolStripMenuItem();
            this.menuItem1.Text = "menuItem1";
            this.button18 = new Button();
            this.button18.Name = "button18";
            this.button18.Text = "button18";
            this.cornerKeypadLabel = new Label();
            this.cornerKeypadLabel.Name = "label1";
            this.cornerKeypadLabel.Text = "label1";
            this.offsetKeypadLabel = new Label();
            this.offsetKeypadLabel.Name = "label2";
            this.offsetKeypadLabel.Text = "label2";
            this.aboutMenuItem = new ToolStripMenuItem();
            this.aboutMenuItem.Text = "menuItem2";
            this.menuItem3 = new ToolStripMenuItem();
            this.menuItem3.Text = "menuItem3";
            this.menuItem4 = new ToolStripMenuItem();
            this.menuItem4.Text = "menuItem4";
            this.exitMenuItem = new ToolStripMenuItem();
            this.exitMenuItem.Text = "menuItem5";
            this.closeMenuItem = new ToolStripMenuItem();
            this.closeMenuItem.Text = "menuItem6";
            this.pasteKilohertzMenuItem = new ToolStripMenuItem();
            this.pasteKilohertzMenuItem.Text = "menuItem7";
            this.pasteMegahertzMenuItem = new ToolStripMenuItem();
            this.pasteMegahertzMenuItem.Text = "menuItem8";
            this.menuItem9 = new ToolStripMenuItem();
            this.menuItem9.Text = "menuItem9";
            this.menuItem10 = new ToolStripMenuItem();
            this.menuItem10.Text = "menuItem10";
            this.menuItem11 = new ToolStripMenuItem();
            this.menuItem11.Text = "menuItem11";
            this.label3 = new Label();
            this.label3.Name = "label3";
            this.label3.Text = "label3";
            this.label4 = new Label();
            this.label4.Name = "label4";
            this.label4.Text = "label4";
            this.sendAMenuItem = new ToolStripMenuItem();
            this.sendAMenuItem.Text = "menuItem12";
            this.fourthOptionCheck = new ToolStripMenuItem();
            this.fourthOptionCheck.Text = "fourthOptionCheck";
            this.channel1MenuItem = new ToolStripMenuItem();
            this.channel1MenuItem.Text = "menuItem13";
            this.channel2MenuItem = new ToolStripMenuItem();
            this.channel2MenuItem.Text = "menuItem14";
            this.sendChannelButton = new Button();
            this.sendChannelButton.Name = "button19";
            this.sendChannelButton.Text = "button19";
            this.band70cmMenuItem = new ToolStripMenuItem();
            this.band70cmMenuItem.Text = "menuItem15";
            this.band23cmMenuItem = new ToolStripMenuItem();
            this.band23cmMenuItem.Text = "menuItem16";
            this.keyerTypeMenuItem = new ToolStripMenuItem();
            this.keyerTypeMenuItem.Text = "menuItem17";
            this.inputOutputMenuItem = new ToolStripMenuItem();
            this.inputOutputMenuItem.Text = "menuItem18";
            this.firstMeterMenuItem = new ToolStripMenuItem();
            this.firstMeterMenuItem.Text = "menuItem19";
            this.fifthMeterMenuItem = new ToolStripMenuItem();
            this.fifthMeterMenuItem.Text = "menuItem20";
            this.sixthMeterMenuItem = new ToolStripMenuItem();
            this.sixthMeterMenuItem.Text = "menuItem21";
            this.slider1 = new ColorSlider.ColorSlider();
            this.slider1.Name = "slider1";
            this.slider2 = new ColorSlider.ColorSlider();
            this.slider2.Name = "slider2";
            this.volumeTrackBar = new ColorSlider.ColorSlider();
            this.volumeTrackBar.Name = "volumeTrackBar";
            this.menuItem22 = new ToolStripMenuItem();
            this.menuItem22.Text = "menuItem22";
            this.menuItem23 = new ToolStripMenuItem();
            this.menuItem23.Text = "menuItem23";
            this.afcButton = new Button();
            this.afcButton.Name = "button20";
            this.afcButton.Text = "button20";
            this.startPollingButton = new Button();
            this.startPollingButton.Name = "button21";
            this.startPollingButton.Text = "button21";
            this.thirdOptionCheck = new ToolStripMenuItem();
            this.thirdOptionCheck.Text = "thirdOptionCheck";
            this.channel3MenuItem = new ToolStripMenuItem();
            this.channel3MenuItem.Text = "menuItem24";
            this.channel4MenuItem = new ToolStripMenuItem();
            this.channel4MenuItem.Text = "menuItem25";
            this.channel5MenuItem = new ToolStripMenuItem();
            this.channel5MenuItem.Text = "menuItem26";
            this.channel6MenuItem = new ToolStripMenuItem();
            this.channel6MenuItem.Text = "menuItem27";
            this.channel7MenuItem = new ToolStripMenuItem();
            this.channel7MenuItem.Text = "menuItem28";
            this.channel8MenuItem = new ToolStripMenuItem();
            this.channel8MenuItem.Text = "menuItem29";
            this.channel9MenuItem = new ToolStripMenuItem();
            this.channel9MenuItem.Text = "menuItem30";
            this.channel10MenuItem = new ToolStripMenuItem();
            this.channel10MenuItem.Text = "menuItem31";
            this.contextMenu1 = new ContextMenuStrip();
            this.menuItem32 = new ToolStripMenuItem();
            this.menuItem32.Text = "menuItem32";
            this.MenuItem37 = new ToolStripMenuItem();
            this.MenuItem37.Text = "MenuItem37";
            this.MenuItem38 = new ToolStripMenuItem();
            this.MenuItem38.Text = "MenuItem38";
            this.MenuItem39 = new ToolStripMenuItem();
            this.MenuItem39.Text = "MenuItem39";
            this.tabPage1 = new TabPage();
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Text = "tabPage1";
            this.tabPage2 = new TabPage();
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Text = "tabPage2";
            this.tabPage3 = new TabPage();
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Text = "tabPage3";
            this.tabPage4 = new TabPage();
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Text = "tabPage4";
            this.usbButton.SetBounds(8, 32, 96, 24);
            this.Controls.Add(this.usbButton);
            this.lsbButton.SetBounds(108, 32, 96, 24);
            this.Controls.Add(this.lsbButton);
            this.cwButton.SetBounds(208, 32, 96, 24);
            this.Controls.Add(this.cwButton);
            this.pskButton.SetBounds(308, 32, 96, 24);
            this.Controls.Add(this.pskButton);
            this.amButton.SetBounds(408, 32, 96, 24);
            this.Controls.Add(this.amButton);
            this.fmButton.SetBounds(508, 32, 96, 24);
            this.Controls.Add(this.fmButton);
            this.dataFilterAButton.SetBounds(608, 32, 96, 24);
            this.Controls.Add(this.dataFilterAButton);
            this.dataFilterBButton.SetBounds(708, 32, 96, 24);
            this.Controls.Add(this.dataFilterBButton);
            this.rttyrButton.SetBounds(808, 32, 96, 24);
            this.Controls.Add(this.rttyrButton);
            this.rttyButton.SetBounds(908, 32, 96, 24);
            this.Controls.Add(this.rttyButton);
            this.cwrButton.SetBounds(8, 60, 96, 24);
            this.Controls.Add(this.cwrButton);
            this.dataFilterCButton.SetBounds(108, 60, 96, 24);
            this.Controls.Add(this.dataFilterCButton);
            this.pskrButton.SetBounds(208, 60, 96, 24);
            this.Controls.Add(this.pskrButton);
            this.buttonAdjustDown.SetBounds(308, 60, 96, 24);
            this.Controls.Add(this.buttonAdjustDown);
            this.buttonAdjustUp.SetBounds(408, 60, 96, 24);
            this.Controls.Add(this.buttonAdjustUp);
            this.dataModeButton.SetBounds(508, 60, 96, 24);
            this.Controls.Add(this.dataModeButton);
            this.actionButton.SetBounds(608, 60, 96, 24);
            this.Controls.Add(this.actionButton);
            this.filterResetButton.SetBounds(708, 60, 96, 24);
            this.Controls.Add(this.filterResetButton);
            menuItems.DropDownItems.Add(this.ToggleWindowItem);
            this.vfoBFrequencyBox.SetBounds(808, 60, 96, 24);
            this.Controls.Add(this.vfoBFrequencyBox);
            this.VfoAFrequencyBox.SetBounds(908, 60, 96, 24);
            this.Controls.Add(this.VfoAFrequencyBox);
            menuItems.DropDownItems.Add(this.ScopeMenuEntry);
            menuItems.DropDownItems.Add(this.clMenuItem);
            menuItems.DropDownItems.Add(this.scopeMenuItem);
            menuItems.DropDownItems.Add(this.controlResetItem);
            menuItems.DropDownItems.Add(this.icomSpectrumMenuItem);
            menuItems.DropDownItems.Add(this.audioFftMenuItem);
            menuItems.DropDownItems.Add(this.audioScopeMenuItem);
            menuItems.DropDownItems.Add(this.controlMenuItem);
            menuItems.DropDownItems.Add(this.auxMenuItem);
            menuItems.DropDownItems.Add(this.channelResetItem);
            this.upButton.SetBounds(8, 88, 96, 24);
            this.Controls.Add(this.upButton);
            this.downButton.SetBounds(108, 88, 96, 24);
            this.Controls.Add(this.downButton);
            this.colorSlider.SetBounds(208, 88, 96, 24);
            this.Controls.Add(this.colorSlider);
            menuItems.DropDownItems.Add(this.consoleMenuItem);
            menuItems.DropDownItems.Add(this.muteMenuItem);
            this.acceptButton.SetBounds(308, 88, 96, 24);
            this.Controls.Add(this.acceptButton);
            this.cancelButton.SetBounds(408, 88, 96, 24);
            this.Controls.Add(this.cancelButton);
            this.bandPanelPrimary.SetBounds(508, 88, 96, 24);
            this.Controls.Add(this.bandPanelPrimary);
            this.bandPanelSecondary.SetBounds(608, 88, 96, 24);
            this.Controls.Add(this.bandPanelSecondary);
            this.tv76Button.SetBounds(708, 88, 96, 24);
            this.Controls.Add(this.tv76Button);
            this.tv47Button.SetBounds(808, 88, 96, 24);
            this.Controls.Add(this.tv47Button);
            this.tv3Button.SetBounds(908, 88, 96, 24);
            this.Controls.Add(this.tv3Button);
            this.tv6cmButton.SetBounds(8, 116, 96, 24);
            this.Controls.Add(this.tv6cmButton);
            this.tv9Button.SetBounds(108, 116, 96, 24);
            this.Controls.Add(this.tv9Button);
            this.tv13Button.SetBounds(208, 116, 96, 24);
            this.Controls.Add(this.tv13Button);
            this.buttonTv23.SetBounds(308, 116, 96, 24);
            this.Controls.Add(this.buttonTv23);
            this.buttonTv70.SetBounds(408, 116, 96, 24);
            this.Controls.Add(this.buttonTv70);
            this.buttonTv4.SetBounds(508, 116, 96, 24);
            this.Controls.Add(this.buttonTv4);
            this.buttonTv6.SetBounds(608, 116, 96, 24);
            this.Controls.Add(this.buttonTv6);
            this.buttonTv630.SetBounds(708, 116, 96, 24);
            this.Controls.Add(this.buttonTv630);
            this.tv2200Button.SetBounds(808, 116, 96, 24);
            this.Controls.Add(this.tv2200Button);
            this.buttonTv2.SetBounds(908, 116, 96, 24);
            this.Controls.Add(this.buttonTv2);
            this.tv24Button.SetBounds(8, 144, 96, 24);
            this.Controls.Add(this.tv24Button);
            this.tv1mmButton.SetBounds(108, 144, 96, 24);
            this.Controls.Add(this.tv1mmButton);
            this.tv2mmButton.SetBounds(208, 144, 96, 24);
            this.Controls.Add(this.tv2mmButton);
            this.scanIntervalCheckBox.SetBounds(308, 144, 96, 24);
            this.Controls.Add(this.scanIntervalCheckBox);
            this.autoPollCheckBox.SetBounds(408, 144, 96, 24);
            this.Controls.Add(this.autoPollCheckBox);
            this.tv12mButton.SetBounds(508, 144, 96, 24);
            this.Controls.Add(this.tv12mButton);
            this.StepUpButton.SetBounds(608, 144, 96, 24);
            this.Controls.Add(this.StepUpButton);
            this.StepDownButton.SetBounds(708, 144, 96, 24);
            this.Controls.Add(this.StepDownButton);
            this.frequencySlider.SetBounds(808, 144, 96, 24);
            this.Controls.Add(this.frequencySlider);
            menuItems.DropDownItems.Add(this.autoUpdateMenuItem);
            this.overlayPanel.SetBounds(908, 144, 96, 24);
            this.Controls.Add(this.overlayPanel);
            this.PreAmpButton.SetBounds(8, 172, 96, 24);
            this.Controls.Add(this.PreAmpButton);
            this.MonitorCheckBox.SetBounds(108, 172, 96, 24);
            this.Controls.Add(this.MonitorCheckBox);
            this.CompressionCheckBox.SetBounds(208, 172, 96, 24);
            this.Controls.Add(this.CompressionCheckBox);
            this.VoxButton.SetBounds(308, 172, 96, 24);
            this.Controls.Add(this.VoxButton);
            this.OverflowLabel.SetBounds(408, 172, 96, 24);
            this.Controls.Add(this.OverflowLabel);
            this.BandwidthButton.SetBounds(508, 172, 96, 24);
            this.Controls.Add(this.BandwidthButton);
            this.MonitorSlider.SetBounds(608, 172, 96, 24);
            this.Controls.Add(this.MonitorSlider);
            this.CompressionSlider.SetBounds(708, 172, 96, 24);
            this.Controls.Add(this.CompressionSlider);
            this.VoxGainSlider.SetBounds(808, 172, 96, 24);
            this.Controls.Add(this.VoxGainSlider);
            this.NoiseBlankerDepthSlider.SetBounds(908, 172, 96, 24);
            this.Controls.Add(this.NoiseBlankerDepthSlider);
            this.NoiseBlankerWidthSlider.SetBounds(8, 200, 96, 24);
            this.Controls.Add(this.NoiseBlankerWidthSlider);
            this.NoiseBlankerSlider.SetBounds(108, 200, 96, 24);
            this.Controls.Add(this.NoiseBlankerSlider);
            this.NoiseReductionSlider.SetBounds(208, 200, 96, 24);
            this.Controls.Add(this.NoiseReductionSlider);
            this.DialLockLabel.SetBounds(308, 200, 96, 24);
            this.Controls.Add(this.DialLockLabel);
            this.DialLockIconLabel.SetBounds(408, 200, 96, 24);
            this.Controls.Add(this.DialLockIconLabel);
            this.TunerPrimaryButton.SetBounds(508, 200, 96, 24);
            this.Controls.Add(this.TunerPrimaryButton);
            this.step1Button.SetBounds(608, 200, 96, 24);
            this.Controls.Add(this.step1Button);
            this.ToggleButton.SetBounds(708, 200, 96, 24);
            this.Controls.Add(this.ToggleButton);
            menuItems.DropDownItems.Add(this.freqMenuItem);
            this.backgroundPanel.SetBounds(808, 200, 96, 24);
            this.Controls.Add(this.backgroundPanel);
            this.connectButton.SetBounds(908, 200, 96, 24);
            this.Controls.Add(this.connectButton);
            this.vfoBButton.SetBounds(8, 228, 96, 24);
            this.Controls.Add(this.vfoBButton);
            this.IpButton.SetBounds(108, 228, 96, 24);
            this.Controls.Add(this.IpButton);
            this.splitButton.SetBounds(208, 228, 96, 24);
            this.Controls.Add(this.splitButton);
            this.repeaterToneButton.SetBounds(308, 228, 96, 24);
            this.Controls.Add(this.repeaterToneButton);
            this.muteCheckBox.SetBounds(408, 228, 96, 24);
            this.Controls.Add(this.muteCheckBox);
            this.macroButton20.SetBounds(508, 228, 96, 24);
            this.Controls.Add(this.macroButton20);
            this.macroButton19.SetBounds(608, 228, 96, 24);
            this.Controls.Add(this.macroButton19);
            this.macroButton18.SetBounds(708, 228, 96, 24);
            this.Controls.Add(this.macroButton18);
            this.macroButton17.SetBounds(808, 228, 96, 24);
            this.Controls.Add(this.macroButton17);
            this.macroButton16.SetBounds(908, 228, 96, 24);
            this.Controls.Add(this.macroButton16);
            this.macroButton15.SetBounds(8, 256, 96, 24);
            this.Controls.Add(this.macroButton15);
            this.macroButton14.SetBounds(108, 256, 96, 24);
            this.Controls.Add(this.macroButton14);
            this.macroButton13.SetBounds(208, 256, 96, 24);
            this.Controls.Add(this.macroButton13);
            this.macroButton12.SetBounds(308, 256, 96, 24);
            this.Controls.Add(this.macroButton12);
            this.macroButton11.SetBounds(408, 256, 96, 24);
            this.Controls.Add(this.macroButton11);
            this.macroButton10.SetBounds(508, 256, 96, 24);
            this.Controls.Add(this.macroButton10);
            this.macroButton9.SetBounds(608, 256, 96, 24);
            this.Controls.Add(this.macroButton9);
            this.macroButton8.SetBounds(708, 256, 96, 24);
            this.Controls.Add(this.macroButton8);
            this.macroButton7.SetBounds(808, 256, 96, 24);
            this.Controls.Add(this.macroButton7);
            this.macroButton6.SetBounds(908, 256, 96, 24);
            this.Controls.Add(this.macroButton6);
            this.macroButton5.SetBounds(8, 284, 96, 24);
            this.Controls.Add(this.macroButton5);
            this.macroButton4.SetBounds(108, 284, 96, 24);
            this.Controls.Add(this.macroButton4);
            this.macroButton3.SetBounds(208, 284, 96, 24);
            this.Controls.Add(this.macroButton3);
            this.macroButton2.SetBounds(308, 284, 96, 24);
            this.Controls.Add(this.macroButton2);
            this.MacroButton1.SetBounds(408, 284, 96, 24);
            this.Controls.Add(this.MacroButton1);
            menuItems.DropDownItems.Add(this.MeterFiveItem);
            this.MeterFivePanel.SetBounds(508, 284, 96, 24);
            this.Controls.Add(this.MeterFivePanel);
            menuItems.DropDownItems.Add(this.MeterFourItem);
            this.MeterFourPanel.SetBounds(608, 284, 96, 24);
            this.Controls.Add(this.MeterFourPanel);
            menuItems.DropDownItems.Add(this.MeterOneItem);
            this.MeterOnePanel.SetBounds(708, 284, 96, 24);
            this.Controls.Add(this.MeterOnePanel);
            menuItems.DropDownItems.Add(this.MeterSixItem);
            this.MeterSixPanel.SetBounds(808, 284, 96, 24);
            this.Controls.Add(this.MeterSixPanel);
            menuItems.DropDownItems.Add(this.MeterThreeItem);
            this.MeterThreePanel.SetBounds(908, 284, 96, 24);
            this.Controls.Add(this.MeterThreePanel);
            menuItems.DropDownItems.Add(this.MeterTwoItem);
            this.MeterTwoPanel.SetBounds(8, 312, 96, 24);
            this.Controls.Add(this.MeterTwoPanel);
            this.agcButton.SetBounds(108, 312, 96, 24);
            this.Controls.Add(this.agcButton);
            this.antennaButton.SetBounds(208, 312, 96, 24);
            this.Controls.Add(this.antennaButton);
            this.antivoxGainSlider.SetBounds(308, 312, 96, 24);
            this.Controls.Add(this.antivoxGainSlider);
            this.apfAutoCheck.SetBounds(408, 312, 96, 24);
            this.Controls.Add(this.apfAutoCheck);
            this.apfLevelSlider.SetBounds(508, 312, 96, 24);
            this.Controls.Add(this.apfLevelSlider);
            this.apfManualCheck.SetBounds(608, 312, 96, 24);
            this.Controls.Add(this.apfManualCheck);
            this.apfPositionSlider.SetBounds(708, 312, 96, 24);
            this.Controls.Add(this.apfPositionSlider);
            this.apfStatusCheck.SetBounds(808, 312, 96, 24);
            this.Controls.Add(this.apfStatusCheck);
            this.attenuatorButton.SetBounds(908, 312, 96, 24);
            this.Controls.Add(this.attenuatorButton);
            this.autoNotchCheckBox.SetBounds(8, 340, 96, 24);
            this.Controls.Add(this.autoNotchCheckBox);
            this.band12mButton.SetBounds(108, 340, 96, 24);
            this.Controls.Add(this.band12mButton);
            this.band15mButton.SetBounds(208, 340, 96, 24);
            this.Controls.Add(this.band15mButton);
            this.band17mButton.SetBounds(308, 340, 96, 24);
            this.Controls.Add(this.band17mButton);
            this.band160mButton.SetBounds(408, 340, 96, 24);
            this.Controls.Add(this.band160mButton);
            this.band20mButton.SetBounds(508, 340, 96, 24);
            this.Controls.Add(this.band20mButton);
            this.band30mButton.SetBounds(608, 340, 96, 24);
            this.Controls.Add(this.band30mButton);
            this.band70cmButton.SetBounds(708, 340, 96, 24);
            this.Controls.Add(this.band70cmButton);
            this.band23cmButton.SetBounds(808, 340, 96, 24);
            this.Controls.Add(this.band23cmButton);
            this.band4mButton.SetBounds(908, 340, 96, 24);
            this.Controls.Add(this.band4mButton);
            this.band40mButton.SetBounds(8, 368, 96, 24);
            this.Controls.Add(this.band40mButton);
            this.band60mButton.SetBounds(108, 368, 96, 24);
            this.Controls.Add(this.band60mButton);
            this.band6mButton.SetBounds(208, 368, 96, 24);
            this.Controls.Add(this.band6mButton);
            this.band10mButton.SetBounds(308, 368, 96, 24);
            this.Controls.Add(this.band10mButton);
            this.band2mButton.SetBounds(408, 368, 96, 24);
            this.Controls.Add(this.band2mButton);
            this.band80mButton.SetBounds(508, 368, 96, 24);
            this.Controls.Add(this.band80mButton);
            this.bandwidthComboBox.SetBounds(608, 368, 96, 24);
            this.Controls.Add(this.bandwidthComboBox);
            this.bandwidthLabel.SetBounds(708, 368, 96, 24);
            this.Controls.Add(this.bandwidthLabel);
            this.bandwidthSlider.SetBounds(808, 368, 96, 24);
            this.Controls.Add(this.bandwidthSlider);
            this.breakInButton.SetBounds(908, 368, 96, 24);
            this.Controls.Add(this.breakInButton);
            this.captionLabel1.SetBounds(8, 396, 96, 24);
            this.Controls.Add(this.captionLabel1);
            this.captionLabel10.SetBounds(108, 396, 96, 24);
            this.Controls.Add(this.captionLabel10);
            this.captionLabel11.SetBounds(208, 396, 96, 24);
            this.Controls.Add(this.captionLabel11);
            this.captionLabel2.SetBounds(308, 396, 96, 24);
            this.Controls.Add(this.captionLabel2);
            this.captionLabel3.SetBounds(408, 396, 96, 24);
            this.Controls.Add(this.captionLabel3);
            this.captionLabel4.SetBounds(508, 396, 96, 24);
            this.Controls.Add(this.captionLabel4);
            this.captionLabel5.SetBounds(608, 396, 96, 24);
            this.Controls.Add(this.captionLabel5);
            this.captionLabel6.SetBounds(708, 396, 96, 24);
            this.Controls.Add(this.captionLabel6);
            this.captionLabel7.SetBounds(808, 396, 96, 24);
            this.Controls.Add(this.captionLabel7);
            this.captionLabel8.SetBounds(908, 396, 96, 24);
            this.Controls.Add(this.captionLabel8);
            this.captionLabel9.SetBounds(8, 424, 96, 24);
            this.Controls.Add(this.captionLabel9);
            this.channelComboBox.SetBounds(108, 424, 96, 24);
            this.Controls.Add(this.channelComboBox);
            this.colorSourceLabel1.SetBounds(208, 424, 96, 24);
            this.Controls.Add(this.colorSourceLabel1);
            this.colorSourceLabel2.SetBounds(308, 424, 96, 24);
            this.Controls.Add(this.colorSourceLabel2);
            this.colorSourceLabel3.SetBounds(408, 424, 96, 24);
            this.Controls.Add(this.colorSourceLabel3);
            this.colorSourceLabel4.SetBounds(508, 424, 96, 24);
            this.Controls.Add(this.colorSourceLabel4);
            this.cwLabel.SetBounds(608, 424, 96, 24);
            this.Controls.Add(this.cwLabel);
            this.digiSelSlider.SetBounds(708, 424, 96, 24);
            this.Controls.Add(this.digiSelSlider);
            this.displaySlider.SetBounds(808, 424, 96, 24);
            this.Controls.Add(this.displaySlider);
            this.dualWatchButton.SetBounds(908, 424, 96, 24);
            this.Controls.Add(this.dualWatchButton);
            this.filterComboBox.SetBounds(8, 452, 96, 24);
            this.Controls.Add(this.filterComboBox);
            this.footerPanel.SetBounds(108, 452, 96, 24);
            this.Controls.Add(this.footerPanel);
            this.ifBandwidthLabel.SetBounds(208, 452, 96, 24);
            this.Controls.Add(this.ifBandwidthLabel);
            this.innerShiftSlider.SetBounds(308, 452, 96, 24);
            this.Controls.Add(this.innerShiftSlider);
            this.leftArrowButton.SetBounds(408, 452, 96, 24);
            this.Controls.Add(this.leftArrowButton);
            this.leftDetailLabel.SetBounds(508, 452, 96, 24);
            this.Controls.Add(this.leftDetailLabel);
            this.leftHeaderLabel.SetBounds(608, 452, 96, 24);
            this.Controls.Add(this.leftHeaderLabel);
            this.leftLabel10.SetBounds(708, 452, 96, 24);
            this.Controls.Add(this.leftLabel10);
            this.leftLabel11.SetBounds(808, 452, 96, 24);
            this.Controls.Add(this.leftLabel11);
            this.leftLabel5.SetBounds(908, 452, 96, 24);
            this.Controls.Add(this.leftLabel5);
            this.leftLabel6.SetBounds(8, 480, 96, 24);
            this.Controls.Add(this.leftLabel6);
            this.leftLabel7.SetBounds(108, 480, 96, 24);
            this.Controls.Add(this.leftLabel7);
            this.leftLabel8.SetBounds(208, 480, 96, 24);
            this.Controls.Add(this.leftLabel8);
            this.leftLabel9.SetBounds(308, 480, 96, 24);
            this.Controls.Add(this.leftLabel9);
            this.leftNoteLabel.SetBounds(408, 480, 96, 24);
            this.Controls.Add(this.leftNoteLabel);
            this.leftSubHeaderLabel.SetBounds(508, 480, 96, 24);
            this.Controls.Add(this.leftSubHeaderLabel);
            this.levelAngularGauge.SetBounds(608, 480, 96, 24);
            this.Controls.Add(this.levelAngularGauge);
            this.levelProgressBar.SetBounds(708, 480, 96, 24);
            this.Controls.Add(this.levelProgressBar);
            this.lockButton.SetBounds(808, 480, 96, 24);
            this.Controls.Add(this.lockButton);
            this.logOptionCheckBox.SetBounds(908, 480, 96, 24);
            this.Controls.Add(this.logOptionCheckBox);
            this.mainPanel.SetBounds(8, 508, 96, 24);
            this.Controls.Add(this.mainPanel);
            this.manualNotchLevelSlider.SetBounds(108, 508, 96, 24);
            this.Controls.Add(this.manualNotchLevelSlider);
            menuItems.DropDownItems.Add(this.menuItemCw);
            menuItems.DropDownItems.Add(this.menuItemDefault);
            menuItems.DropDownItems.Add(this.menuItemFilter);
            menuItems.DropDownItems.Add(this.menuItemIncludeCw);
            menuItems.DropDownItems.Add(this.menuItemMeter);
            menuItems.DropDownItems.Add(this.menuItemMode);
            menuItems.DropDownItems.Add(this.menuItemScan);
            menuItems.DropDownItems.Add(this.menuItemSplit);
            menuItems.DropDownItems.Add(this.menuItemTone);
            this.meterAngularGauge.SetBounds(208, 508, 96, 24);
            this.Controls.Add(this.meterAngularGauge);
            this.meterProgressBar.SetBounds(308, 508, 96, 24);
            this.Controls.Add(this.meterProgressBar);
            this.meterValueGauge.SetBounds(408, 508, 96, 24);
            this.Controls.Add(this.meterValueGauge);
            this.micGainSlider.SetBounds(508, 508, 96, 24);
            this.Controls.Add(this.micGainSlider);
            this.modeLevelSlider.SetBounds(608, 508, 96, 24);
            this.Controls.Add(this.modeLevelSlider);
            this.modeOffsetAngularGauge.SetBounds(708, 508, 96, 24);
            this.Controls.Add(this.modeOffsetAngularGauge);
            this.modeOffsetProgressBar.SetBounds(808, 508, 96, 24);
            this.Controls.Add(this.modeOffsetProgressBar);
            this.modePanel1.SetBounds(908, 508, 96, 24);
            this.Controls.Add(this.modePanel1);
            this.modePanel2.SetBounds(8, 536, 96, 24);
            this.Controls.Add(this.modePanel2);
            this.modePanel3.SetBounds(108, 536, 96, 24);
            this.Controls.Add(this.modePanel3);
            this.modePanel4.SetBounds(208, 536, 96, 24);
            this.Controls.Add(this.modePanel4);
            this.modePanel5.SetBounds(308, 536, 96, 24);
            this.Controls.Add(this.modePanel5);
            this.modePanel6.SetBounds(408, 536, 96, 24);
            this.Controls.Add(this.modePanel6);
            this.modePanel7.SetBounds(508, 536, 96, 24);
            this.Controls.Add(this.modePanel7);
            this.step100Button.SetBounds(608, 536, 96, 24);
            this.Controls.Add(this.step100Button);
            this.step10Button.SetBounds(708, 536, 96, 24);
            this.Controls.Add(this.step10Button);
            this.noiseBlankerCheckBox.SetBounds(808, 536, 96, 24);
            this.Controls.Add(this.noiseBlankerCheckBox);
            this.noiseReductionCheckBox.SetBounds(908, 536, 96, 24);
            this.Controls.Add(this.noiseReductionCheckBox);
            this.noiseSlider.SetBounds(8, 564, 96, 24);
            this.Controls.Add(this.noiseSlider);
            this.panelVfoA.SetBounds(108, 564, 96, 24);
            this.Controls.Add(this.panelVfoA);
            this.panelVfoB.SetBounds(208, 564, 96, 24);
            this.Controls.Add(this.panelVfoB);
            this.passbandOuterTrack.SetBounds(308, 564, 96, 24);
            this.Controls.Add(this.passbandOuterTrack);
            this.pitchSlider.SetBounds(408, 564, 96, 24);
            this.Controls.Add(this.pitchSlider);
            this.rfPowerSlider.SetBounds(508, 564, 96, 24);
            this.Controls.Add(this.rfPowerSlider);
            this.rxAnt1Button.SetBounds(608, 564, 96, 24);
            this.Controls.Add(this.rxAnt1Button);
            this.sendTimeButton.SetBounds(708, 564, 96, 24);
            this.Controls.Add(this.sendTimeButton);
            this.shiftLabel.SetBounds(808, 564, 96, 24);
            this.Controls.Add(this.shiftLabel);
            this.sidebandLabel.SetBounds(908, 564, 96, 24);
            this.Controls.Add(this.sidebandLabel);
            this.signalGauge.SetBounds(8, 592, 96, 24);
            this.Controls.Add(this.signalGauge);
            this.signalProgressBar.SetBounds(108, 592, 96, 24);
            this.Controls.Add(this.signalProgressBar);
            this.sliderHigh.SetBounds(208, 592, 96, 24);
            this.Controls.Add(this.sliderHigh);
            this.sliderLevel.SetBounds(308, 592, 96, 24);
            this.Controls.Add(this.sliderLevel);
            this.sliderLow.SetBounds(408, 592, 96, 24);
            this.Controls.Add(this.sliderLow);
            this.sliderVfoB.SetBounds(508, 592, 96, 24);
            this.Controls.Add(this.sliderVfoB);
            this.speechCheckBox.SetBounds(608, 592, 96, 24);
            this.Controls.Add(this.speechCheckBox);
            this.speedLabel.SetBounds(708, 592, 96, 24);
            this.Controls.Add(this.speedLabel);
            this.speedSlider.SetBounds(808, 592, 96, 24);
            this.Controls.Add(this.speedSlider);
            menuItems.DropDownItems.Add(this.splitMenuItem);
            this.statusCheckBox.SetBounds(908, 592, 96, 24);
            this.Controls.Add(this.statusCheckBox);
            this.statusLabel.SetBounds(8, 620, 96, 24);
            this.Controls.Add(this.statusLabel);
            this.statusLabel2.SetBounds(108, 620, 96, 24);
            this.Controls.Add(this.statusLabel2);
            this.strengthAngularGauge.SetBounds(208, 620, 96, 24);
            this.Controls.Add(this.strengthAngularGauge);
            this.strengthProgressBar.SetBounds(308, 620, 96, 24);
            this.Controls.Add(this.strengthProgressBar);
            this.subReceiverLabel1.SetBounds(408, 620, 96, 24);
            this.Controls.Add(this.subReceiverLabel1);
            this.subReceiverLabel2.SetBounds(508, 620, 96, 24);
            this.Controls.Add(this.subReceiverLabel2);
            this.tunerButton.SetBounds(608, 620, 96, 24);
            this.Controls.Add(this.tunerButton);
            this.valueAngularGauge.SetBounds(708, 620, 96, 24);
            this.Controls.Add(this.valueAngularGauge);
            this.valueProgressBar.SetBounds(808, 620, 96, 24);
            this.Controls.Add(this.valueProgressBar);
            this.vfoLabel1.SetBounds(908, 620, 96, 24);
            this.Controls.Add(this.vfoLabel1);
            this.vfoLabel2.SetBounds(8, 648, 96, 24);
            this.Controls.Add(this.vfoLabel2);
            this.vfoLabel3.SetBounds(108, 648, 96, 24);
            this.Controls.Add(this.vfoLabel3);
            this.vfoLabel4.SetBounds(208, 648, 96, 24);
            this.Controls.Add(this.vfoLabel4);
            this.vfoLabel5.SetBounds(308, 648, 96, 24);
            this.Controls.Add(this.vfoLabel5);
            this.voxDelaySlider.SetBounds(408, 648, 96, 24);
            this.Controls.Add(this.voxDelaySlider);
            this.adjustBox.SetBounds(508, 648, 96, 24);
            this.Controls.Add(this.adjustBox);
            this.signalIndicator.SetBounds(608, 648, 96, 24);
            this.Controls.Add(this.signalIndicator);
            this.busyIndicator.SetBounds(708, 648, 96, 24);
            this.Controls.Add(this.busyIndicator);
            this.colorSourceGroup.SetBounds(808, 648, 96, 24);
            this.Controls.Add(this.colorSourceGroup);
            this.mainTabControl.SetBounds(908, 648, 96, 24);
            this.Controls.Add(this.mainTabControl);
            this.splitButton2.SetBounds(8, 676, 96, 24);
            this.Controls.Add(this.splitButton2);
            this.band20mRecallButton.SetBounds(108, 676, 96, 24);
            this.Controls.Add(this.band20mRecallButton);
            this.band17mRecallButton.SetBounds(208, 676, 96, 24);
            this.Controls.Add(this.band17mRecallButton);
            this.band15mRecallButton.SetBounds(308, 676, 96, 24);
            this.Controls.Add(this.band15mRecallButton);
            this.band12mRecallButton.SetBounds(408, 676, 96, 24);
            this.Controls.Add(this.band12mRecallButton);
            this.band10mRecallButton.SetBounds(508, 676, 96, 24);
            this.Controls.Add(this.band10mRecallButton);
            this.band6mRecallButton.SetBounds(608, 676, 96, 24);
            this.Controls.Add(this.band6mRecallButton);
            this.band4mRecallButton.SetBounds(708, 676, 96, 24);
            this.Controls.Add(this.band4mRecallButton);
            this.panel1.SetBounds(808, 676, 96, 24);
            this.Controls.Add(this.panel1);
            this.button8.SetBounds(908, 676, 96, 24);
            this.Controls.Add(this.button8);
            this.button9.SetBounds(8, 704, 96, 24);
            this.Controls.Add(this.button9);
            this.button10.SetBounds(108, 704, 96, 24);
            this.Controls.Add(this.button10);
            this.button11.SetBounds(208, 704, 96, 24);
            this.Controls.Add(this.button11);
            this.compressionLevelButton.SetBounds(308, 704, 96, 24);
            this.Controls.Add(this.compressionLevelButton);
            this.button13.SetBounds(408, 704, 96, 24);
            this.Controls.Add(this.button13);
            this.button14.SetBounds(508, 704, 96, 24);
            this.Controls.Add(this.button14);
            this.button15.SetBounds(608, 704, 96, 24);
            this.Controls.Add(this.button15);
            this.button16.SetBounds(708, 704, 96, 24);
            this.Controls.Add(this.button16);
            this.button17.SetBounds(808, 704, 96, 24);
            this.Controls.Add(this.button17);
            menuItems.DropDownItems.Add(this.menuItem1);
            this.button18.SetBounds(908, 704, 96, 24);
            this.Controls.Add(this.button18);
            this.cornerKeypadLabel.SetBounds(8, 732, 96, 24);
            this.Controls.Add(this.cornerKeypadLabel);
            this.offsetKeypadLabel.SetBounds(108, 732, 96, 24);
            this.Controls.Add(this.offsetKeypadLabel);
            menuItems.DropDownItems.Add(this.aboutMenuItem);
            menuItems.DropDownItems.Add(this.menuItem3);
            menuItems.DropDownItems.Add(this.menuItem4);
            menuItems.DropDownItems.Add(this.exitMenuItem);
            menuItems.DropDownItems.Add(this.closeMenuItem);
            menuItems.DropDownItems.Add(this.pasteKilohertzMenuItem);
            menuItems.DropDownItems.Add(this.pasteMegahertzMenuItem);
            menuItems.DropDownItems.Add(this.menuItem9);
            menuItems.DropDownItems.Add(this.menuItem10);
            menuItems.DropDownItems.Add(this.menuItem11);
            this.label3.SetBounds(208, 732, 96, 24);
            this.Controls.Add(this.label3);
            this.label4.SetBounds(308, 732, 96, 24);
            this.Controls.Add(this.label4);
            menuItems.DropDownItems.Add(this.sendAMenuItem);
            menuItems.DropDownItems.Add(this.fourthOptionCheck);
            menuItems.DropDownItems.Add(this.channel1MenuItem);
            menuItems.DropDownItems.Add(this.channel2MenuItem);
            this.sendChannelButton.SetBounds(408, 732, 96, 24);
            this.Controls.Add(this.sendChannelButton);
            menuItems.DropDownItems.Add(this.band70cmMenuItem);
            menuItems.DropDownItems.Add(this.band23cmMenuItem);
            menuItems.DropDownItems.Add(this.keyerTypeMenuItem);
            menuItems.DropDownItems.Add(this.inputOutputMenuItem);
            menuItems.DropDownItems.Add(this.firstMeterMenuItem);
            menuItems.DropDownItems.Add(this.fifthMeterMenuItem);
            menuItems.DropDownItems.Add(this.sixthMeterMenuItem);
            this.slider1.SetBounds(508, 732, 96, 24);
            this.Controls.Add(this.slider1);
            this.slider2.SetBounds(608, 732, 96, 24);
            this.Controls.Add(this.slider2);
            this.volumeTrackBar.SetBounds(708, 732, 96, 24);
            this.Controls.Add(this.volumeTrackBar);
            menuItems.DropDownItems.Add(this.menuItem22);
            menuItems.DropDownItems.Add(this.menuItem23);
            this.afcButton.SetBounds(808, 732, 96, 24);
            this.Controls.Add(this.afcButton);
            this.startPollingButton.SetBounds(908, 732, 96, 24);
            this.Controls.Add(this.startPollingButton);
            menuItems.DropDownItems.Add(this.thirdOptionCheck);
            menuItems.DropDownItems.Add(this.channel3MenuItem);
            menuItems.DropDownItems.Add(this.channel4MenuItem);
            menuItems.DropDownItems.Add(this.channel5MenuItem);
            menuItems.DropDownItems.Add(this.channel6MenuItem);
            menuItems.DropDownItems.Add(this.channel7MenuItem);
            menuItems.DropDownItems.Add(this.channel8MenuItem);
            menuItems.DropDownItems.Add(this.channel9MenuItem);
            menuItems.DropDownItems.Add(this.channel10MenuItem);
            menuItems.DropDownItems.Add(this.menuItem32);
            menuItems.DropDownItems.Add(this.MenuItem37);
            menuItems.DropDownItems.Add(this.MenuItem38);
            menuItems.DropDownItems.Add(this.MenuItem39);
            this.mainTabControl.TabPages.AddRange(new TabPage[] { this.tabPage1, this.tabPage2, this.tabPage3, this.tabPage4 });
            menuStrip.Items.Add(menuItems);
            this.MainMenuStrip = menuStrip;
            this.Controls.Add(menuStrip);
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.band20mRecallButton.Click += new System.EventHandler(this.OnBand20mClick);
            this.band17mRecallButton.Click += new System.EventHandler(this.OnBand17mClick);
            this.band15mRecallButton.Click += new System.EventHandler(this.OnBand15mClick);
            this.band12mRecallButton.Click += new System.EventHandler(this.OnBand12mClick);
            this.band10mRecallButton.Click += new System.EventHandler(this.OnBand10mClick);
            this.band6mRecallButton.Click += new System.EventHandler(this.OnBand6mClick);
            this.band4mRecallButton.Click += new System.EventHandler(this.OnBand4mClick);
            this.VfoAFrequencyBox.MouseUp += new MouseEventHandler(this.OnFrequencyMouseUp);
            this.panel1.Paint += new PaintEventHandler(this.OnSignalPaint);
            this.connectButton.Click += new System.EventHandler(this.OnConnectClick);
            this.antennaButton.Click += new System.EventHandler(this.CycleAntenna);
            this.rxAnt1Button.Click += new System.EventHandler(this.ToggleSpeech);
            this.PreAmpButton.Click += new System.EventHandler(this.HandleClick);
            this.attenuatorButton.Click += new System.EventHandler(this.OnAttenuatorClick);
            this.TunerPrimaryButton.Click += new System.EventHandler(this.ToggleTuner);
            this.ToggleButton.Click += new System.EventHandler(this.ApplyAlternateButtonStyle);
            this.IpButton.Click += new System.EventHandler(this.ToggleIp);
            this.panelVfoA.Click += new System.EventHandler(this.SelectVfoAFromModes);
            this.panelVfoB.Click += new System.EventHandler(this.SelectVfoBFromModes);
            this.menuItemMode.Click += new System.EventHandler(this.ToggleDualWatch);
            this.vfoBButton.Click += new System.EventHandler(this.OnVfoSwapClick);
            this.statusCheckBox.CheckedChanged += new System.EventHandler(this.CopyVfo);
            this.splitButton2.Click += new System.EventHandler(this.ToggleSplitButton);
            this.step1Button.Click += new System.EventHandler(this.SelectStep1);
            this.step10Button.Click += new System.EventHandler(this.SelectStep10);
            this.step100Button.Click += new System.EventHandler(this.SelectStep100);
            this.button8.Click += new System.EventHandler(this.OnSpareButtonOneClick);
            this.button9.Click += new System.EventHandler(this.OnSpareButtonTwoClick);
            this.noiseReductionCheckBox.CheckedChanged += new System.EventHandler(this.OnNoiseReductionCheckedChanged);
            this.logOptionCheckBox.CheckedChanged += new System.EventHandler(this.OnNoiseBlankerCheckedChanged);
            this.button10.Click += new System.EventHandler(this.OnSpareButtonThreeClick);
            this.button11.Click += new System.EventHandler(this.OnSpareButtonFourClick);
            this.MonitorCheckBox.CheckedChanged += new System.EventHandler(this.OnMonitorCheckedChanged);
            this.compressionLevelButton.Click += new System.EventHandler(this.OnCompressionLevelClick);
            this.button13.Click += new System.EventHandler(this.OnSpareButtonFiveClick);
            this.button14.Click += new System.EventHandler(this.OnSpareButtonSixClick);
            this.button15.Click += new System.EventHandler(this.OnSpareButtonSevenClick);
            this.button16.Click += new System.EventHandler(this.OnSpareButtonEightClick);
            this.button17.Click += new System.EventHandler(this.OnSpareButtonNineClick);
            this.usbButton.Click += new System.EventHandler(this.UsbButtonClick);
            this.lsbButton.Click += new System.EventHandler(this.LsbButtonClick);
            this.cwButton.Click += new System.EventHandler(this.CwButtonClick);
            this.cwrButton.Click += new System.EventHandler(this.CwrButtonClick);
            this.amButton.Click += new System.EventHandler(this.AmButtonClick);
            this.fmButton.Click += new System.EventHandler(this.FmButtonClick);
            this.pskrButton.Click += new System.EventHandler(this.DigitalButtonClick);
            this.dataModeButton.Click += new System.EventHandler(this.CycleDataMode);
            this.pskButton.Click += new System.EventHandler(this.OnPskButtonClick);
            this.rttyrButton.Click += new System.EventHandler(this.OnRttyrButtonClick);
            this.rttyButton.Click += new System.EventHandler(this.OnRttyButtonClick);
            this.agcButton.Click += new System.EventHandler(this.CycleAgc);
            this.autoNotchCheckBox.CheckedChanged += new System.EventHandler(this.UpdateAutoNotch);
            this.menuItem1.Click += new System.EventHandler(this.OnPlaceholderEvent);
            this.button18.Click += new System.EventHandler(this.OnSpareEvent);
            this.VoxButton.Click += new System.EventHandler(this.ToggleVox);
            this.BandwidthButton.Click += new System.EventHandler(this.CycleTxBandwidth);
            this.autoUpdateMenuItem.Click += new System.EventHandler(this.ToggleRit);
            this.StepUpButton.Click += new System.EventHandler(this.ToggleXit);
            this.FormClosing += new FormClosingEventHandler(this.HandleShutdown);
            this.cornerKeypadLabel.MouseDown += new MouseEventHandler(this.ShowKeypadOnClick);
            this.offsetKeypadLabel.MouseDown += new MouseEventHandler(this.OpenKeypadOnMouseDown);
            this.aboutMenuItem.Click += new System.EventHandler(this.OpenAboutDialog);
            this.menuItem3.Click += new System.EventHandler(this.OpenHelpLink);
            this.menuItem4.Click += new System.EventHandler(this.OpenWebsite);
            this.exitMenuItem.Click += new System.EventHandler(this.ConfirmExit);
            this.closeMenuItem.Click += new System.EventHandler(this.CloseClick);
            this.Load += new System.EventHandler(this.OnFormLoad2);
            this.pasteKilohertzMenuItem.Click += new System.EventHandler(this.PasteKilohertz);
            this.pasteMegahertzMenuItem.Click += new System.EventHandler(this.PasteMegahertz);
            this.freqMenuItem.Click += new System.EventHandler(this.ToggleImportWindow);
            this.controlResetItem.Click += new System.EventHandler(this.ToggleKeyerMemoryWindow);
            this.ScopeMenuEntry.Click += new System.EventHandler(this.ToggleMacroWindow);
            this.channelResetItem.Click += new System.EventHandler(this.TogglePageCacheWindow);
            this.backgroundPanel.Click += new System.EventHandler(this.SendBackgroundToBack);
            this.scopeMenuItem.Click += new System.EventHandler(this.ToggleScope);
            this.icomSpectrumMenuItem.Click += new System.EventHandler(this.ToggleSpectrum);
            this.controlMenuItem.Click += new System.EventHandler(this.ToggleControl);
            this.clMenuItem.Click += new System.EventHandler(this.ToggleSpotWindow);
            this.audioFftMenuItem.Click += new System.EventHandler(this.ToggleChannel);
            this.audioScopeMenuItem.Click += new System.EventHandler(this.ToggleLog);
            this.VfoAFrequencyBox.MouseDown += new MouseEventHandler(this.OnFrequencyMouseDown);
            this.upButton.Click += new System.EventHandler(this.OnSpinUp);
            this.downButton.Click += new System.EventHandler(this.OnSpinDown);
            this.acceptButton.Click += new System.EventHandler(this.OnSpinUpAlt);
            this.cancelButton.Click += new System.EventHandler(this.OnSpinDownAlt);
            this.VfoAFrequencyBox.KeyDown += new KeyEventHandler(this.OnFrequencyKeyDown);
            this.vfoBFrequencyBox.MouseDown += new MouseEventHandler(this.HandleMouseDown);
            this.vfoBFrequencyBox.KeyDown += new KeyEventHandler(this.HandleKeyDown);
            this.menuItem9.Click += new System.EventHandler(this.UpdateK3ScopeMenu);
            this.menuItem10.Click += new System.EventHandler(this.OpenHelpLink2);
            this.menuItem11.Click += new System.EventHandler(this.OpenManualLink);
            this.MeterOneItem.Click += new System.EventHandler(this.ShowMeterOne);
            this.MeterTwoItem.Click += new System.EventHandler(this.ShowMeterTwo);
            this.MeterThreeItem.Click += new System.EventHandler(this.ShowMeterThree);
            this.MeterFourItem.Click += new System.EventHandler(this.ShowMeterFour);
            this.MeterFiveItem.Click += new System.EventHandler(this.ShowMeterFive);
            this.MeterSixItem.Click += new System.EventHandler(this.ShowMeterSix);
            this.MeterOnePanel.Click += new System.EventHandler(this.SelectMeterOne);
            this.MeterFivePanel.Click += new System.EventHandler(this.SelectMeterFive);
            this.MeterTwoPanel.Click += new System.EventHandler(this.SelectMeterTwo);
            this.MeterThreePanel.Click += new System.EventHandler(this.SelectMeterThree);
            this.MeterSixPanel.Click += new System.EventHandler(this.SelectMeterSix);
            this.MeterFourPanel.Click += new System.EventHandler(this.SelectMeterFour);
            this.ToggleWindowItem.Click += new System.EventHandler(this.ToggleMeterWindow);
            this.label3.MouseDown += new MouseEventHandler(this.OnTuneMouseDown);
            this.label4.MouseDown += new MouseEventHandler(this.OnTuneMouseUp);
            this.CompressionCheckBox.CheckedChanged += new System.EventHandler(this.OnCompressionCheckedChanged);
            this.sendAMenuItem.Click += new System.EventHandler(this.ToggleSendA);
            this.fourthOptionCheck.Click += new System.EventHandler(this.ToggleSendB);
            this.actionButton.Click += new System.EventHandler(this.UpdateButtonState);
            this.dataFilterAButton.Click += new System.EventHandler(this.SendPanelVfoAToBack);
            this.dataFilterBButton.Click += new System.EventHandler(this.SendPanelVfoBToBack);
            this.channel1MenuItem.Click += new System.EventHandler(this.ApplyChannel1);
            this.channel2MenuItem.Click += new System.EventHandler(this.ApplyChannel2);
            this.sendChannelButton.Click += new System.EventHandler(this.OnChannelChanged);
            this.channelComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnChannelClosing);
            this.bandwidthComboBox.Validating += new System.ComponentModel.CancelEventHandler(this.OnBandwidthClosing);
            this.bandwidthComboBox.SelectedIndexChanged += new System.EventHandler(this.OnAttenuatorSelectionChanged);
            this.lockButton.Click += new System.EventHandler(this.OnLockToggled);
            this.breakInButton.MouseDown += new MouseEventHandler(this.OnBreakInMouseDown);
            this.bandwidthSlider.ValueChanged += new System.EventHandler(this.OnBandwidthUpdated);
            this.menuItemFilter.Click += new System.EventHandler(this.ApplyFilterForMode);
            this.band2mButton.Click += new System.EventHandler(this.OnBand2mClick);
            this.band70cmMenuItem.Click += new System.EventHandler(this.OnBand70cmClick);
            this.band23cmMenuItem.Click += new System.EventHandler(this.OnBand23cmClick);
            this.keyerTypeMenuItem.Click += new System.EventHandler(this.CycleKeyerType);
            this.inputOutputMenuItem.Click += new System.EventHandler(this.ToggleChildForm);
            this.filterResetButton.Click += new System.EventHandler(this.ToggleTrackingButton);
            this.Load += new System.EventHandler(this.LoadColorsAndMacro);
            this.firstMeterMenuItem.Click += new System.EventHandler(this.SelectFirstMeter);
            this.menuItemTone.Click += new System.EventHandler(this.SelectSecondMeter);
            this.menuItemScan.Click += new System.EventHandler(this.SelectThirdMeter);
            this.menuItemSplit.Click += new System.EventHandler(this.SelectFourthMeter);
            this.fifthMeterMenuItem.Click += new System.EventHandler(this.SelectFifthMeter);
            this.sixthMeterMenuItem.Click += new System.EventHandler(this.SelectSixthMeter);
            this.menuItemDefault.Click += new System.EventHandler(this.HandleDefaultMenuClick);
            this.menuItemCw.Click += new System.EventHandler(this.HandleSwitchMeterClick);
            this.menuItemIncludeCw.Click += new System.EventHandler(this.HandleIncludeCwClick);
            this.colorSlider.Scroll += new ScrollEventHandler(this.HandleVfoASliderScroll);
            this.sliderLevel.Scroll += new ScrollEventHandler(this.HandleVolumeSliderScroll);
            this.sliderHigh.Scroll += new ScrollEventHandler(this.HandleRfGainSliderScroll);
            this.sliderLow.Scroll += new ScrollEventHandler(this.HandleSquelchSliderScroll);
            this.frequencySlider.Scroll += new ScrollEventHandler(this.HandleItFrequencySliderScroll);
            this.sliderVfoB.Scroll += new ScrollEventHandler(this.HandleVfoBSliderScroll);
            this.rfPowerSlider.Scroll += new ScrollEventHandler(this.OnPowerTrackScroll);
            this.modeLevelSlider.Scroll += new ScrollEventHandler(this.OnModeTrackScroll);
            this.MonitorSlider.Scroll += new ScrollEventHandler(this.OnMonitorLevelTrackScroll);
            this.CompressionSlider.Scroll += new ScrollEventHandler(this.OnCompressionLevelTrackScroll);
            this.VoxGainSlider.Scroll += new ScrollEventHandler(this.OnVoxGainTrackScroll);
            this.antivoxGainSlider.Scroll += new ScrollEventHandler(this.OnAntiVoxGainTrackScroll);
            this.voxDelaySlider.Scroll += new ScrollEventHandler(this.OnVoxDelayTrackScroll);
            this.pitchSlider.Scroll += new ScrollEventHandler(this.OnCwPitchTrackScroll);
            this.speedSlider.Scroll += new ScrollEventHandler(this.OnCwSpeedTrackScroll);
            this.innerShiftSlider.Scroll += new ScrollEventHandler(this.OnPtInnerTrackScroll);
            this.displaySlider.Scroll += new ScrollEventHandler(this.OnPtOuterTrackScroll);
            this.NoiseBlankerDepthSlider.Scroll += new ScrollEventHandler(this.OnNoiseDepthTrackScroll);
            this.NoiseBlankerWidthSlider.Scroll += new ScrollEventHandler(this.OnNoiseWidthTrackScroll);
            this.NoiseBlankerSlider.Scroll += new ScrollEventHandler(this.OnNoiseBlankerLevelTrackScroll);
            this.noiseSlider.Scroll += new ScrollEventHandler(this.OnDigiSelLevelTrackScroll);
            this.NoiseReductionSlider.Scroll += new ScrollEventHandler(this.OnNoiseReductionLevelTrackScroll);
            this.manualNotchLevelSlider.Scroll += new ScrollEventHandler(this.OnManualNotchTrackScroll);
            this.apfPositionSlider.Scroll += new ScrollEventHandler(this.OnApfPositionTrackScroll);
            this.apfLevelSlider.Scroll += new ScrollEventHandler(this.OnApfLevelTrackScroll);
            this.bandwidthSlider.Scroll += new ScrollEventHandler(this.OnIfFilterWidthTrackScroll);
            this.muteMenuItem.Click += new System.EventHandler(this.ToggleScanningWindow);
            this.consoleMenuItem.Click += new System.EventHandler(this.ToggleSecondaryWindow);
            this.menuItem22.Click += new System.EventHandler(this.ShowSystemInfo);
            this.menuItem23.Click += new System.EventHandler(this.RefreshSystemInfo);
            this.splitButton.Click += new System.EventHandler(this.ToggleSatelliteMode);
            this.afcButton.Click += new System.EventHandler(this.ToggleAfc);
            this.autoPollCheckBox.CheckedChanged += new System.EventHandler(this.OnAutoPollCheckedChanged);
            this.scanIntervalCheckBox.CheckedChanged += new System.EventHandler(this.OnScanIntervalClick);
            this.startPollingButton.Click += new System.EventHandler(this.OnStartPollingClick);
            this.mainPanel.Click += new System.EventHandler(this.OnMainPanelClick);
            this.bandPanelSecondary.Click += new System.EventHandler(this.OnSecondaryPanelClick);
            this.tv2200Button.Click += new System.EventHandler(this.ApplyTv2200Settings);
            this.thirdOptionCheck.Click += new System.EventHandler(this.LogStreamCounters);
            this.tv13Button.Click += new System.EventHandler(this.OnTv13Click);
            this.tv9Button.Click += new System.EventHandler(this.OnTv9Click);
            this.tv6cmButton.Click += new System.EventHandler(this.OnTv6cmClick);
            this.tv3Button.Click += new System.EventHandler(this.OnTv3Click);
            this.tv47Button.Click += new System.EventHandler(this.OnTv47Click);
            this.KeyDown += new KeyEventHandler(this.OnArrowKeyDown);
            this.channel3MenuItem.Click += new System.EventHandler(this.ApplyChannel3);
            this.channel4MenuItem.Click += new System.EventHandler(this.ApplyChannel4);
            this.channel5MenuItem.Click += new System.EventHandler(this.ApplyChannel5);
            this.channel6MenuItem.Click += new System.EventHandler(this.ApplyChannel6);
            this.channel7MenuItem.Click += new System.EventHandler(this.ApplyChannel7);
            this.channel8MenuItem.Click += new System.EventHandler(this.ApplyChannel8);
            this.channel9MenuItem.Click += new System.EventHandler(this.ApplyChannel9);
            this.channel10MenuItem.Click += new System.EventHandler(this.ApplyChannel10);
            this.speechCheckBox.CheckedChanged += new System.EventHandler(this.OnDigiSelCheckedChanged);
            this.contextMenu1.Opening += new System.ComponentModel.CancelEventHandler(this.PopulateAgcTcItems);
            this.filterComboBox.SelectedIndexChanged += new System.EventHandler(this.OnAgcTcSelectionChanged);
            this.KeyDown += new KeyEventHandler(this.HandleKeyDown2);
            this.KeyUp += new KeyEventHandler(this.HandleKeyUp);
            this.menuItem32.Click += new System.EventHandler(this.HandleNoOp);
            this.MacroButton1.Click += new System.EventHandler(this.RunMacro1);
            this.macroButton2.Click += new System.EventHandler(this.RunMacro2);
            this.macroButton3.Click += new System.EventHandler(this.RunMacro3);
            this.macroButton4.Click += new System.EventHandler(this.RunMacro4);
            this.macroButton5.Click += new System.EventHandler(this.RunMacro5);
            this.macroButton6.Click += new System.EventHandler(this.RunMacro6);
            this.macroButton7.Click += new System.EventHandler(this.RunMacro7);
            this.macroButton8.Click += new System.EventHandler(this.RunMacro8);
            this.macroButton9.Click += new System.EventHandler(this.RunMacro9);
            this.macroButton10.Click += new System.EventHandler(this.RunMacro10);
            this.macroButton11.Click += new System.EventHandler(this.RunMacro11);
            this.macroButton12.Click += new System.EventHandler(this.RunMacro12);
            this.macroButton13.Click += new System.EventHandler(this.RunMacro13);
            this.macroButton14.Click += new System.EventHandler(this.RunMacro14);
            this.macroButton15.Click += new System.EventHandler(this.RunMacro15);
            this.macroButton16.Click += new System.EventHandler(this.RunMacro16);
            this.macroButton17.Click += new System.EventHandler(this.RunMacro17);
            this.macroButton18.Click += new System.EventHandler(this.RunMacro18);
            this.macroButton19.Click += new System.EventHandler(this.RunMacro19);
            this.macroButton20.Click += new System.EventHandler(this.RunMacro20);
            this.MenuItem37.Click += new System.EventHandler(this.LoadMacroFile);
            this.MenuItem38.Click += new System.EventHandler(this.HandleMacroLabelsRefresh);
            this.MenuItem39.Click += new System.EventHandler(this.OpenMacroSettings);
            this.buttonTv630.Click += new System.EventHandler(this.OnTv630Click);
            this.buttonTv6.Click += new System.EventHandler(this.OnTv6Click);
            this.buttonTv4.Click += new System.EventHandler(this.OnTv4Click);
            this.buttonTv2.Click += new System.EventHandler(this.OnTv2Click);
            this.buttonTv70.Click += new System.EventHandler(this.OnTv70Click);
            this.buttonTv23.Click += new System.EventHandler(this.OnTv23Click);
            this.band160mButton.Click += new System.EventHandler(this.OnBand160mClick);
            this.band80mButton.Click += new System.EventHandler(this.OnBand80mClick);
            this.band60mButton.Click += new System.EventHandler(this.OnBand60mClick);
            this.band40mButton.Click += new System.EventHandler(this.OnBand40mClick);
            this.band30mButton.Click += new System.EventHandler(this.OnBand30mClick);
            // The step items set VFO B from the VFO A frequency, so they open from its box.
            var stepMenu = new ContextMenuStrip();
            stepMenu.Items.Add("+1 kHz", null, this.UpOneKilohertz);
            stepMenu.Items.Add("+3 kHz", null, this.UpThreeKilohertz);
            stepMenu.Items.Add("+5 kHz", null, this.UpFiveKilohertz);
            stepMenu.Items.Add("+10 kHz", null, this.UpTenKilohertz);
            stepMenu.Items.Add("-1 kHz", null, this.DownOneKilohertz);
            stepMenu.Items.Add("-3 kHz", null, this.DownThreeKilohertz);
            stepMenu.Items.Add("-5 kHz", null, this.DownFiveKilohertz);
            stepMenu.Items.Add("-10 kHz", null, this.DownTenKilohertz);
            this.VfoAFrequencyBox.ContextMenuStrip = stepMenu;
            this.VfoAFrequencyBox.ContextMenu = null; // Mono's text box shows its own edit menu first
            this.splitMenuItem.Click += new System.EventHandler(this.ToggleSplit2);
            menuItems.DropDownOpened += new System.EventHandler(this.SyncSplitMenuEnabled);
            this.muteCheckBox.Click += new System.EventHandler(this.ToggleMute);
            this.rfPowerSlider.MouseHover += new System.EventHandler(this.ShowRfPowerTip);
            this.startAutoStartButton = new Button();
            this.startAutoStartButton.Name = "startAutoStartButton";
            this.startAutoStartButton.Text = "startAutoStartButton";
            this.startAutoStartButton.SetBounds(8, 760, 96, 24);
            this.Controls.Add(this.startAutoStartButton);
            this.startAutoStartButton.Click += new System.EventHandler(this.StartAutoStart);
            this.stopAutoStartButton = new Button();
            this.stopAutoStartButton.Name = "stopAutoStartButton";
            this.stopAutoStartButton.Text = "stopAutoStartButton";
            this.stopAutoStartButton.SetBounds(108, 760, 96, 24);
            this.Controls.Add(this.stopAutoStartButton);
            this.stopAutoStartButton.Click += new System.EventHandler(this.StopAutoStart);
            this.tv76Button.Click += new System.EventHandler(this.ApplyTv76Settings);
            this.tv24Button.Click += new System.EventHandler(this.ApplyTv24Settings);
            this.tv2mmButton.Click += new System.EventHandler(this.ApplyTv2mmSettings);
            this.tv1mmButton.Click += new System.EventHandler(this.ApplyTv1mmSettings);
            this.tv12mButton.Click += new System.EventHandler(this.ApplyTv12mSettings);
            this.KeyPreview = true;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(1016, 720);
            this.Name = "MainForm4";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
