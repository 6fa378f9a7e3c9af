/*
 * Polls a radio through chartLinker and DeviceCommands and keeps the spectrum display, waterfall
 * width, cursors and status text in step with it. RunUpdateLoop first waits for the link, reads
 * the initial frequencies, filter and IF shift values, and sets the zoom and waterfall width. It
 * then loops while isAcquiring. Each pass re-reads the state and compares it with stored last-seen
 * fields, so UpdateAxisRange runs only when something changed, and display changes are marshalled
 * to the UI thread through Invoke. The two helper methods at the end re-invoke themselves on the
 * UI thread when called from another thread.
 */
using Mitov;
using Mitov.PlotLab;
using System;
using System.Drawing;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class MainForm : Form {
        /// <summary>
        /// Blocks the calling thread with Thread.Sleep throughout. It returns early, without the
        /// cleanup at the end, when isClosing is set.
        /// </summary>
        public void RunUpdateLoop()
        {
            // Waits in 200 ms steps with no timeout, so this never returns if IsInitialized stays
            // false.
            while (!this.chartLinker.IsInitialized())
            {
                Thread.Sleep(200);
            }
            // The reference level is read once before the loop so ProcessReading has a value
            // before the first pass.
            string reading = DeviceCommands.ReadScopeReferenceLevel("comm");
            this.ProcessReading(reading);
            if (this.activeMode == "tcp")
            {
                string portResult = DeviceCommands.WriteScopeSpeed("comm", "port");
            }
            this.centerFrequencyText = this.chartLinker.GetFrequency();
            this.responseBuffer = this.chartLinker.GetAlternateFrequency();
            // The frequency text is divided by 1000, for example "14074000" becomes 14074.0. These
            // conversions sit outside any try, so a non-numeric value here throws out of
            // RunUpdateLoop.
            this.centerFrequency2 = Convert.ToDouble(this.centerFrequencyText) / 1000.0;
            // The x range is the center plus or minus Bandwidth / 1000, for example 14074.0 ± 24
            // gives 14050 to 14098. The y range runs from lowerLevel to gainDb.
            this.SpectrumDisplay.ZoomTo(this.centerFrequency2 - this.Bandwidth / 1000.0, this.centerFrequency2 + this.Bandwidth / 1000.0, this.lowerLevel, this.gainDb);
            this.SpectrumDisplay.ZoomTo(this.centerFrequency2 - this.Bandwidth / 1000.0, this.centerFrequency2 + this.Bandwidth / 1000.0, this.lowerLevel, this.gainDb);
            this.bandText = this.chartLinker.GetCwSideTone();
            this.firmwareVersion = this.chartLinker.GetFilterWidth();
            this.lastModeText = this.firmwareVersion;
            string userName = this.chartLinker.GetSubFilterWidth();
            this.fileNameTemplate = this.chartLinker.GetIfShift();
            this.notes = this.chartLinker.GetSubIfShift();
            this.channelLabel = this.chartLinker.GetActiveBand();
            // All three widths are computed once from the starting width, and the lambda below
            // captures them. Repeated view changes therefore set a fixed width instead of
            // shrinking the waterfall again each time.
            int widthAll = this.waterfall.Width - 3;
            int widthLeft = this.waterfall.Width - 4;
            int widthRight = this.waterfall.Width - 7;
            // Only a "DISPLAY" caption resizes the waterfall. Any band value other than ALL, LEFT
            // or RIGHT leaves the width as it is.
            if (this.captionText == "DISPLAY")
            {
                string viewMode = this.channelLabel;
                if (!(viewMode == "ALL"))
                {
                    if (!(viewMode == "LEFT"))
                    {
                        if (viewMode == "RIGHT")
                        {
                            this.waterfall.Width = widthRight;
                        }
                    }
                    else
                    {
                        this.waterfall.Width = widthLeft;
                    }
                }
                else
                {
                    this.waterfall.Width = widthAll;
                }
            }
            // Seeding "X" makes the first pass see a changed band label, unless the label is "X",
            // so the view block inside Invoke runs once.
            this.LastViewMode = "X";
            this.centerFrequency2 = Convert.ToDouble(this.centerFrequencyText) / 1000.0;
            // Seeded with the current split status so the cursor block only runs after a later
            // change.
            this.CursorMode = this.chartLinker.GetSplitStatus();
            Thread.Sleep(750);
            // Forces lastAutoMode to differ from autoMode, so the first pass calls
            // ApplyConnectionState once.
            if (this.autoMode == this.lastAutoMode)
            {
                if (this.lastAutoMode)
                {
                    this.lastAutoMode = false;
                }
                else
                {
                    this.lastAutoMode = true;
                }
            }
            while (this.isAcquiring)
            {
                try
                {
                    // This short sleep adds to the 500 ms pause at the end of each pass.
                    if (this.fastRefresh)
                    {
                        Thread.Sleep(50);
                    }
                    else
                    {
                        Thread.Sleep(10);
                    }
                    // retryCount cycles through 0, 1, …, 11 and then back to 0. The device queries
                    // below therefore run once every 11 passes.
                    if (this.retryCount == 0)
                    {
                        this.filePath = DeviceCommands.ReadScopeReferenceLevel("comm");
                        // An "OK" reply is counted in ErrorCount and is not passed to
                        // ProcessReading.
                        if (this.filePath == "OK")
                        {
                            DeviceCommands.ErrorCount++;
                        }
                        else
                        {
                            this.ProcessReading(this.filePath);
                        }
                        this.UpdateToggleButton("FRED");
                        // AR7030PLUS needs fastRefresh. The other captions listed read the scope
                        // speed regardless.
                        if ((this.fastRefresh && this.captionText == "AR7030PLUS") || this.captionText == "R8600" || this.captionText == "IC705" || this.captionText == "IC9700" || this.captionText == "DISPLAY" || this.captionText == "Network" || this.captionText == "IC7300")
                        {
                            this.currentState = DeviceCommands.ReadScopeSpeed("comm");
                            if (this.currentState == "OK")
                            {
                                DeviceCommands.ErrorCount++;
                            }
                            else
                            {
                                this.ApplyStepState(this.currentState);
                            }
                        }
                        // The edge status is read only in manual mode, and any reply other than
                        // "OK" goes to the status text.
                        if (!this.autoMode)
                        {
                            string status = DeviceCommands.ReadScopeEdge("comm");
                            if (status == "OK")
                            {
                                DeviceCommands.ErrorCount++;
                            }
                            else
                            {
                                this.SetStatusText(status);
                            }
                        }
                        this.retryCount++;
                    }
                    else
                    {
                        this.retryCount++;
                        if (this.retryCount > 10)
                        {
                            this.retryCount = 0;
                        }
                    }
                    // changeCount holds the last Bandwidth passed to UpdateButtonStyles, so styles
                    // are only reapplied on a change.
                    if (this.Bandwidth != this.changeCount)
                    {
                        this.UpdateButtonStyles(this.Bandwidth);
                        this.changeCount = this.Bandwidth;
                    }
                    if (this.autoMode != this.lastAutoMode)
                    {
                        this.ApplyConnectionState(this.autoMode);
                        this.lastAutoMode = this.autoMode;
                    }
                    // Every value is re-read on each pass. The blocks below compare them with the
                    // fields that hold the last values seen.
                    this.centerFrequencyText = this.chartLinker.GetFrequency();
                    this.responseBuffer = this.chartLinker.GetAlternateFrequency();
                    this.firmwareVersion = this.chartLinker.GetFilterWidth();
                    this.lastModeText = this.firmwareVersion;
                    this.bandText = this.chartLinker.GetCwSideTone();
                    this.channelLabel = this.chartLinker.GetActiveBand();
                    this.filterText = this.chartLinker.GetMode();
                    this.levelText = this.chartLinker.GetSubMode();
                    userName = this.chartLinker.GetSubFilterWidth();
                    this.lastErrorText = userName;
                    this.secondaryLabel = this.chartLinker.GetSplitStatus();
                    if (this.centerFrequencyText != this.lastCenterText)
                    {
                        this.centerFrequency2 = Convert.ToDouble(this.centerFrequencyText) / 1000.0;
                        // Syncing calibrationDate here means the mode-change block below is
                        // skipped in the same pass.
                        this.calibrationDate = this.filterText;
                        // The axis is rescaled on a frequency change only in auto mode and when
                        // activeMode is not "tcp".
                        if (this.activeMode != "tcp" && this.autoMode)
                        {
                            this.UpdateAxisRange();
                        }
                        this.lastCenterText = this.centerFrequencyText;
                        this.PositionCursors();
                    }
                    // A change in the alternate frequency updates noiseFloor, which is also
                    // divided by 1000.
                    if (this.responseBuffer != this.deviceName || this.lastErrorText != userName)
                    {
                        this.noiseFloor = Convert.ToDouble(this.responseBuffer) / 1000.0;
                        this.deviceName = this.responseBuffer;
                        this.lastErrorText = userName;
                        this.PositionCursors();
                    }
                    // A mode change re-reads the filter widths and both IF shifts before the axis
                    // is rescaled.
                    if (this.filterText != this.calibrationDate)
                    {
                        this.firmwareVersion = this.chartLinker.GetFilterWidth();
                        this.lastModeText = this.firmwareVersion;
                        this.fileNameTemplate = this.chartLinker.GetIfShift();
                        this.notes = this.chartLinker.GetSubIfShift();
                        this.calibrationDate = this.filterText;
                        if (this.autoMode)
                        {
                            this.UpdateAxisRange();
                        }
                        this.PositionCursors();
                    }
                    this.fileNameTemplate = this.chartLinker.GetIfShift();
                    // The IF shift is converted every pass, and the axis is rescaled only when the
                    // value differs from lastOffsetValue.
                    this.offsetValue = Convert.ToDouble(this.fileNameTemplate) / 1000.0;
                    if (this.lastOffsetValue != this.offsetValue)
                    {
                        if (this.autoMode)
                        {
                            this.UpdateAxisRange();
                        }
                        this.lastOffsetValue = this.offsetValue;
                    }
                    this.notes = this.chartLinker.GetSubIfShift();
                    this.rangeValue = Convert.ToDouble(this.notes) / 1000.0;
                    // The center is recomputed and the cursors are repositioned on every pass,
                    // whether or not anything changed.
                    this.centerFrequency2 = Convert.ToDouble(this.centerFrequencyText) / 1000.0;
                    this.lastCenterText = this.centerFrequencyText;
                    this.lastOffsetText = this.fileNameTemplate;
                    this.PositionCursors();
                    // Invoke runs the display work on the UI thread and blocks this loop until it
                    // finishes.
                    this.Invoke(new Action(() => {
                    if (this.channelLabel != this.LastViewMode)
                    {
                        if (this.captionText == "DISPLAY")
                        {
                            string newViewMode = this.channelLabel;
                            if (!(newViewMode == "ALL"))
                            {
                                if (!(newViewMode == "LEFT"))
                                {
                                    if (newViewMode == "RIGHT")
                                    {
                                        this.waterfall.Width = widthRight;
                                    }
                                }
                                else
                                {
                                    this.waterfall.Width = widthLeft;
                                }
                            }
                            else
                            {
                                this.waterfall.Width = widthAll;
                            }
                        }
                        this.isZoomed = true;
                        this.LastViewMode = this.channelLabel;
                        if (this.isZoomed)
                        {
                            // The status line becomes "Waterfall - " plus the band label, for
                            // example "Waterfall - LEFT".
                            this.statusLine = "Waterfall - " + this.LastViewMode;
                            this.isZoomed = false;
                        }
                        this.PositionCursors();
                        this.UpdateBandMarkers();
                    }
                    if (this.secondaryLabel != this.CursorMode)
                    {
                        // In "VFO" split status the passband uses the VFOBPassbandColor setting.
                        // Cursors 3 to 5 and the link 1 selection are hidden only when
                        // CursorsEnabled is set and ModeButton shows the standard color.
                        if (this.secondaryLabel == "VFO")
                        {
                            this.SpectrumDisplay.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.VFOBPassbandColor);
                            if (this.CursorsEnabled && this.ModeButton.ForeColor == this.standardButtonColor)
                            {
                                this.SpectrumDisplay.Cursors[3].Visible = false;
                                this.SpectrumDisplay.Cursors[4].Visible = false;
                                this.SpectrumDisplay.Cursors[5].Visible = false;
                                this.SpectrumDisplay.CursorLinks[1].Selection.Visible = false;
                            }
                            else
                            {
                                this.SpectrumDisplay.Cursors[3].Visible = true;
                                this.SpectrumDisplay.Cursors[4].Visible = true;
                                this.SpectrumDisplay.Cursors[5].Visible = true;
                                this.SpectrumDisplay.CursorLinks[1].Selection.Visible = true;
                            }
                        }
                        else
                        {
                            // Any other split status uses SplitPassbandColor and always shows
                            // cursors 3 to 5 with their selection.
                            this.SpectrumDisplay.CursorLinks[1].Selection.Brush.Color = ColorTranslator.FromHtml(WelveTor.Properties.Settings.Default.SplitPassbandColor);
                            this.SpectrumDisplay.Cursors[3].Visible = true;
                            this.SpectrumDisplay.Cursors[4].Visible = true;
                            this.SpectrumDisplay.Cursors[5].Visible = true;
                            this.SpectrumDisplay.CursorLinks[1].Selection.Visible = true;
                        }
                        this.CursorMode = this.secondaryLabel;
                    }
                    }));
                    // A change in IsTransverterActive also rescales the axis, and so does a change in
                    // GetTransverterOffset while active. isReconnecting stores the last IsTransverterActive value, so
                    // each transition triggers only one update.
                    this.boundsEnabled = this.chartLinker.IsTransverterActive();
                    if (this.boundsEnabled)
                    {
                        // currentLevel holds the last offset seen. The offset is only polled while
                        // the transverter reports active.
                        this.currentTimeMs = this.chartLinker.GetTransverterOffset();
                        if (this.currentTimeMs != this.currentLevel)
                        {
                            this.UpdateAxisRange();
                            this.currentLevel = this.currentTimeMs;
                        }
                    }
                    if (this.boundsEnabled != this.isReconnecting)
                    {
                        this.UpdateAxisRange();
                        this.isReconnecting = this.boundsEnabled;
                    }
                    // Returning here skips the SetEnabled and hasData reset after the loop.
                    if (this.isClosing)
                    {
                        return;
                    }
                    Thread.Sleep(500);
                }
                catch (Exception)
                {
                    // An exception anywhere in the pass, such as a failed number conversion, is
                    // swallowed. The loop pauses 500 ms and tries again, and retryCount is left as
                    // it was.
                    if (this.isClosing)
                    {
                        return;
                    }
                    Thread.Sleep(500);
                }
            }
            // Reached only when isAcquiring turns false, not through the isClosing returns.
            DeviceCommands.SetEnabled("VFO");
            this.hasData = false;
        }
        /// <summary>
        /// Shows a Yes/No dialog on the UI thread, re-invoking itself first if called from another
        /// thread.
        /// </summary>
        private void ShowRestartPrompt(string message)
        {
            if (base.InvokeRequired)
            {
                base.Invoke(new Action<string>(this.ShowRestartPrompt), new object[]
                {
                    message
                });
                return;
            }
            string caption = "Uh Oh!!!";
            string text = "There's a problem with your connection. Would you like to try again?";
            // Yes clears ErrorCount and sends WriteVfoMode. Any other answer falls through to end
            // the whole process with exit code 0.
            if (DialogResult.Yes == MessageBox.Show(this, text, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question))
            {
                DeviceCommands.ErrorCount = 0;
                string resetResult = DeviceCommands.WriteVfoMode();
                return;
            }
            Environment.Exit(0);
        }
        /// <summary>
        /// Marshals to the UI thread like ShowRestartPrompt, then prefixes the error text before
        /// putting it on importButton.
        /// </summary>
        private void SetStatusText(string error)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.SetStatusText), new object[]
                {
                    error
                });
                return;
            }
            this.importButton.Text = "Beta - IO Err: " + error;
        }
    }
}
