/*
 * Turns the radio's band-scope frames into the scope's frequency range and into the flags for
 * busy, pause, zoom and pan. It also holds the zoom buttons, and it handles the form's load and
 * close. ParseScopeFrame may run off the UI thread, so it reports pause state through
 * SetStatusVisibility, which moves itself onto the UI thread. In centre mode, lastGain and
 * centerFrequency decide whether a frame needs a new zoom. RestoreSettingsOnLoad reads the
 * placement, colours and options that HandleFormClosing saves, and it creates the UI timer and the
 * frame subscription that the close tears down again.
 */
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm3 : Form
    {
        /// <summary>
        /// Byte 9 of the frame picks the mode: 0 is centre, and 1, 2 and 3 are edge modes. Any
        /// other value changes nothing. Each frequency is five bytes of BCD, least significant byte
        /// first, in Hz, and dividing by 1000 turns it into kHz. The bytes are read through
        /// BitConverter's "XX-XX-…" text, where byte n starts at character 3n. Every exception is
        /// swallowed, so a short, null or non-decimal frame is simply dropped.
        /// </summary>
        private void ParseScopeFrame(byte[] frame)
        {
            double startFreq, endFreq;
            string digits, spanHex, hex;
            try
            {
                // Centre mode: the range is the frame's own centre plus or minus the decoded span.
                if (frame[9] == 0)
                {
                    // Centre mode marks the display busy and not paused, hides the frequency
                    // label, and turns off both zoom and pan.
                    isBusy = true;
                    displayPaused = false;
                    SetStatusVisibility(StringTable.Get(18625));
                    allowZoom = false;
                    allowPan = false;
                    hex = System.BitConverter.ToString(frame);
                    // Character 30 is byte 10, and 29 characters cover bytes 10 to 19 without a
                    // trailing dash. The frame therefore needs at least 20 bytes.
                    hex = hex.Substring(30, 29);
                    // Takes the byte pairs in reverse order, bytes 14, 13, 12, 11 and 10, so that
                    // the most significant BCD byte comes first. For example, bytes 00 50 07 14 00
                    // give "0014075000".
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    // Parses the digit string as a decimal number, so "0014075000" becomes
                    // 14075000 Hz, which is 14075.0 kHz. A nibble from A to F throws, and the
                    // frame is dropped.
                    startFreq = System.Convert.ToDouble(digits) / 1000.0;
                    // Bytes 15 to 19: five BCD bytes that hold the span in Hz.
                    spanHex = hex.Substring(15, 14);
                    // Each byte gives two digits: its second hex character is the lower digit and
                    // its first is the higher one. Later bytes carry higher powers of ten. The sum
                    // equals the reversed-byte reading used for the centre. For example, bytes 00
                    // 50 00 00 00 give a thousands digit of 5, so 5000 Hz.
                    double ones = System.Convert.ToDouble(spanHex.Substring(1, 1));
                    double tens = System.Convert.ToDouble(spanHex.Substring(0, 1)) * 10;
                    double hundreds = System.Convert.ToDouble(spanHex.Substring(4, 1)) * 100;
                    double thousands = System.Convert.ToDouble(spanHex.Substring(3, 1)) * 1000;
                    double tenThousands = System.Convert.ToDouble(spanHex.Substring(7, 1)) * 10000;
                    double hundredThousands = System.Convert.ToDouble(spanHex.Substring(6, 1)) * 100000;
                    double millions = System.Convert.ToDouble(spanHex.Substring(10, 1)) * 1000000;
                    double tenMillions = System.Convert.ToDouble(spanHex.Substring(9, 1)) * 10000000;
                    double hundredMillions = System.Convert.ToDouble(spanHex.Substring(13, 1)) * 100000000;
                    double billions = System.Convert.ToDouble(spanHex.Substring(12, 1)) * 1000000000;
                    // Bandwidth is stored before the comparison, so it holds the latest span even
                    // when no new zoom follows.
                    Bandwidth = ones + tens + hundreds + thousands + tenThousands + hundredThousands + millions +
                        tenMillions + hundredMillions + billions;
                    // Re-zooms only when the span or the centre changes, so repeated identical
                    // frames do not reset the view. Edge-mode frames set lastGain to 101.0, so the
                    // next centre frame re-zooms unless its span is exactly 101.
                    if (!(Bandwidth == lastGain) || startFreq != centerFrequency)
                    {
                        // The span is applied on both sides of the centre. With a centre of 14075
                        // kHz and a span of 5000 Hz, the axis runs from 14070 to 14080 kHz.
                        centerFrequency = startFreq;
                        BandScope.XAxis.Min.Tick.Value = centerFrequency -
                            Bandwidth / 1000.0;
                        BandScope.XAxis.Max.Tick.Value = centerFrequency +
                            Bandwidth / 1000.0;
                        BandScope.ZoomTo(
                            centerFrequency - Bandwidth / 1000.0,
                            centerFrequency + Bandwidth / 1000.0,
                            sampleRate, savedYMax);
                        lastGain = Bandwidth;
                        isStarted = false;
                    }
                }

                else if (frame[9] == 1)
                {
                    // Edge mode 1 is not busy and allows neither zoom nor pan. A flag in the frame
                    // sets its pause state.
                    isBusy = false;
                    allowZoom = false;
                    allowPan = false;
                    lastGain = 101.0;
                    hex = System.BitConverter.ToString(frame);
                    // 35 characters starting at byte 10. The frame must reach at least byte 21, or
                    // Substring throws and the frame is dropped.
                    hex = hex.Substring(30, 35);
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    startFreq = System.Convert.ToDouble(digits) / 1000.0;
                    // Moves the window to bytes 15 to 21. Its first five bytes, which centre mode
                    // reads as the span, are read here as the upper edge frequency in the same
                    // reversed BCD form.
                    hex = hex.Substring(15, 20);
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    endFreq = System.Convert.ToDouble(digits) / 1000.0;
                    BandScope.XAxis.Min.Tick.Value = startFreq;
                    BandScope.XAxis.Max.Tick.Value = endFreq;
                    BandScope.ZoomTo(startFreq, endFreq, sampleRate,
                        savedYMax);
                    // Character 16 of this 20-character window is the second hex digit of byte 20.
                    // Its match against the table string decides both displayPaused and whether
                    // the frequency label shows.
                    if (hex.Substring(16, 1) == StringTable.Get(18471)
                        )
                    {
                        displayPaused = true;
                        SetStatusVisibility(
                            StringTable.Get(18632));
                    }

                    else
                    {
                        displayPaused = false;
                        SetStatusVisibility(
                            StringTable.Get(18625));
                    }
                }

                else if (frame[9] == 2)
                {
                    // Edge mode 2 decodes the range like mode 1 but allows zoom and marks the
                    // display busy. It leaves displayPaused and the label as they were.
                    isBusy = true;
                    allowZoom = true;
                    allowPan = false;
                    lastGain = 101.0;
                    hex = System.BitConverter.ToString(frame);
                    hex = hex.Substring(30, 35);
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    startFreq = System.Convert.ToDouble(digits) / 1000.0;
                    hex = hex.Substring(15, 20);
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    endFreq = System.Convert.ToDouble(digits) / 1000.0;
                    BandScope.XAxis.Min.Tick.Value = startFreq;
                    BandScope.XAxis.Max.Tick.Value = endFreq;
                    BandScope.ZoomTo(startFreq, endFreq, sampleRate,
                        savedYMax);
                }

                else if (frame[9] == 3)
                {
                    // Edge mode 3 is the same as mode 2 except that pan is allowed instead of zoom
                    // and the display is not busy. It also leaves displayPaused and the label
                    // untouched.
                    isBusy = false;
                    allowZoom = false;
                    allowPan = true;
                    lastGain = 101.0;
                    hex = System.BitConverter.ToString(frame);
                    hex = hex.Substring(30, 35);
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    startFreq = System.Convert.ToDouble(digits) / 1000.0;
                    hex = hex.Substring(15, 20);
                    digits = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) +
                        hex.Substring(0, 2);
                    endFreq = System.Convert.ToDouble(digits) / 1000.0;
                    BandScope.XAxis.Min.Tick.Value = startFreq;
                    BandScope.XAxis.Max.Tick.Value = endFreq;
                    BandScope.ZoomTo(startFreq, endFreq, sampleRate,
                        savedYMax);
                }
            }

            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Shows frequencyLabel only when status equals the string from StringTable.Get(18632). Any
        /// other string hides it. A call from another thread is queued to the UI thread and returns
        /// at once.
        /// </summary>
        private void SetStatusVisibility(string status)
        {
            // BeginInvoke, so the queue reader does not wait for the UI thread, which a close
            // holds in its join.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(
                    new System.Action<string>(SetStatusVisibility),
                    new object[] {status});
            }

            else if (status == StringTable.Get(18632))
            {
                frequencyLabel.Visible = true;
            }

            else { frequencyLabel.Visible = false; }
        }

        private void ZoomInClick(object sender,
            System.EventArgs e)
        {
            // Zooms by a fixed factor on each click, 0.8 here against 1.2 for zoom out. The two do
            // not cancel: one of each leaves 0.8 × 1.2 = 0.96 of the start.
            BandScope.ZoomBy(0.8, 1);
        }

        private void ZoomOutClick(object sender,
            System.EventArgs e)
        {
            BandScope.ZoomBy(1.2, 1);
        }

        private void ResetZoomClick(object sender,
            System.EventArgs e)
        {
            // Clears the zoom and then zooms by a factor of 1 on both arguments.
            BandScope.ZoomOff();
            BandScope.ZoomBy(1, 1);
        }

        /// <summary>
        /// Shutdown order matters here. The run flags are cleared first, then the timers are
        /// stopped, then the worker threads are joined. Only after that are commands sent to the
        /// device, the signal source closed and the settings saved.
        /// </summary>
        private void HandleFormClosing(object sender,
            System.Windows.Forms.FormClosingEventArgs e)
        {
            // The state-change handler is removed only when SelectedItem equals the string from
            // StringTable.Get(46649).
            if (SelectedItem ==
                StringTable.Get(46649))
                IcomStreamClient.StateChanged -=
                    OnConnectionStateChanged;
            // These flags are cleared before the joins below, which wait on the worker threads.
            keepRunning = false;
            holdUpdates = false;
            isClosing = true;
            // The timer may be null if RestoreSettingsOnLoad threw before creating it. The handler
            // is detached before disposal, and the field is cleared so that later checks see no
            // timer.
            if (uiTimer != null)
            {
                uiTimer.Stop();
                uiTimer.Tick -= OnTimerTick;
                uiTimer.Dispose();
                uiTimer = null;
            }

            if (refreshTimer != null)
            {
                refreshTimer.Elapsed -= RefreshTimerElapsed;
                refreshTimer.Stop();
                refreshTimer.Dispose();
                refreshTimer = null;
            }

            // Each join blocks the UI thread for up to 2000 ms, so the two joins together can hold
            // the close for about 4 s. A timeout is only logged, and closing goes on.
            if (processingThread != null && processingThread.IsAlive)
            {
                if (!processingThread.Join(2000))
                    FileLogger.Log(
                        StringTable.Get(126520));
            }

            // The acquisition thread is joined only when SelectedItem is not the string from
            // StringTable.Get(46649).
            if (SelectedItem !=
                StringTable.Get(46649))
            {
                if (acquisitionThread != null && acquisitionThread.IsAlive)
                {
                    if (!acquisitionThread.Join(2000))
                        FileLogger.Log(
                            StringTable.Get(126625));
                }
            }

            // Sends a device command with the string from StringTable.Get(18625). When the
            // transverter is active, both the single/dual output and the main/sub scope commands
            // are written; otherwise only the single/dual output command is written.
            DeviceCommands.SetEnabled(StringTable.Get(18625));
            if (instrument.IsTransverterActive())
            {
                DeviceCommands.WriteScopeSingleDualOutput(StringTable.Get(50676));
                DeviceCommands.WriteScopeMainSub(StringTable.Get(50570));
            }

            else
            {
                DeviceCommands.WriteScopeSingleDualOutput(StringTable.Get(50676));
            }

            // In the StringTable.Get(46649) case, the FrameSubscription created at load is
            // disposed here and the sweep is stopped.
            if (SelectedItem ==
                StringTable.Get(46649))
            {
                if (displayOptions != null)
                {
                    displayOptions.Dispose();
                    displayOptions = null;
                }

                SweepParser.StopSweep();
            }

            if (IsConnected && signalSource != null)
                signalSource.Close();
            instrument.SetMode(2);
            // A minimized form reports a placeholder position, which Windows puts at -32000.
            // Restoring the window first means that the real location and size are saved.
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            WelveTor.Properties.Settings.Default.IcomSpectrumBPositionX = Location.X;
            WelveTor.Properties.Settings.Default.IcomSpectrumBPositionY = Location.Y;
            WelveTor.Properties.Settings.Default.IcomSpectrumBWidth = this.Width;
            WelveTor.Properties.Settings.Default.IcomSpectrumBHeight = this.Height;
            WelveTor.Properties.Settings.Default.IcomSpectrumBSplit = mainSplitter.SplitterDistance;
            WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum = gridCheck.Checked;
            // Persists the placement, the splitter distance and the spot checkbox, which
            // RestoreSettingsOnLoad reads back on the next load.
            WelveTor.Properties.Settings.Default.Save();
            // When the transverter is active, a second SetEnabled call is sent after the settings
            // are saved, this time with the string from StringTable.Get(18632).
            if (instrument.IsTransverterActive())
            {
                DeviceCommands.SetEnabled(StringTable.Get(18632));
            }
        }

        /// <summary>
        /// Tests the point against each screen's Bounds using strict comparisons. A point exactly
        /// on a screen's left or top edge, such as x = 0 when that screen starts at 0, counts as
        /// off-screen. If no screen contains the point, the result is false.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point point)
        {
            foreach (Screen screen in System.Windows.Forms.Screen.AllScreens)
            {
                if (point.X < screen.Bounds.Right && point.X >
                                                     screen.Bounds.Left &&
                                                     point.Y >
                                                     screen.Bounds.Top &&
                                                     point.Y <
                                                     screen.Bounds.Bottom) return true;
            }

            return false;
        }

        /// <summary>
        /// Restores placement, colours and options, then starts the UI timer. A bad colour string in
        /// the settings leaves that colour as it was; any exception aborts the rest of the method
        /// silently, and the timer is then never started.
        /// </summary>
        private void RestoreSettingsOnLoad(object sender,
            System.EventArgs e)
        {
            try
            {
                int x = WelveTor.Properties.Settings.Default.IcomSpectrumBPositionX;
                int y = WelveTor.Properties.Settings.Default.IcomSpectrumBPositionY;
                // -32000 in either coordinate is the saved position of a minimized window, so the
                // start position falls back to (20, 20).
                if (x == -32000 | y == -32000)
                {
                    x = 20;
                    y = 20;
                }

                System.Drawing.Point position = new System.Drawing.Point(x, y);
                // A position that is not on any screen, including the (20, 20) fallback, is
                // replaced by (160, 160), which is not checked again.
                bool onScreen = IsPointOnScreen(position);
                if (onScreen)
                {
                    Location = position;
                }

                else
                {
                    x = 160;
                    y = 160;
                    position = new System.Drawing.Point(x, y);
                    Location = position;
                }

                // The saved width and height are applied as they are, with no check against the
                // screen size.
                Width = WelveTor.Properties.Settings.Default.IcomSpectrumBWidth;
                Height = WelveTor.Properties.Settings.Default.IcomSpectrumBHeight;
                HideCursorsButton.Visible = false;
                NextButton.Visible = false;
                deviceType = WelveTor.Properties.Settings.Default.IcomModel;
                // The buttons take their colours from the skin, as the main window's do.
                System.Drawing.Color[] skinColors = ColorPalette.LoadSkin(toolbarPanel);
                // Index 0 of the skin array is taken as the active colour and index 1 as the
                // inactive colour.
                ActiveColor = skinColors[0];
                InactiveColor = skinColors[1];
                // For the two models named by these table strings, the intensity slider is given a
                // range of -40 to 40. Other models keep the slider's existing range.
                if (deviceType ==
                    StringTable.Get(38378) ||
                    deviceType ==
                    StringTable.Get(20791))
                {
                    intensitySlider.Minimum = -40;
                    intensitySlider.Maximum = 40;
                }

                ((Mitov.PlotLab.DisplayChannel) BandScope.Channels[0]).Color =
                    MainForm.ParseHtmlColor(WelveTor.Properties.Settings.Default.SpectrumColor, ((Mitov.PlotLab.DisplayChannel) BandScope.Channels[0]).Color);
                BandScope.ChannelLinks[0].Brush.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.SpectrumFillColor, BandScope.ChannelLinks[0].Brush.Color);
                ((Mitov.PlotLab.BasicScopeXAxis) ((Mitov.PlotLab.DataChart) BandScope).XAxis)
                    .DataView.Lines.Pen.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.SpectrumGridColor, ((Mitov.PlotLab.BasicScopeXAxis) ((Mitov.PlotLab.DataChart) BandScope).XAxis).DataView.Lines.Pen.Color);
                ((Mitov.PlotLab.BasicScopeYAxis) ((Mitov.PlotLab.DataChart) BandScope).YAxis)
                    .DataView.Lines.Pen.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.SpectrumGridColor, ((Mitov.PlotLab.BasicScopeYAxis) ((Mitov.PlotLab.DataChart) BandScope).YAxis).DataView.Lines.Pen.Color);
                ((Mitov.PlotLab.VisibleDisplayProperty) ((Mitov.PlotLab.BasicScopeYAxis) ((Mitov.PlotLab.DataChart)
                        BandScope).YAxis.AdditionalAxes[0].Axis)
                    .DataView.Lines).Visible = true;
                ((Mitov.PlotLab.VisibleDisplayProperty) ((Mitov.PlotLab.BasicScopeYAxis) ((Mitov.PlotLab.DataChart)
                        BandScope).YAxis.AdditionalAxes[0].Axis)
                    .DataView.ZeroLine).Visible = true;
                ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[0]).Color =
                    MainForm.ParseHtmlColor(WelveTor.Properties.Settings.Default.VFOAMarkerColor, ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[0]).Color);
                BandScope.CursorLinks[0].Selection.Brush.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.VFOAPassbandColor, BandScope.CursorLinks[0].Selection.Brush.Color);
                ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[1]).Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.VFOAPassbandColor, ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[1]).Color);
                ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[2]).Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.VFOAPassbandColor, ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[2]).Color);
                ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[3]).Color =
                    MainForm.ParseHtmlColor(WelveTor.Properties.Settings.Default.VFOBMarkerColor, ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[3]).Color);
                BandScope.CursorLinks[1].Selection.Brush.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.VFOBPassbandColor, BandScope.CursorLinks[1].Selection.Brush.Color);
                ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[4]).Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.VFOBPassbandColor, ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[4]).Color);
                ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[5]).Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.VFOBPassbandColor, ((Mitov.PlotLab.DisplayCursor) BandScope.Cursors[5]).Color);
                ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[0]).CrosshairLines
                    .Top.Pen.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.BandEdgeMarkerColor, ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[0]).CrosshairLines.Top.Pen.Color);
                ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[0]).CrosshairLines
                    .Bottom.Pen.Color =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.BandEdgeMarkerColor, ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[0]).CrosshairLines.Bottom.Pen.Color);
                ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[0]).CrosshairLines
                    .Top.Pen.Width = WelveTor.Properties.Settings.Default.BandEdgeWidth;
                ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[0]).CrosshairLines
                    .Bottom.Pen.Width = WelveTor.Properties.Settings.Default.BandEdgeWidth;
                ((Mitov.PlotLab.DisplayChannel) BandScope.Channels[2]).Color =
                    MainForm.ParseHtmlColor(WelveTor.Properties.Settings.Default.PeakHoldColor, ((Mitov.PlotLab.DisplayChannel) BandScope.Channels[2]).Color);
                ((Mitov.PlotLab.BasicWaterfallData) waterfall.Data).Clear();
                // The fill checkbox and the visibility of the fill link both follow the saved
                // FillCB setting.
                FillCheckBox.Checked = WelveTor.Properties.Settings.Default.FillCB;
                if (FillCheckBox.Checked)
                {
                    BandScope.ChannelLinks[0].Visible = true;
                }

                else { BandScope.ChannelLinks[0].Visible = false; }

                // Each spot colour passes its current value as the fallback, so a setting that
                // cannot be parsed leaves it as it was.
                activeColor =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.clNewSpotColor, activeColor);
                markerColor =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.clVerifiedSpotColor, markerColor);
                backgroundColor =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.clConfirmedSpotColor, backgroundColor);
                axisColor =
                    MainForm.ParseHtmlColor(
                        WelveTor.Properties.Settings.Default.clWorkedSpotColor, axisColor);
                // gridCheck mirrors ShowSpotsInSpectrum, which HandleFormClosing writes back from
                // gridCheck.Checked.
                if (WelveTor.Properties.Settings.Default.ShowSpotsInSpectrum)
                {
                    gridCheck.Checked = true;
                }

                else { gridCheck.Checked = false; }

                if (WelveTor.Properties.Settings.Default.SpotsOnly)
                {
                    CompactLabels = true;
                }

                else { CompactLabels = false; }

                SaveAxisRanges();
                maxPoints = WelveTor.Properties.Settings.Default.TuneIncrementVoice;
                tickCount = WelveTor.Properties.Settings.Default.TuneIncrementDigital;
                // When the mouse cursor setting is on, marker group 1 is shown with all four
                // crosshair lines in CrosshairColor and isSaving is set. Otherwise the group is
                // hidden and isSaving is cleared.
                if (WelveTor.Properties.Settings.Default.MouseCursorEnabled)
                {
                    BandScope.MarkerGroups[1].Visible = true;
                    ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines
                        .Right.Pen.Color =
                        MainForm.ParseHtmlColor(
                            WelveTor.Properties.Settings.Default.CrosshairColor, ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines.Right.Pen.Color);
                    ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines
                        .Left.Pen.Color =
                        MainForm.ParseHtmlColor(
                            WelveTor.Properties.Settings.Default.CrosshairColor, ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines.Left.Pen.Color);
                    ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines
                        .Top.Pen.Color =
                        MainForm.ParseHtmlColor(
                            WelveTor.Properties.Settings.Default.CrosshairColor, ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines.Top.Pen.Color);
                    ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines
                        .Bottom.Pen.Color =
                        MainForm.ParseHtmlColor(
                            WelveTor.Properties.Settings.Default.CrosshairColor, ((Mitov.PlotLab.DisplayMarkerGroup) BandScope.MarkerGroups[1]).CrosshairLines.Bottom.Pen.Color);
                    isSaving = true;
                }

                else
                {
                    BandScope.MarkerGroups[1].Visible = false;
                    isSaving = false;
                }

                HideCursorsButton.PerformClick();
                ((Mitov.PlotLab.AxisDisplayLevelView) waterfall.Levels).Axis.Min = 0.0;
                ShowCursors = WelveTor.Properties.Settings.Default.ShowVFOBOnlyInSplit;
                // This subscription is disposed in HandleFormClosing only in the
                // StringTable.Get(46649) case.
                displayOptions = new FrameSubscription(1);
                // A 40 ms interval gives about 25 ticks per second. The timer is created and
                // started last, so it runs only if every step above succeeded. HandleFormClosing
                // stops it and disposes it.
                uiTimer = new System.Windows.Forms.Timer();
                uiTimer.Interval = 40;
                uiTimer.Tick += OnTimerTick;
                uiTimer.Start();
            }

            catch (System.Exception)
            {
            }
        }
    }
}
