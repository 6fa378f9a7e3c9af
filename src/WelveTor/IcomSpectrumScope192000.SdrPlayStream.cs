/*
 * Connects an SDR receiver, driven through the native sdrplay_api, to the spectrum and waterfall
 * display built on Mitov SignalLab components. A background worker initialises the device and then
 * watches the zoom span, retuning between a full-rate 3.072 MHz view and a 192 kHz decimated view.
 * The native stream callback packs I/Q samples into 16384-sample blocks and hands them to
 * FillSpectrumQueue, which feeds the FFT and, in 192 kHz mode, the IQ audio output.
 * UpdateParameters pushes the managed settings structures to the device and waits on static flags
 * that the stream and event callbacks set when the hardware confirms the change. All parameter
 * updates go through updateSDRPlay, so they run one at a time under _lock.
 */
using System;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Runtime.InteropServices;
using WelveTor.Properties;
using System.Diagnostics;
using System.Drawing;

namespace WelveTor
{
    public partial class IcomSpectrumScope192000 : Form
    {
        #region SDRPLAY Variables
        #region DLLMethodss

        /// <summary>
        /// This function close the sdrplay_api.
        /// </summary>
        /// <returns></returns>
        public bool ReleaseDevice()
        {
            // The error codes from release and close are stored but never checked, so this method
            // reports true whatever the device does.
            sdrplay_api_ErrT err;

            // The release is bracketed by the API lock, the same pattern UninitaliseDevice uses,
            // so no other API caller can act on the device list while ChosenDevice is released.
            sdrplay_api_LockDeviceApi();

            err = sdrplay_api_ReleaseDevice(ref ChosenDevice);

            sdrplay_api_UnlockDeviceApi();

            // Close runs after the unlock, as the final step once the device has been given back.
            err = sdrplay_api_Close();

            return true;
        }
        #endregion
        #endregion

        #region updateSDRplayFuntions
        /// <summary>
        /// Copies the managed parameter structures into the native buffers, asks the API to apply
        /// them, then polls for the callback flags that confirm the change. Returns false if a gain
        /// or frequency confirmation does not arrive within the poll budget, leaving the pending
        /// update lists uncleared; returns true and clears them otherwise.
        /// </summary>
        public bool UpdateParameters()
        {
            sdrplay_api_ErrT err;

            int event_cnt = 0;
            int event_cnt2 = 0;

            // StructureToPtr with fDeleteOld set to true frees any substructures held by the old
            // native block before it is overwritten, so the native side always sees the current
            // managed values.
            Marshal.StructureToPtr(devParams, deviceParams.devParams, true);
            // With Tuner_Both selected only channel A's structure is written; channel B is written
            // only when tuner B alone is selected.
            if (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A || RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both)
                Marshal.StructureToPtr(rxChannelA, deviceParams.rxChannelA, true);
            if (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                Marshal.StructureToPtr(rxChannelB, deviceParams.rxChannelB, true);

            SuspendStreamAProcessing = 0;
            SuspendStreamBProcessing = 0;




            // The API is called with either the main reason mask or the extension mask, never
            // both; the other argument is passed as None.
            if (!ExtensionUpdateRequired)
            {
                if ((err = sdrplay_api_Update(ChosenDevice.devices, RSPduoProgrammedTuner, ReasonForUpdate, sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_Ext1_None)) != sdrplay_api_ErrT.sdrplay_api_Success)
                {
                    Trace.WriteLine("SDRplay api update failed " + err);
                }

            }
            else
            {
                if (((err = sdrplay_api_Update(ChosenDevice.devices, RSPduoProgrammedTuner, sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_None, ReasonForUpdateExtension)) != sdrplay_api_ErrT.sdrplay_api_Success))
                {
                }
            }

            // Update Done
            if ((ReasonForUpdate & sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_Gr) == sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_Gr)
            {
                // A gain change is confirmed only when both the stream callback's grChanged flag
                // and the GainChange event flag are set for every tuner in use. Each loop sleeps 1
                // ms per pass, so 1500 passes give at least about 1.5 seconds before giving up.
                if (ChosenDevice.rspDuoMode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner && RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                {
                    while ((!StreamBGrChangedFlag || !StreamBGrEventChangedFlag) && (event_cnt < 1500))
                    {
                        Thread.Sleep(1);
                        event_cnt++;
                    }
                }
                else if (ChosenDevice.rspDuoMode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner && RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both)
                {
                    // Dual-tuner mode programming both tuners needs all four gain flags, two per
                    // stream, before the wait ends.
                    while ((!StreamAGrChangedFlag || !StreamAGrEventChangedFlag || !StreamBGrChangedFlag || !StreamBGrEventChangedFlag) && (event_cnt < 1500))
                    {
                        Thread.Sleep(1);
                        event_cnt++;
                    }
                }
                else
                {
                    while ((!StreamAGrChangedFlag || !StreamAGrEventChangedFlag) && (event_cnt < 1500))
                    {
                        Thread.Sleep(1);
                        event_cnt++;
                    }
                }

                // A gain timeout returns before the frequency wait and before the pending lists
                // are cleared below.
                if (event_cnt >= 1500)
                    return false;
            }


            // Frequency changes need only the rfChanged flag from the stream callbacks, since the
            // event callback sets no frequency flag. This wait has its own counter, so its
            // 1500-pass budget does not include time already spent waiting on gain.
            if ((ReasonForUpdate & sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_Frf) == sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_Frf)
            {
                if (ChosenDevice.rspDuoMode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner && RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                {
                    while (!StreamBFrequencyChangedFlag && (event_cnt2 < 1500))
                    {
                        Thread.Sleep(1);
                        event_cnt2++;
                    }
                }
                else if (ChosenDevice.rspDuoMode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner && RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both)
                {
                    while ((!StreamAFrequencyChangedFlag || !StreamBFrequencyChangedFlag) && (event_cnt2 < 1500))
                    {
                        Thread.Sleep(1);
                        event_cnt2++;
                    }
                }
                else
                {
                    while (!StreamAFrequencyChangedFlag && (event_cnt2 < 1500))
                    {
                        Thread.Sleep(1);
                        event_cnt2++;
                    }
                }

                // A frequency timeout also returns before the pending-update state is reset.
                if (event_cnt2 >= 1500)
                    return false;
            }

            // Only reached after every required confirmation arrived, so the update lists and the
            // extension flag are cleared only on a confirmed update.
            SuspendStreamAProcessing = 0;
            SuspendStreamBProcessing = 0;
            UpdateParameterList = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_None;
            UpdateExtensionParameterList = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_Ext1_None;
            ExtensionUpdateRequired = false;
            return true;
        }
        #endregion

        #region Event Handler Functions
        /// <summary>
        /// Stops streaming and releases the device, but keeps the API open, unlike ReleaseDevice
        /// which also calls sdrplay_api_Close.
        /// </summary>
        public bool UninitaliseDevice()
        {
            sdrplay_api_ErrT err;
            // running is cleared before the uninit call, so it stays false even when uninit fails
            // and the method returns false.
            running = false;

            // Uninitialise API and release the selected device
            if ((err = sdrplay_api_Uninit(ChosenDevice.devices)) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                // On StopPending the user sees two message boxes in a row: the waiting notice and
                // then the generic failure text.
                if (err == sdrplay_api_ErrT.sdrplay_api_StopPending)
                    MessageBox.Show("Waiting for Slave to unitialise");
                MessageBox.Show("sdrplay_api_Init failed uninit - " + err);
                return false;
            }
            // The release happens only after a successful uninit and, as in ReleaseDevice, is
            // wrapped in the API lock.
            sdrplay_api_LockDeviceApi();
            err = sdrplay_api_ReleaseDevice(ref ChosenDevice);
            sdrplay_api_UnlockDeviceApi();
            return true;
        }

        /// <summary>
        /// Native event callback, called by the API on its own thread. It sets the gain-event flags
        /// that the UpdateParameters wait loops poll for.
        /// </summary>
        private unsafe void EventCallbackFunction(sdrplay_api_EventT eventId, sdrplay_api_TunerSelectT tuner, sdrplay_api_EventParamsT* EventParams, void* cbContext)
        {
            // Process tuner gain change notification 
            switch (eventId)
            {
                case sdrplay_api_EventT.sdrplay_api_GainChange:
                    {
                        // The choice of flags follows the same mode and tuner test as the wait
                        // loops in UpdateParameters, so the flags set here are exactly the ones
                        // that method waits for.
                        if (ChosenDevice.rspDuoMode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner && RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                        {
                            StreamBGrEventChangedFlag = true;
                        }
                        else if (ChosenDevice.rspDuoMode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner && RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both)
                        {
                            StreamAGrEventChangedFlag = true;
                            StreamBGrEventChangedFlag = true;
                        }
                        else
                        {
                            StreamAGrEventChangedFlag = true;
                        }
                    }
                    break;
                // Overload detected and overload corrected are told apart here, but neither case
                // acts on it.
                case sdrplay_api_EventT.sdrplay_api_PowerOverloadChange:
                    {
                        if ((*EventParams).powerOverloadParams.powerOverloadChangeType == sdrplay_api_PowerOverloadCbEventIdT.sdrplay_api_Overload_Detected)
                        {
                        }
                        if ((*EventParams).powerOverloadParams.powerOverloadChangeType == sdrplay_api_PowerOverloadCbEventIdT.sdrplay_api_Overload_Corrected)
                        {
                        }
                    }
                    break;
                default:
                    break;
            }

        }
        #endregion

        #region StreamL CallBack Function

        /// <summary>
        /// Static, so this value is shared by every form instance and by the native callback
        /// thread. Zero lets stream A samples flow to the display; UpdateParameters writes zero
        /// both before and after an update.
        /// </summary>
        private static double SuspendStreamAProcessing
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the stream A callback when the stream reports a gain change; one of two gain
        /// confirmations UpdateParameters waits on.
        /// </summary>
        private static bool StreamAGrChangedFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the GainChange event for stream A; paired with StreamAGrChangedFlag in the gain
        /// wait.
        /// </summary>
        private static bool StreamAGrEventChangedFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Set when stream A reports an RF frequency change; ends the frequency wait in
        /// UpdateParameters.
        /// </summary>
        private static bool StreamAFrequencyChangedFlag
        {
            get;
            set;
        }


        /// <summary>
        /// Set when stream A reports a sample-rate change; no shown code reads it.
        /// </summary>
        private static bool StreamASRChangedFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Native stream callback for tuner A. Samples are copied as doubles into iSDRPlayData and
        /// qSDRPlayData at counter2, which persists between calls, so a 16384-sample block can be
        /// filled over several callbacks of any numSamples size.
        /// </summary>
        private unsafe void StreamACallbackFunction(short* xi, short* xq, sdrplay_api_StreamCbParamsT* StreamParams, uint numSamples, uint reset, void* cbContext)
        {

            if (SuspendStreamAProcessing == 0)
            {
                // Each time counter2 reaches 16384 it wraps to zero and the full block is passed
                // on. For example, with 1008 samples per callback, the block fills partway through
                // the 17th call: 16 × 1008 = 16128, and 256 more samples complete it.
                for (int i = 0; i < (uint)numSamples; i++)
                {
                    iSDRPlayData[counter2] = (double)xi[i];
                    qSDRPlayData[counter2] = (double)xq[i];
                    counter2++;
                    // FillSpectrumQueue runs on the callback thread, and the same arrays are then
                    // refilled from index zero by the samples that follow.
                    if (counter2 == 16384)
                    {
                        counter2 = 0;
                        FillSpectrumQueue(iSDRPlayData, qSDRPlayData);
                    }
                }
            }

            // The change flags are checked whether or not sample processing is suspended, so
            // update confirmations still reach UpdateParameters while the display is paused.
            if ((*StreamParams).grChanged != 0)
                StreamAGrChangedFlag = true;

            if ((*StreamParams).fsChanged != 0)
            {
                StreamASRChangedFlag = true;
            }

            if ((*StreamParams).rfChanged != 0)
                StreamAFrequencyChangedFlag = true;

            if (SuspendStreamAProcessing == 0)
            {

            }
            else
            {
            }

        }
        #endregion
        #region StreamR CallBack Function
        /// <summary>
        /// Tuner B counterpart of SuspendStreamAProcessing, stored as an int; UpdateParameters
        /// resets it to zero along with the A value.
        /// </summary>
        private static int SuspendStreamBProcessing
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the stream B callback on a reported gain change; waited for in dual-tuner mode
        /// when tuner B is programmed.
        /// </summary>
        private static bool StreamBGrChangedFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the GainChange event for tuner B in dual-tuner mode.
        /// </summary>
        private static bool StreamBGrEventChangedFlag
        {
            get;
            set;
        }


        /// <summary>
        /// Set when stream B reports an RF change; ends the tuner B frequency wait.
        /// </summary>
        private static bool StreamBFrequencyChangedFlag
        {
            get;
            set;
        }

        /// <summary>
        /// Set when stream B reports a sample-rate change; no shown code reads it.
        /// </summary>
        private static bool StreamBSRChangedFlag
        {
            get;
            set;
        }
        /// <summary>
        /// Stream B callback. It takes no samples, so only tuner A feeds the display; it only
        /// records the change flags that UpdateParameters waits on.
        /// </summary>
        private unsafe void StreamBCallbackFunction(short* xi, short* xq, sdrplay_api_StreamCbParamsT* StreamParams, uint numSamples, uint reset, void* cbContext)
        {
            // Each invocation blocks the calling native thread for 100 ms before the flags are
            // checked.
            Thread.Sleep(100);
            if ((*StreamParams).grChanged != 0)
                StreamBGrChangedFlag = true;

            if ((*StreamParams).fsChanged != 0)
                StreamBSRChangedFlag = true;

            if ((*StreamParams).rfChanged != 0)
                StreamBFrequencyChangedFlag = true;


            // Process update request of other tuners such as gain, bw, if and RF change updates
            if (SuspendStreamBProcessing == 0)
            {
            }
            else
            {
            }
        }
        #endregion

        #region SDRPlayThread
        /// <summary>
        /// Receives one 16384-sample I/Q block and routes it to the IQ audio output and the FFT
        /// input, depending on the sampling mode.
        /// </summary>
        public void FillSpectrumQueue(double[] iBuffer, double[] qBuffer)
        {
            iData.Assign(iBuffer);
            qData.Assign(qBuffer);
            if (samplingAt200)
            {
                if (!firstConnect)
                {
                    if (iqOutEnable)
                    {
                        if (!flushBuffers)
                        {
                            genericRealLeft.SendData(qData);
                            genericRealRight.SendData(iData);
                        }
                        else
                        {
                            // After a zoom-in retune, flushBuffers drops exactly one block from
                            // the audio output; the block still goes to the FFT below.
                            flushBuffers = false;
                        }

                    }
                }
            }
            else
            {
                // In 3.072 MHz mode only every 12th block reaches the FFT. One block lasts 16384 /
                // 3.072e6 ≈ 5.33 ms, so the display gets one block about every 64 ms.
                packetCounter++;
                if (packetCounter != 12)  // originally divide by 12 but then we left with 1024*12+information in the buffer before it gets called again
                {
                    return;
                }
                packetCounter = 0;
            }
            if (sdrplayIF)
            {
                complexBuffer.Set(qData, iData);
            }
            else
            {
                complexBuffer.Set(iData, qData);
            }
            // firstConnect holds back the FFT feed until the worker loop has made its first pass.
            if (!firstConnect)
            {
                genericComplex2.SendData(complexBuffer);
            }

        }
        /// <summary>
        /// Marshals to the UI thread and presses the reset-zoom button; the string argument is only
        /// carried through Invoke.
        /// </summary>
        private void ResetSpectrum(string dummy)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string>(ResetSpectrum), new object[] { dummy });
                return;
            }
            resetZoomBTN.PerformClick();
        }


        /// <summary>
        /// This is the thread so sdrplay receives data.  The receipt of the data is actually governed by the streamcallback.
        /// This thread basically starts, initializes, and updates the API.  The streamcallback feeds data into a circular buffer
        /// which is fed into the Mitov components for the spectrum display.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void sdrThread_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs for the life of the spectrum: it starts the signal chain, waits for the radio
            // frequency, initialises the device, sizes the trace, then loops to handle span
            // changes until cancelled.
            BackgroundWorker worker = sender as BackgroundWorker;
            genericComplex2.OutputPin.Connect(fourierSDRPlay.InputPin);
            // The complex FFT path is started at the full 3.072 MHz rate and the two real audio
            // channels at 192 kHz, the rate the zoomed-in mode produces.
            genericComplex2.SendStartCommand(3.072e6);
            genericRealLeft.SendStartCommand(192e3);
            genericRealRight.SendStartCommand(192e3);


            // Buffer sizes match the 16384-sample blocks built by the stream callback.
            iData = new Mitov.SignalLab.RealBuffer(16384);
            qData = new Mitov.SignalLab.RealBuffer(16384);
            complexBuffer = new Mitov.SignalLab.ComplexBuffer(16384);
            firstConnect = true;
            // Polls every 50 ms until the parent reports a frequency, with no timeout, so the
            // worker cannot reach the device setup before then.
            while (_parent.GetFAFrequency() == null)
            {
                System.Threading.Thread.Sleep(50);
            }
            // The reported value is divided by 1,000,000, so 14,074,000 becomes 14.074 MHz.
            double freq = Convert.ToDouble(_parent.GetFAFrequency()) / 1000000 ;  // convert back to megahertz

            // // // //This tells the radio the correct mode that we can use to adjust frames per second
            adjustDisplayForMode();

            #region SDRPlaySetup

            // Device setup runs only when sdrPlayInitialized is already set on entry. On success
            // the flag stays set; on failure it is cleared, the saved device index is blanked and
            // a message is shown on the UI thread.
            if (sdrPlayInitialized)
            {
                RSP_AGC_Enable = 1;

                // // // // This sets the receiver frequency based on what is displayed on the front controller
                if (type_of_panadapter == "SDRPlay")
                {
                    RSP_RxFrequency = freq;
                }
                else
                {
                    RSP_RxFrequency = _frequency;
                }

                // // // // sets samplerate, if/zero, bandwdith
                RSP_SampleRate = 3.072e6;
                RSP_IFMode = sdrplay_api_If_kHzT.sdrplay_api_IF_Zero;
                RSP_IFBandwdith = sdrplay_api_Bw_MHzT.sdrplay_api_BW_1_536;

                RSP_Decimation = 0;
                RSP_Decimation_Factor = 1;

                // 3072 kHz matches the 3.072 MHz sample rate, so the first pass of the loop below
                // takes the zoomed-out path.
                spanInKHz = 3072;
                // Antenna and notch settings are applied only after a successful init, because
                // each goes through updateSDRPlay, which needs a running device.
                var success = InitaliseDevice();
                if (success)
                {
                    sdrPlayInitialized = true;
                    if (type_of_panadapter == "SDRPlayIF")
                    {
                        adjustSDRPlayGain(Settings.Default.SDRPlayGain);
                    }
                    if (typeOfRSP == "RSP2" || typeOfRSP == "RSPDX")
                    {
                        changeSDRPlayAntenna(Settings.Default.SDRPlayRSPIIAntenna);
                    }
                    rfNotchControl(Settings.Default.SDRPlayRfNotch);
                }
                else
                {
                    sdrPlayInitialized = false;
                    Settings.Default.SDRPlayDeviceIndex = "";
                    Settings.Default.Save();
                    sdrplayNotFoundMessage(1);
                }
            }


            #endregion
            #region Initilaizations
            // // // // // // sleep it to make sure that zoom is captured; its updated when the panel resizes
            System.Threading.Thread.Sleep(200);


            // The 200 ms sleep just before this gives the scope time to settle its zoom after a
            // resize. The 78 pixels taken off are the part of the control that does not draw the
            // trace.
            double widthOfPanelInPixels = scope1.Size.Width - 78;
            // The axis span is multiplied by 1000 before being divided by the FFT bin width in Hz.
            double displayRangeIn192kMode = (scope1.XAxis.Zooming.Max - scope1.XAxis.Zooming.Min) * 1000;

            // // // // Ensures data and display are correct
            double numberOfDataPointsPerPixel = 0;
            // The divisors are bin widths for a 16384-point FFT: 3.072e6 / 16384 = 187.5 Hz and
            // 192e3 / 16384 = 11.71875 Hz.
            if (samplingRate == 3.072e6)
            {
                // For example, a zoom span of 100 gives 100000 / 187.5 ≈ 533.3 bins. On a
                // 678-pixel scope that is 533.3 / 600 ≈ 0.889 bins per pixel, so the line width
                // becomes Convert.ToInt32(1 / 0.889 + 1) = Convert.ToInt32(2.125) = 2.
                numberOfDataPointsPerPixel = displayRangeIn192kMode / (187.50 * 1) / widthOfPanelInPixels;
                if (numberOfDataPointsPerPixel < 1)
                {
                    scope1.ChannelLinks[0].Width = Convert.ToInt32(1 / numberOfDataPointsPerPixel + 1);
                }
                else
                    scope1.ChannelLinks[0].Width = 2;
            }
            else
            {
                // Same calculation for the 192 kHz mode. The bins are 16 times narrower, so a
                // given span covers 16 times as many bins.
                numberOfDataPointsPerPixel = displayRangeIn192kMode / (11.71875 * 1) / widthOfPanelInPixels;


                if (numberOfDataPointsPerPixel < 1)
                    scope1.ChannelLinks[0].Width = Convert.ToInt32(1 / numberOfDataPointsPerPixel + 1);
                else
                    scope1.ChannelLinks[0].Width = 2;
            }

            // // // // // // // // This is just error proofing
            if (fftOrder / numberOfDataPointsPerPixel > 16384)
            {
                // The threshold is capped at 16384, the FFT block length, however few bins fall on
                // each pixel.
                threshhold = 16384;
            }
            else
                threshhold = fftOrder / numberOfDataPointsPerPixel;

            // Both sampling flags start true, so the first span check can take either branch.
            // After that each flag lets only the opposite transition through, and a retune happens
            // only when the span crosses 192 kHz.
            sdrThreadRunning = true;
            samplingAt2000 = true;
            samplingAt200 = true;
            spanHasChanged = true;
            waterfallRefreshNeeded = true;
            fourierSDRPlay.Alpha = 10;
            fourierSDRPlay.NumberTerms = 4;
            #endregion

            // The zoom is reset once before the loop starts.
            ResetSpectrum("dummy");
            while (keepGoing)
            {
                // Span changes are acted on 200 ms after they are flagged, and the flag is cleared
                // after every pass whether or not a branch ran.
                if (spanHasChanged)
                {
                    System.Threading.Thread.Sleep(200);
                    // Zooming out keeps the 3.072 MHz hardware rate, widens the IF bandwidth to
                    // 1.536 MHz and turns decimation off.
                    if (spanInKHz >= 192 && samplingAt200) // zoom out
                    {
                        samplingRate = 3.072e6;
                        fourierSDRPlay.SamplingWindowStep = 0;
                        samplingAt2000 = true;
                        samplingAt200 = false;
                        firstConnect = false;
                        if (sdrPlayInitialized)
                        {
                            RSPduo_Operating_Mode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Single_Tuner;

                            RSP_SampleRate = 3.072e6;



                            RSP_IFMode = sdrplay_api_If_kHzT.sdrplay_api_IF_Zero;
                            RSP_IFBandwdith = sdrplay_api_Bw_MHzT.sdrplay_api_BW_1_536;
                            // Bandwidth and decimation go out in two separate updateSDRPlay calls,
                            // decimation second. The results are stored but not checked.
                            var result = updateSDRPlay();

                            RSP_Decimation = 0;
                            RSP_Decimation_Factor = 1;

                            result = updateSDRPlay();
                        }
                        adjustDisplayForMode();
                        setWaterfallSpeed(1);
                    }
                    else if (spanInKHz < 192 && samplingAt2000) // zoom in
                    {
                        // Zooming in keeps the hardware at 3.072 MHz but narrows the IF to 300 kHz
                        // and decimates by 16: 3.072e6 / 16 = 192e3, the rate the audio outputs
                        // and the display maths assume.
                        samplingRate = 192E3;
                        samplingAt200 = true;
                        samplingAt2000 = false;
                        if (sdrPlayInitialized)
                        {
                            RSPduo_Operating_Mode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Single_Tuner;

                            RSP_SampleRate = 3.072e6;



                            RSP_IFMode = sdrplay_api_If_kHzT.sdrplay_api_IF_Zero;
                            RSP_IFBandwdith = sdrplay_api_Bw_MHzT.sdrplay_api_BW_0_300;
                            var result = updateSDRPlay();

                            RSP_Decimation = 1;
                            RSP_Decimation_Factor = 16;

                            result = updateSDRPlay();
                            // flushBuffers is set only on zoom-in, so FillSpectrumQueue drops the
                            // first block that reaches audio after the retune.
                            flushBuffers = true;
                        }
                        adjustDisplayForMode();
                        setWaterfallSpeed(2);
                    }
                }
                // After the first pass, firstConnect stays false, which lets both output paths in
                // FillSpectrumQueue start sending data.
                firstConnect = false;
                spanHasChanged = false;
                System.Threading.Thread.Sleep(10); // is at 10 just an arbitrary number that is good for displaying 187khz?  10 works, 1 might also work but is uncofmortable cpu wise
                // Cancellation is checked once per pass, so it takes effect within one sleep, or
                // longer when a retune and its update waits are in progress.
                if (worker.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
            }
        }
        /// <summary>
        /// Serialises every parameter update under _lock, so UI-thread calls such as the notch and
        /// antenna changes cannot interleave with the worker's retunes and their callback-flag
        /// waits.
        /// </summary>
        private bool updateSDRPlay()
        {
            lock (_lock)
            {
                var returnValue = UpdateParameters();
                return returnValue;
            }
        }

        /// <summary>
        /// Marshals to the UI thread to show the not-found message; the int argument is only passed
        /// through Invoke.
        /// </summary>
        private void sdrplayNotFoundMessage(int message)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<int>(sdrplayNotFoundMessage), new object[] { message }); // Call the same method again, but in the UI thread!
                return;
            }
            MessageBox.Show("The SDRPlay RSP or DLL was not found.  Please make sure it is plugged in and installed using the installation at SDRPlay.com.\r\nYou must also be using version 3.07 of the SDRPlay API as of September 2020.  Please make sure this is installed.  You may download this at SDRPlay.com");
        }

        #endregion
        #region SDRPlayFunctions

        #region Interface
        /// <summary>
        /// Lets the user pick the IQ audio output device and reopens the output on it.
        /// </summary>
        public void SelectIqOutputDevice()
        {
            // IQ output is marked enabled before the dialog opens, so it stays enabled even if the
            // dialog is cancelled.
            Settings.Default.IqOutEnable = true;
            var bActivated = dsAudioOut1.AudioOutputDevice.ShowDeviceSelctDialog();
            if (bActivated)
            {
                var outputDevice = dsAudioOut1.AudioOutputDevice.DeviceName;

                // Placeholder names and null are rejected, so only a device the user actually
                // chose is stored.
                if(outputDevice == "None" || outputDevice == "Default" || outputDevice == null)
                {
                    MessageBox.Show("You must pick a device for the IQ out that is valid.");
                }
                else
                {
                    try
                    {
                        // The device name is saved before the reopen, so it stays in settings even
                        // if reopening throws.
                        Settings.Default.IqOutDevice = outputDevice;
                        // The output is closed, given 500 ms, then reopened and enabled on the
                        // newly selected device.
                        dsAudioOut1.Close();
                        System.Threading.Thread.Sleep(500);
                        dsAudioOut1.Open();
                        dsAudioOut1.Enable();
                    }
                    catch (Exception)
                    {

                        MessageBox.Show("Unable to select an appropriate IQ Output sound device. Please try again in the control panel for the spectrum.");
                    }

                }

            }

        }



        #endregion
        #region Microfunctions
        /// <summary>
        /// Sets the notch field for the detected model and pushes it with updateSDRPlay.
        /// Unrecognised models and an uninitialised device cause no update.
        /// </summary>
        public void rfNotchControl(int state)
        {
            if (sdrPlayInitialized)
            {
                if (typeOfRSP == "RSP1A")
                {
                    RSP1A_RF_Notch_Control = state;
                    updateSDRPlay();
                }
                else if (typeOfRSP == "RSP2")
                {
                    RSP2_RF_Notch_Control = state;
                    updateSDRPlay();
                }
                else if (typeOfRSP == "RSPDUO")
                {
                    RSPduo_RF_Notch_Control = state;
                    updateSDRPlay();
                }
                else if (typeOfRSP == "RSPDX")
                {
                    RSPdx_RF_Notch_Control = state;
                    updateSDRPlay();
                }
            }
        }
        /// <summary>
        /// Clears the waterfall and sets its sample count from the speed slider, marshalling to the
        /// UI thread first.
        /// </summary>
        private void setWaterfallSpeed(int value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<int>(setWaterfallSpeed), new object[] { value }); // Call the same method again, but in the UI thread!
                return;
            }
            waterfall1.Data.Clear();
            // The slider is inverted with an offset: a slider value of 64 gives 1024 samples, and
            // 1024 gives 64.
            int newSpeed = 1024 - waterfallSpeedCS.Value + 64;
            waterfall1.XAxis.Samples = newSpeed;

            waterfallRefreshNeeded = true;
        }

        /// <summary>
        /// Maps the antenna letter to each model's selection fields. For RSP2, anything other than
        /// A or B selects the AM port and leaves the antenna selection as it was; for RSPduo,
        /// letters other than A or Z change nothing.
        /// </summary>
        public void changeSDRPlayAntenna(string antenna)
        {
            if (sdrPlayInitialized)
            {
                if (typeOfRSP == "RSP2")
                {
                    if (antenna == "A")
                    {
                        RSP2_Antenna_Select = 5;
                        RSP2_AM_Port_Select = 0;
                    }
                    else if (antenna == "B")
                    {
                        RSP2_Antenna_Select = 6;
                        RSP2_AM_Port_Select = 0;
                    }
                    else
                    {
                        RSP2_AM_Port_Select = 1;
                    }
                }
                else if (typeOfRSP == "RSPDX")
                {
                    if (antenna == "A")
                    {
                        RSPdx_Antenna_Select = 0;
                    }
                    else if (antenna == "B")
                    {
                        RSPdx_Antenna_Select = 1;
                    }
                    else
                    {
                        RSPdx_Antenna_Select = 2;
                    }
                }
                else if (typeOfRSP == "RSPDUO")
                {
                    if (antenna == "A")
                    {
                        RSPduo_HighImpedenceAntenna_Select = 0;
                    }
                    else if (antenna == "Z")
                    {
                        RSPduo_HighImpedenceAntenna_Select = 1;
                    }
                }
                // The update is sent for any initialised device, even when no field above was
                // changed.
                updateSDRPlay();
            }
        }



        #endregion
        #endregion
    }
}
