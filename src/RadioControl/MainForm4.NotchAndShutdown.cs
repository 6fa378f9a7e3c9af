/*
 * Turns clicks on the notch, VOX, bandwidth, RIT and XIT controls into device writes, and runs the
 * shutdown sequence when the form closes. Each toggle picks its value from the control's current
 * text or fore color. HandleShutdown sets the closing flag before anything else, then stops
 * polling and the timer. It sends disable, mode and close steps chosen by connectionType and
 * currentMode2, waits a bounded time for the worker thread, and saves meter choice and window
 * position to settings.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Acts only when Mode is none of SSB, CW and the looked-up mode. The branch is chosen by
        /// the box's text first and its checked state second, so one click sends a different set of
        /// writes depending on which label the box shows. Branches are tested in order. A checked
        /// No Notches box only writes the auto notch value. An unchecked one writes auto notch,
        /// manual notch and width, then leaves the box cleared.
        /// </summary>
        private void UpdateAutoNotch(object sender,
                        EventArgs e)
        {
            if (Mode != "SSB" && Mode != "CW" && Mode != StringTable.Get(42783))
            {
                if (autoNotchCheckBox.Checked &&
                            autoNotchCheckBox.Text == "No Notches")
                {
                    string outputResult = DeviceCommands.WriteAutoNotch(
                                                            StringTable.Get(18632));
                    // autoNotch is set to the value just written only in this branch; every other
                    // branch leaves it as it was.
                    autoNotch = StringTable.Get(18632);
                }
                else if (autoNotchCheckBox.Text == "No Notches")
                {
                    string outputResult = DeviceCommands.WriteAutoNotch(
                                                            StringTable.Get(18625));
                    DeviceCommands.WriteManualNotch(
                                                        StringTable.Get(18632));
                    string speedResult = DeviceCommands.WriteManualNotchWidth(
                                           StringTable.Get(42901));
                    // The box is already unchecked here, so this does not raise the handler
                    // again.
                    autoNotchCheckBox.Checked = false;
                }
                else if (autoNotchCheckBox.Text == "Auto Notch")
                {
                    // Auto Notch and Auto Notch 1 send the same auto and manual notch values and
                    // differ only in the width string passed to WriteManualNotchWidth.
                    string outputResult = DeviceCommands.WriteAutoNotch(
                                                            StringTable.Get(18625));
                    string lockResult = DeviceCommands.WriteManualNotch(
                                                            StringTable.Get(18632));
                    string speedResult = DeviceCommands.WriteManualNotchWidth(
                                           StringTable.Get(39784));
                    // Forces the box checked whatever its prior state, so after this branch the
                    // box always shows checked with the Auto Notch label.
                    autoNotchCheckBox.Checked = true;
                }
                else if (autoNotchCheckBox.Text == "Auto Notch 1")
                {
                    string outputResult = DeviceCommands.WriteAutoNotch(
                                                            StringTable.Get(18625));
                    string lockResult = DeviceCommands.WriteManualNotch(
                                                            StringTable.Get(18632));
                    string speedResult = DeviceCommands.WriteManualNotchWidth(
                                           StringTable.Get(42910));
                    autoNotchCheckBox.Checked = true;
                }
                else if (autoNotchCheckBox.Checked &&
                                autoNotchCheckBox.Text == "Notch Off")
                {
                    // Notch Off writes the manual notch with one of two values depending on the
                    // checked state. It then relabels the box No Notches and clears it, so the
                    // next click takes one of the No Notches branches, for example the unchecked
                    // one if the user clicks to clear it again.
                    string lockResult = DeviceCommands.WriteManualNotch(
                                                            StringTable.Get(18632));
                    autoNotchCheckBox.Text = "No Notches";
                    autoNotchCheckBox.Checked = false;
                }
                else if (autoNotchCheckBox.Text == "Notch Off")
                {
                    string lockResult = DeviceCommands.WriteManualNotch(
                                                            StringTable.Get(18625));
                    autoNotchCheckBox.Text = "No Notches";
                    autoNotchCheckBox.Checked = false;
                }
            }
        }

        private void OnPlaceholderEvent(object sender,
                        EventArgs e)
        {
        }

        private void OnSpareEvent(object sender,
                        EventArgs e)
        {
        }

        /// <summary>
        /// VoxButton's fore color is the on/off state. activeColor counts as on, so a click
        /// switches to inactiveColor with Popup style and writes the first status value. Any other
        /// color, including one that is neither of the two, counts as off and switches to active
        /// with Standard style.
        /// </summary>
        private void ToggleVox(object sender,
                        EventArgs e)
        {
            if (VoxButton.ForeColor == activeColor)
            {
                VoxButton.ForeColor = inactiveColor;
                VoxButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                string relayResult = DeviceCommands.WriteVoxStatus(
                                            StringTable.Get(18625));
            }
            else
            {
                VoxButton.ForeColor = activeColor;
                VoxButton.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                string relayResult = DeviceCommands.WriteVoxStatus(
                                            StringTable.Get(18632));
            }
        }

        /// <summary>
        /// Steps the button through three labels in a ring, Quiet Enabled to Quiet Mute to Quiet
        /// Silence and back, writing a different bandwidth string with each. A label that matches
        /// neither test, such as an empty initial text, falls to the last branch and restarts the
        /// ring at Quiet Enabled.
        /// </summary>
        private void CycleTxBandwidth(object sender,
                        EventArgs e)
        {
            if (BandwidthButton.Text == "Quiet Enabled")
            {
                BandwidthButton.Text = "Quiet Mute";
                string linkResult = DeviceCommands.WriteTxBw(
                                            StringTable.Get(39784));
            }
            else if (BandwidthButton.Text == "Quiet Mute")
            {
                BandwidthButton.Text = "Quiet Silence";
                string linkResult = DeviceCommands.WriteTxBw(
                                            StringTable.Get(42910));
            }
            else
            {
                BandwidthButton.Text = "Quiet Enabled";
                string linkResult = DeviceCommands.WriteTxBw(
                                            StringTable.Get(42901));
            }
        }

        /// <summary>
        /// Reads StepDownButton's fore color to choose the RIT status to write but does not change
        /// that color here, so repeated clicks send the same value until the color changes
        /// elsewhere.
        /// </summary>
        private void ToggleRit(object sender,
                        EventArgs e)
        {
            if (StepDownButton.ForeColor == inactiveColor)
            {
                string tierResult = DeviceCommands.WriteRitStatus(
                                            StringTable.Get(18632));
            }
            else
            {
                string tierResult = DeviceCommands.WriteRitStatus(
                                            StringTable.Get(18625));
            }
        }

        /// <summary>
        /// Works like ToggleRit but for XIT, reading StepUpButton's color. It is skipped entirely
        /// when currentMode is CTRL or either of two looked-up modes.
        /// </summary>
        private void ToggleXit(object sender,
                        EventArgs e)
        {
            if (currentMode != "CTRL" &&
                            currentMode != StringTable.Get(20791) &&
                            currentMode != StringTable.Get(38262))
            {
                if (StepUpButton.ForeColor == inactiveColor)
                {
                    string modeResult = DeviceCommands.WriteXitStatus(
                                            StringTable.Get(18632));
                }
                else
                {
                    string modeResult = DeviceCommands.WriteXitStatus(
                                            StringTable.Get(18625));
                }
            }
        }

        private void HandleShutdown(object sender,
                        FormClosingEventArgs e)
        {
            // The closing flag is set before any device work, so a second FormClosing, raised
            // while this runs or afterwards, returns at once without repeating writes or saves.
            if (closing)
            {
                return;
            }

            closing = true;
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak("Closing Icom Suite");
            }

            // The flags change before the timer and RC-28 device are stopped. refreshTimer2 is
            // null-checked because it may not exist. The device is closed only when rc28Connected
            // is set.
            isHolding = true;
            isPolling = false;
            if (refreshTimer2 != null)
            {
                refreshTimer2.Stop();
            }

            if (rc28Connected)
            {
                rc28Device.Close();
            }

            // With either spectrum window setting on, a disable write is sent early. Unless
            // ConnectionType names the one type excluded by name, a 500 ms pause and a stream
            // reset follow. The same three steps recur in each connection branch below.
            if (WelveTor.Properties.Settings.Default.IcomSpectrumBOpen ||
                            WelveTor.Properties.Settings.Default.IcomSpectrumOpen)
            {
                string enableResult = DeviceCommands.SetEnabled(
                                            StringTable.Get(18625));
                if (WelveTor.Properties.Settings.Default.ConnectionType != "SmartSDR")
                {
                    Thread.Sleep(500);
                    DeviceCommands.ResetStreamState();
                }
            }

            // The tracking choice and interval text are copied into settings only when currentMode
            // equals the looked-up mode, and before the Save below so they are persisted.
            if (currentMode == StringTable.Get(20791))
            {
                pollTimer.Stop();
                WelveTor.Properties.Settings.Default.SatelliteModeTracking = autoPollCheckBox.Checked;
                WelveTor.Properties.Settings.Default.SatelliteUpdateInterval = scanIntervalCheckBox.Text;
            }

            if (WelveTor.Properties.Settings.Default.RestoreMemoryMode)
            {
                string startResult = DeviceCommands.WriteMemoryMode();
            }

            // Settings are saved here and again at the end, so everything set so far is already
            // stored even if a later step throws.
            WelveTor.Properties.Settings.Default.Save();
            Form progressForm = null;
            // For UDP or the named connection type, a progress form is shown. DoEvents lets it
            // paint before the sleeps and thread joins below block the UI thread.
            if (DeviceCommands.IsUdp ||
                            WelveTor.Properties.Settings.Default.ConnectionType == "SmartSDR")
            {
                progressForm = new ProgressForm();
                progressForm.Show();
                Application.DoEvents();
            }

            SaveFormStates();
            CloseLaunchedProcesses();
            ResetAuxPresence();
            // All three connection branches use the same steps in a different order: identify and
            // disable, an optional auto shutdown mode write, a worker join, then a close or ping.
            // Here the identify and disable steps sit in a try whose catch is empty, so any
            // exception is dropped and shutdown still reaches CloseSerial.
            if (connectionType == "IcomDialog")
            {
                if (currentMode2 != "ReadOnly" &&
                                currentMode2 != "CTRL" &&
                                currentMode2 != StringTable.Get(38024))
                {
                    try
                    {
                        string identResult = DeviceCommands.QueryIdent();
                        string enableResult = DeviceCommands.SetEnabled(
                                            StringTable.Get(18625));
                        if (WelveTor.Properties.Settings.Default.ConnectionType != "SmartSDR")
                        {
                            Thread.Sleep(500);
                            DeviceCommands.ResetStreamState();
                        }
                    }
                    catch (Exception)
                    {
                    }
                }

                if (autoShutDownEnabled ||
                                WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    string modeResult = DeviceCommands.SetMode(
                                            StringTable.Get(18625));
                }

                // Join waits at most 3000 ms. On timeout the thread is only logged, not stopped,
                // and shutdown carries on.
                if (workerThread != null &&
                                workerThread.IsAlive)
                {
                    if (
                                            !workerThread.Join(
                                                3000))
                    {
                        FileLogger.Log("read thread aborting");
                    }
                }

                DeviceCommands.CloseSerial();
            }
            else if (connectionType == "UhsdrDialog")
            {
                // UhsdrDialog skips identify and disable for ReadOnly, CTRL and three looked-up
                // modes, and ends with SendPing instead of closing a port.
                if (currentMode2 != "ReadOnly")
                {
                    if (currentMode2 != "CTRL" && currentMode2 != StringTable.Get(20791) &&
                                    currentMode2 != StringTable.Get(38262))
                    {
                        if (currentMode2 != StringTable.Get(38024))
                        {
                            string identResult = DeviceCommands.QueryIdent();
                            string enableResult = DeviceCommands.SetEnabled(
                                            StringTable.Get(18625));
                            if (WelveTor.Properties.Settings.Default.ConnectionType != "SmartSDR")
                            {
                                Thread.Sleep(500);
                                DeviceCommands.ResetStreamState();
                            }
                        }
                    }
                }

                if (autoShutDownEnabled ||
                                WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    string modeResult = DeviceCommands.SetMode(
                                            StringTable.Get(18625));
                }

                if (workerThread != null &&
                                workerThread.IsAlive)
                {
                    if (
                                            !workerThread.Join(
                                                3000))
                    {
                        FileLogger.Log("read thread aborting");
                    }
                }

                DeviceCommands.SendPing();
            }
            else
            {
                // Other connection types skip identify and disable for ReadOnly, CTRL and two
                // looked-up modes. They join the worker before the auto shutdown mode write, which
                // gets its own 500 ms pause before connection.Disconnect.
                if (currentMode2 != "ReadOnly" && currentMode2 != "CTRL" &&
                                currentMode2 != StringTable.Get(38262))
                {
                    if (currentMode2 != StringTable.Get(38024))
                    {
                        string identResult = DeviceCommands.QueryIdent();
                        string enableResult = DeviceCommands.SetEnabled(
                                            StringTable.Get(18625));
                        if (WelveTor.Properties.Settings.Default.ConnectionType != "SmartSDR")
                        {
                            Thread.Sleep(500);
                            DeviceCommands.ResetStreamState();
                        }
                    }
                }

                if (workerThread != null &&
                                workerThread.IsAlive)
                {
                    if (
                                            !workerThread.Join(
                                                3000))
                    {
                        FileLogger.Log("read thread aborting");
                    }
                }

                if (autoShutDownEnabled ||
                                WelveTor.Properties.Settings.Default.AutoShutDown)
                {
                    DeviceCommands.SetMode(
                                            StringTable.Get(18625));
                    Thread.Sleep(500);
                }

                connection.Disconnect();
            }

            // Polling stops only after the connection branch has finished, followed by a fixed one
            // second sleep before settings are written.
            poller.StopPolling();
            Thread.Sleep(1000);
            // Maps activeMeter to a stored meter name. An unlisted value, such as Meter1 or null,
            // leaves MeterInUse at whatever it already held.
            switch (activeMeter)
            {
                case "Meter2":
                    WelveTor.Properties.Settings.Default.MeterInUse = "CenterMeter";
                    break;
                case "Meter3":
                    WelveTor.Properties.Settings.Default.MeterInUse = "large";
                    break;
                case "Meter4":
                    WelveTor.Properties.Settings.Default.MeterInUse = "SimpleOrange";
                    break;
                case "Meter5":
                    WelveTor.Properties.Settings.Default.MeterInUse = "SimpleBlue";
                    break;
                case "Meter6":
                    WelveTor.Properties.Settings.Default.MeterInUse = "Sdr1000";
                    break;
                case "Meter7":
                    WelveTor.Properties.Settings.Default.MeterInUse = "SdrPowerMeter";
                    break;
            }

            // Restoring from minimized before reading Location keeps the saved X and Y from being
            // the off-screen coordinates Windows Forms reports for a minimized window.
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }

            WelveTor.Properties.Settings.Default.K3FormStartPositionX = Location.X;
            WelveTor.Properties.Settings.Default.K3FormStartPositionY = Location.Y;
            // This second Save persists the meter name and window position set after the first
            // save.
            WelveTor.Properties.Settings.Default.Save();
        }
    }
}
