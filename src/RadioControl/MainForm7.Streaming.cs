/*
 * Drives the radio's streaming life cycle through the sdrplay_api functions and handles the native
 * callbacks that come back from it. StartStreaming registers the sample and event callbacks,
 * copies the managed parameter structures into the device's unmanaged memory, initialises the
 * stream and clears the change flags. ConfigureStreams copies the parameters again, sends an
 * update and polls until the callbacks raise the matching flags. OnStreamAData gathers samples
 * into 16384-entry blocks for ProcessSamples, which thins them out or feeds them onward. Stop and
 * ReadDeviceState release the device while holding the API lock.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Returns false after showing a message if initialisation fails, and true once streaming
        /// has started and the change flags are cleared.
        /// </summary>
        public unsafe bool StartStreaming()
        {
            PrimaryTuner = new SampleCallback(OnStreamAData);

            if (RSPduo_Operating_Mode == FeatureFlags.Beta)
                SecondaryTuner = new SampleCallback(OnStreamBData);

            EventInfo = new EventCallback(OnStreamEvent);

            CallbackTable = default(Callbacks);
            CallbackTable.OnSamples = new SampleCallback(OnStreamAData);

            if (RSPduo_Operating_Mode == FeatureFlags.Beta)
                CallbackTable.OnSamplesAlt = new SampleCallback(OnStreamBData);

            CallbackTable.OnEvent = new EventCallback(OnStreamEvent);

            // Passing true to StructureToPtr first frees any substructures held by the previous
            // contents of the unmanaged block before it is overwritten.
            Marshal.StructureToPtr(currentHeader, deviceInfo.Primary, true);

            // Tuner1 and Tuner3 write pendingTransfer into the Secondary block, and Tuner2 writes
            // activeTransfer into the Tertiary block. For any other tuner only the Primary block
            // is written.
            if (RSPduo_Tuner_Resource_Selected == TunerId.Tuner1 || RSPduo_Tuner_Resource_Selected == TunerId.Tuner3)
                Marshal.StructureToPtr(pendingTransfer, deviceInfo.Secondary, true);

            if (RSPduo_Tuner_Resource_Selected == TunerId.Tuner2)
                Marshal.StructureToPtr(activeTransfer, deviceInfo.Tertiary, true);

            var Error = sdrplay_api_Init(currentFrame.Handle, ref CallbackTable, null);

            if (Error != 0)
            {

                // Code15 gets its own message. Every other nonzero status shows a general message
                // with the status value appended.
                if (Error == StatusCode.Code15)
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.GetMessage(187106));
                }
                else
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.GetMessage(187193) + Error);
                }

                return false;
            }

            // These fields are reset only after a successful Init. A failed start leaves them as
            // they were.
            running = true;
            PendingReason = Capabilities.None;
            PendingExtended = Access.None;
            IsInitialized = false;

            StreamAGrChangedFlag = false;
            StreamAGrEventChangedFlag = false;
            StreamAFrequencyChangedFlag = false;
            StreamASRChangedFlag = false;

            StreamBGrChangedFlag = false;
            StreamBGrEventChangedFlag = false;
            StreamBFrequencyChangedFlag = false;
            StreamBSRChangedFlag = false;
            return true;
        }

        /// <summary>
        /// Returns false when a requested gain or frequency change is not confirmed by the
        /// callbacks within 1500 polls.
        /// </summary>
        public bool ConfigureStreams()
        {
            int count = 0;

            Marshal.StructureToPtr(currentHeader, deviceInfo.Primary, true);

            if (RSPduo_Tuner_Resource_Selected == TunerId.Tuner1 || RSPduo_Tuner_Resource_Selected == TunerId.Tuner3)
                Marshal.StructureToPtr(pendingTransfer, deviceInfo.Secondary, true);

            if (RSPduo_Tuner_Resource_Selected == TunerId.Tuner2)
                Marshal.StructureToPtr(activeTransfer, deviceInfo.Tertiary, true);

            SuspendStreamAProcessing = 0;
            SuspendStreamBProcessing = 0;

            // The gain wait and the frequency wait each have their own counter, so each gets up to
            // 1500 polls.
            StatusCode Error;
            int k2 = 0;

            // Before initialisation the update carries ChangeFlags and no extended reason.
            // Afterwards it carries ResourceChangeFlags and no basic reason. A failure is traced
            // only in the first case.
            if (!IsInitialized)
            {
                if ((Error = sdrplay_api_Update(currentFrame.Handle, RSPduoProgrammedTuner,
                    ChangeFlags, Access.None)) != 0)
                {
                    Trace.WriteLine(StringTable.GetMessage(187252) + Error);
                }
            }
            else
            {
                if ((Error = sdrplay_api_Update(currentFrame.Handle, RSPduoProgrammedTuner,
                    Capabilities.None,
                    ResourceChangeFlags)) != 0)
                {
                }
            }

            // For a Bit15 change, the code waits for both the data-side and event-side gain flags
            // of each affected stream. Tuner2 in Beta mode waits on stream B, Tuner3 in Beta mode
            // waits on both streams, and every other case waits on stream A.
            if ((ChangeFlags & Capabilities.Bit15) ==
                         Capabilities.Bit15)
            {
                if (currentFrame.Options == FeatureFlags.Beta &&
                    RSPduoProgrammedTuner == TunerId.Tuner2)
                {
                    // Each pass sleeps for 1 ms, so the wait gives up after at least 1500 ms
                    // without confirmation.
                    while ((!StreamBGrChangedFlag || !StreamBGrEventChangedFlag) && count < 1500)
                    {
                        Thread.Sleep(1);
                        count++;
                    }
                }
                else if (currentFrame.Options == FeatureFlags.Beta &&
                    RSPduoProgrammedTuner == TunerId.Tuner3)
                {
                    while ((!StreamAGrChangedFlag || !StreamAGrEventChangedFlag ||
                            !StreamBGrChangedFlag || !StreamBGrEventChangedFlag) && count < 1500)
                    {
                        Thread.Sleep(1);
                        count++;
                    }
                }
                else
                {
                    while ((!StreamAGrChangedFlag || !StreamAGrEventChangedFlag) && count < 1500)
                    {
                        Thread.Sleep(1);
                        count++;
                    }
                }

                if (count >= 1500)
                    return false;
            }

            // For a Bit17 change, the same tuner selection decides which frequency flags must be
            // set.
            if ((ChangeFlags & Capabilities.Bit17) ==
                        Capabilities.Bit17)
            {
                if (currentFrame.Options == FeatureFlags.Beta &&
                    RSPduoProgrammedTuner == TunerId.Tuner2)
                {
                    while (!StreamBFrequencyChangedFlag && k2 < 1500)
                    {
                        Thread.Sleep(1);
                        k2++;
                    }
                }
                else if (currentFrame.Options == FeatureFlags.Beta &&
                RSPduoProgrammedTuner == TunerId.Tuner3)
                {
                    while ((!StreamAFrequencyChangedFlag || !StreamBFrequencyChangedFlag) && k2 < 1500)
                    {
                        Thread.Sleep(1);
                        k2++;
                    }
                }
                else
                {
                    while (!StreamAFrequencyChangedFlag && k2 < 1500)
                    {
                        Thread.Sleep(1);
                        k2++;
                    }
                }

                if (k2 >= 1500)
                    return false;

            }

            SuspendStreamAProcessing = 0;
            SuspendStreamBProcessing = 0;
            PendingReason = Capabilities.None;
            PendingExtended = Access.None;
            IsInitialized = false;
            return true;
        }

        /// <summary>
        /// Clears running before Uninit. The device is released only when Uninit succeeds.
        /// </summary>
        public bool Stop()
        {
            running = false;
            var Error = sdrplay_api_Uninit(currentFrame.Handle);

            if (Error != 0)
            {
                // A Code16 status shows its own message first, followed by the general message
                // with the status value.
                if (Error == StatusCode.Code16)
                {
                    DialogResult dialogResult = MessageBox.Show(StringTable.GetMessage(187305));
                }
                DialogResult dialogResult2 = MessageBox.Show(StringTable.GetMessage(187368) + Error);
                return false;
            }
            else
            {
                // The release is bracketed by the API lock and unlock. Their status values are not
                // checked, so success depends only on Uninit.
                var ErrorLock = sdrplay_api_LockDeviceApi();
                var ErrorRelease = sdrplay_api_ReleaseDevice(ref currentFrame);
                var ErrorUnlock = sdrplay_api_UnlockDeviceApi();
                return true;
            }
        }

        /// <summary>
        /// Releases the device under the API lock, then closes the API. It returns true whatever
        /// these calls report.
        /// </summary>
        public bool ReadDeviceState()
        {
            var ErrorLock = sdrplay_api_LockDeviceApi();
            var ErrorRelease = sdrplay_api_ReleaseDevice(ref currentFrame);
            var ErrorUnlock = sdrplay_api_UnlockDeviceApi();
            var ErrorClose = sdrplay_api_Close();
            return true;
        }

        private unsafe void OnStreamEvent(EventKind eventType, TunerId
            tuner, ScanHeader* eventParams, void* cbContext)
        {
            // Only event kind 0 is handled. It marks a gain event for the streams of the
            // programmed tuner, in the same pattern ConfigureStreams waits on.
            switch (eventType)
            {
                case 0:
                    {
                        if (currentFrame.Options == FeatureFlags.Beta &&
                            RSPduoProgrammedTuner == TunerId.Tuner2)
                            StreamBGrEventChangedFlag = true;
                        else if (currentFrame.Options == FeatureFlags.Beta &&
                            RSPduoProgrammedTuner == TunerId.Tuner3)
                        {
                            StreamAGrEventChangedFlag = true;
                            StreamBGrEventChangedFlag = true;
                        }
                        else
                        {
                            StreamAGrEventChangedFlag = true;
                        }

                        break;
                    }
            }
        }

        /// <summary>
        /// These static properties forward the stream A state to the shared static members named in
        /// their accessors. Reading or writing one also reads or changes that member.
        /// </summary>
        private static double SuspendStreamAProcessing
        {
            get => LastTimestamp;
            set => LastTimestamp = value;
        }

        private static bool StreamAGrChangedFlag
        {
            get => SdrReady;
            set => SdrReady = value;
        }

        private static bool StreamAGrEventChangedFlag
        {
            get => ApiOpened;
            set => ApiOpened = value;
        }

        private static bool StreamAFrequencyChangedFlag
        {
            get => ShowSpectrum;
            set => ShowSpectrum = value;
        }

        private static bool StreamASRChangedFlag
        {
            get => ScanEnabled;
            set => ScanEnabled = value;
        }

        unsafe private void OnStreamAData(short* xi, short* xq, StreamHeader* streamParams, uint numSamples, uint reset, void* cbContext)
        {
            if (SuspendStreamAProcessing == 0)
            {
                for (int i = 0; i < (long)numSamples; ++i)
                {
                    SharedLeft[registerIndex] = xi[i];
                    SharedRight[registerIndex] = xq[i];
                    registerIndex++;
                    // Example: with registerIndex at 16380 and 10 samples, the fourth sample fills
                    // slot 16383. The index wraps to 0 and a full block is processed, and the
                    // remaining 6 samples go to slots 0 to 5.
                    if (registerIndex == 16384)
                    {
                        registerIndex = 0;
                        ProcessSamples(SharedLeft, SharedRight);
                    }
                }
            }
            // Nonzero Offset, Count and Stride mark the gain, sample-rate and frequency changes
            // for stream A. ConfigureStreams polls the gain and frequency flags.
            if ((*streamParams).Offset != 0)
                StreamAGrChangedFlag = true;
            if ((*streamParams).Count != 0)
            {
                StreamASRChangedFlag = true;
            }

            if ((*streamParams).Stride != 0)
                StreamAFrequencyChangedFlag = true;
        }

        /// <summary>
        /// These properties forward the stream B state in the same way as the stream A properties
        /// above.
        /// </summary>
        private static int SuspendStreamBProcessing
        {
            get => ActiveDeviceIndex;
            set => ActiveDeviceIndex = value;
        }

        private static bool StreamBGrChangedFlag
        {
            get => IsLocked;
            set => IsLocked = value;
        }

        private static bool StreamBGrEventChangedFlag
        {
            get => IsStreaming;
            set => IsStreaming = value;
        }

        private static bool StreamBFrequencyChangedFlag
        {
            get => HasErrors;
            set => HasErrors = value;
        }

        private static bool StreamBSRChangedFlag
        {
            get => AutoGain;
            set => AutoGain = value;
        }

        /// <summary>
        /// Stream B samples are not stored. Only its header is checked, to raise the stream B
        /// change flags.
        /// </summary>
        unsafe private void OnStreamBData(short* xi, short* xq, StreamHeader* streamParams, uint numSamples, uint reset, void* cbContext)
        {
            if ((*streamParams).Offset != 0)
                StreamBGrChangedFlag = true;
            if ((*streamParams).Count != 0)
                StreamBSRChangedFlag = true;
            if ((*streamParams).Stride != 0)
                StreamBFrequencyChangedFlag = true;
        }

        /// <summary>
        /// Handles one full 16384-sample block. It loads both channels, then either runs the
        /// calibration path or lets through only one block in twelve, before building the spectrum
        /// input.
        /// </summary>
        public void ProcessSamples(double[] leftSamples, double[] rightSamples)
        {
            LeftBuffer.Assign(leftSamples);
            RightBuffer.Assign(rightSamples);

            if (isCalibrating)
            {
                if (!buffersInitialized)
                {
                    if (isBusy)
                    {
                        // During calibration, with buffers not yet initialised and the busy flag
                        // set, each source gets the opposite channel. If isFrameReady is set, the
                        // send is skipped and the flag is cleared, so the next block is sent.
                        if (!isFrameReady)
                        {
                            LeftSource.SendData(RightBuffer);
                            RightSource.SendData(LeftBuffer);
                        }
                        else
                        {
                            isFrameReady = false;
                        }
                    }
                }
            }
            else
            {
                // Outside calibration, this counts blocks so that only every twelfth one goes on.
                // For example, calls 1 to 11 return here, and call 12 resets the count to 0 and
                // continues.
                sampleCount++;
                if (sampleCount != 12)
                    return;
                sampleCount = 0;
            }

            // showLabels swaps which channel is passed first to SpectrumBuffer.
            if (showLabels)
                SpectrumBuffer.Set(RightBuffer, LeftBuffer);
            else
                SpectrumBuffer.Set(LeftBuffer, RightBuffer);

            if (!buffersInitialized)
                ComplexSource.SendData(SpectrumBuffer);
        }

        /// <summary>
        /// When called from a non-UI thread, it re-invokes itself on the UI thread through Invoke,
        /// which blocks until the click has run. The domainName argument is used only to pass along
        /// in that re-invocation.
        /// </summary>
        private void ClickButton(string domainName)
        {
            if (InvokeRequired)
            {
                object p = Invoke(new Action<string>(ClickButton), domainName);
            }
            else
            {
                autoStartButton.PerformClick();
            }
        }
    }
}
