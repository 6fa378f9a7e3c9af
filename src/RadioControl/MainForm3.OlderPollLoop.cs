/*
 * Drives a WinForms radio control window from a background polling loop that reads the instrument
 * and device commands, keeps the readings in form fields, and updates controls when a value
 * changes. PollInstrument waits for the instrument and reads its initial frequency, mode, filter
 * and band values. It zooms the band scope, then on each pass compares fresh readings with the
 * last-seen copies and calls RefreshScope, UpdateDisplay or the button helpers. The button helpers
 * and ShowStatus use Invoke to run on the UI thread, so the polling thread can call them.
 * GetBandName maps a frequency in hertz to a band label.
 */
namespace RadioControl {
    using System;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Threading;
    using System.Windows.Forms;

    public partial class MainForm3 : Form {
        /// <summary>
        /// Sets StepButton's look from allowZoom and allowPan: active colour and standard style if
        /// either is set, inactive colour and popup style if neither. The text argument is passed
        /// through Invoke but never read, and Invoke blocks the calling thread until the UI thread
        /// has run the update.
        /// </summary>
        private void UpdateSourceButton(string text) {
            if (base.InvokeRequired) { this.Invoke((Delegate)new Action<string>(this.UpdateSourceButton), new object[] {text}); } else {
                if (this.allowZoom || this.allowPan) {
                    this.StepButton.ForeColor = this.ActiveColor;
                    this.StepButton.FlatStyle = FlatStyle.Standard;
                }

                if (!this.allowZoom && !this.allowPan) {
                    this.StepButton.ForeColor = this.InactiveColor;
                    this.StepButton.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// When busy is true, the load button is highlighted and the Reset, range, reset-all, poll
        /// and action buttons are dimmed. Otherwise Reset and the action button are active and the
        /// range buttons turn dark gray. Each range button is set in both branches, so a new range
        /// button has to be added to both. The busy branch also changes baseline, which the poll
        /// loop compares with Bandwidth.
        /// </summary>
        private void UpdateRangeButtons(bool busy) {
            if (base.InvokeRequired) { this.Invoke((Delegate)new Action<bool>(this.UpdateRangeButtons), new object[] {busy}); } else if (busy) {
                this.loadButton.ForeColor = this.ActiveColor;
                this.loadButton.FlatStyle = FlatStyle.Standard;
                this.ResetButton.ForeColor = this.InactiveColor;
                this.ResetButton.FlatStyle = FlatStyle.Popup;
                this.Range500000Button.ForeColor = this.InactiveColor;
                this.Range500000Button.FlatStyle = FlatStyle.Popup;
                this.Range250000Button.ForeColor = this.InactiveColor;
                this.Range250000Button.FlatStyle = FlatStyle.Popup;
                this.Range100000Button.ForeColor = this.InactiveColor;
                this.Range100000Button.FlatStyle = FlatStyle.Popup;
                this.Range50000Button.ForeColor = this.InactiveColor;
                this.Range50000Button.FlatStyle = FlatStyle.Popup;
                this.Range25000Button.ForeColor = this.InactiveColor;
                this.Range25000Button.FlatStyle = FlatStyle.Popup;
                this.Range10000Button.ForeColor = this.InactiveColor;
                this.Range10000Button.FlatStyle = FlatStyle.Popup;
                this.Range5000Button.ForeColor = this.InactiveColor;
                this.Range5000Button.FlatStyle = FlatStyle.Popup;
                this.Range2500Button.ForeColor = this.InactiveColor;
                this.Range2500Button.FlatStyle = FlatStyle.Popup;
                this.resetAllButton.ForeColor = this.InactiveColor;
                this.resetAllButton.FlatStyle = FlatStyle.Popup;
                this.pollButton.ForeColor = this.InactiveColor;
                this.ActionButton.ForeColor = Color.DarkGray;
                this.ActionButton.FlatStyle = FlatStyle.Popup;
                this.baseline += 1d;
            } else {
                this.loadButton.ForeColor = this.InactiveColor;
                this.loadButton.FlatStyle = FlatStyle.Popup;
                this.ResetButton.ForeColor = this.ActiveColor;
                this.ResetButton.FlatStyle = FlatStyle.Standard;
                this.Range500000Button.ForeColor = Color.DarkGray;
                this.Range500000Button.FlatStyle = FlatStyle.Popup;
                this.Range250000Button.ForeColor = Color.DarkGray;
                this.Range250000Button.FlatStyle = FlatStyle.Popup;
                this.Range100000Button.ForeColor = Color.DarkGray;
                this.Range100000Button.FlatStyle = FlatStyle.Popup;
                this.Range50000Button.ForeColor = Color.DarkGray;
                this.Range50000Button.FlatStyle = FlatStyle.Popup;
                this.Range25000Button.ForeColor = Color.DarkGray;
                this.Range25000Button.FlatStyle = FlatStyle.Popup;
                this.Range10000Button.ForeColor = Color.DarkGray;
                this.Range10000Button.FlatStyle = FlatStyle.Popup;
                this.Range5000Button.ForeColor = Color.DarkGray;
                this.Range5000Button.FlatStyle = FlatStyle.Popup;
                this.Range2500Button.ForeColor = Color.DarkGray;
                this.Range2500Button.FlatStyle = FlatStyle.Popup;
                this.resetAllButton.ForeColor = Color.DarkGray;
                this.resetAllButton.FlatStyle = FlatStyle.Popup;
                this.pollButton.ForeColor = Color.DarkGray;
                this.ActionButton.ForeColor = this.ActiveColor;
            }
        }

        /// <summary>
        /// Blocks the calling thread with spins and sleeps and routes its UI updates through the
        /// Invoke helpers, so it runs off the UI thread.
        /// </summary>
        public void PollInstrument() {
            // Spins with no sleep until the instrument reports initialized.
            while (!this.instrument.IsInitialized()) { }

            // This first reading is processed only after the split value has been read just below.
            string reading = DeviceCommands.ReadScopeReferenceLevel(StringTable.Get(21226));
            // Sends a scope speed write only when SelectedItem matches this table string; the
            // reply is not used.
            if (this.SelectedItem == StringTable.Get(46649)) {
                string regionStatus = DeviceCommands.WriteScopeSpeed(StringTable.Get(21226), StringTable.Get(37986));
            }

            this.groupFilter = this.instrument.GetSplit();
            this.ProcessReading(reading);
            this.configPath = this.instrument.GetAlternateFrequency();
            // The instrument's frequency text is divided by 1000, so "14074000" gives 14074. This
            // conversion is outside the try block, so non-numeric text throws out of
            // PollInstrument.
            this.centerFrequency = Convert.ToDouble(this.configPath) / 1000d;
            // The zoom window is the centre plus or minus Bandwidth/1000. A centre of 14074 with a
            // Bandwidth of 25000 gives 14049 to 14099.
            this.BandScope.ZoomTo(this.centerFrequency - this.Bandwidth / 1000d, this.centerFrequency + this.Bandwidth / 1000d, this.sampleRate, this.savedYMax);
            this.BandScope.ZoomTo(this.centerFrequency - this.Bandwidth / 1000d, this.centerFrequency + this.Bandwidth / 1000d, this.sampleRate, this.savedYMax);
            this.portName = this.instrument.GetCwSideTone();
            this.exportPath = this.instrument.GetSubFilterWidth();
            this.lastUnitLabel = this.exportPath;
            this.filterText = this.instrument.GetSubIfShift();
            this.bandText = this.instrument.GetSubBand();
            this.BandName = StringTable.Get(76083);
            this.centerFrequency = Convert.ToDouble(this.configPath) / 1000d;
            Thread.Sleep(750);
            // If isBusy equals isLegendVisible, isLegendVisible is flipped so the two differ. The
            // isBusy check in the loop then fires on the first pass and calls
            // UpdateRangeButtons(isBusy) once, which brings the buttons in line with the busy
            // state.
            if (this.isBusy == this.isLegendVisible) {
                if (this.isLegendVisible) {
                    this.isLegendVisible = false;
                } else {
                    this.isLegendVisible = true;
                }
            }

            // Any exception in a pass is swallowed and the loop continues. That skips the 500 ms
            // sleep and the isClosing check for that pass.
            while (this.keepRunning) {
                try {
                    // Waits 10 ms per pass when fastPolling is off and 50 ms when it is on, plus
                    // 500 ms at the end of every completed pass.
                    if (!this.fastPolling) {
                        Thread.Sleep(10);
                    } else {
                        Thread.Sleep(50);
                    }

                    // Device reads happen only while eventCounter is 0, and the counter is never
                    // raised in this branch, so once it is 0 reads happen on every pass. From 1,
                    // passes at counts 1 to 10 skip the reads, the count then goes past 10 back to
                    // 0, and reading resumes.
                    if (this.eventCounter == 0) {
                        this.pollResponse = DeviceCommands.ReadScopeReferenceLevel(StringTable.Get(21226));
                        this.ProcessReading(this.pollResponse);
                        this.UpdateSourceButton(StringTable.Get(76092));
                        bool readRegion;
                        // readRegion is true if fastPolling is set and the device type matches the
                        // first string, or if the type matches any of the other five strings.
                        if ((!this.fastPolling || !(this.deviceType == StringTable.Get(38039))) && !(this.deviceType == StringTable.Get(38054)) && !(this.deviceType == StringTable.Get(44164)) && !(this.deviceType == StringTable.Get(38009)) && !(this.deviceType == StringTable.Get(20791))) { readRegion = this.deviceType == StringTable.Get(38262); } else { readRegion = true; }

                        if (readRegion) {
                            this.commandResponse = DeviceCommands.ReadScopeSpeed(StringTable.Get(21226));
                            // A reply equal to this table string is counted in
                            // DeviceCommands.ErrorCount instead of being processed.
                            if (this.commandResponse == StringTable.Get(5825)) {
                                DeviceCommands.ErrorCount += 1;
                            } else {
                                this.ProcessCommandResponse(this.commandResponse);
                            }
                        }

                        // The scope edge status is read and shown on the action button only when
                        // not busy.
                        if (!this.isBusy) {
                            string status = DeviceCommands.ReadScopeEdge(StringTable.Get(21226));
                            this.ShowStatus(status);
                        }
                    } else {
                        this.eventCounter += 1;
                        if (this.eventCounter > 10) {
                            this.eventCounter = 0;
                        }
                    }

                    this.groupFilter = this.instrument.GetSplit();
                    // Refreshes the scope when the split value differs from the one seen on the
                    // previous pass.
                    if (this.groupFilter != this.lastSourceMode) {
                        this.RefreshScope();
                        this.lastSourceMode = this.groupFilter;
                    }

                    if (this.Bandwidth != this.baseline) {
                        this.UpdateRangeButtons(this.Bandwidth);
                        this.baseline = this.Bandwidth;
                    }

                    // isLegendVisible holds the busy state last applied to the buttons, so they
                    // are updated only when isBusy changes.
                    if (this.isBusy != this.isLegendVisible) {
                        this.UpdateRangeButtons(this.isBusy);
                        this.isLegendVisible = this.isBusy;
                    }

                    this.configPath = this.instrument.GetAlternateFrequency();
                    this.exportPath = this.instrument.GetSubFilterWidth();
                    this.lastUnitLabel = this.exportPath;
                    this.portName = this.instrument.GetCwSideTone();
                    // Inside the loop the band comes from GetBandName on the frequency text, while
                    // the startup code took it from the instrument's sub band.
                    this.bandText = this.GetBandName(this.configPath);
                    this.gainText = this.instrument.GetSubMode();
                    // On a frequency change, currentMode is set to gainText, so the mode-change
                    // block below does not also fire in the same pass.
                    if (this.configPath != this.lastFrequencyText) {
                        this.centerFrequency = Convert.ToDouble(this.configPath) / 1000d;
                        this.currentMode = this.gainText;
                        // The scope is refreshed here only when busy and SelectedItem differs from
                        // the speed-write string.
                        if (this.SelectedItem != StringTable.Get(46649)) {
                            if (this.isBusy) {
                                this.RefreshScope();
                            }
                        }

                        this.lastFrequencyText = this.configPath;
                        this.UpdateDisplay();
                    }

                    if (this.gainText != this.currentMode) {
                        this.exportPath = this.instrument.GetSubFilterWidth();
                        this.lastUnitLabel = this.exportPath;
                        this.filterText = this.instrument.GetSubIfShift();
                        this.currentMode = this.gainText;
                        if (this.isBusy) {
                            this.RefreshScope();
                        }

                        this.UpdateDisplay();
                    }

                    // Spins without sleeping until holdUpdates is cleared elsewhere, holding the
                    // pass at this point.
                    while (this.holdUpdates) {
                        if (!this.holdUpdates) {
                            break;
                        }
                    }

                    this.filterText = this.instrument.GetSubIfShift();
                    // The IF shift text is divided by 1000, so "-250" gives -0.25. Any change
                    // refreshes the scope when busy.
                    this.rateKhz = Convert.ToDouble(this.filterText) / 1000d;
                    if (this.lastRateKhz != this.rateKhz) {
                        if (this.isBusy) {
                            this.RefreshScope();
                        }

                        this.lastRateKhz = this.rateKhz;
                    }
                    // These fields are set and UpdateDisplay is called on every pass, whether or
                    // not anything changed.
                    this.centerFrequency = Convert.ToDouble(this.configPath) / 1000d;
                    this.lastFrequencyText = this.configPath;
                    this.lastModeText = this.modeText;
                    this.UpdateDisplay();
                    // The band label is a prefix table string plus the new band name. bandChanged
                    // is set and cleared inside this block.
                    if (this.bandText != this.BandName) {
                        this.bandChanged = true;
                        this.BandName = this.bandText;
                        if (this.bandChanged) {
                            this.bandLabel = StringTable.Get(76103) + this.BandName;
                            this.bandChanged = false;
                        }

                        this.UpdateDisplay();
                        this.UpdateBandMarkers();
                    }

                    this.isPaused = this.instrument.IsTransverterActive();
                    // The transverter offset is tracked only while the transverter is active and
                    // the split value equals this string.
                    if (this.isPaused && this.groupFilter == StringTable.Get(18632)) {
                        this.frequencyOffset = this.instrument.GetTransverterOffset();
                        if (this.frequencyOffset != this.lastLevelValue) {
                            this.RefreshScope();
                            this.lastLevelValue = this.frequencyOffset;
                        }
                    }

                    // Refreshes the scope whenever the transverter state changes between passes.
                    if (this.isPaused != this.isStarted) {
                        this.RefreshScope();
                        this.isStarted = this.isPaused;
                    }

                    Thread.Sleep(500);
                    // isClosing is checked only after a pass completes. Returning here exits
                    // without sending the command after the loop.
                    if (this.isClosing) {
                        return;
                    }
                    continue;
                } catch (Exception) {
                    continue;
                }
            }

            // Runs only when keepRunning goes false. It sends this command and clears autoScroll,
            // and the reply is not used.
            string result = DeviceCommands.SetEnabled(StringTable.Get(18625));
            this.autoScroll = false;
        }

        private string GetBandName(string frequencyText) {
            double frequency = Convert.ToDouble(frequencyText);
            string band = "";
            if (frequency < 3500000d) { return band = StringTable.Get(48281); } else if (frequency >= 3500000d && frequency < 5260000d) { return band = StringTable.Get(48290); } else if (frequency >= 5260000d && frequency < 7000000d) { return band = StringTable.Get(48299); } else if (frequency >= 7000000d && frequency < 9999999d) { return band = StringTable.Get(48308); } else if (frequency >= 10000000d && frequency < 14000000d) { return band = StringTable.Get(48317); } else if (frequency >= 14000000d && frequency < 18068000d) { return band = StringTable.Get(48326); } else if (frequency >= 18068000d && frequency < 21000000d) { return band = StringTable.Get(48335); } else if (frequency >= 21000000d && frequency < 24890000d) { return band = StringTable.Get(48344); } else if (frequency >= 24890000d && frequency < 28000000d) { return band = StringTable.Get(48353); } else if (frequency >= 28000000d && frequency < 50000000d) { return band = StringTable.Get(48362); } else if (frequency >= 50000000d && frequency < 70000000d) { return band = StringTable.Get(48371); } else { return band = StringTable.Get(48222); }
        }

        private void ShowStatus(string status) {
            // Marshals to the UI thread and discards Invoke's result. On the UI thread it writes a
            // prefix table string followed by the status to the action button's text.
            if (base.InvokeRequired) { object result = this.Invoke((Delegate)new Action<string>(this.ShowStatus), new object[] {status}); } else this.ActionButton.Text = StringTable.Get(76551) + status;
        }
    }
}
