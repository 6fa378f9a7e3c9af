/*
 * Restores a spectrum-scope form's state from saved application settings. The Shown handler
 * applies skin colours and button states, then reads the radio mode from `_parent` to choose the
 * voice or digital tune step and snap options. It also restores splitter and memory labels, resets
 * zoom once, adds the UDP broadcast and Center/Fixed controls at runtime, and creates two empty
 * data tables. `loadSpectrumDefaults` checks the sampling rate against the panadapter type and
 * wires the FFT chain. It then sets the window title and copies gain, offset, colour, waterfall,
 * spot and crosshair settings into fields and scope objects used elsewhere in the class.
 */
using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Data;
using System.Net.Sockets;
using System.Threading;
using System.Drawing;


namespace WelveTor
{
    public partial class IcomSpectrumScope192000 : Form
    {
        /// <summary>
        /// Runs when the form is first displayed and rebuilds its UI state from settings. It relies
        /// on `_parent`, `_toolTip` and `_udpSpectrumBroadcast` already being set, since it calls
        /// into each of them.
        /// </summary>
        private void KX3SpectrumScope_Shown(object sender, EventArgs e)
        {
            Color[] res = new Color[4];
            // The array from the previous line is replaced by whatever `LoadSkin` returns. Only
            // entries 0 and 1 are read: 0 becomes the selected-button colour and 1 the unselected
            // one.
            res = Skins.LoadSkin(backPanel);

            selectedButtonColor = res[0];
            unselectedButtonColor = res[1];
            splitContainer1.BackColor = Color.Black;


            // Pan starts as the active mouse mode. The active button is drawn Standard in the
            // selected colour and the inactive one Popup in the unselected colour, and marker A/B
            // below follow the same convention.
            mousePanBTN.ForeColor = selectedButtonColor;
            mousePanBTN.FlatStyle = FlatStyle.Standard;
            mouseZoomBTN.ForeColor = unselectedButtonColor;
            mouseZoomBTN.FlatStyle = FlatStyle.Popup;

            mkrABTN.ForeColor = selectedButtonColor;
            mkrABTN.FlatStyle = FlatStyle.Standard;
            mkrBBTN.ForeColor = unselectedButtonColor;
            mkrBBTN.FlatStyle = FlatStyle.Popup;



            // The scope and the waterfall send wheel events to the same handler, so the wheel acts
            // the same over either view.
            this.scope1.MouseWheel += new MouseEventHandler(scope1_MouseWheel);
            this.waterfall1.MouseWheel += new MouseEventHandler(scope1_MouseWheel);

            // Blocks the UI thread for one second before settings are read and the parent is
            // queried, so the form neither repaints nor takes input in that time.
            Thread.Sleep(1000);

            icomModel = WelveTor.Properties.Settings.Default.IcomModel;

            // The mode string picks the branch below: the six listed modes use the voice settings,
            // and any other string, including an empty one, takes the digital branch.
            string mode = _parent.getRadioMode();

            // Both snap fields are loaded raw here, and only the one for the current branch is
            // then normalised to "1000", "100" or "OFF". The other keeps the raw setting text.
            qsyDigital = WelveTor.Properties.Settings.Default.QSY_Digital;
            qsyVoice = WelveTor.Properties.Settings.Default.QSY_Voice;

            if ((mode == "LSB") || (mode == "USB") || (mode == "AM") || (mode == "FM") || (mode == "WFM") || (mode == "DV"))
            {
                // Voice mode
                wheelTuneIncrement = WelveTor.Properties.Settings.Default.TuneIncrementVoice;
                // A saved step of 50 is raised to 100, so a saved 50 ends up checking the 100 Hz
                // menu item.
                if (wheelTuneIncrement == 50) wheelTuneIncrement = 100;

                // The snap setting is a string. "1000" checks the 1 kHz item and "100" checks the
                // 100 Hz item. Any other text, such as "10" or "", unchecks both and stores "OFF".
                if (WelveTor.Properties.Settings.Default.QSY_Voice == "1000")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = true;
                    qsyVoice = "1000";
                }
                else if (WelveTor.Properties.Settings.Default.QSY_Voice == "100")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = true;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                    qsyVoice = "100";
                }
                else
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                    qsyVoice = "OFF";
                }
            }
            else
            {
                // Digital
                wheelTuneIncrement = WelveTor.Properties.Settings.Default.TuneIncrementDigital;
                if (wheelTuneIncrement == 50) wheelTuneIncrement = 100;

                // Same snap mapping as the voice branch, applied to the digital setting and
                // `qsyDigital`.
                if (WelveTor.Properties.Settings.Default.QSY_Digital == "1000")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = true;
                    qsyDigital = "1000";
                }
                else if (WelveTor.Properties.Settings.Default.QSY_Digital == "100")
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = true;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                    qsyDigital = "100";
                }
                else
                {
                    sQYSnapToNearest100HzToolStripMenuItem.Checked = false;
                    sQYSnapToNearest1kHzToolStripMenuItem.Checked = false;
                    qsyDigital = "OFF";
                }
            }


            // Values 1, 10, 100, 500, 1000, 5000, 9000 and 10000 each check exactly one step item
            // and uncheck the rest. A value outside these cases matches no case, so every item
            // keeps its designer state. For example, a saved 2500 changes nothing.
            switch (wheelTuneIncrement)
            {
                case 1:
                    hz1ToolStripMenuItem.Checked = true;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 10:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = true;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 50:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 100:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = true;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 500:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = true;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 1000:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = true;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 5000:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = true;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 9000:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = true;
                    kHz10ToolStripMenuItem.Checked = false;
                    break;
                case 10000:
                    hz1ToolStripMenuItem.Checked = false;
                    hz10ToolStripMenuItem.Checked = false;
                    hz500ToolStripMenuItem.Checked = false;
                    hz100ToolStripMenuItem.Checked = false;
                    kHz1ToolStripMenuItem.Checked = false;
                    kHz5ToolStripMenuItem.Checked = false;
                    kHz9ToolStripMenuItem.Checked = false;
                    kHz10ToolStripMenuItem.Checked = true;
                    break;
            }

            // Restores the divider position between the scope and waterfall panes from the saved
            // pixel distance.
            splitContainer1.SplitterDistance = WelveTor.Properties.Settings.Default.spectrumSplitSize;

            // The ten memory button captions come directly from their saved labels; an empty label
            // gives an empty caption.
            m1BTN.Text = WelveTor.Properties.Settings.Default.Scope1LBL;
            m2BTN.Text = WelveTor.Properties.Settings.Default.Scope2LBL;
            m3BTN.Text = WelveTor.Properties.Settings.Default.Scope3LBL;
            m4BTN.Text = WelveTor.Properties.Settings.Default.Scope4LBL;
            m5BTN.Text = WelveTor.Properties.Settings.Default.Scope5LBL;
            m6BTN.Text = WelveTor.Properties.Settings.Default.Scope6LBL;
            m7BTN.Text = WelveTor.Properties.Settings.Default.Scope7LBL;
            m8BTN.Text = WelveTor.Properties.Settings.Default.Scope8LBL;
            m9BTN.Text = WelveTor.Properties.Settings.Default.Scope9LBL;
            m10BTN.Text = WelveTor.Properties.Settings.Default.Scope10LBL;

            // The zoom reset runs at most once per instance while it succeeds. `firstReset` is
            // cleared only if `PerformClick` returns normally, so a thrown exception is swallowed
            // and leaves the flag true for a later call of this handler.
            if (firstReset) 
            {


                try
                {
                    resetZoomBTN.PerformClick();
                    firstReset = false;
                }
                catch (Exception ex) { }
            }

            // One `ContextMenu` instance is shared by `controlPanelBTN` and `udpCB`, so
            // right-clicking either one offers the same single item and the same click handler.
            ContextMenu b = new ContextMenu();
            b.MenuItems.Add("Open UDP Broadcast Controls", new EventHandler(udpContextMenuItem1_Click));
            controlPanelBTN.ContextMenu = b;
            _toolTip.SetToolTip(this.controlPanelBTN, "Right click to open the UDP Broadcast controls");

            // The UDP checkbox is built in code and placed relative to `label9`: 110 pixels to its
            // left at y 24. If `label9` sits at x 500, the box goes to (390, 24).
            udpCB = new CheckBox();
            udpCB.AutoSize = true;
            udpCB.CheckAlign = ContentAlignment.MiddleRight;
            int udpx = label9.Location.X;
            udpCB.Location = new Point(udpx - 110, 24);
            udpCB.Anchor = AnchorStyles.Bottom;
            udpCB.Anchor = AnchorStyles.Right;
            udpCB.BackColor = Color.Transparent;
            udpCB.ForeColor = SystemColors.ControlLight;
            udpCB.Text = "UDP-B";
            udpCB.ContextMenu = b;
            _toolTip.SetToolTip(this.udpCB, "Right click to open the UDP Broadcast controls");
            panel4.Controls.Add(udpCB);
            udpCB.Click += new EventHandler(udpCB_Click);

            // The broadcaster connects using the saved stream name before the frame-rate setting
            // is read below.
            _udpSpectrumBroadcast.Connect(WelveTor.Properties.Settings.Default.UDP_StreamName);
            udp_FrameRate = WelveTor.Properties.Settings.Default.UDP_FrameRate;

            // Maps the saved frame-rate text to `frameCounter`: "Full" gives 0, "5" gives 2, "3"
            // gives 4 and "1" gives 8. Any other string leaves `frameCounter` unchanged.
            switch (udp_FrameRate)
            {
                case "Full":
                    frameCounter = 0;
                    break;
                case "5":
                    frameCounter = 2;
                    break;
                case "3":
                    frameCounter = 4;
                    break;
                case "1":
                    frameCounter = 8;
                    break;
            }


            modelOfIcom = WelveTor.Properties.Settings.Default.modelOfIcom;
            miniInterface = WelveTor.Properties.Settings.Default.MiniInterface;

            // The Center and Fixed buttons are created hidden and, like `udpCB`, are placed
            // relative to `label9`: Center at (x-168, 14) and Fixed at (x-174, 34). Both are added
            // to `panel4`, so they form one group where checking one unchecks the other.
            scopeModeCenterRB = new RadioButton();
            scopeModeFixedRB = new RadioButton();

            scopeModeCenterRB.Visible = false;
            scopeModeFixedRB.Visible = false;


            scopeModeCenterRB.AutoSize = true;
            scopeModeFixedRB.AutoSize = true;

            int x = label9.Location.X;

            scopeModeCenterRB.Location = new Point(x - 168, 14);
            scopeModeFixedRB.Location = new Point(x - 174, 34);

            scopeModeCenterRB.Anchor = AnchorStyles.Bottom;
            scopeModeCenterRB.Anchor = AnchorStyles.Right;
            scopeModeFixedRB.Anchor = AnchorStyles.Bottom;
            scopeModeFixedRB.Anchor = AnchorStyles.Right;

            scopeModeCenterRB.BackColor = Color.Transparent;
            scopeModeCenterRB.ForeColor = SystemColors.ControlLight;

            scopeModeFixedRB.BackColor = Color.Transparent;
            scopeModeFixedRB.ForeColor = SystemColors.ControlLight;

            scopeModeCenterRB.Text = "Center";
            scopeModeFixedRB.Text = "Fixed";

            panel4.Controls.Add(scopeModeCenterRB);
            panel4.Controls.Add(scopeModeFixedRB);

            // Center is checked in code before the Click handlers are attached, and setting
            // `Checked` does not raise Click, so neither mode handler runs during startup.
            scopeModeCenterRB.Checked = true;

            scopeModeCenterRB.Click += new EventHandler(scopeModeCenterRB_Click);
            scopeModeFixedRB.Click += new EventHandler(scopeModeFixedRB_Click);

            // Both tables are replaced with new empty `DataTable` objects each time this handler
            // runs, dropping any rows they held.
            dt2 = new DataTable();
            swlDataTable = new DataTable();


            
        }

        /// <summary>
        /// Copies panadapter settings into fields and applies them to the FFT chain, window title
        /// and scope and waterfall visuals.
        /// </summary>
        private void loadSpectrumDefaults()
        {

            iqOutEnable = WelveTor.Properties.Settings.Default.IqOutEnable; // 7610
           
            type_of_panadapter = WelveTor.Properties.Settings.Default.K3Scope;

            samplingRate = WelveTor.Properties.Settings.Default.KX3ScopeSamplingRate;

            // Forces the sampling rate to one the panadapter type accepts. IC-7610-IQ keeps
            // 1920000 or 192000 and otherwise gets 1920000. SDRPlay keeps 3072000 or 192000 and
            // otherwise gets 3072000, so a saved 250000 becomes 3072000. Any other type keeps the
            // saved value.
            switch (type_of_panadapter) // check for valid sampling rate
            {
                case "IC-7610-IQ":
                    if ((samplingRate != 1920000) && (samplingRate != 192000)) samplingRate = 1920000;
                    break;
                case "SDRPlay":
                    if ((samplingRate != 3072000) && (samplingRate != 192000)) samplingRate = 3072000;
                    break;
            }


            // The rate is switched on as text; a rate matching no case leaves the title and
            // `samplingRate` as they were.
            string decimation = Convert.ToString(samplingRate);

            // SDRPlay

            fourierSDRPlay.InputPin.Connect(genericComplex2.OutputPin);
            // The chain runs from `genericComplex2` into `fourierSDRPlay` and on into
            // `genericComplex1`. `fftOrder` holds 16384, which is 2 to the 14th, the same exponent
            // given as `Order`.
            genericComplex1.InputPin.Connect(fourierSDRPlay.OutputPin);
            fourierSDRPlay.Order = 14;
            fftOrder = 16384;
            fourierSDRPlay.SamplingWindowStep = 0;


            // The title follows the rate. 192000 is valid for both types, so that case checks
            // `type_of_panadapter` to choose between the two titles.
            switch (decimation)
            {
                case "3072000":
                    this.Text = "Spectrum Scope using SDRPlay @ 3.0 MHz";
                    samplingRate = 3072000;
                    break;
                case "250000":
                    this.Text = "Spectrum Scope using SDRPlay @ 2.0 MHz";
                    samplingRate = 250000;      // Use UDP mode when connected to SDRPlay
                    break;
                case "1920000":
                    this.Text = "Spectrum Scope using IC-7610 IQ Output";
                    samplingRate = 1920000;
                    break;
                case "192000":
                    if (type_of_panadapter == "SDRPlay")
                    {
                        this.Text = "Spectrum Scope using SDRPlay @ 3.0 MHz";
                        samplingRate = 192000;  // UDP
                    }
                    else
                    {
                        this.Text = "Spectrum Scope using IC-7610 IQ Output";
                        samplingRate = 192000;
                    }
                    break;
            }

            spectrumAveragingValue = WelveTor.Properties.Settings.Default.KX3ScopeAveragingValue;

            // `IQSwapped` starts from its setting, but for SDRPlay it and `sdrplaySwapIQ` are both
            // forced true whatever was saved; `sdrplayIF` is always reset to false.
            IQSwapped = WelveTor.Properties.Settings.Default.KX3ScopeIQSwapped;
            sdrplayIF = false;

            if (WelveTor.Properties.Settings.Default.K3Scope == "SDRPlay")
            {
                IQSwapped = true;
                sdrplaySwapIQ = true;
            }

            gain = WelveTor.Properties.Settings.Default.Gain;
            phaseCorrection = WelveTor.Properties.Settings.Default.Phase;
            
            coefficient = WelveTor.Properties.Settings.Default.KX3ScopeAmplifierCoefficient;
            KX3Span = WelveTor.Properties.Settings.Default.KX3Span;
            globalOffset = WelveTor.Properties.Settings.Default.globalOffset;
            // `newGlobalOffset` starts equal to the saved offset, so the two match until one of
            // them is changed.
            newGlobalOffset = globalOffset;

            // Every colour here is an HTML-style string from settings turned into a `Color` by
            // `ColorTranslator.FromHtml`. Channel 0 takes the trace colour and channel link 0 the
            // fill brush.
            scope1.Channels[0].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumColor);
            scope1.ChannelLinks[0].Brush.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumFillColor);
            scope1.XAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumGridColor);
            scope1.YAxis.DataView.Lines.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SpectrumGridColor);

            // Cursor 0 takes the VFO A marker colour, and cursors 1 and 2 the A passband colour;
            // cursor 3 takes the VFO B marker colour, and cursors 4 and 5 the B passband colour.
            // Cursor links 0 and 1 get the A and B passband fill.
            scope1.Cursors[0].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAMarkerColor);
            scope1.CursorLinks[0].Selection.Brush.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAPassbandColor);

            scope1.Cursors[1].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAPassbandColor);
            scope1.Cursors[2].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOAPassbandColor);

            scope1.Cursors[3].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBMarkerColor);
            scope1.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);

            scope1.Cursors[4].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);
            scope1.Cursors[5].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);

            // Band edges use the top and bottom crosshair lines of marker group 0, with both lines
            // given the same colour and pen width.
            scope1.MarkerGroups[0].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.BandEdgeMarkerColor);
            scope1.MarkerGroups[0].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.BandEdgeMarkerColor);
            scope1.MarkerGroups[0].CrosshairLines.Top.Pen.Width = WelveTor.Properties.Settings.Default.BandEdgeWidth;
            scope1.MarkerGroups[0].CrosshairLines.Bottom.Pen.Width = WelveTor.Properties.Settings.Default.BandEdgeWidth;

            // Channel 2 gets the peak-hold colour, while channel link 1 is pointed at channels 3
            // and 4.
            scope1.Channels[2].Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.PeakHoldColor);
            scope1.ChannelLinks[1].FirstChannelIndex = 3;
            scope1.ChannelLinks[1].SecondChannelIndex = 4;

            try
            {
                // If the saved speed is not accepted as the control's value, the exception is
                // swallowed and 512 is used instead.
                waterfallSpeedCS.Value = WelveTor.Properties.Settings.Default.WaterfallSpeed;
            }
            catch (Exception ex)
            {
                waterfallSpeedCS.Value = 512;
            }

            // Maps the control value to a sample count by inverting it and adding 64. A value of
            // 512 gives 1024 - 512 + 64 = 576, and 1024 gives 64, so a higher control value means
            // fewer samples.
            waterfallSpeed = 1024 - waterfallSpeedCS.Value + 64;

            // The sample count is applied, old waterfall data is cleared and
            // `waterfallRefreshNeeded` is set, so the waterfall starts empty at the new size.
            waterfall1.XAxis.Samples = waterfallSpeed;
            waterfall1.Data.Clear();
            waterfallRefreshNeeded = true;

            fillCB.Checked = WelveTor.Properties.Settings.Default.FillCB;

            //NOTE: SDRPlay does not send peak data, so the PeakHold cannot be supported

            peaksCB.Checked = false;

            newSpotColor = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clNewSpotColor);
            verifiedSpotColor = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clVerifiedSpotColor);
            confirmedSpotColor = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clConfirmedSpotColor);
            workedSpotColor = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.clWorkedSpotColor);

            // `spotCB` and `spotOnly` mirror their boolean settings directly, each set to true
            // only when the saved value is true.
            if (WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum) spotCB.Checked = true;
            else spotCB.Checked = false;

            if (WelveTor.Properties.Settings.Default.SpotsOnly) spotOnly = true;
            else spotOnly = false;


            // Both step sizes are kept in their own fields here, separate from
            // `wheelTuneIncrement`, which the Shown handler picks by mode.
            tuneIncrementVoice = WelveTor.Properties.Settings.Default.TuneIncrementVoice;
            tuneIncrementDigital = WelveTor.Properties.Settings.Default.TuneIncrementDigital;

            // When the mouse cursor is enabled, marker group 1 is shown and all four of its
            // crosshair lines get the saved colour. Otherwise it is hidden. In both cases
            // `allowMouseMove` and the menu check mark follow the setting.
            if (WelveTor.Properties.Settings.Default.MouseCursorEnabled)
            {
                scope1.MarkerGroups[1].Visible = true;
                scope1.MarkerGroups[1].CrosshairLines.Right.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                scope1.MarkerGroups[1].CrosshairLines.Left.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                scope1.MarkerGroups[1].CrosshairLines.Top.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                scope1.MarkerGroups[1].CrosshairLines.Bottom.Pen.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.CrosshairColor);
                allowMouseMove = true;
                mouseCursorMI.Checked = true;
            }
            else
            {
                scope1.MarkerGroups[1].Visible = false;
                allowMouseMove = false;
                mouseCursorMI.Checked = false;
            }

            // Copies the saved choice of whether VFO B is shown only in split operation into
            // `showVFOBOnlyInSplit`.
            showVFOBOnlyInSplit = WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit;
        }
    }
}
