/*
 * Runs as a background worker that reads 16-bit stereo sample frames from a USB pipe and feeds
 * them into a signal-processing chain until continuousMode turns false. Depending on
 * IqBandwidthKhz, each frame goes either to a complex spectrum path (left as real part, right as
 * imaginary) or to two real-valued paths, and the loop switches between these modes only on a
 * transition. The remaining members expose tuner settings that are stored in activeTransfer when
 * the programmed tuner is Tuner2 and in pendingTransfer otherwise. Each setter ORs a bit into an
 * accumulated change mask.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{

    public partial class MainForm7 : Form
    {
        private void AcquireSamples(object sender, DoWorkEventArgs e)
        {
            // If isInitialized is already set, an error dialog is shown and the worker ends before
            // any pipeline or device call; otherwise it pauses 200 ms first.
            if (isInitialized)
            {
                ShowError("");
                return;
            }
            else
            {
                Thread.Sleep(200);
            }
            // bufferLength is capped at 16384. For example, a chart 1078 px wide gives plotWidth
            // 1000, and a zoom span of 122.0703 gives spanHz 122070.3 and a ratio of 1.0, so
            // bufferLength equals SamplesPerFrame; a ratio of 0.25 with 8192 samples would give
            // 32768, which is clamped to 16384.
            double plotWidth = chart.Size.Width - 78;
            double spanHz = (chart.XAxis.Zooming.Max - chart.XAxis.Zooming.Min) * 1000d;
            double dataRateRatio = spanHz / 122.0703 / plotWidth;
            if (SamplesPerFrame / dataRateRatio > 16384) { bufferLength = 16384; } else { bufferLength = SamplesPerFrame / dataRateRatio; }

            // Each buffer holds 16384 values, the same count the unpacking loop below produces
            // from one 65536-byte read.
            LeftBuffer = new Mitov.SignalLab.RealBuffer(16384);
            RightBuffer = new Mitov.SignalLab.RealBuffer(16384);
            SpectrumBuffer = new Mitov.SignalLab.ComplexBuffer(16384);

            // The complex source is wired to the Fourier filter before any start command, so
            // spectrum data sent in high-rate mode has somewhere to go.
            bool bool0 = ComplexSource.OutputPin.Connect(FourierFilter.InputPin);
            IQ_Math_Iso.SendStartCommand(1920000d);
            I_Math_Iso.SendStartCommand(960000d);
            Q_Math_Iso.SendStartCommand(960000d);
            LogChan_Sum_Scaled.SendStartCommand(960000d);
            LogChan_Difference_Scaled.SendStartCommand(960000d);
            LeftSource.SendStartCommand(192000d);
            RightSource.SendStartCommand(192000d);

            // The loop starts in high-rate mode. The two switching branches below each flip
            // highRateActive and isCalibrating, so each branch runs once per bandwidth crossing
            // rather than on every frame.
            highRateActive = true;
            FourierFilter.SamplingWindowStep = 0;

            isStopping = false;
            debugEnabled = true;
            underrunFlag = true;
            while (continuousMode)
            {
                // isCapturing is reset to false after every pass, so mode changes are only checked
                // on passes where something has set it to true again.
                if (isCapturing)
                {
                    if (IqBandwidthKhz >= 192 && isCalibrating)
                    {
                        samplingRate = 1920000d;

                        highRateActive = true;
                        isCalibrating = false;
                        FourierFilter.SamplingWindowStep = 0;
                        if (statusLabelText == StringTable.GetString(50546)) { UpdateView(); }

                        // bufferLocked is set to false while traceBufferB and chart channel 2 are
                        // cleared, then restored; the clear is skipped when the flag was not set.
                        if (bufferLocked)
                        {
                            bufferLocked = false;
                            Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));

                            chart.Channels[2].Data.Clear();
                            bufferLocked = true;
                        }
                    }
                    else
                    if (IqBandwidthKhz < 192 && highRateActive)
                    {

                        samplingRate = 192000d;

                        isCalibrating = true;
                        highRateActive = false;
                        FourierFilter.SamplingWindowStep = 0;
                        if (statusLabelText == StringTable.GetString(50546)) { UpdateView(); } else
                        {
                            // With samplingRate 192000, samplingRate / 1920 is 100, so the axis
                            // spans centerFrequency ±100, shifted by centerOffset + channelOffset.
                            chart.XAxis.Min.Tick.Value = centerFrequency - samplingRate / 1920d + (centerOffset + channelOffset);
                            chart.XAxis.Max.Tick.Value = centerFrequency + samplingRate / 1920d + (centerOffset + channelOffset);
                            UpdateView();
                        }

                        if (bufferLocked)
                        {
                            bufferLocked = false;
                            Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));
                            chart.Channels[2].Data.Clear();
                            bufferLocked = true;
                        }
                    }
                }

                isCapturing = false;
                // Reads up to 65536 bytes from pipe 132 into usbReadBuffer. Any status whose text
                // is not "FT_OK" shows the error dialog and ends the worker at once.
                lastStatus = usbDevice.ReadPipe((byte)132, usbReadBuffer, 65536u, ref bytesPending);
                if (lastStatus.ToString() != "FT_OK")
                {
                    ShowError("");
                    return;
                }

                // Every 4 bytes hold one left and one right Int16 in machine byte order. Stepping
                // by 4 over 65536 bytes fills indices 0 to 16383 of both shared arrays.
                for (int i = 0; i < 65536; i += 4)
                {
                    SharedLeft[i / 4] = BitConverter.ToInt16(usbReadBuffer, i);
                    SharedRight[i / 4] = BitConverter.ToInt16(usbReadBuffer, i + 2);
                }

                LeftBuffer.Assign(SharedLeft);
                RightBuffer.Assign(SharedRight);
                if (highRateActive)
                {
                    // High-rate mode sends one complex frame and then sleeps 75 ms. Low-rate mode
                    // sends both real frames and then blocks on dataAvailableEvent until it is
                    // signalled.
                    SpectrumBuffer.Set(LeftBuffer, RightBuffer);
                    ComplexSource.SendData(SpectrumBuffer);
                    Thread.Sleep(75);
                }
                else
                {
                    I_Math_Iso.SendData(LeftBuffer);
                    LogChan_Sum_Scaled.SendData(RightBuffer);
                    bool0 = dataAvailableEvent.WaitOne();
                }
            }
            // These calls are reached only when continuousMode turns false: they write the 8-byte
            // off sequence to pipe 2 and close the device.
            lastStatus = usbDevice.WritePipe((byte)2, ControlSequenceOff, 8u, ref bytesPending);
            lastStatus = usbDevice.Close();
        }
        private void ShowError(string s)
        {
            // When called from the worker thread, ShowError re-invokes itself on the UI thread and
            // waits for it. The modal dialog is then shown from there.
            if (this.InvokeRequired)
            {
                object objectReferenced = this.Invoke(new Action<string>(ShowError), new object[] {
                    s
                    }); return;
            }
            else
            {
                NoticeForm2 mb4 = new NoticeForm2();
                mb4.ShowDialog();
            }
        }
        /// <summary>
        /// The setter ORs the new bits into flagThat_val, so assigning a flag adds to the mask and
        /// never clears earlier bits.
        /// </summary>
        private Capabilities ChangeFlags
        {
            get => flagThat_val;
            set => flagThat_val |= value;
        }
        private Access ResourceChangeFlags
        {
            get => OnOffThat_val;
            set => OnOffThat_val |= value;
        }
        /// <summary>
        /// Returns the array reference itself, so callers share registerValues and can change its
        /// contents.
        /// </summary>
        public uint[] StreamOffsets {
            get => registerValues;
            set => registerValues = value;
        }

        public string[] DeviceNames {
            get => registerNames;
            set => registerNames = value;
        }

        public int RSP_NumberOfDevices {
            get => numberOfDevices;
            set => numberOfDevices = value;
        }

        public int RSP_ChosenDeviceIdx {
            get => chosenDriveDevice;
            set => chosenDriveDevice = value;
        }

        public bool running {
            get => isRunning;
            set => isRunning = value;
        }

        public FeatureFlags RSPduo_Operating_Mode {
            get => rspDuo_operatingMode;
            set => rspDuo_operatingMode = value;
        }

        public TunerId RSPduo_Tuner_Resource_Selected {
            get => tunerPort;
            set => tunerPort = value;
        }

        public TunerId RSPduoProgrammedTuner {
            get => valueToProgram;
            set => valueToProgram = value;
        }

        public Angle IfBandwidth
        {
            // Like the tuner properties below, this uses activeTransfer when RSPduoProgrammedTuner
            // is Tuner2 and pendingTransfer for any other value. Set RSPduoProgrammedTuner before
            // reading or writing it.
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Sampling.Delay; else return pendingTransfer.Sampling.Delay; }
            set { if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Sampling.Delay = value; else pendingTransfer.Sampling.Delay = value; ChangeFlags = Capabilities.Bit19; }
        }

        public ChannelKind LoMode
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Sampling.Duration; else return pendingTransfer.Sampling.Duration; }
            set { if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Sampling.Duration = value; else pendingTransfer.Sampling.Duration = value; ChangeFlags = Capabilities.Bit18; }
        }

        public int TunerLnaState
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Sampling.Token.Prefix; else return pendingTransfer.Sampling.Token.Prefix; }
            // The cast to char keeps only the low 16 bits in unchecked context; for example, 70000
            // is stored as 4464.
            set { if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Sampling.Token.Prefix = (char)value; else pendingTransfer.Sampling.Token.Prefix = (char)value; ChangeFlags = Capabilities.Bit20; }
        }

        public double CenterFrequency
        {
            // The getter returns the stored value unscaled, while the setter multiplies by 1e6.
            // Setting 100 and then reading back gives 100000000.
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Sampling.Measure.Value; else return pendingTransfer.Sampling.Measure.Value; }
            set
            {
                if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Sampling.Measure.Value = value * 1e+06; else pendingTransfer.Sampling.Measure.Value = value * 1e+06;
                ChangeFlags = Capabilities.Bit17;
                // The stream B flag is cleared only when Tuner2 is selected and the operating mode
                // is Beta; every other combination clears the stream A flag.
                if (RSPduo_Tuner_Resource_Selected == TunerId.Tuner2 && RSPduo_Operating_Mode == FeatureFlags.Beta) StreamBFrequencyChangedFlag = false; else StreamAFrequencyChangedFlag = false;
            }
        }

        /// <summary>
        /// Both private setters clear the per-stream gain-reduction flags but add no change bit, so
        /// this method adds Bit15 once after storing the value and then the state.
        /// </summary>
        public void SetGainReduction(int state, int value)
        {
            GainReductionValue = value;
            GainReductionState = state;
            ChangeFlags = Capabilities.Bit15;
        }

        public int GainReductionValue
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Sampling.Config.Kind; else return pendingTransfer.Sampling.Config.Kind; }
            private set
            {
                if (RSPduoProgrammedTuner == TunerId.Tuner2)
                {
                    activeTransfer.Sampling.Config.Kind = (char)value;
                    StreamBGrChangedFlag = false;
                    StreamBGrEventChangedFlag = false;
                }
                else
                {
                    pendingTransfer.Sampling.Config.Kind = (char)value;
                    StreamAGrChangedFlag = false;
                    StreamAGrEventChangedFlag = false;
                }
            }
        }

        public int GainReductionState
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Sampling.Config.Id; else return pendingTransfer.Sampling.Config.Id; }
            private set
            {
                if (RSPduoProgrammedTuner == TunerId.Tuner2)
                {
                    activeTransfer.Sampling.Config.Id = (ushort)value;
                    StreamBGrChangedFlag = false;
                    StreamBGrEventChangedFlag = false;
                }
                else
                {
                    pendingTransfer.Sampling.Config.Id = (ushort)value;
                    StreamAGrChangedFlag = false;
                    StreamAGrEventChangedFlag = false;
                }
            }
        }

        /// <summary>
        /// Always reports one tuner, whichever tuner or mode is selected.
        /// </summary>
        public int SupportedTunerCount
        {
            get => 1;
        }

        public int BasebandGain
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Trigger.Lead; else return pendingTransfer.Trigger.Lead; }
            set { if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Trigger.Lead = (char)value; else pendingTransfer.Trigger.Lead = (char)value; ChangeFlags = Capabilities.Bit30; }
        }

        public int MixerGainReduction
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return activeTransfer.Trigger.Trail; else return pendingTransfer.Trigger.Trail; }
            set { if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Trigger.Trail = (char)value; else pendingTransfer.Trigger.Trail = (char)value; ChangeFlags = Capabilities.Bit31; }
        }

        public int BandwidthSelection
        {
            get { if (RSPduoProgrammedTuner == TunerId.Tuner2) return (int)activeTransfer.Channel.Route.Bandwidth; else return (int)pendingTransfer.Channel.Route.Bandwidth; }
            set { if (RSPduoProgrammedTuner == TunerId.Tuner2) activeTransfer.Channel.Route.Bandwidth = (Bandwidth)value; else pendingTransfer.Channel.Route.Bandwidth = (Bandwidth)value; ChangeFlags = Capabilities.Bit24; }
        }

        public double RequestedSampleRate
        {
            // Unlike the tuner properties, this uses currentHeader whatever tuner is programmed,
            // and the setter clears only the stream A sample-rate flag.
            get => currentHeader.Calibration.Scale;
            set
            {
                currentHeader.Calibration.Scale = value;
                ChangeFlags = Capabilities.Bit0;
                StreamASRChangedFlag = false;
            }
        }

        public double DecimationFactor
        {
            // Always uses pendingTransfer. The setter truncates the double to ushort, so 2.9 is
            // stored as 2, and it marks Bit23, the same bit ChannelIndex uses.
            get => pendingTransfer.Channel.Tag.Row;
            set
            {
                pendingTransfer.Channel.Tag.Row = (char)(ushort)value;
                ChangeFlags = Capabilities.Bit23;
            }
        }

        public double ChannelIndex
        {
            get => pendingTransfer.Channel.Tag.Bank;
            set
            {
                pendingTransfer.Channel.Tag.Bank = (char)(ushort)value;
                ChangeFlags = Capabilities.Bit23;
            }
        }

        public int LnaGain
        {
            // Stored in currentHeader regardless of tuner. The char cast keeps the low 16 bits,
            // and Bit5 is added to the change mask.
            get => currentHeader.Tag.Lead;
            set
            {
                currentHeader.Tag.Lead = (char)value;
                ChangeFlags = Capabilities.Bit5;
            }
        }
    }
}
