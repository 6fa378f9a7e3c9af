/*
 * Handles three toolbar toggles and the main form's shutdown. CycleTxBandwidth, ToggleRit and
 * ToggleXit pick a value from the form's current state, send it through DeviceCommands and, when
 * speech is enabled, announce the change. OnMainFormClosing runs the shutdown once: it stops
 * timers, saves settings, calls SaveFormStates to record and close child windows, then tears down
 * the device link, choosing one of three paths by connectionType. It ends by storing the meter
 * choice and window position. Settings are saved several times, so values written before a later
 * step fails are already kept.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 :
            System.Windows.Forms.Form,
            IDocumentModel
    {
        /// <summary>
        /// Cycles the button through three labels, using the current label text as the only state:
        /// entry 42935 becomes 42946, 42946 becomes 48850, and any other text becomes 42935. For
        /// example, starting at 48850, neither comparison matches, so the else branch sends 42901
        /// and the label returns to 42935.
        /// </summary>
        private void CycleTxBandwidth(object sender, EventArgs e)
        {
            // Each branch sets the new label, sends its own bandwidth value and speaks its own
            // phrase, so the label, the device value and the announcement change together.
            if (bandwidthButton.Text == StringTable.Get(42935))
            {
                bandwidthButton.Text = StringTable.Get(42946);
                string speak = DeviceCommands.WriteTxBw(StringTable.Get(39784));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    // StopSpeaking is called before each Speak in this file, so each announcement
                    // comes right after a stop request.
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(228943));
                }
            }
            else if (bandwidthButton.Text == StringTable.Get(42946))
            {
                bandwidthButton.Text = StringTable.Get(48850);
                string speak = DeviceCommands.WriteTxBw(StringTable.Get(42910));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(228966));
                }
            }
            else
            {
                // The catch-all branch also handles an empty label or any unexpected text,
                // bringing the button back to the first state of the cycle.
                bandwidthButton.Text = StringTable.Get(42935);
                DeviceCommands.WriteTxBw(StringTable.Get(42901));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(228989));
                }
            }
        }

        /// <summary>
        /// Picks the RIT value from a button's colour instead of a stored flag. The colour has to
        /// stay in step with the device state, or the same value is sent again.
        /// </summary>
        private void ToggleRit(object sender, EventArgs e)
        {
            // When the colour matches inactiveColor, entry 18632 is sent; otherwise 18625 is sent.
            // Each value has its own spoken phrase.
            if (buttonSendText.ForeColor == inactiveColor)
            {
                string speak = DeviceCommands.WriteRitStatus(StringTable.Get(18632));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(229008));
                }
            }
            else
            {
                string speak = DeviceCommands.WriteRitStatus(StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(229023));
                }
            }
        }

        /// <summary>
        /// Works like ToggleRit, but reads buttonSendCw's colour and writes the XIT status.
        /// </summary>
        private void ToggleXit(object sender, EventArgs e)
        {
            // In modes 42260 and 20791, the method does nothing: no command is sent and nothing is
            // spoken.
            if (currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(20791))
            {
                if (buttonSendCw.ForeColor == inactiveColor)
                {
                    string speak = DeviceCommands.WriteXitStatus(StringTable.Get(18632));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(229040));
                    }
                }
                else
                {
                    string speak = DeviceCommands.WriteXitStatus(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(229057));
                    }
                }
            }
        }

        /// <summary>
        /// Shutdown sequence for the form. The order matters: settings are saved first, then child
        /// windows are closed, then the device link is torn down, and last the meter and position
        /// are written with a final save.
        /// </summary>
        private void OnMainFormClosing(object s, FormClosingEventArgs e)
        {
            // Makes the handler run only once. A second closing event returns at once instead of
            // repeating the device commands and sleeps.
            if (ConfigurationAlreadySaved == true)
            {
                return;
            }
            // The flag is set before any work, so even if a later step throws, the next closing
            // event skips the sequence.
            ConfigurationAlreadySaved = true;
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(50151));
            }
            isEntry16Enabled = true;
            agcEnabled = false;
            // Stopping the timer first keeps periodic refreshes from sending commands during the
            // teardown.
            if (RefreshTimer != null) RefreshTimer.Stop();
            if (isFlagSeven)
            {
                AuxiliaryDevice.Close();
            }
            // When either spectrum window was recorded as open, entry 18625 is sent. Unless the
            // connection type is 46649, the thread waits 500 ms and then resets the stream state.
            // The same send, wait and reset pattern appears several times in this file.
            if (WelveTor.Properties.Settings.Default.IcomSpectrumBOpen || WelveTor.Properties.Settings.Default.IcomSpectrumOpen)
            {
                string rig18625 = DeviceCommands.SetEnabled(StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                {
                    Thread.Sleep(500);
                    DeviceCommands.ResetStreamState();
                }
            }
            // In mode 20791, the poll timer is stopped and the tracking checkbox and interval text
            // are stored before the first save.
            if (currentMode == StringTable.Get(20791))
            {
                pollTimer.Stop();
                WelveTor.Properties.Settings.Default.SatelliteModeTracking = pollCheckBox.Checked;
                WelveTor.Properties.Settings.Default.SatelliteUpdateInterval = intervalCheckBox.Text;
            }

            if (WelveTor.Properties.Settings.Default.RestoreMemoryMode)
            {
                string rigO = DeviceCommands.WriteMemoryMode();
            }
            // First save: it keeps everything written so far even if the slower device teardown
            // below fails.
            WelveTor.Properties.Settings.Default.Save();
            ProgressForm progress = null;
            // A progress window is shown only for UDP links or connection type 46649. DoEvents
            // lets it paint before the UI thread blocks in the sleeps and joins below.
            if (DeviceCommands.IsUdp || WelveTor.Properties.Settings.Default.ConnectionType == StringTable.Get(46649))
            {
                progress = new ProgressForm();
                progress.Show();
                Application.DoEvents();
            }
            // Child windows are closed and their open or closed state recorded before the device
            // link goes away. Launched processes and auxiliary devices are released after that.
            SaveFormStates();
            CloseLaunchedProcesses();
            ReleaseAuxDevices();
            // Teardown for connection type 50192 ends by closing the serial port. Only this branch
            // wraps the query and enable steps in a try/catch, so a failure there is ignored and
            // shutdown continues.
            if (connectionType == StringTable.Get(50192))
            {
                // The enable command is skipped for bands 44223, 42260 and 38024.
                if (currentBand != StringTable.Get(44223)
                    && currentBand != StringTable.Get(42260)
                    && currentBand != StringTable.Get(38024))
                {
                    try
                    {
                        string ident = DeviceCommands.QueryIdent();
                        string rig18625 = DeviceCommands.SetEnabled(StringTable.Get(18625));
                        if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                        {
                            Thread.Sleep(500);
                            DeviceCommands.ResetStreamState();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
                // SetMode(18625) is sent only when the app is exiting or auto shutdown is on.
                if (isExiting || WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    DeviceCommands.SetMode(StringTable.Get(18625));
                }
                // Waits at most 3000 ms for the init thread. If it is still running, a log line is
                // written and shutdown goes on anyway.
                if (initThread != null && initThread.IsAlive)
                {
                    if (!initThread.Join(3000)) FileLogger.Log(StringTable.Get(50205));
                }
                DeviceCommands.CloseSerial();
            }
            else if (connectionType == StringTable.Get(50294))
            {
                // Teardown for connection type 50294 skips five bands, adding 20791 and 38262 to
                // the other list. It has no try/catch, so an exception from QueryIdent stops the
                // rest of the handler. It ends with SendPing instead of closing a port.
                if (currentBand != StringTable.Get(44223)
                    && currentBand != StringTable.Get(42260)
                    && currentBand != StringTable.Get(20791)
                    && currentBand != StringTable.Get(38262)
                    && currentBand != StringTable.Get(38024))
                {
                    string ident = DeviceCommands.QueryIdent();
                    string rig18625 = DeviceCommands.SetEnabled(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                    {
                        Thread.Sleep(500);
                        DeviceCommands.ResetStreamState();
                    }
                }
                if (isExiting || WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    string power = DeviceCommands.SetMode(StringTable.Get(18625));
                }
                if (initThread != null && initThread.IsAlive)
                {
                    if (!initThread.Join(3000)) FileLogger.Log(StringTable.Get(50205));
                }
                DeviceCommands.SendPing();
            }
            else
            {
                // Teardown for all other connection types skips four bands.
                if (currentBand != StringTable.Get(44223)
                    && currentBand != StringTable.Get(42260)
                    && currentBand != StringTable.Get(38262)
                    && currentBand != StringTable.Get(38024))
                {
                    string ident = DeviceCommands.QueryIdent();
                    string rig18625 = DeviceCommands.SetEnabled(StringTable.Get(18625));
                    if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                    {
                        Thread.Sleep(500);
                        DeviceCommands.ResetStreamState();
                    }
                }
                // Unlike the two branches above, this one joins the init thread before sending
                // SetMode. It then waits 200 ms before the session host is shut down.
                if (initThread != null && initThread.IsAlive)
                {
                    if (!initThread.Join(3000)) FileLogger.Log(StringTable.Get(50205));
                }
                if (isExiting || WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    string power = DeviceCommands.SetMode(StringTable.Get(18625));
                    Thread.Sleep(200);
                }
                sessionHost.Shutdown();
            }
            statusMonitor.StopPolling();
            // After StopPolling the UI thread blocks for a fixed 1000 ms before the
            // final settings are written.
            Thread.Sleep(1000);
            // Maps the six known activeMeter values to their MeterInUse entries. If none match,
            // MeterInUse keeps its earlier value.
            if (activeMeter == StringTable.Get(44727))
            {
                WelveTor.Properties.Settings.Default.MeterInUse = StringTable.Get(44681);
            }
            else if (activeMeter == StringTable.Get(44732))
            {
                WelveTor.Properties.Settings.Default.MeterInUse = StringTable.Get(44692);
            }
            else if (activeMeter == StringTable.Get(44739))
            {
                WelveTor.Properties.Settings.Default.MeterInUse = StringTable.Get(44699);
            }
            else if (activeMeter == StringTable.Get(44746))
            {
                WelveTor.Properties.Settings.Default.MeterInUse = StringTable.Get(44706);
            }
            else if (activeMeter == StringTable.Get(44762))
            {
                WelveTor.Properties.Settings.Default.MeterInUse = StringTable.Get(44722);
            }
            else if (activeMeter == StringTable.Get(44753))
            {
                WelveTor.Properties.Settings.Default.MeterInUse = StringTable.Get(44713);
            }
            // The form is restored first because a minimized form reports a position that is not
            // its on-screen place, and that position would be saved as the start position.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            WelveTor.Properties.Settings.Default.K3FormStartPositionX = Location.X;
            WelveTor.Properties.Settings.Default.K3FormStartPositionY = Location.Y;
            // Final save, after the meter and position are written.
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// For each optional window, stores whether its menu item is checked and closes the window
        /// if it is, so the same windows can be reopened on the next start. Called from
        /// OnMainFormClosing before the device link is torn down.
        /// </summary>
        private void SaveFormStates()
        {
            // Before closing the spectrum window, entry 18625 is sent to the device, with the same
            // 500 ms wait and stream reset unless the connection type is 46649.
            if (menuSpectrum.Checked)
            {
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = true;
                string rig18625 = DeviceCommands.SetEnabled(StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                {
                    Thread.Sleep(500);
                    DeviceCommands.ResetStreamState();
                }            
                spectrumForm.Close();
                // retryCount goes up in both branches of the first four blocks, so each call adds
                // exactly 4.
                retryCount++;
            }
            else
            {
                WelveTor.Properties.Settings.Default.IcomSpectrumOpen = false;
                retryCount++;
            }
            
            if (menuSpectrumB.Checked)
            {
                WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = true;
                string rig18625 = DeviceCommands.SetEnabled(StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                {
                    Thread.Sleep(500);
                    DeviceCommands.ResetStreamState();
                }
                receiverWindow.Close();
                retryCount++;
            }
            else
            {
                WelveTor.Properties.Settings.Default.IcomSpectrumBOpen = false;
                retryCount++;
            }
            
            
            if (scopeMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.KX3ScopeOpen = true;
                scopeForm.Close();
                retryCount++;
            }
            else
            {
                WelveTor.Properties.Settings.Default.KX3ScopeOpen = false;
                retryCount++;
            }
            
            // The scope and this remote-spectrum item both close scopeForm.
            if (firstMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.RemoteSpectrumOpen = true;
                scopeForm.Close();
                retryCount++;
            }
            else
            {
                WelveTor.Properties.Settings.Default.RemoteSpectrumOpen = false;
                retryCount++;
            }
            
            if (memoryMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.clFormOpen = true;
                memoryWindow.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.clFormOpen = false;
            }
            
            if (tunerMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.ShortwaveDBOpen = true;
                pageCacheForm.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.ShortwaveDBOpen = false;
            }
            
            if (keyerMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.AudioFFT_Open = true;
                toolWindow.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.AudioFFT_Open = false;
            }
            
            if (logMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.AudioScope_Open = true;
                logWindow.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.AudioScope_Open = false;
            }
            
            if (PanelMenuItem.Checked)
            {
                childFormA.Close();
                WelveTor.Properties.Settings.Default.FreqFormOpen = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.FreqFormOpen = false;
            }

            // DRModeOpen is written only in modes 42260, 20791 and 38262. In any other mode, the
            // stored value is left unchanged.
            if (currentMode == StringTable.Get(42260)
                || currentMode == StringTable.Get(20791)
                || currentMode == StringTable.Get(38262))
            {
                if (secondaryFormMenuItem.Checked)
                {
                    WelveTor.Properties.Settings.Default.DRModeOpen = true;
                    secondaryForm.Close();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.DRModeOpen = false;
                }
            }
            
            if (audioMenuItem.Checked)
            {
                childFormB.Close();
                WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.KeyerMemoryFormOpen = false;
            }

            if (menuAnalyzer.Checked)
            {
                WelveTor.Properties.Settings.Default.terminalFormOpen = true;
                analyzerForm.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.terminalFormOpen = false;
            }
            
            if (this.ScopeToolMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.MacroFormOpen = true;
                this.macroForm.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.MacroFormOpen = false;
            }
            
            // The options window is closed when checked, but no open flag is stored for it.
            if (this.optionsMenuItem.Checked)
            {
                this.optionsWindow.Close();
            }
            
            if (this.auxiliaryFormMenuItem.Checked)
            {
                WelveTor.Properties.Settings.Default.ScanningFormOpen = true;
                auxiliaryForm.Close();
            }
            else
            {
                WelveTor.Properties.Settings.Default.ScanningFormOpen = false;
            }

            // lastPanel is stored along with the window flags, and this method saves settings on
            // its own as well.
            WelveTor.Properties.Settings.Default.CwApfPanel = lastPanel;
            WelveTor.Properties.Settings.Default.Save();
        }
    }
}
