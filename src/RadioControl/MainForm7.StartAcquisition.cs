/*
 * Starts sample acquisition for the receiver named by SelectedDevice: the API branch reaches its
 * device through a Windows service, and the FTDI branch talks to a USB device. Any other value
 * starts no device. StartAcquisition first resets the plot's X range and the tuning offsets, then
 * runs one device branch. The API branch opens the API, picks a device from the detected count and
 * the stored index, sets model-based defaults and starts RunReceiverLoop on a BackgroundWorker.
 * The FTDI branch opens a device by serial number or index, sends a clear command and starts
 * AcquireSamples on a BackgroundWorker. Both branches may start IQ audio output from stored
 * settings, and the method ends by resetting shared display state and calling RefreshControls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FTD3XX_NET;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Shows modal dialogs and message boxes and sets chart and label properties, so it belongs
        /// on the UI thread, and its Sleep calls block that thread. Failures are mostly reported by
        /// message boxes rather than exceptions.
        /// </summary>
        private void StartAcquisition()
        {
            savedXAxisMin = 0;

            // The saved X range spans the whole frame, so with 4096 samples per frame it is 0 to
            // 4095. The cast binds before the subtraction, so the arithmetic is unsigned and the
            // frame size must be at least 1.
            savedXAxisMax = (UInt32) SamplesPerFrame - 1;
            // The visible X range is set to the same full frame as the saved range.
            chart.XAxis.Min.Value = 0;
            chart.XAxis.Max.Value = SamplesPerFrame - 1;
            // Tuning offsets restart from zero on every start.
            channelOffset = 0;
            offsetHz = 0;
            // Only changed in memory here. Any later Save call in this method, such as after the
            // first-run notice or a device choice, also writes this zero to the stored settings.
            WelveTor.Properties.Settings.Default.globalOffset = 0;
            // The comparison is exact and case-sensitive. A SelectedDevice matching neither branch
            // skips device setup and any worker start, but the shared display reset at the end
            // still runs.
            if (SelectedDevice == "SDRPlay API v3.0")
            {

                // Only 3,072,000 Hz and 192,000 Hz set up the device, and the double comparison is
                // exact. Any other rate skips the API opening, the device choice and the
                // RunReceiverLoop worker, leaving acquisitionWorker as it was.
                if (samplingRate == (3072.0 * 1000.0) || samplingRate == 192000)
                {
                    // The notice is modal, so setup waits until the user closes it.
                    if (WelveTor.Properties.Settings.Default.SDRPlayFirstRunAPI3 == true)
                    {
                        //if user needs to see help ....
                        NoticeForm3 noticeForm = new NoticeForm3();
                        noticeForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        noticeForm.ShowDialog();
                        WelveTor.Properties.Settings.Default.SDRPlayFirstRun = false;
                        WelveTor.Properties.Settings.Default.Save();
                        // Clearing the stored index sends the choice below down the
                        // no-stored-index path. On this run the device therefore comes from the
                        // detected count or the selection dialog.
                        WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                        WelveTor.Properties.Settings.Default.Save();
                    }

                    //Open API 3.0 ...
                    bool apiOpened = TryReleaseDevice();
                    // A false result from TryReleaseDevice is taken to mean the API could not be
                    // opened, and the fallback starts the Windows service and tries once more. The
                    // retry's result is not checked, so setup goes on either way and relies on the
                    // device count read below.
                    if (apiOpened == false)
                    {//API service may be stopped
                        // ServiceController throws InvalidOperationException when the named
                        // service does not exist or cannot be started, and nothing here catches
                        // it. Such a failure leaves this method before any device or worker is set
                        // up. Start is requested only when the service is stopped or stopping; a
                        // running or starting service is left alone.
                        System.ServiceProcess.ServiceController apiService = new System.ServiceProcess.ServiceController("SDRplayAPIService");
                        if (apiService.Status.Equals(System.ServiceProcess.ServiceControllerStatus.Stopped) || apiService.Status.Equals(System.ServiceProcess.ServiceControllerStatus.StopPending))
                        {
                            apiService.Start();
                        }
                        // Gives the service one second to come up before the retry.
                        System.Threading.Thread.Sleep(1000);

                        TryReleaseDevice();
                    }
                    // Waits another half second before the device list is read.
                    System.Threading.Thread.Sleep(500);
                    LoadDeviceList();

                    int selectedIndex = 0;//for selected device index
                    // The choice below reads these copies. presetIndex holds the detected device
                    // count, not an index, and is compared with 0 and 1.
                    presetNames = DeviceNames;
                    presetCodes = StreamOffsets;
                    presetIndex = RSP_NumberOfDevices;

                    // With no stored index, the count alone decides. None shows a message and
                    // releases the API, one is picked without asking, and two or more open the
                    // selection dialog.
                    if (string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex))
                    {
                        if (presetIndex == 0)//no device detected ...
                        {
                            System.Windows.Forms.DialogResult noDeviceResult = System.Windows.Forms.MessageBox.Show("No device detected. Please connect your RSPx and try again.");
                            // The API is released because no device was found. RspDuoDetected
                            // false skips all device configuration below, though the worker
                            // further down is still started.
                            bool apiClosed = ReleaseDevice();
                            RspDuoDetected = false;
                        }
                        else if (presetIndex == 1)//one device detected ...
                        {
                            // The single device's index is set in memory only. It reaches the
                            // stored settings only if a later Save runs, such as the first-run
                            // gain save.
                            WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "0";
                            RSP_ChosenDeviceIdx = 0;
                            RspDuoDetected = true;
                        }
                        else // more than 1 device detected ....
                        {
                            DeviceSelectionForm2 deviceForm = new DeviceSelectionForm2(this);
                            deviceForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                            //Check if the device select form returns true ....
                            if (deviceForm.ShowDialog(this) == DialogResult.OK)
                            {
                                // The form reports which entry the user picked. The index is saved
                                // as a string so the next start can reuse it without asking.
                                selectedIndex = deviceForm.SelectedDeviceIndex;

                                RSP_ChosenDeviceIdx = selectedIndex;
                                RspDuoDetected = true;
                                WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = Convert.ToString(selectedIndex);
                                WelveTor.Properties.Settings.Default.Save();
                            }
                            else
                            {
                                // Cancelling the dialog clears the stored index and leaves no
                                // device chosen, so the next start asks again.
                                WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                                WelveTor.Properties.Settings.Default.Save();
                                RspDuoDetected = false;
                            }
                        }
                    }
                    else //There's an RSP index in saved settings (SDRPlayDeviceIndex) then ...
                    {
                        // A single detected device always wins over the stored index. Otherwise
                        // the stored index is used only when it is below the count: with 3 devices
                        // a stored "2" is used and a stored "3" falls to the last case. With 0
                        // devices even "0" fails, since 0 <= -1 is false. A non-numeric stored
                        // string makes Convert.ToInt32 throw FormatException.
                        if (presetIndex == 1) //one device is detected by read device method...
                        {
                            //... then connect to the single detected device ...
                            WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "0";
                            RSP_ChosenDeviceIdx = 0;
                            RspDuoDetected = true;
                        }
                        else if (Convert.ToInt32(WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex) <= presetIndex - 1)
                        {
                            //...else check if the saved settings device index is <= numberOfDevices-1
                            //within the detected range ....then connect to the specified saved settings index ...
                            RSP_ChosenDeviceIdx = Convert.ToInt32(WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex);
                            RspDuoDetected = true;
                        }
                        else // the saved settings device index is out of range set before and does not match any
                        {    // device index detected by RSPDevices method ...
                            // Only the in-memory setting is cleared here, and RspDuoDetected false
                            // skips device configuration.
                            WelveTor.Properties.Settings.Default.SDRPlayDeviceIndex = "";
                            RspDuoDetected = false;
                            //... show message ....
                            System.Windows.Forms.DialogResult outOfRangeResult = System.Windows.Forms.MessageBox.Show("No device detected. Please connect your RSPx and try again.");
                        } // End of index range if block ...
                    } // End overall device index check and further if block ...

                    // Everything up to the end of the IQ output block needs a chosen device index.
                    // Without one, control goes straight to the worker start.
                    if (RspDuoDetected)
                    {
                        bool apiDeviceSelected = SelectDevice();
                        // The model is read from the StreamOffsets entry at the chosen index. The
                        // case labels end with a space and must match exactly. An unmatched name
                        // leaves RspModel at its previous value, and that value then also decides
                        // the first-run gain.
                        string modelName = Convert.ToString(StreamOffsets[RSP_ChosenDeviceIdx]);
                        switch (modelName)
                        {
                            case "RSPduo ": RspModel = "150711";
                                break;
                            case "RSPduo:Master ": RspModel = "150731";
                                break;
                            // This model gets a fixed configuration: tuner 1 for both the
                            // programmed tuner and the tuner resource, a requested rate of
                            // 3,072,000 Hz, channel index 0 and decimation factor 1.
                            case "RSPduo:Slave ":
                                RspModel = "150740";
                                RSPduo_Operating_Mode = FeatureFlags.Alpha;
                                RSPduoProgrammedTuner = TunerId.Tuner1;
                                RequestedSampleRate = 3072 * 1000;
                                RSPduo_Tuner_Resource_Selected = TunerId.Tuner1;
                                IfBandwidth = Angle.Zero;
                                LoMode = ChannelKind.Long;
                                ChannelIndex = 0;
                                DecimationFactor = 1;
                                break;
                            case "RSPduo:MasterDualTuner ":
                                RspModel = "150753";
                                break;
                            case "RSP1 ":
                                RspModel = "150720";
                                break;
                            case "RSP1A ":
                                RspModel = "185814";
                                break;
                            case "RSP1B ":
                                RspModel = "185825";
                                break;
                        }

                        // Runs only while the first-run flag is set. The model code picks a
                        // starting gain, then the flag is cleared and saved so later starts keep
                        // the gain the user has set.
                        if (WelveTor.Properties.Settings.Default.SDRPlayFirstRunAPI3 == true)
                        {
                            if (SelectedDevice == "SDRPlay API v3.0")
                            {
                                // Model code to starting gain: 150711 gives 2, 150731 gives 7,
                                // 150740, 150720 and 185814 give 5, and 150753 and 185825 give 12.
                                // Any other code leaves the gain unchanged.
                                switch (RspModel)
                                {
                                    case "150711": WelveTor.Properties.Settings.Default.SDRPlayGain = 2;
                                        break;
                                    case "150731": WelveTor.Properties.Settings.Default.SDRPlayGain = 7;
                                        break;
                                    case "150740": WelveTor.Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                    case "150753": WelveTor.Properties.Settings.Default.SDRPlayGain = 12;
                                        break;
                                    case "150720": WelveTor.Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                    case "185814": WelveTor.Properties.Settings.Default.SDRPlayGain = 5;
                                        break;
                                    case "185825": WelveTor.Properties.Settings.Default.SDRPlayGain = 12;
                                        break;
                                }
                            }
                            else
                            {
                                switch (RspModel)
                                {
                                    case "150711":
                                        WelveTor.Properties.Settings.Default.SdrPlayGain160 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain80 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain60 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain40 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain30 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain20 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain17 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain15 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain12 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain10 = 2;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain6 = 2;
                                        break;
                                    case "150731":
                                        WelveTor.Properties.Settings.Default.SdrPlayGain160 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain80 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain60 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain40 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain30 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain20 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain17 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain15 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain12 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain10 = 7;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain6 = 7;
                                        break;
                                    case "150740":
                                    case "150720":
                                    case "185814":
                                        WelveTor.Properties.Settings.Default.SdrPlayGain160 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain80 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain60 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain40 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain30 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain20 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain17 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain15 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain12 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain10 = 5;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain6 = 5;
                                        break;
                                    case "150753":
                                        WelveTor.Properties.Settings.Default.SdrPlayGain160 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain80 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain60 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain40 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain30 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain20 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain17 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain15 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain12 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain10 = 12;
                                        WelveTor.Properties.Settings.Default.SdrPlayGain6 = 12;
                                        break;
                                }
                            }
                            // This Save also persists every other setting changed in memory so
                            // far, including the zeroed global offset and a device index that was
                            // set without saving.
                            WelveTor.Properties.Settings.Default.SDRPlayFirstRunAPI3 = false;
                            WelveTor.Properties.Settings.Default.Save();
                        }//End FirstRun check 

                        //IQ Output .....
                        if (WelveTor.Properties.Settings.Default.IqOutEnable)
                        {
                            // Without a stored output device, the user is asked to pick one. The
                            // choice is stored in memory only and not saved here, and Open is
                            // called before Enable, as in the path that reuses a stored device.
                            if (string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.IqOutDevice))
                            {
                                // The dialog result decides what follows. Declining leaves IQ
                                // output off with no message, and IqOutDevice stays empty, so the
                                // dialog appears again on the next start.
                                bool dialogAccepted = AudioOutput.AudioOutputDevice.ShowDeviceSelctDialog();
                                if (dialogAccepted)
                                {
                                    string outputDevice = AudioOutput.AudioOutputDevice.DeviceName;
                                    // An accepted dialog can still yield no name. The user is told
                                    // to restart, and Open and Enable are not called.
                                    if (outputDevice == "" || outputDevice == null)
                                    {
                                        System.Windows.Forms.DialogResult noOutputResult = System.Windows.Forms.MessageBox.Show("No IQ output device selected. Please restart this app in order to specify an ouput device in the dialog box.");
                                    }
                                    else
                                    {
                                        //try to enable ....
                                        try
                                        {
                                            // The name goes into the in-memory setting before
                                            // Open, so it stays set even when Open or Enable
                                            // throws. Any exception from either is caught and only
                                            // reported by the message below.
                                            WelveTor.Properties.Settings.Default.IqOutDevice = outputDevice;
                                            AudioOutput.Open();
                                            AudioOutput.Enable();
                                        }
                                        catch (Exception)
                                        {
                                            System.Windows.Forms.DialogResult unavailableResult = System.Windows.Forms.MessageBox.Show("This selected device is not available. Please change the device in setup page and restart the SyleNo Suite " +
                                                                                                                                       "to enable IQ Output again.");
                                        }
                                    }
                                }
                               
                            }
                            else
                            {
                                // Here the stored name is pushed into the output device before
                                // Open, the reverse of the dialog path, where the device supplies
                                // the name.
                                string outputDevice = WelveTor.Properties.Settings.Default.IqOutDevice;
                                if (outputDevice == "" || outputDevice == null)
                                {
                                    System.Windows.Forms.DialogResult noOutputResult = System.Windows.Forms.MessageBox.Show("No IQ output device selected. Please restart this app in order to specify an ouput device in the dialog box.");
                                }
                                else
                                {
                                    try
                                    {
                                        AudioOutput.AudioOutputDevice.DeviceName = outputDevice;
                                        AudioOutput.Open();
                                        AudioOutput.Enable();
                                    }
                                    catch (Exception)
                                    {
                                        System.Windows.Forms.MessageBox.Show("This selected device is not available. Please change the device in setup page and restart the SyleNo Suite " +
                                                                             "to enable IQ Output again.");
                                    }
                                }
                                
                            }
                        }//End IQ Out checkbox if block

                    }// End of check if a device is selected
                    // These run whether or not a device was chosen: the buffers are flagged ready
                    // and the plot height follows the stored gain.
                    buffersInitialized = true;
                    centerFrequency2 = 10;
                    plotHeight = WelveTor.Properties.Settings.Default.SDRPlayGain;

                    // A new worker is created on each start and replaces the reference in
                    // acquisitionWorker. Cancellation is enabled so a stop can be requested
                    // through CancelAsync, and progress reporting is off.
                    acquisitionWorker = new BackgroundWorker();
                    acquisitionWorker.WorkerSupportsCancellation = true;
                    acquisitionWorker.WorkerReportsProgress = false;
                    // RunReceiverLoop runs on a thread-pool thread once RunWorkerAsync is called,
                    // so the handler has to be attached first. It starts even when no device was
                    // chosen above.
                    acquisitionWorker.DoWork += new DoWorkEventHandler(RunReceiverLoop);
                    acquisitionWorker.RunWorkerAsync();
                    // This range is replaced by 0 to 120 near the end of this method, so it only
                    // holds until then.
                    chart.YAxis.Min.Value = 25;
                    chart.YAxis.Max.Value = 145;
                    plotHeight = WelveTor.Properties.Settings.Default.SDRPlayGain;
                }

            }
            else if (SelectedDevice == "FTDI")
            {
                // The FTDI branch uses 0 here where the API branch uses 10.
                centerFrequency2 = 0;
                // CreateDeviceInfoList fills ftdiDeviceCount through its out parameter. A bad
                // status or a zero count is reported but does not stop the branch.
                lastStatus = usbDevice.CreateDeviceInfoList(out ftdiDeviceCount);
                if (lastStatus != FTDI.FT_STATUS.FT_OK || ftdiDeviceCount == 0)
                {
                    System.Windows.Forms.DialogResult countResult = System.Windows.Forms.MessageBox.Show("Number of FTDI device(s) is " + lastStatus.ToString());
                    // In this branch, isInitialized set to true marks a failed step. The FIFO
                    // clear below runs only while it is still false.
                    isInitialized = true;
                }
                // Several devices are told apart by serial number. With one or zero devices the
                // branch opens index 0 instead.
                if (ftdiDeviceCount > 1)
                {
                    //Multiple FTDI devices ...
                    ftdiSerialNumber = WelveTor.Properties.Settings.Default.FTDIDeviceSerialNumber;
                    // An empty stored serial means none has been chosen before, so the selection
                    // form is shown.
                    if (ftdiSerialNumber == "")
                    {
                        DeviceSelectionForm ftdiForm = new DeviceSelectionForm(this);
                        ftdiForm.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                        //check if the device select form returns true ....
                        if (ftdiForm.ShowDialog(this) == DialogResult.OK)
                        {
                            //We have now the ftdi_serial_number that was read from the device selected ...
                            //continue and open the selected device with serial number corresponding to the chosen device ...
                            lastStatus = usbDevice.OpenBySerialNumber(ftdiSerialNumber);
                            // Any non-zero status counts as failure. On success the serial is
                            // saved so later starts open the same device without the form.
                            if (lastStatus != 0)
                            {
                                System.Windows.Forms.MessageBox.Show("SDRcaller.c : Failed to open device. Please check cable connections and select a different device.");
                                isInitialized = true;
                            }
                            else
                            {
                                WelveTor.Properties.Settings.Default.FTDIDeviceSerialNumber = ftdiSerialNumber;
                                WelveTor.Properties.Settings.Default.Save();

                            }

                        }
                        else
                        {
                            //User presses the X(red) button in the dialog box top right corner ...
                            System.Windows.Forms.MessageBox.Show("SDRcaller.c : Failed to open device. Please check cable connections and select a different device.");
                            isInitialized = true;
                        }

                    }
                    else
                    {
                        // The stored serial is opened directly. On failure the stored serial is
                        // kept, so the next start tries the same device again.
                        lastStatus = usbDevice.OpenBySerialNumber(ftdiSerialNumber);
                        if (lastStatus != 0)
                        {
                            System.Windows.Forms.DialogResult openResult = System.Windows.Forms.MessageBox.Show("SDRcaller.c : Failed to open device. Please check cable connections and select a different device.");
                            isInitialized = true;
                        }
                        else
                        {
                            WelveTor.Properties.Settings.Default.FTDIDeviceSerialNumber = ftdiSerialNumber;
                            WelveTor.Properties.Settings.Default.Save();

                        }

                    }
                }
                else
                {
                    // Also reached when the count is zero, after the message above, so index 0 is
                    // tried in that case too.
                    lastStatus = usbDevice.OpenByIndex(0);
                    if (lastStatus != 0)
                    {
                        System.Windows.Forms.DialogResult openResult = System.Windows.Forms.MessageBox.Show("SDRcaller.c : Failed to open device. Please check cable connections and select a different device.");
                        isInitialized = true;
                    }

                }

                // The clear command is sent only while isInitialized is still false, that is, when
                // no count, selection or open step above marked a failure.
                if (isInitialized == false)
                {
                    //... continue .....

                    //clear FIFO - by simply writing an 8 bytes CLR command .........
                    lastStatus = usbDevice.WritePipe(2, ControlSequenceOn, 8, ref bytesPending);
                    // Any non-zero status from the 8-byte write marks failure.
                    if (lastStatus != 0)
                    {
                        isInitialized = true;
                    }
                }

                //IQ Output .....
                if (WelveTor.Properties.Settings.Default.IqOutEnable)
                {

                    // Same IQ output procedure as the API branch: with no stored device the
                    // selection dialog opens, and a stored one is reused. It runs even when
                    // opening the FTDI device failed.
                    if (string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.IqOutDevice))
                    {
                        bool dialogAccepted = AudioOutput.AudioOutputDevice.ShowDeviceSelctDialog();
                        if (dialogAccepted)
                        {
                            string outputDevice = AudioOutput.AudioOutputDevice.DeviceName;
                            if (outputDevice == "" || outputDevice == null)
                            {
                                System.Windows.Forms.DialogResult noOutputResult = System.Windows.Forms.MessageBox.Show("No IQ output device selected. Please restart this app in order to specify an ouput device in the dialog box.");
                            }
                            else
                            {
                                //try to enable ....
                                try
                                {
                                    WelveTor.Properties.Settings.Default.IqOutDevice = outputDevice;
                                    AudioOutput.Open();
                                    AudioOutput.Enable();
                                }
                                catch (Exception)
                                {
                                    System.Windows.Forms.DialogResult unavailableResult = System.Windows.Forms.MessageBox.Show("This selected device is not available. Please change the device in setup page and restart the SyleNo Suite " +
                                                                                                                               "to enable IQ Output again.");
                                }
                            }
                        }
                    }
                    else
                    {
                        string outputDevice = WelveTor.Properties.Settings.Default.IqOutDevice;
                        if (outputDevice == "" || outputDevice == null)
                        {
                            System.Windows.Forms.MessageBox.Show("No IQ output device selected. Please restart this app in order to specify an ouput device in the dialog box.");
                        }
                        else
                        {
                            try
                            {
                                AudioOutput.AudioOutputDevice.DeviceName = outputDevice;
                                AudioOutput.Open();
                                AudioOutput.Enable();
                            }
                            catch (Exception)
                            {
                                System.Windows.Forms.MessageBox.Show("This selected device is not available. Please change the device in setup page and restart the SyleNo Suite " +
                                                                     "to enable IQ Output again.");
                            }
                        }
                        
                    }
                }//End IQ Output .....

                // The AcquireSamples worker starts whether or not isInitialized marks a failure
                // above, and it replaces any earlier reference in acquisitionWorker.
                acquisitionWorker = new BackgroundWorker();
                acquisitionWorker.WorkerSupportsCancellation = true;
                acquisitionWorker.WorkerReportsProgress = false;
                acquisitionWorker.DoWork += new DoWorkEventHandler(AcquireSamples);
                acquisitionWorker.RunWorkerAsync();

            }
            // Half the frame size, for example 2048 for 4096 samples per frame.
            halfFrameSamples = SamplesPerFrame / 2;
            
            // Clears the first 16384 entries. traceBufferA must hold at least that many, or
            // Array.Clear throws.
            System.Array.Clear(traceBufferA, 0, 16384);
            displayValueLabel.Text = Convert.ToString(displayValue);
            chart.NavigateMode = Mitov.PlotLab.DisplayNavigateMode.XYSeparate;
            TuneUnit = tuner.TuneUnit();
            // The first channel link's visibility follows the checkbox state at the time of the
            // start.
            if (channelLinkCheckBox.Checked)
            {
                chart.ChannelLinks[0].Visible = true;
            }
            else
            {
                chart.ChannelLinks[0].Visible = false;
            }
            // Any exception from setting the axis is caught and ignored, so RefreshControls still
            // runs.
            try
            {
                if (SelectedDevice == "SDRPlay API v3.0")
                {

                    // Final Y range for the API branch, replacing the 25 to 145 set when its
                    // worker started. It is applied even when the sample rate check skipped device
                    // setup.
                    chart.YAxis.Min.Value = 00;
                    chart.YAxis.Max.Value = 120;
                }
            }
            catch (Exception)
            { //do nothing ...
            }
            // Reached on every path that gets this far, after any worker has been started.
            RefreshControls();
        }
    }
}
