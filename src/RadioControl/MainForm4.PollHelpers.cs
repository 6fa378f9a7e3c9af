/*
 * Polls a connected radio for VFO frequencies, modes, filter settings and meter readings, and
 * pushes the results into the form's controls and fields. PollRadio chooses between two read
 * sequences based on the status DeviceCommands reports. Before that choice, UpdateConnectionStatus
 * restyles the split button, moves the overlay panel and, when inactive, stops pollTimer. Every
 * reply is compared with one string-table value that marks a failed read; most failures raise
 * DeviceCommands.ErrorCount, and once it passes 8 ShowErrorAndClose disconnects, warns and closes
 * the form. The status, message and title handlers re-enter themselves on the UI thread, and
 * UpdateTitle builds the caption with an RF power figure scaled from rfPower over 255 by mode and
 * band.
 */
namespace RadioControl
{
    using System;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using System.Threading;
    using System.Xml.Serialization;
    using WelveTor.Properties;
    using Microsoft.Win32;
    using System.Media;
    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using NAudio.CoreAudioApi;
    using System.Data.SQLite;
    using System.ServiceProcess;
    using Mitov;



    public partial class MainForm4 : Form, IDocumentModel
    {
        const int HundredStep = 100;
        /// <summary>
        /// Shared by SetOverlayVisible and UpdateConnectionStatus, which both bring it to the front
        /// for the same status value and send it to the back for any other.
        /// </summary>
        private Panel overlayPanel;

        /// <summary>
        /// Holds the latest frequency read during the one-time main/sub band reads in PollRadio;
        /// each read overwrites it, so after that sequence it holds the sub band value.
        /// </summary>
        private string lastReading;














        /// <summary>
        /// Runs one polling pass; each command is followed by a 5 ms sleep and a check against the
        /// failure value, and success results go to display setters and matching field pairs such
        /// as frequencyVFO_A and vfoAFrequency.
        /// </summary>
        private void PollRadio()
        {
            // The status is applied to the UI synchronously through Invoke before branching, so
            // satStatus, the overlay and the timer state are already updated when the reads below
            // run.
            string status = DeviceCommands.ReadSatelliteModeStatus();
            UpdateConnectionStatus(status);
            // Only this exact status value takes the full VFO A/B read sequence; any other status,
            // including the one that turns the split button active, falls to the else branch.
            if (status == StringTable.Get(18625))
            {
                this.connectButton.Text = StringTable.Get(45923);
                string reading = DeviceCommands.ReadBasicVfoFrequency();
                // Each command is followed by a 5 ms pause, so consecutive commands to the radio
                // are at least that far apart.
                System.Threading.Thread.Sleep(5);
                // A reply equal to this string-table value is treated as a failed read: the
                // display is left as it was and the shared error count grows instead.
                if (reading != StringTable.Get(5825))
                {
                    this.SetFrequencyText(reading);
                    frequencyVFO_A = reading;
                    vfoAFrequency = reading;

                }
                else
                {
                    // ErrorCount lives on DeviceCommands, so failures from PollRadio and ReadMeter
                    // add up together; the ninth counted failure is the first to pass 8 and call
                    // ShowErrorAndClose, and later failures call it again.
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
                // VFO B is read with an explicit selector argument here, unlike the argumentless
                // basic read used for VFO A.
                reading = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                System.Threading.Thread.Sleep(5);
                if (reading != StringTable.Get(5825))
                {
                    this.UpdateFrequency(reading);
                    frequencyVFO_B = reading;
                    vfoBFrequency = reading;

                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
                // The returned array's first element doubles as the success flag; when it is not
                // the failure value the whole array goes to HandleRigModeResponse.
                string[] fields = DeviceCommands.ReadModeFilter(StringTable.Get(21223));
                System.Threading.Thread.Sleep(5);
                if (fields[0] != StringTable.Get(5825))
                {
                    this.HandleRigModeResponse(fields);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
                // A failed VFO B mode read leaves modeVFO_B and subMode unchanged and is not added
                // to ErrorCount.
                fields = DeviceCommands.ReadModeFilter(StringTable.Get(21226));
                System.Threading.Thread.Sleep(5);
                if (fields[0] != StringTable.Get(5825))
                {
                    modeVFO_B = fields[0];
                    subMode = fields[0];

                }
                // IF width is read only when Mode is neither of these two values; a failed width
                // read is skipped without counting.
                if (Mode != StringTable.Get(8370) && Mode != StringTable.Get(21357))
                {
                    string response = DeviceCommands.ReadIfFilterWidth();
                    System.Threading.Thread.Sleep(5);
                    if (response != StringTable.Get(5825))
                    {
                        this.ApplyIfBandwidth(response);
                    }
                    // Filter type is read only when Mode also avoids three more values, so it is a
                    // subset of the cases that read IF width.
                    if (Mode != StringTable.Get(8365) && Mode != StringTable.Get(7260) && Mode != StringTable.Get(11244))
                    {
                        response = DeviceCommands.ReadIfFilterType();
                        System.Threading.Thread.Sleep(5);
                        if (response != StringTable.Get(5825))
                        {
                            this.SetFilterType(response);
                        }
                    }
                }
                // LoadSettings is queried on both branches of PollRadio, so the data-mode display
                // is refreshed on every pass whatever the status.
                fields = DeviceCommands.LoadSettings();
                System.Threading.Thread.Sleep(5);
                if (fields[0] != StringTable.Get(5825))
                {
                    this.UpdateDataModeDisplay(fields);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
                // Clearing the flag means that the next pass taking the else branch repeats the
                // one-time main/sub band reads.
                isAltMode = false;
            }
            else
            {
                // Runs once per entry into this branch: isAltMode is set just after, so later
                // passes skip straight to the per-poll reads.
                if (!isAltMode)
                {
                    DeviceCommands.WriteMainBand();
                    this.lastReading = DeviceCommands.ReadBasicVfoFrequency();
                    System.Threading.Thread.Sleep(5);
                    if (this.lastReading != StringTable.Get(5825))
                    {
                        this.SetFrequencyText(this.lastReading);
                        frequencyVFO_A = this.lastReading;
                        vfoAFrequency = this.lastReading;
                        
                    }
                    else
                    {
                        DeviceCommands.ErrorCount++;
                        if (DeviceCommands.ErrorCount > 8)
                        {
                            ShowErrorAndClose("");
                        }
                    }
                    // Switching to the sub band makes the same basic frequency read return the VFO
                    // B value, which is why it feeds UpdateFrequency and the VFO B fields.
                    DeviceCommands.WriteSubBand();
                    this.lastReading = DeviceCommands.ReadBasicVfoFrequency();
                    System.Threading.Thread.Sleep(5);
                    if (this.lastReading != StringTable.Get(5825))
                    {
                        this.UpdateFrequency(this.lastReading);
                        frequencyVFO_B = this.lastReading;
                        vfoBFrequency = this.lastReading;

                    }
                    else
                    {
                        DeviceCommands.ErrorCount++;
                        if (DeviceCommands.ErrorCount > 8)
                        {
                            ShowErrorAndClose("");
                        }
                    }
                    // Selecting the main band again before leaving means the basic reads below,
                    // which pick no band, return the main band values.
                    DeviceCommands.WriteMainBand();
                }
                isAltMode = true;
                // The timer is started only when polling is enabled and it is not already running,
                // so repeated passes do not restart it or change its interval mid-run.
                if (pollingEnabled)
                {
                    if (pollTimer.Enabled)
                    {

                    }
                    else
                    {
                        pollTimer.Interval = (double)pollIntervalMs;
                        pollTimer.Start();
                    }
                }
                // Read on every pass in this branch, including the first, right after the one-time
                // reads have already set VFO A.
                string frequency = DeviceCommands.ReadBasicVfoFrequency();
                System.Threading.Thread.Sleep(5);
                if (frequency != StringTable.Get(5825))
                {
                    this.SetFrequencyText(frequency);
                    frequencyVFO_A = frequency;
                    vfoAFrequency = frequency;

                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
                // This branch uses the basic mode read and UpdateModeDisplay in place of the
                // per-VFO mode reads and HandleRigModeResponse of the other branch.
                string[] fields = DeviceCommands.ReadBasicModeFilter();
                System.Threading.Thread.Sleep(5);
                if (fields[0] != StringTable.Get(5825))
                {
                    this.UpdateModeDisplay(fields);

                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
                fields = DeviceCommands.LoadSettings();
                System.Threading.Thread.Sleep(5);
                if (fields[0] != StringTable.Get(5825))
                {
                    this.UpdateDataModeDisplay(fields);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
        }


        /// <summary>
        /// When called off the UI thread, Invoke runs this method again on the UI thread and waits
        /// for it; the same status value as in UpdateConnectionStatus decides front or back.
        /// </summary>
        private void SetOverlayVisible(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetOverlayVisible), new object[] { status });
            }
            else
            {
                if (status == StringTable.Get(18632))
                {
                    overlayPanel.BringToFront();
                }
                else
                {
                    overlayPanel.SendToBack();
                }
            }
        }

        /// <summary>
        /// Applies a connection status to the form, going through Invoke when needed. The active
        /// value styles the split button with activeColor, stores that value in satStatus and
        /// raises the overlay. Any other status styles it inactive, stores the other string-table
        /// value, lowers the overlay and stops pollTimer.
        /// </summary>
        private void UpdateConnectionStatus(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateConnectionStatus), new object[] { status });
            }
            else
            {
                if (status == StringTable.Get(18632))
                {
                    splitButton.ForeColor = activeColor;
                    splitButton.FlatStyle = FlatStyle.Standard;
                    satStatus = StringTable.Get(18632);
                    overlayPanel.BringToFront();
                    // The reset button text is replaced only when it currently shows one of these
                    // two values; other texts are left as they are.
                    if (this.filterResetButton.Text == StringTable.Get(21238) || this.filterResetButton.Text == StringTable.Get(21229))
                    {
                        this.filterResetButton.Text = StringTable.Get(44153);
                    }
                }
                else
                {
                    splitButton.ForeColor = inactiveColor;
                    splitButton.FlatStyle = FlatStyle.Popup;
                    satStatus = StringTable.Get(18625);
                    overlayPanel.SendToBack();
                    // Stopping the timer here pairs with PollRadio's else branch, which restarts
                    // it only while pollingEnabled is set and it is not running.
                    pollTimer.Stop();
                }
            }
        }

        /// <summary>
        /// Ends the session after repeated read failures: it runs only for a UDP link or when the
        /// saved connection type equals one string-table value, and returns without doing anything
        /// otherwise.
        /// </summary>
        private void ShowErrorAndClose(string message)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so a polling thread that hits
                // the error limit is not held while the modal box is open.
                this.BeginInvoke(new Action<string>(ShowErrorAndClose), new object[] { message });
            }
            else
            {
                if (!DeviceCommands.IsUdp && WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
                {
                    return;
                }
                // errorShown makes the disconnect, message and close happen once, even though
                // every further failure past the limit calls this method again.
                if (!errorShown)
                {
                    errorShown = true;
                    // Clearing isPolling ends the while loop in RunAutoVfoLoop on its next check.
                    isPolling = false;
                    this.connection.Disconnect();
                    DialogResult dialogResult = MessageBox.Show(this, (StringTable.Get(46817)), (StringTable.Get(46987)), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    this.Close();
                }
            }
        }

        /// <summary>
        /// Shows a fixed message box only when message equals one string-table value; any other
        /// value does nothing. Because Invoke waits and the box is modal, a caller off the UI
        /// thread is held until the box is dismissed.
        /// </summary>
        private void ShowInfoMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ShowInfoMessage), new object[] { message });
            }
            else
            {
                if (message == StringTable.Get(18471))
                {
                    var result = MessageBox.Show(StringTable.Get(47014));

                }
            }
        }

        /// <summary>
        /// Rebuilds the window caption on the UI thread. It starts from currentMode2 and the
        /// current UTC time formatted with the invariant culture, then adds an RF power figure
        /// chosen by currentMode and bnBand, and finally appends lastKey. this.Text is assigned
        /// only at the end, so any exception caught below leaves the previous caption unchanged.
        /// </summary>
        private void UpdateTitle(string text)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTitle), new object[] { text });
            }
            else
            {
                try
                {
                    string str2 = StringTable.Get(42484) + currentMode2;
                    // The invariant culture keeps the time text the same whatever the machine's
                    // regional settings.
                    string str = (str2 + StringTable.Get(18382) + DateTime.UtcNow.ToString(StringTable.Get(48174), CultureInfo.InvariantCulture)) + StringTable.Get(48189);
                    // Any currentMode other than these three takes the generic scale, which is 200
                    // for four listed modes and 100 for the rest.
                    if (((this.currentMode != StringTable.Get(42260)) && (this.currentMode != StringTable.Get(20791))) && (this.currentMode != StringTable.Get(38262)))
                    {
                        if ((((this.currentMode == StringTable.Get(38039)) || (this.currentMode == StringTable.Get(38054))) || (this.currentMode == StringTable.Get(38069))) || (this.currentMode == StringTable.Get(44164)))
                        {
                            // Scales rfPower over 255 to 200, so 255 shows 200 and 51 shows 40.
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 200 / 255) + StringTable.Get(48219));
                        }
                        else
                        {
                            // Scales to 100, so 255 shows 100 and 51 shows 20.
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 100 / 255) + StringTable.Get(48219));
                        }
                    }
                    else if (this.currentMode == StringTable.Get(42260))
                    {
                        // In this mode, two bands scale to 50 (51 gives 10), a third scales to 35
                        // and all others scale to 100.
                        if ((bnBand == StringTable.Get(46656)) || (bnBand == StringTable.Get(48222)))
                        {
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 50 / 255) + StringTable.Get(48219));
                        }
                        else if (bnBand == StringTable.Get(46789))
                        {
                            // Scales to 35, so 255 shows 35 and 51 shows 7.
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 35 / 255) + StringTable.Get(48219));
                        }
                        else
                        {
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 100 / 255) + StringTable.Get(48219));
                        }
                    }
                    else if (this.currentMode == StringTable.Get(38262))
                    {
                        // Floating-point math keeps a fraction here, for example 51 gives 2.0, and
                        // that fraction is then formatted with a string-table format.
                        double powerWatts = rfPower * 10f / 255f;
                        str = (str + StringTable.Get(48198) + powerWatts.ToString(StringTable.Get(48231)) + StringTable.Get(48219));
                    }
                    else if (this.currentMode == StringTable.Get(20791))
                    {
                        if ((bnBand == StringTable.Get(46656)) || (bnBand == StringTable.Get(48222)))
                        {
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 100 / 255) + StringTable.Get(48219));
                        }
                        else if (bnBand == StringTable.Get(46789))
                        {
                            // Scales to 75, so 255 shows 75 and 102 shows 30.
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 75 / 255) + StringTable.Get(48219));
                        }
                        else
                        {
                            // Unlisted bands in this mode scale to 10, so 255 shows
                            // 10 and anything under 26 shows 0.
                            str = (str + StringTable.Get(48198) + Convert.ToString(rfPower * 10 / 255) + StringTable.Get(48219));
                        }
                    }
                    // When currentMode matches none of the branches above, no power text is added,
                    // and the caption goes straight from the time part to lastKey.
                    this.Text = (str + StringTable.Get(48238)) + lastKey;
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Returns the same fixed string-table entry on every call.
        /// </summary>
        private string GetVersionTag()
        {
            return StringTable.Get(48257);
        }

        /// <summary>
        /// Reads just one meter per call, chosen by activeMeterName, and sends it to that meter's
        /// gauge; a name matching none of the six branches reads nothing. Only the PO, VDD and ID
        /// readings are also stored as integers.
        /// </summary>
        private void ReadMeter()
        {
            string reading;
            string meterName = activeMeterName;
            if (meterName == StringTable.Get(44780))
            {
                reading = DeviceCommands.ReadPoMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    this.SetGaugeValue(reading);
                    // The reply must parse as a whole number for Convert.ToInt32, because the same
                    // text that goes to the gauge is stored in powerMeter.
                    powerMeter = Convert.ToInt32(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
            else if (meterName == StringTable.Get(44732))
            {
                reading = DeviceCommands.ReadAlcMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    this.SetAngularGaugeValue(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
            else if (meterName == StringTable.Get(44746))
            {
                reading = DeviceCommands.ReadSwrMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    this.SetSignalGauge(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
            else if (meterName == StringTable.Get(44753))
            {
                reading = DeviceCommands.ReadCompMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    this.SetLevelGaugeValue(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
            else if (meterName == StringTable.Get(44739))
            {
                reading = DeviceCommands.ReadVddMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    this.SetModeOffsetGauge(reading);
                    vddMeter = Convert.ToInt32(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
            else if (meterName == StringTable.Get(44762))
            {
                reading = DeviceCommands.ReadIdMeterReading();
                if (reading != StringTable.Get(5825))
                {
                    this.SetMeterGauge(reading);
                    idMeter = Convert.ToInt32(reading);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowErrorAndClose("");
                    }
                }
            }
        }

        /// <summary>
        /// Repeats while isPolling is true, so ShowErrorAndClose clearing that flag ends the loop
        /// on its next check.
        /// </summary>
        public void RunAutoVfoLoop()
        {
            while (isPolling)
            {


                // The auxiliary settings are read again on every pass, so changes saved while the
                // loop runs are picked up on the next iteration.
                bool AN1_VFOA = WelveTor.Properties.Settings.Default.Aux1AutoVFOA;
                bool AN1_VFOB = WelveTor.Properties.Settings.Default.Aux1AutoVFOB;
                bool AN1_Band = WelveTor.Properties.Settings.Default.Aux1AutoBand;
                bool AN1_Inf = WelveTor.Properties.Settings.Default.Aux1AutoInf;
                int rateAN1 = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux1AutoRate);

                try
                {
                    if (connection.IsRestartPending == true)
                    {
                    }
                }
                catch (Exception)
                {
                    // The loop returns only when reading IsRestartPending throws and a second read
                    // then reports false; otherwise it continues while isPolling holds.
                    if (connection.IsRestartPending == false)
                    {
                        return;
                    }
                }
                finally
                {
                    
                }
            }
        }
        public void OnPollTimerElapsed3(object sender, System.Timers.ElapsedEventArgs e)
        {
           
        }

    }


}
