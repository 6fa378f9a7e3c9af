/*
 * Runs an SDR receive loop on a BackgroundWorker. It wires the complex source into the Fourier
 * filter, starts the sources and allocates the buffers, waits for the tuner to report a frequency,
 * and configures the device when RspDuoDetected is set. It then sizes the plot line and buffer
 * from the chart's zoomed span and loops while continuousMode, switching between 3.072 MHz and 192
 * kHz setups when IqBandwidthKhz crosses 192. Device changes in this code go through
 * ApplyConfigSafe under syncLock, and the error box and waterfall reset are marshalled to the UI
 * thread with Invoke.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Threading;
using System.Linq;
using Mitov.SignalLab;
using Mitov.PlotLab;
using Mitov.AudioLab;
using static RadioControl.MainForm7;


namespace RadioControl
{
    public partial class MainForm7:Form
    {
        /// <summary>
        /// DoWork handler, so it runs on the worker thread; sender is cast to BackgroundWorker only
        /// to read CancellationPending at the end of each pass.
        /// </summary>
        private void RunReceiverLoop(System.Object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            System.ComponentModel.BackgroundWorker worker = sender as System.ComponentModel.BackgroundWorker;
            ComplexSource.OutputPin.Connect(FourierFilter.InputPin);
            ComplexSource.SendStartCommand(3072000);
            LeftSource.SendStartCommand(192000);
            RightSource.SendStartCommand(192000);
            LeftBuffer = new Mitov.SignalLab.RealBuffer(16384);
            RightBuffer = new Mitov.SignalLab.RealBuffer(16384);
            SpectrumBuffer = new Mitov.SignalLab.ComplexBuffer(16384);
            // All three buffers hold 16384 points, the same cap that bufferLength is clamped to
            // further down.
            buffersInitialized = true;

            // Wait until the input device detects at least one device
            while (tuner.GetFrequency() == null)
            {
                // This polls every 50 ms with no timeout, so the worker blocks here until
                // GetFrequency returns non-null.
                System.Threading.Thread.Sleep(50);
            }
            // The raw value is divided by 1e6, so 145000000 becomes 145.0.
            double frequencyMhz = System.Convert.ToDouble(tuner.GetFrequency()) / 1e6;

            UpdateView();

            if (RspDuoDetected == true)
            {
                BandwidthSelection = 1;
                // Only this device name takes the tuner's frequency as centre; every other device
                // gets the current value of dbPerDivision.
                if (SelectedDevice == "AFC6-3521")
                {
                    CenterFrequency = frequencyMhz;
                }
                else
                {
                    CenterFrequency = dbPerDivision;
                }

                RequestedSampleRate = 3e6;

                // Switch to processing mode immediately
                IfBandwidth = Angle.Zero;
                LoMode = ChannelKind.Long;
                ChannelIndex = 0;
                DecimationFactor = 1;
                // These are the same values the high-rate branch of the loop applies later:
                // channel 0 and decimation 1.
                IqBandwidthKhz = 3000;

                // Attempt to configure the RSPduo device
                bool configured = StartStreaming();

                // RspDuoDetected is set true before the helpers run because SetGainForModel and
                // SetAntennaPort do nothing unless it is true.
                if (configured)
                {

                    RspDuoDetected = true;

                    if (SelectedDevice == "RSPdx-R2")
                    {
                        SetGain(WelveTor.Properties.Settings.Default.SDRPlayGain);
                    }

                    if (RspModel == "RSPduo" || RspModel == "RSPdx-R2" || RspModel == "RSPdx R2")
                    {
                        SetAntennaPort(WelveTor.Properties.Settings.Default.SDRPlayRSPIIAntenna);
                    }

                    SetGainForModel(WelveTor.Properties.Settings.Default.SDRPlayRfNotch);



                }
                else
                {
                    // On failure the saved device index is blanked and saved, so the stored
                    // selection is cleared for the next run.
                    RspDuoDetected = false;

                    WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                    WelveTor.Properties.Settings.Default.Save();

                    ShowDeviceError(1);

                }

            }

            System.Threading.Thread.Sleep(200);
            double plotWidth = chart.Size.Width - 78;
            double visibleSpan = (chart.XAxis.Zooming.Max - chart.XAxis.Zooming.Min) * 1000;
            double samplesPerPixel = 0;
            // 187.5 is 3072000/16384 and 11.71875 is 192000/16384. The test is an exact double
            // comparison, so any other rate takes the 11.71875 path.
            if (samplingRate == 3.072e6)
            {
                samplesPerPixel = visibleSpan / 187.5 / plotWidth;

                if (samplesPerPixel < 1)
                {
                    // With less than one point per pixel the line is widened: samplesPerPixel 0.25
                    // gives Convert.ToInt32(5) = 5. Convert.ToInt32 rounds to the nearest integer,
                    // with halves going to even.
                    chart.ChannelLinks[0].Width = System.Convert.ToInt32(1 / samplesPerPixel + 1);
                }
                else
                {
                    chart.ChannelLinks[0].Width = 2;
                }

            }
            else
            {
                samplesPerPixel = visibleSpan / 11.71875 / plotWidth;
                if (samplesPerPixel < 1)
                {
                    chart.ChannelLinks[0].Width = System.Convert.ToInt32(1 / samplesPerPixel + 1);
                }
                else
                {
                    chart.ChannelLinks[0].Width = 2;
                }
            }
            // For example, SamplesPerFrame 8192 with samplesPerPixel 0.25 gives 32768, which is
            // capped to 16384.
            if (SamplesPerFrame / samplesPerPixel > 16384)
            {
                bufferLength = 16384;
            }
            else
            {
                bufferLength = SamplesPerFrame / samplesPerPixel;
            }

            // isCapturing and isCalibrating both start true, so the first pass runs the high-rate
            // branch whenever IqBandwidthKhz is at least 192, as it is after the 3000 set above.
            filterConfigured = true;
            highRateActive = true;
            isCalibrating = true;
            isCapturing = true;
            debugEnabled = true;
            FourierFilter.Alpha = 10;
            FourierFilter.NumberTerms = 4;
            SetFftWindow("Nuttal");

            while (continuousMode)
            {
                // Monitor Sample Rate changes only when the device is streaming
                if (isCapturing == true)
                {
                    System.Threading.Thread.Sleep(200);

                    // isCalibrating and highRateActive act as a pair. Each branch clears its own
                    // entry flag and sets the other's, so each runs once per crossing of 192 kHz
                    // rather than on every pass.
                    if (IqBandwidthKhz >= 192 && isCalibrating == true)
                    {
                        samplingRate = 3072000;
                        FourierFilter.SamplingWindowStep = 0;
                        highRateActive = true;
                        isCalibrating = false;

                        buffersInitialized = false;
                        if (RspDuoDetected)
                        {
                            RSPduo_Operating_Mode = FeatureFlags.Alpha;
                            RequestedSampleRate = 3.072e6;
                            // Switch to processing mode immediately
                            IfBandwidth = Angle.Zero;
                            LoMode = ChannelKind.Long;
                            // Configuration is applied twice in order: first the IF and LO mode,
                            // then the channel and decimation settings.
                            bool configured = ApplyConfigSafe();
                            ChannelIndex = 0;
                            DecimationFactor = 1;
                            configured = ApplyConfigSafe();
                        }

                        // Connect the display to update its sample rate
                        UpdateView();

                        //Reset the waterfall display
                        ResetWaterfall(1);

                    }
                    else if (IqBandwidthKhz < 192 && highRateActive == true)
                    {
                        samplingRate = 192000;
                        isCalibrating = true;
                        highRateActive = false;

                        if (RspDuoDetected)
                        {
                            RSPduo_Operating_Mode = FeatureFlags.Alpha;
                            RequestedSampleRate = 3.072e6;

                            // Switch to processing mode immediately
                            IfBandwidth = Angle.Zero;
                            // Low rate keeps the device at 3.072e6 but uses channel 1 with
                            // decimation 16, and 3072000/16 = 192000, which matches samplingRate.
                            LoMode = ChannelKind.Short;
                            bool configured = ApplyConfigSafe();
                            ChannelIndex = 1;
                            DecimationFactor = 16;
                            configured = ApplyConfigSafe();

                            // isFrameReady is set only on this low-rate path.
                            isFrameReady = true;
                        }

                        // Connect the display to update its sample rate
                        UpdateView();

                        //Reset the waterfall display
                        ResetWaterfall(2);

                    }
                }

                buffersInitialized = false;

                // Reset the flag to determine if a device setting change occurred
                isCapturing = false;

                System.Threading.Thread.Sleep(10);
                // Cancellation is checked once per pass after a 10 ms sleep. Setting e.Cancel
                // marks the worker's completion as cancelled.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    break;
                }
            }
        }

        /// <summary>
        /// Every ConfigureStreams call in this code goes through this lock, so the loop and the
        /// gain and antenna helpers never configure streams at the same time.
        /// </summary>
        private bool ApplyConfigSafe()
        {
            lock (syncLock)
            {
                bool configured = ConfigureStreams();
                return configured;
            }
        }

        private void ShowDeviceError(int code)
        {
            // Called from the worker thread, this re-enters itself through Invoke so the
            // MessageBox is shown on the UI thread.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(ShowDeviceError), new object[] { code });
                return;
            }
            DialogResult result = MessageBox.Show("No Ethernet-IQ Input Devices Detected");
        }

        public void SelectAudioOutputDevice()
        {
            // IqOutEnable is set before the dialog opens, whether or not a device is then chosen.
            WelveTor.Properties.Settings.Default.IqOutEnable = true;
            bool result = AudioOutput.AudioOutputDevice.ShowDeviceSelctDialog();
            if (result == true)
            {
                String deviceName = AudioOutput.AudioOutputDevice.DeviceName;
                // The literal string "null", an empty name and a null reference are all rejected.
                if (deviceName == "null" || deviceName == "" || deviceName == null)
                {
                    MessageBox.Show("No Device Selected - Please try again");
                    return;
                }
                try
                {
                    // The device name is stored before the reopen, so it stays saved even when
                    // Open or Enable throws and the error box is shown.
                    WelveTor.Properties.Settings.Default.IqOutDevice = deviceName;
                    AudioOutput.Close();
                    // The output is closed, held for 500 ms, then reopened and enabled.
                    System.Threading.Thread.Sleep(500);
                    AudioOutput.Open();
                    AudioOutput.Enable();
                }
                catch (Exception)
                {
                    MessageBox.Show("Invalid Device Selected");
                }
            }
        }

        /// <summary>
        /// Each known model string writes the value to one gain field and reapplies the config; an
        /// unknown model returns without reconfiguring, and nothing happens unless RspDuoDetected
        /// is true.
        /// </summary>
        public void SetGainForModel(int gain)
        {
            if (RspDuoDetected == true)
            {
                switch (RspModel)
                {
                    case "RSPdx":
                        LnaGain = gain;
                        break;
                    case "RSPduo":
                        MixerGain = gain;
                        break;
                    case "RSPII":
                        BasebandGain = gain;
                        break;

                    case "RSPdx-R2":
                        AgcGain = gain;
                        break;
                    default:
                        return;
                }
                bool configured = ApplyConfigSafe();
            }






        }

        private void ResetWaterfall(int mode)
        {
            // The waterfall reset may come from the worker thread, so it is re-run on the UI
            // thread before touching controls.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(ResetWaterfall), new object[] { mode });
                return;
            }

            WaterfallPlot.Data.Clear();

            // A higher slider gives fewer samples: slider 64 gives 1024, and slider 1024 gives 64.
            int samples = 1024 - SampleSlider.Value + 64;
            WaterfallPlot.XAxis.Samples = samples;
            debugEnabled = true;

        }

        /// <summary>
        /// Maps a port name to model-specific index fields and then reapplies the config. For
        /// RSPduo, "50 Ohm" and "HiZ" select AntennaSelection 5 and 6 with AntennaIndex 0; any
        /// other name sets only AntennaIndex 1.
        /// </summary>
        public void SetAntennaPort(String port)
        {
            if (RspDuoDetected == true)
            {
                switch (RspModel)
                {
                    case "RSPduo":
                        if (port == "50 Ohm")
                        {
                            AntennaSelection = 5;
                            AntennaIndex = 0;
                        }
                        else if (port == "HiZ")
                        {
                            AntennaSelection = 6;
                            AntennaIndex = 0;
                        }
                        else
                        {
                            AntennaIndex = 1;
                        }
                        break;

                    case "RSPdx-R2":
                    // Both spellings of the model name share this mapping, with every unmatched
                    // port name falling through to NotchIndex 2.
                    case "RSPdx R2":
                        if (port == "50 Ohm")
                        {
                            NotchIndex = 0;
                        }
                        else if (port == "HiZ")
                        {
                            NotchIndex = 1;
                        }
                        else
                        {
                            NotchIndex = 2;
                        }
                        break;
                    case "RSPII":

                        if (port == "50 Ohm")
                        {
                            BiasTeeIndex = 0;
                        }
                        else if (port == "HiZ")
                        {
                            BiasTeeIndex = 1;
                        }
                        // RSPII handles only the two named ports; any other name leaves
                        // BiasTeeIndex unchanged.
                        break;
                }

                // The switch has no default, so models not listed still reach this
                // reconfiguration.
                bool configured = ApplyConfigSafe();


            }
        }
    }
}
