using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Mitov.PlotLab;
using System.Threading;
using System.ServiceProcess;
using Mitov.SignalLab;
using Mitov.AudioLab;
using Mitov.BasicLab;
using Mitov.AudioLabBasic;
using Mitov.AudioLabEssential;

using FTD3XX_NET;


namespace WelveTor
{
    public partial class IcomSpectrumScope192000 : Form
    {
        private void initializeSpectrumScope()
        {
            // The visible range and the axis limits both cover FFT bin indices 0 to fftOrder-1;
            // for an fftOrder of 16384 that is 0 to 16383.
            currentScopeLowerX = 0;
            currentScopeUpperX = fftOrder - 1;
            scope1.XAxis.Min.Value = 0;
            scope1.XAxis.Max.Value = fftOrder - 1;
            // The current offset, the pending offset and the stored setting all return to zero, so
            // each start begins without a carried-over frequency offset.
            globalOffset = 0.0;
            newGlobalOffset = 0.0;
            Properties.Settings.Default.globalOffset = 0.0;
            if (type_of_panadapter == "SDRPlay")
            {
                // This is an exact double comparison, so the SDRPlay device setup and its worker
                // run only for these two rates; any other samplingRate skips the whole branch.
                if ((samplingRate == 3.072e6) || (samplingRate == 192e3))
                {
                    bool foundIt = false;
                    int devIdx = 0;

                    bool buttonPushed = false;

                    // On the API3 first run the introductory dialog is shown and the saved device
                    // index is cleared, which forces the selection logic below into its
                    // empty-index path. The SDRPlayFirstRunAPI3 flag itself stays set until the
                    // gain defaults are written further down, and that happens only when a device
                    // was initialized.
                    if (Properties.Settings.Default.SDRPlayFirstRunAPI3)
                    {
                        Form connectForm = new SDRPlayFirstRunDialog();
                        connectForm.StartPosition = FormStartPosition.CenterParent;
                        connectForm.ShowDialog();
                        Properties.Settings.Default.SDRPlayFirstRun = false;
                        Properties.Settings.Default.Save();
                        Properties.Settings.Default.SDRPlayDeviceIndex = "";
                        Properties.Settings.Default.Save();

                    }

                    foundIt = APIAttach();    // attaches the SyleNo to the API

                    // If the first attach fails, the Windows service is started when it is stopped
                    // or stopping, and after a one-second pause the attach is retried once. A
                    // service that is already running is left alone but still gets the pause and
                    // the retry.
                    if (!foundIt)
                    {
                        ServiceController service = new ServiceController("SDRPlay API Service");
                        if ((service.Status.Equals(ServiceControllerStatus.Stopped)) || (service.Status.Equals(ServiceControllerStatus.StopPending)))
                        {
                            service.Start();
                        }
                        Thread.Sleep(1000);
                        foundIt = APIAttach();
                    }

                    // Devices are queried half a second after attaching. The device count,
                    // hardware codes and serial numbers are then copied into the scope's own
                    // fields.
                    Thread.Sleep(500);
                    QueryDevices();   // check for attached RSPs

                    devIdx = 0;

                    sdrplaySerialNumbers = RSP_AttachedSerialNumbers;
                    sdrplayHardware = RSP_AttachedDevices;
                    sdrplayNumberDevices = RSP_NumberOfDevices;
                    // With no saved index there are three cases. Zero devices reports the absence
                    // and detaches. One device is chosen silently as index 0. Several devices open
                    // the selector: OK saves the choice, and cancel clears the saved index.
                    // Example: with two RSPs, picking the second sets devIdx and
                    // RSP_ChosenDeviceIdx to 1 and saves "1".
                    if (string.IsNullOrEmpty(Properties.Settings.Default.SDRPlayDeviceIndex))
                    {
                        if (sdrplayNumberDevices == 0)
                        {
                            MessageBox.Show("There are no SDRPlay devices on your computer!");
                            foundIt = APIDetach();
                            sdrPlayInitialized = false;
                        }
                        else
                        {
                            if (sdrplayNumberDevices == 1)
                            {
                                Properties.Settings.Default.SDRPlayDeviceIndex = "0";
                                RSP_ChosenDeviceIdx = 0;
                                sdrPlayInitialized = true;
                            }
                            else
                            {
                                SDRPlayDeviceSelectorForm RSPSelector = new SDRPlayDeviceSelectorForm(this);
                                RSPSelector.StartPosition = FormStartPosition.CenterParent;

                                if (RSPSelector.ShowDialog(this) == DialogResult.OK)
                                {
                                    devIdx = RSPSelector.rspIndex;
                                    RSP_ChosenDeviceIdx = devIdx;
                                    sdrPlayInitialized = true;
                                    Properties.Settings.Default.SDRPlayDeviceIndex = Convert.ToString(devIdx);
                                    Properties.Settings.Default.Save();
                                }
                                else
                                {
                                    Properties.Settings.Default.SDRPlayDeviceIndex = "";
                                    Properties.Settings.Default.Save();
                                    sdrPlayInitialized = false;
                                }
                            }
                        }
                    }
                    else
                    {
                        // With a saved index, a single attached device always wins as index 0
                        // whatever was saved. Otherwise the saved index is used only while it is
                        // at most the count minus one. For example, a saved "2" passes with three
                        // devices (2 <= 2) but fails with two (2 <= 1 is false), and the saved
                        // index is then cleared.
                        if (sdrplayNumberDevices == 1)
                        {
                            Properties.Settings.Default.SDRPlayDeviceIndex = "0";
                            RSP_ChosenDeviceIdx = 0;
                            sdrPlayInitialized = true;
                        }
                        else if (Convert.ToInt32(Properties.Settings.Default.SDRPlayDeviceIndex) <= (Convert.ToInt32(RSP_NumberOfDevices) - 1))
                        {
                            RSP_ChosenDeviceIdx = Convert.ToInt32(Properties.Settings.Default.SDRPlayDeviceIndex);
                            sdrPlayInitialized = true;
                        }
                        else
                        {
                            Properties.Settings.Default.SDRPlayDeviceIndex = "";
                            sdrPlayInitialized = false;
                            MessageBox.Show("There are no SDRPlay devices on your computer, or one RSP: in a multi-RSP system has been removed or is in use.  Please restart the spectrum to choose an RSP");
                        }
                    }

                    // Only an initialized device is selected, typed and given first-run gains.
                    // RSP_ChosenDeviceIdx, which every initialized path above has set, indexes the
                    // hardware code array here.
                    if (sdrPlayInitialized)
                    {
                        foundIt = SelectDevice();
                        // The numeric hardware code is matched as a string. A code not listed
                        // leaves typeOfRSP unchanged, and then none of the gain cases below match
                        // either.
                        switch (Convert.ToString(RSP_AttachedDevices[RSP_ChosenDeviceIdx]))
                        {
                            case "1": typeOfRSP = "RSP1";
                                break;
                            case "2": typeOfRSP = "RSP2";
                                break;
                            // RSPduo is forced into single-tuner mode on tuner A at 3.072 MHz,
                            // with zero IF, 1.536 MHz bandwidth and no decimation.
                            // RSPduoProgrammedTuner is set before the IF mode and bandwidth
                            // because those setters write whichever channel it names. Each of
                            // those setters also ORs its update reason into UpdateParameterList.
                            case "3": typeOfRSP = "RSPDUO";
                                RSPduo_Operating_Mode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Single_Tuner;
                                RSPduoProgrammedTuner = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
                                RSP_SampleRate = 3.072e6;
                                RSPduo_Tuner_Resource_Selected = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
                                RSP_IFMode = sdrplay_api_If_kHzT.sdrplay_api_IF_Zero;
                                RSP_IFBandwdith = sdrplay_api_Bw_MHzT.sdrplay_api_BW_1_536;
                                RSP_Decimation = 0;
                                RSP_Decimation_Factor = 1;
                                break;
                            case "4": typeOfRSP = "RSPDX";
                                break;
                            case "255": typeOfRSP = "RSP1A";
                                break;
                        }

                        // First-run default gains depend on the RSP type: 2 for RSP1, 7 for RSP2,
                        // 5 for RSPduo and RSP1A, and 12 for RSPdx. The SDRPlayIF case writes the
                        // single SDRPlayGain setting; otherwise every band gain setting receives
                        // the value.
                        if (Properties.Settings.Default.SDRPlayFirstRunAPI3)
                        {
                            if (type_of_panadapter == "SDRPlayIF")
                            {
                                switch (typeOfRSP)
                                {
                                    case "RSP1":
                                        Properties.Settings.Default.SDRPlayGain = 2;
                                        break;
                                    case "RSP2":
                                        Properties.Settings.Default.SDRPlayGain = 7;
                                        break;
                                    case "RSPDUO":
                                        Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                    case "RSPDX":
                                        Properties.Settings.Default.SDRPlayGain = 12;
                                        break;
                                    case "RSP1A":
                                        Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                }
                            }
                            else
                            {
                                // Each of the eleven band gain settings, from 160 down to 6, gets
                                // the same value for the detected type.
                                switch (typeOfRSP)
                                {
                                    case "RSP1":
                                        Properties.Settings.Default.SdrPlayGain160 = 2;
                                        Properties.Settings.Default.SdrPlayGain80 = 2;
                                        Properties.Settings.Default.SdrPlayGain60 = 2;
                                        Properties.Settings.Default.SdrPlayGain40 = 2;
                                        Properties.Settings.Default.SdrPlayGain30 = 2;
                                        Properties.Settings.Default.SdrPlayGain20 = 2;
                                        Properties.Settings.Default.SdrPlayGain17 = 2;
                                        Properties.Settings.Default.SdrPlayGain15 = 2;
                                        Properties.Settings.Default.SdrPlayGain12 = 2;
                                        Properties.Settings.Default.SdrPlayGain10 = 2;
                                        Properties.Settings.Default.SdrPlayGain6 = 2;
                                        break;
                                    case "RSP2":
                                        Properties.Settings.Default.SdrPlayGain160 = 7;
                                        Properties.Settings.Default.SdrPlayGain80 = 7;
                                        Properties.Settings.Default.SdrPlayGain60 = 7;
                                        Properties.Settings.Default.SdrPlayGain40 = 7;
                                        Properties.Settings.Default.SdrPlayGain30 = 7;
                                        Properties.Settings.Default.SdrPlayGain20 = 7;
                                        Properties.Settings.Default.SdrPlayGain17 = 7;
                                        Properties.Settings.Default.SdrPlayGain15 = 7;
                                        Properties.Settings.Default.SdrPlayGain12 = 7;
                                        Properties.Settings.Default.SdrPlayGain10 = 7;
                                        Properties.Settings.Default.SdrPlayGain6 = 7;
                                        break;
                                    case "RSPDUO":
                                    case "RSP1A":
                                        Properties.Settings.Default.SdrPlayGain160 = 5;
                                        Properties.Settings.Default.SdrPlayGain80 = 5;
                                        Properties.Settings.Default.SdrPlayGain60 = 5;
                                        Properties.Settings.Default.SdrPlayGain40 = 5;
                                        Properties.Settings.Default.SdrPlayGain30 = 5;
                                        Properties.Settings.Default.SdrPlayGain20 = 5;
                                        Properties.Settings.Default.SdrPlayGain17 = 5;
                                        Properties.Settings.Default.SdrPlayGain15 = 5;
                                        Properties.Settings.Default.SdrPlayGain12 = 5;
                                        Properties.Settings.Default.SdrPlayGain10 = 5;
                                        Properties.Settings.Default.SdrPlayGain6 = 5;
                                        break;
                                    case "RSPDX":
                                        Properties.Settings.Default.SdrPlayGain160 = 12;
                                        Properties.Settings.Default.SdrPlayGain80 = 12;
                                        Properties.Settings.Default.SdrPlayGain60 = 12;
                                        Properties.Settings.Default.SdrPlayGain40 = 12;
                                        Properties.Settings.Default.SdrPlayGain30 = 12;
                                        Properties.Settings.Default.SdrPlayGain20 = 12;
                                        Properties.Settings.Default.SdrPlayGain17 = 12;
                                        Properties.Settings.Default.SdrPlayGain15 = 12;
                                        Properties.Settings.Default.SdrPlayGain12 = 12;
                                        Properties.Settings.Default.SdrPlayGain10 = 12;
                                        Properties.Settings.Default.SdrPlayGain6 = 12;
                                        break;
                                }
                            }
                            // Clearing the first-run flag and saving here makes these defaults
                            // apply only once, on the first run that reaches this point with an
                            // initialized device.
                            Properties.Settings.Default.SDRPlayFirstRunAPI3 = false;
                            Properties.Settings.Default.Save();


                        }

                        //arriving here means we found the one device we want to use and we selected it 
                        if (Properties.Settings.Default.IqOutEnable)
                        {
                            // With no saved IQ output device, the output device dialog is shown. A
                            // chosen name of "None", "Default" or null is refused; any other name
                            // is stored in settings and the output is enabled. A failure inside
                            // the try only shows a message, and setup continues without IQ output.
                            if (String.IsNullOrEmpty(Properties.Settings.Default.IqOutDevice))
                            {
                                buttonPushed = dsAudioOut1.AudioOutputDevice.ShowDeviceSelctDialog();

                                if (buttonPushed)
                                {
                                    string audioOutputDeviceName = dsAudioOut1.AudioOutputDevice.DeviceName;
                                    if ((audioOutputDeviceName == "None") || (audioOutputDeviceName == "Default") || (audioOutputDeviceName == null))
                                    {
                                        MessageBox.Show("You must pick a device for the IQ out that is valid.  Please try again in the control panel for the spectrum.");
                                    }
                                    else
                                    {
                                        try
                                        {

                                            Properties.Settings.Default.IqOutDevice = audioOutputDeviceName;
                                            dsAudioOut1.Enable();

                                        }
                                        catch (Exception excpt)
                                        {
                                            MessageBox.Show("Unable to select an appropriate IQ Output sound device. Please try again in the control panel for the spectrum.");
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A saved device name is assigned and the device opened before
                                // enabling. The dialog path above enables without this explicit
                                // Open call.
                                string audioOutputDeviceName = Properties.Settings.Default.IqOutDevice;
                                if ((audioOutputDeviceName == "None") || (audioOutputDeviceName == "Default") || (audioOutputDeviceName == null))
                                {
                                    MessageBox.Show("You must pick a device for the IQ out that is valid.  Please try again in the control panel for the spectrum.");
                                }
                                else
                                {
                                    try
                                    {
                                        dsAudioOut1.AudioOutputDevice.DeviceName = audioOutputDeviceName;
                                        dsAudioOut1.Open();
                                        dsAudioOut1.Enable();
                                    }
                                    catch (Exception excpt)
                                    {
                                        MessageBox.Show("Unable to select an appropriate IQ Output sound device. Please try again in the control panel for the spectrum.");
                                    }
                                }
                            }
                        }
                    }

                    // This part runs whether or not a device was initialized, so sdrThread_DoWork
                    // is started even when no RSP was found or the selector was cancelled. The
                    // antenna offset here is 10.0, against 0.0 for the IC-7610.
                    firstConnect = true;
                    rxAntennaOffset = 10.0;
                    sdrPlayGain = Properties.Settings.Default.SDRPlayGain;
                    // The worker accepts cancellation requests and reports no progress.
                    sdrThread = new BackgroundWorker();
                    sdrThread.WorkerSupportsCancellation = true;
                    sdrThread.WorkerReportsProgress = false;
                    sdrThread.DoWork += new DoWorkEventHandler(sdrThread_DoWork);
                    sdrThread.RunWorkerAsync();
                    // For SDRPlay these Y limits are replaced by 0 to 120 in the shared setup
                    // further down.
                    scope1.YAxis.Min.Value = 25;
                    scope1.YAxis.Max.Value = 145;
                    sdrPlayGain = Properties.Settings.Default.SDRPlayGain;
                }
            }
            else if (type_of_panadapter == "IC-7610-IQ")
            {
                rxAntennaOffset = 0.0;

                // The device count from this enumeration decides below whether a serial number is
                // used at all.
                ftStatus = d3xxDevice.CreateDeviceInfoList(out ulNumDevices);  // for IC-7610 direct USB IQ output

                // An enumeration error or an empty device list shows the FTDI status and flags the
                // IQ thread to abort. The code still goes on to the single-device open below,
                // whose own failure sets the same flag.
                if ((ftStatus != FTDI.FT_STATUS.FT_OK) || (ulNumDevices == 0))
                {
                    MessageBox.Show("There was an error opening the IC-7610 IQ USB output.\r\nPlease check that the drivers are installed and the cable is connected. \r\n FTDI error = "
                        + ftStatus.ToString());
                    abortIQThread = true;
                }

                // With several FTDI devices, the saved serial number picks one. When none is
                // saved, the selector form is shown; on OK the device named by serialNumber is
                // opened and that serial is saved for later runs. Cancel aborts the IQ thread.
                if (ulNumDevices > 1)
                {
                    serialNumber = Properties.Settings.Default.FTDIDeviceSerialNumber;
                    if (serialNumber == "")
                    {
                        FTDI_Device_Select_Form FTDISelector = new FTDI_Device_Select_Form(this);
                        FTDISelector.StartPosition = FormStartPosition.CenterParent;
                        if (FTDISelector.ShowDialog(this) == DialogResult.OK)
                        {
                            ftStatus = d3xxDevice.OpenBySerialNumber(serialNumber);
                            if (ftStatus != FTDI.FT_STATUS.FT_OK)
                            {
                                MessageBox.Show("There was an error opening the IC-7610 IQ USB output.\r\nPlease check that the drivers are installed and the cable is connected.");
                                abortIQThread = true;
                            }
                            else
                            {
                                Properties.Settings.Default.FTDIDeviceSerialNumber = serialNumber;
                                Properties.Settings.Default.Save();
                            }
                        }
                        else
                        {
                            MessageBox.Show("There was an error opening the IC-7610 IQ USB output.\r\nPlease check that the drivers are installed and the cable is connected.");
                            abortIQThread = true;
                        }
                    }
                    else
                    {
                        // A saved serial number is reopened directly. If that open fails, the IQ
                        // thread is aborted rather than falling back to another device.
                        ftStatus = d3xxDevice.OpenBySerialNumber(serialNumber);
                        if (ftStatus != FTDI.FT_STATUS.FT_OK)
                        {
                            MessageBox.Show("There was an error opening the IC-7610 IQ USB output.\r\nPlease check that the drivers are installed and the cable is connected.");
                            abortIQThread = true;
                        }
                        else
                        {
                            Properties.Settings.Default.FTDIDeviceSerialNumber = serialNumber;
                            Properties.Settings.Default.Save();
                        }
                    }
                }
                else
                {

                    // With zero or one device, index 0 is opened without consulting the saved
                    // serial number.
                    ftStatus = d3xxDevice.OpenByIndex(0);

                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        MessageBox.Show("There was an error opening the IC-7610 IQ USB output.\r\nPlease check that the drivers are installed and the cable is connected.");
                        abortIQThread = true;
                    }
                }


                if (!abortIQThread)
                {

                    // The IQ stream is switched on by writing the 8-byte turn_On_IQ_Out command to
                    // out pipe 0x02. A failed write aborts the IQ thread, so the worker shows the
                    // lost-IQ dialog instead of reading.
                    ftStatus = d3xxDevice.WritePipe((byte)0x02, turn_On_IQ_Out, 8, ref bytesTransferred);

                    if (ftStatus != FTDI.FT_STATUS.FT_OK)
                    {
                        abortIQThread = true;
                    }
                }

                // set up the IQ Audio output
                if (Properties.Settings.Default.IqOutEnable)
                {
                    // This is the same IQ audio output setup as the SDRPlay branch. An unset
                    // device name opens the picker, a saved name is opened and enabled, and
                    // "None", "Default" or null are refused with a message.
                    if (String.IsNullOrEmpty(Properties.Settings.Default.IqOutDevice))
                    {
                        bool buttonPushed = dsAudioOut1.AudioOutputDevice.ShowDeviceSelctDialog();

                        if (buttonPushed)
                        {
                            string audioOutputDeviceName = dsAudioOut1.AudioOutputDevice.DeviceName;
                            if ((audioOutputDeviceName == "None") || (audioOutputDeviceName == "Default") || (audioOutputDeviceName == null))
                            {
                                MessageBox.Show("You must pick a device for the IQ out that is valid.  Please try again in the control panel for the spectrum.");
                            }
                            else
                            {
                                try
                                {
                                    Properties.Settings.Default.IqOutDevice = audioOutputDeviceName;
                                    dsAudioOut1.Enable();
                                }
                                catch (Exception excpt)
                                {
                                    MessageBox.Show("Unable to select an appropriate IQ Output sound device. Please try again in the control panel for the spectrum.");
                                }
                            }
                        }
                    }
                    else
                    {
                        string audioOutputDeviceName = Properties.Settings.Default.IqOutDevice;
                        if ((audioOutputDeviceName == "None") || (audioOutputDeviceName == "Default") || (audioOutputDeviceName == null))
                        {
                            MessageBox.Show("You must pick a device for the IQ out that is valid.  Please try again in the control panel for the spectrum.");
                        }
                        else
                        {
                            try
                            {
                                dsAudioOut1.AudioOutputDevice.DeviceName = audioOutputDeviceName;
                                dsAudioOut1.Open();
                                dsAudioOut1.Enable();
                            }
                            catch (Exception excpt)
                            {
                                MessageBox.Show("Unable to select an appropriate IQ Output sound device. Please try again in the control panel for the spectrum.");
                            }
                        }
                    }
                }

                // The worker always starts. Collect7610IQData checks abortIQThread first, so a
                // failed open still ends in the error dialog raised from the worker thread.
                sdrThread = new BackgroundWorker();
                sdrThread.WorkerSupportsCancellation = true;
                sdrThread.WorkerReportsProgress = false;
                sdrThread.DoWork += new DoWorkEventHandler(Collect7610IQData);
                sdrThread.RunWorkerAsync();
            }

            halfFFTOrder = fftOrder / 2;
            // This clears the first 16384 entries, so blankBuffer must hold at least that many or
            // Array.Clear throws.
            Array.Clear(blankBuffer, 0, 16384);     // used to blank out the waterfall 
            spectrumAveraginCB.Text = Convert.ToString(spectrumAveragingValue);
            scope1.NavigateMode = Mitov.PlotLab.DisplayNavigateMode.None;

            typeOfRadio = _parent.typeOfRadio();

            // Channel link 0, the filled trace, is shown only while the fill box is checked.
            if (fillCB.Checked)
            {
                scope1.ChannelLinks[0].Visible = true;
            }
            else
            {
                scope1.ChannelLinks[0].Visible = false;
            }

            // SDRPlay ends with a 0 to 120 Y range, overriding the 25 to 145 set in its branch.
            // Any exception from this axis update is swallowed.
            try
            {
                if (type_of_panadapter == "SDRPlay")
                {
                    scope1.YAxis.Min.Value = 0.0;
                    scope1.YAxis.Max.Value = 120.0;
                }
            }
            catch (Exception e)
            {
            }

            // Marker events are hooked up last, after the axes and channels have their final
            // settings.
            createMarkerEvents();
        }

        /// <summary>
        /// Runs on the sdrThread worker. After a short wait it sizes the peak-hold clear range and
        /// starts the signal-chain components at their rates. It then reads and dispatches IQ
        /// blocks until keepGoing is cleared, and finally switches the radio's IQ output off and
        /// closes the device. A read failure returns at once and skips that shutdown.
        /// </summary>
        private void Collect7610IQData(object sender, DoWorkEventArgs e)
        {

            // An abort flagged during initialization skips all reading and only shows the lost-IQ
            // dialog.
            if (abortIQThread)
            {
                DisplayIQLostError("");
            }
            else
            {
                Thread.Sleep(200);
                // threshhold is the number of peak-hold entries cleared on a rate switch. It is
                // fftOrder divided by the per-pixel resolution, capped at 16384. Example: a width
                // of 1078 gives delx 1000, and a zoom range of 192 gives span 192000. The
                // resolution is then 192000/122.0703/1000 ≈ 1.573, and an fftOrder of 16384 gives
                // 16384/1.573 ≈ 10417, which is under the cap.
                double delx = scope1.Size.Width - 78;
                double span = (scope1.XAxis.Zooming.Max - scope1.XAxis.Zooming.Min) * 1000;
                double xAxisResolution = span / 122.0703 / delx;

                if ((double)fftOrder / xAxisResolution > 16384)
                {
                    threshhold = 16384;
                }
                else
                {
                    threshhold = (double)fftOrder / xAxisResolution;
                }

                double I_SDRPlay, Q_SDRPlay;
                BackgroundWorker worker = sender as BackgroundWorker;
                // Each buffer holds 16384 samples, one for each 4-byte frame of a 65536-byte read.
                iData = new RealBuffer(16384);
                qData = new RealBuffer(16384);
                complexBuffer = new ComplexBuffer(16384);
                genericComplex2.OutputPin.Connect(fourierSDRPlay.InputPin);
                genericComplex1.SendStartCommand(1920000);
                iGenericRealInput.SendStartCommand(960000);
                iGenericRealOutput.SendStartCommand(960000);
                qGenericRealInput.SendStartCommand(960000);
                qGenericRealOutput.SendStartCommand(960000);
                genericRealLeft.SendStartCommand(192000);
                genericRealRight.SendStartCommand(192000);
                // Processing starts in the 1.92 MHz mode, with the window step reset and a
                // waterfall refresh requested.
                samplingAt2000 = true;
                fourierSDRPlay.SamplingWindowStep = 0;
                resized = false;
                waterfallRefreshNeeded = true;
                iq7610Running = true;

                while (keepGoing)
                {
                    // The rate modes swap only when the span crosses 192 kHz. A span of 192 kHz or
                    // more moves from the 192 kHz mode to 1.92 MHz, and a span under 192 kHz moves
                    // the other way. A change that stays on the same side does nothing, and
                    // spanHasChanged is cleared after every pass either way.
                    if (spanHasChanged)
                    {
                        if ((spanInKHz >= 192) && samplingAt200)
                        {
                            samplingRate = 1.92e6;
                            samplingAt2000 = true;
                            samplingAt200 = false;
                            fourierSDRPlay.SamplingWindowStep = 0;
                            if (scopeMode == "CENTER")
                            {
                                adjustDisplayForMode();
                            }

                            // Peak hold is lowered while the first threshhold values and plot
                            // channel 2 are cleared, then raised again. This discards the peaks
                            // gathered at the previous rate.
                            if (peakHoldOn)
                            {
                                peakHoldOn = false;
                                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                                scope1.Channels[2].Data.Clear();
                                peakHoldOn = true;
                            }
                        }
                        else if ((spanInKHz < 192) && samplingAt2000)
                        {
                            samplingRate = 192000.0;
                            samplingAt200 = true;
                            samplingAt2000 = false;
                            fourierSDRPlay.SamplingWindowStep = 0;
                            if (scopeMode == "CENTER")
                            {
                                adjustDisplayForMode();
                            }
                            else
                            {
                                // Outside CENTER mode, the axis ticks are recentred on
                                // centerFrequency plus the IF and global offsets, reaching
                                // samplingRate/1920 either side. At 192000 that is 100, so a
                                // center of 14074 with zero offsets gives 13974 to 14174.
                                scope1.XAxis.Min.Tick.Value = centerFrequency - samplingRate / 1920.0 + (ifOffsetValue + globalOffset);
                                scope1.XAxis.Max.Tick.Value = centerFrequency + samplingRate / 1920.0 + (ifOffsetValue + globalOffset);
                                adjustDisplayForMode();
                            }

                            if (peakHoldOn)
                            {
                                peakHoldOn = false;
                                Array.Clear(spectrumPeakDS2, 0, Convert.ToInt32(threshhold));
                                scope1.Channels[2].Data.Clear();
                                peakHoldOn = true;
                            }
                        }
                    }

                    spanHasChanged = false;

                    // A blocking read of 65536 bytes from in pipe 0x84. Any status other than
                    // FT_OK, compared by its enum name, shows the lost-IQ dialog and ends the
                    // worker.
                    ftStatus = d3xxDevice.ReadPipe(0x84, iqBuffer, 65536, ref bytesTransferred);     // for IC-7610 direct USB IQ output

                    if (ftStatus.ToString() != "FT_OK")
                    {
                        DisplayIQLostError("");
                        return;
                    }

                    for (int i = 0; i < 65536; i += 4)
                    {
                        I_SDRPlay = BitConverter.ToInt16(iqBuffer, i);
                        iSDRPlayData[i / 4] = I_SDRPlay;
                        Q_SDRPlay = BitConverter.ToInt16(iqBuffer, i + 2);
                        qSDRPlayData[i / 4] = Q_SDRPlay;
                    }

                    // Assign loads the parsed arrays into the RealBuffers that both paths below
                    // send.
                    iData.Assign(iSDRPlayData);
                    qData.Assign(qSDRPlayData);

                    if (samplingAt2000)
                    {
                        complexBuffer.Set(iData, qData);
                        genericComplex2.SendData(complexBuffer);
                        Thread.Sleep(75);
                    }
                    else
                    {
                        iGenericRealInput.SendData(iData);
                        qGenericRealInput.SendData(qData);
                        _waitForData.WaitOne();
                    }
                }

                // Reached only when the loop ends because keepGoing went false. The IQ stream is
                // switched off with the 8-byte turn_Off_IQ_Out command, and then the device is
                // closed.
                ftStatus = d3xxDevice.WritePipe((byte)0x02, turn_Off_IQ_Out, 8, ref bytesTransferred);
                ftStatus = d3xxDevice.Close();
            }

        }

        /// <summary>
        /// Called from the worker thread. When off the UI thread it re-enters itself through
        /// Invoke, which waits for completion, so the worker stays blocked until the modal
        /// IcomIQMessageForm is closed.
        /// </summary>
        private void DisplayIQLostError(string dummy)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(this.DisplayIQLostError), new object[] { dummy });
            }
            else
            {
                IcomIQMessageForm _frm = new IcomIQMessageForm();
                _frm.ShowDialog();
            }
        }


        #region sdrPlay Properties and Function solution

        /// <summary>
        /// Reading returns the accumulated update reasons. Assigning ORs the value into
        /// UpdateParameterList instead of replacing it, so successive setters build up a set:
        /// setting Tuner_IfType and then Tuner_BwType leaves both bits. Bits are removed only by
        /// writing UpdateParameterList directly.
        /// </summary>
        private sdrplay_api_ReasonForUpdateT ReasonForUpdate
        {
            get
            {
                return UpdateParameterList;

            }
            set
            {
                UpdateParameterList |= (sdrplay_api_ReasonForUpdateT)value;
            }

        }

        /// <summary>
        /// The extension reason flags in UpdateExtensionParameterList accumulate by OR in the same
        /// way.
        /// </summary>
        private sdrplay_api_ReasonForUpdateExtension1T ReasonForUpdateExtension
        {
            get
            {
                return UpdateExtensionParameterList;

            }
            set
            {
                UpdateExtensionParameterList |= (sdrplay_api_ReasonForUpdateExtension1T)value;

            }

        }


        /// <summary>
        /// Hardware codes of the attached devices, indexed by RSP_ChosenDeviceIdx. Initialization
        /// maps codes 1, 2, 3, 4 and 255 to RSP type names.
        /// </summary>
        public uint[] RSP_AttachedDevices
        {
            get { return _RSP_AttachedDevices; }
            set { _RSP_AttachedDevices = value; }
        }

        /// <summary>
        /// Serial numbers of the attached devices, copied into sdrplaySerialNumbers during
        /// initialization.
        /// </summary>
        public string[] RSP_AttachedSerialNumbers
        {
            get { return _RSP_AttachedSerialNumbers; }
            set { _RSP_AttachedSerialNumbers = value; }
        }

        /// <summary>
        /// Count of attached RSPs. Initialization accepts a saved device index only if it is at
        /// most this count minus one.
        /// </summary>
        public int RSP_NumberOfDevices
        {
            get; set;
        }

        public int RSP_ChosenDeviceIdx
        {
            get; set;
        }

        public bool running
        {
            get; set;
        }

        // RSP Duo Properties

        public sdrplay_api_RspDuoModeT RSPduo_Operating_Mode
        {
            get; set;
        }

        /// <summary>
        /// The tuner resource in use. The frequency setter checks it, together with dual-tuner
        /// mode, to decide which stream's changed flag to clear.
        /// </summary>
        public sdrplay_api_TunerSelectT RSPduo_Tuner_Resource_Selected
        {
            get; set;
        }

        /// <summary>
        /// Routes the IF, bandwidth, DC calibration and frequency properties below. Tuner_B selects
        /// rxChannelB and any other value selects rxChannelA, so this must be set before those
        /// properties are written.
        /// </summary>
        public sdrplay_api_TunerSelectT RSPduoProgrammedTuner
        {
            get; set;
        }

        /// <summary>
        /// Reads or writes the IF type of the programmed tuner's channel; setting it also adds the
        /// Tuner_IfType update reason.
        /// </summary>
        public sdrplay_api_If_kHzT RSP_IFMode
        {
            get { if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) return rxChannelB.tunerParams.ifType; else return rxChannelA.tunerParams.ifType; }
            set { if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) rxChannelB.tunerParams.ifType = value; else rxChannelA.tunerParams.ifType = value; ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_IfType; }
        }

        /// <summary>
        /// Reads or writes the bandwidth of the programmed tuner's channel; setting it also adds
        /// the Tuner_BwType update reason.
        /// </summary>
        public sdrplay_api_Bw_MHzT RSP_IFBandwdith
        {
            get { if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) return rxChannelB.tunerParams.bwType; else return rxChannelA.tunerParams.bwType; }
	        set {if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) rxChannelB.tunerParams.bwType = value; else rxChannelA.tunerParams.bwType = value; ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_BwType; }
        }

        /// <summary>
        /// The DC calibration value is stored as a char: the int is cast on write and widened back
        /// on read, so 3 reads back as 3. Setting it adds the Tuner_DcOffset update reason.
        /// </summary>
        public int RSP_DCCalibrationMode
        {
            get { if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) return rxChannelB.tunerParams.dcOffsetTuner.dcCal; else return rxChannelA.tunerParams.dcOffsetTuner.dcCal; }
	        set {if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) rxChannelB.tunerParams.dcOffsetTuner.dcCal = (char)value; else  rxChannelA.tunerParams.dcOffsetTuner.dcCal = (char)value; ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_DcOffset; }
        }


        /// <summary>
        /// Units differ by direction: the setter takes MHz and stores Hz, while the getter returns
        /// the stored Hz unchanged. Example: setting 14.074 stores 14074000, and reading then
        /// returns 14074000.
        /// </summary>
        public double RSP_RxFrequency
        {
            get { if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) return rxChannelB.tunerParams.rfFreq.rfHz; else return rxChannelA.tunerParams.rfFreq.rfHz; }
            set
            {
	            if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) rxChannelB.tunerParams.rfFreq.rfHz = value*1e6; else rxChannelA.tunerParams.rfFreq.rfHz = value*1e6;
	            ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_Frf;
                // After the Tuner_Frf reason is added, the stream B changed flag is cleared only
                // for tuner B in dual-tuner mode. Every other combination clears the stream A flag
                // instead.
                if ((RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) && (RSPduo_Operating_Mode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner))
                    StreamBFrequencyChangedFlag = false;
                else
                    StreamAFrequencyChangedFlag = false;
            }
        }
        #endregion
    }
}
