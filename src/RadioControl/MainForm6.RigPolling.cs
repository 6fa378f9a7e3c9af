/*
 * Polls a connected radio for its frequencies, modes, filter and data settings, and copies each
 * reply into form fields and on-screen controls. PollRigState picks one of two read sequences from
 * the reply of ReadSatelliteModeStatus. The "none" reply reads both VFOs, both modes, the filter
 * width and type, and the settings. Any other reply starts a satellite sequence that switches
 * bands once to read both VFOs, then reads main-band state on every later poll. Each failed read
 * raises the shared DeviceCommands.ErrorCount, and once it passes 8, ShowConnectionError may close
 * the form. The small helpers re-invoke themselves on the form's thread before touching controls.
 */
using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        private void PollRigState()
        {
            // UpdateSatStatus runs before the branch. A reply that is neither "none" nor
            // "connected" takes the satellite branch below, yet still stops pollTimer;
            // isFlagEighteen may then start it again.
            string running = DeviceCommands.ReadSatelliteModeStatus();
            UpdateSatStatus(running);

            if (running == "none")
            {
                statusButton.Text = "Stop";
                string response = DeviceCommands.ReadBasicVfoFrequency();
                // This first read always pauses 1 ms, while the later reads pause 5 ms only when
                // connectionType is "fx".
                Thread.Sleep(1);
                if (response !="<none>")
                {
                    UpdateFrequency(response);
                    frequencyVFO_A = response;
                    vfoAFrequency = response;
                }
                else
                {
                    // Failures add up across reads and across polls until a filter read succeeds.
                    // For example, nine failed reads in a row bring the count to 9, which is more
                    // than 8, so ShowConnectionError is called, and each further failure calls it
                    // again.
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
                // The reply of this second frequency read is stored as VFO B. The earlier read is
                // stored as VFO A.
                response = DeviceCommands.ReadVfoFrequency("");
                if (connectionType == "fx") Thread.Sleep(5);
                if (response != "<none>")
                {
                    UpdateVfoFrequency(response);
                    frequencyVFO_B = response;
                    vfoBFrequency = response;
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
                // Only the first element is checked for the failure marker. The whole array is
                // passed on to ApplyRadioStatus.
                string[] outputString = DeviceCommands.ReadModeFilter("");
                if (connectionType == "fx") Thread.Sleep(5);
                if (outputString[0] != "<none>")
                {
                    ApplyRadioStatus(outputString);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
                // This is the second ReadModeFilter call in a row. Only its first element is kept,
                // as the sub-receiver mode, and a failed reply here does not count as an error.
                outputString = DeviceCommands.ReadModeFilter("");
                if (connectionType == "fx") Thread.Sleep(5);
                if (outputString[0] != "<none>")
                {
                    modeVFO_B = outputString[0];
                    subMode = outputString[0];
                }
                // The filter width is read only when Mode is neither "70" nor "15".
                if (Mode != "70" && Mode != "15")
                {
                    string response_AN = DeviceCommands.ReadIfFilterWidth();
                    if (connectionType == "fx") Thread.Sleep(5);
                    if (response_AN != "<none>")
                    {
                        // A successful filter read is one of only two places where the error count
                        // drops back to zero.
                        DeviceCommands.ErrorCount = 0;
                        UpdateBandwidth(response_AN);
                    }
                    // The filter type is also skipped for "05", "08" and an empty Mode, so it is
                    // read in fewer modes than the width.
                    if (Mode != "05" && Mode != "08" && Mode != "")
                    {
                        response_AN = DeviceCommands.ReadIfFilterType();
                        if (connectionType == "fx") Thread.Sleep(5);
                        if (response_AN != "<none>")
                        {
                            DeviceCommands.ErrorCount = 0;
                            SetIfFilterType(response_AN);
                        }
                    }
                }
                // LoadSettings feeds the data-mode view in both branches. A failure here counts
                // toward the error limit like the frequency reads.
                outputString = DeviceCommands.LoadSettings();
                if (connectionType == "fx") Thread.Sleep(5);
                if (outputString[0] != "<none>")
                {
                    UpdateDataModeView(outputString);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
                // Clearing alternateMode means the next poll that sees satellite mode repeats the
                // one-time band-switch reads of both VFOs.
                alternateMode = false;
            }
            else
            {
                // The band-switch reads run only on the first satellite poll after a normal-mode
                // poll. After that, alternateMode stays true and they are skipped.
                if (!alternateMode)
                {
                    // These access switches bracket the reads. ReadBasicVfoFrequency returns VFO A
                    // after WriteMainBand and VFO B after WriteSubBand, and the
                    // final WriteMainBand switches back before the reads below.
                    string response = DeviceCommands.WriteMainBand();
                    StatusText = DeviceCommands.ReadBasicVfoFrequency();
                    if (connectionType == "fx") Thread.Sleep(5);
                    if (StatusText != "<none>")
                    {
                        UpdateFrequency(StatusText);
                        frequencyVFO_A = StatusText;
                        vfoAFrequency = StatusText;
                    }
                    else
                    {
                        DeviceCommands.ErrorCount++;
                        if (DeviceCommands.ErrorCount > 8)
                        {
                            ShowConnectionError("");
                        }
                    }
                    response = DeviceCommands.WriteSubBand();
                    StatusText = DeviceCommands.ReadBasicVfoFrequency();
                    if (connectionType == "fx") Thread.Sleep(5);
                    if (StatusText != "<none>")
                    {
                        UpdateVfoFrequency(StatusText);
                        frequencyVFO_B = StatusText;
                        vfoBFrequency = StatusText;
                    }
                    else
                    {
                        DeviceCommands.ErrorCount++;
                        if (DeviceCommands.ErrorCount > 8)
                        {
                            ShowConnectionError("");
                        }
                    }
                    response = DeviceCommands.WriteMainBand();
                }
                alternateMode = true;
                // A running pollTimer is left alone, so its current interval is not reset. A
                // stopped one is restarted at pollIntervalMs.
                if (isFlagEighteen)
                {
                    if (pollTimer.Enabled)
                    {
                    }
                    else
                    {
                        pollTimer.Interval = pollIntervalMs;
                        pollTimer.Start();
                    }
                }
                // On every satellite poll the current band's frequency is stored as VFO A, and VFO
                // B keeps the value from the last band-switch read.
                string responseInData = DeviceCommands.ReadBasicVfoFrequency();
                if (connectionType == "fx") Thread.Sleep(5);

                if (responseInData != "<none>")
                {
                    UpdateFrequency(responseInData);
                    frequencyVFO_A = responseInData;
                    vfoAFrequency = responseInData;
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
                // Satellite polls read the mode through ReadBasicModeFilter and send it to
                // UpdateVfoAView instead of ApplyRadioStatus.
                string[] stringArray = DeviceCommands.ReadBasicModeFilter();
                if (connectionType == "fx") Thread.Sleep(5);

                if (stringArray[0] != "<none>")
                {
                    UpdateVfoAView(stringArray);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
                stringArray = DeviceCommands.LoadSettings();

                if (connectionType == "fx") Thread.Sleep(5);
                if (stringArray[0] != "<none>")
                {
                    UpdateDataModeView(stringArray);
                }
                else
                {
                    DeviceCommands.ErrorCount++;
                    if (DeviceCommands.ErrorCount > 8)
                    {
                        ShowConnectionError("");
                    }
                }
            }
        }

        /// <summary>
        /// When called off the UI thread, it re-runs itself there through a blocking Invoke.
        /// "connected" raises the overlay panel, and any other state lowers it.
        /// </summary>
        private void SetOverlayVisible(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetOverlayVisible), new object[] { state });
                return;
            }

            if (state == "connected")
            {
                overlayPanel.BringToFront();
            }
            else
            {
                overlayPanel.SendToBack();
            }
        }

        /// <summary>
        /// The "connected" state marks the satellite button active and raises the overlay. It
        /// relabels buttonFilterReset only when it currently reads "Main on" or "Auto ptr". Any
        /// other state restores the inactive look and stops pollTimer.
        /// </summary>
        private void UpdateSatStatus(string state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSatStatus), new object[] { state });
                return;
            }

            if (state == "connected")
            {
                satButton.ForeColor = activeColor;
                satButton.FlatStyle = FlatStyle.Standard;
                satStatus = "connected";
                overlayPanel.BringToFront();
                if (buttonFilterReset.Text == "Main on" || buttonFilterReset.Text == "Auto ptr")
                {
                    buttonFilterReset.Text = "Radio off";
                }
            }
            else
            {
                satButton.ForeColor = inactiveColor;
                satButton.FlatStyle = FlatStyle.Popup;
                satStatus = "none";
                overlayPanel.SendToBack();
                pollTimer.Stop();
            }
        }

        /// <summary>
        /// BeginInvoke queues the call without waiting, so the polling thread is not held while the
        /// modal message box is open.
        /// </summary>
        private void ShowConnectionError(string state)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<string>(ShowConnectionError), new object[] { state });
                return;
            }

            // The error box appears only for UDP connections whose saved connection type is not
            // "Wifi".
            if (!DeviceCommands.IsUdp) return;
            if (WelveTor.Properties.Settings.Default.ConnectionType == "Wifi") return;
            if (errorShown) return;
            // errorShown is set before the box opens. Queued calls that run while the modal dialog
            // pumps messages then return at the check above, so only one box is shown.
            errorShown = true;
            agcEnabled = false;
            MessageBox.Show(this,"No connection, exiting ...", "Connection error", MessageBoxButtons.OK,
                MessageBoxIcon.Exclamation);
            
            // The form closes only after the user dismisses the message box.
            Close();

        }
        
        /// <summary>
        /// Shows its message only for the "Start" state. Any other state does nothing.
        /// </summary>
        private void ShowPrompt(string stateIn)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(ShowPrompt), new object[] { stateIn });
                return;
            }
            else if (stateIn == "Start")
            {
                DialogResult result =MessageBox.Show("Radio is on.");
            }
        }
       
        /// <summary>
        /// Builds the window title from currentBand, a UTC timestamp with milliseconds in invariant
        /// culture, an estimated output in watts, and sliderStep.
        /// </summary>
        private void UpdateTitle(string stateIn)
        {

            if (this.InvokeRequired)
            {
                object result = this.Invoke(new Action<string>(UpdateTitle), new object[] { stateIn });
                return;
                
            }
            else
            {
                // Any exception while building the title is swallowed, and the previous title
                // stays in place.
                try
                {
                    string displayText = "WelveTor vers ";
                    displayText = displayText + currentBand + " " + DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture) + " Connected to ";
                    if (currentMode != "" && currentMode != "" && currentMode != "")
                    {
                        if (currentMode == "Wifi" || currentMode == "SDR-Console v3" || currentMode == "SDR-Console v4" || currentMode == "")
                        {
                            // Power is shown as rfPower scaled so that 255 maps to the given
                            // maximum. For example, with 200, an rfPower of 255 shows as 200W.
                            displayText = displayText + "" + Convert.ToString((rfPower * 200 / 255)) + "W";
                        }
                        else
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * HighPowerScale / 255)) + "W";
                        }
                    }
                    else if (currentMode == "")
                    {
                        if (bnBand == "" || bnBand == "")
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * 50 / 255)) + "W";
                        }
                        else if (bnBand == "")
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * 35 / 255)) + "W";
                        }
                        else
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * HighPowerScale / 255)) + "W";
                        }
                    }
                    else if (currentMode == "")
                    {
                        // This branch scales with floating-point math, so the shown wattage can
                        // have a fractional part.
                        double power = rfPower * 10f / 255f;
                        displayText = displayText + "" + power.ToString("") + "W";
                    }
                    else if (currentMode == "")
                    {
                        if (bnBand == "" || bnBand == "")
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * HighPowerScale / 255)) + "W";
                        }
                        else if (bnBand == "")
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * 75 / 255)) + "W";
                        }
                        else
                        {
                            displayText = displayText + "" + Convert.ToString((rfPower * 10 / 255)) + "W";
                        }
                    }
                    this.Text = displayText + "" + sliderStep;
                }
                catch (Exception)
                {
                }
            }
        }
                
        
        /// <summary>
        /// Returns the same "none" text that PollRigState treats as normal, non-satellite mode.
        /// </summary>
        private string GetDefaultText()
        {
            return "none";
        }
    }
}
