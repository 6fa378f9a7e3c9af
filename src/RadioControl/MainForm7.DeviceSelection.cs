/*
 * Exposes tuner and gain settings as integer properties that read and write fields of two cached
 * parameter structures, currentHeader and pendingTransfer, and record the setting that changed in
 * ChangeFlags or ResourceChangeFlags. The device lifecycle runs TryReleaseDevice to open the API,
 * then LoadDeviceList to fill frameSlots and RSP_NumberOfDevices under the device-API lock.
 * SelectDevice then selects frameSlots[RSP_ChosenDeviceIdx], unmarshals the returned parameter
 * pointer into deviceInfo, and calls ReadDeviceParameters to copy the per-tuner structures out of
 * it. These calls depend on that order, because each one reads state that the earlier one filled.
 * ApplyStreamingState switches between two sample-rate setups, clearing IsInitialized while
 * ConfigureStreams runs.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        /// <summary>
        /// Each setter narrows the int to char, so only values from 0 to 65535 come back unchanged
        /// through the getter. Each setter also assigns one Capabilities bit to ChangeFlags.
        /// </summary>
        public int ChannelAGainReduction
        {
            // This getter reads currentHeader.Tag, while the other Channel A and Channel B
            // properties read pendingTransfer.
            get { return currentHeader.Tag.Trail; }
            set
            {
                currentHeader.Tag.Trail = (char)value;
                ChangeFlags = MainForm7.Capabilities.Bit6;
            }
        }
        public int ChannelALnaState
        {
            get { return pendingTransfer.Gain.Code; }
            set
            {
                pendingTransfer.Gain.Code = (char)value;
                ChangeFlags = MainForm7.Capabilities.Bit4;
            }
        }
        public int MixerGain
        {
            get { return pendingTransfer.Filter.Lead; }
            set
            {
                pendingTransfer.Filter.Lead = (char)value;
                ChangeFlags = MainForm7.Capabilities.Bit10;
            }
        }
        public int AntennaIndex
        {
            get { return (int)pendingTransfer.Filter.Sign; }
            set
            {
                pendingTransfer.Filter.Sign = (MainForm7.Sign)value;
                ChangeFlags = MainForm7.Capabilities.Bit8;
            }
        }
        public int AntennaSelection
        {
            get { return (int)pendingTransfer.Filter.Stage; }
            set
            {
                pendingTransfer.Filter.Stage = (MainForm7.Stage)value;
                ChangeFlags = MainForm7.Capabilities.Bit9;
            }
        }
        public int ChannelBAgcState
        {
            get { return pendingTransfer.Filter.Trail; }
            set
            {
                pendingTransfer.Filter.Trail = (char)value;
                ChangeFlags = MainForm7.Capabilities.Bit7;
            }
        }

        /// <summary>
        /// These four setters write currentHeader.Extra, assign one Access value to
        /// ResourceChangeFlags, and then set IsInitialized to true. NotchIndex and
        /// TunerBFrequencyBand share the Direction field and the Execute flag, so setting either
        /// one changes what the other returns.
        /// </summary>
        public int NotchIndex
        {
            get { return (int)currentHeader.Extra.Direction; }
            set
            {
                currentHeader.Extra.Direction = (MainForm7.Direction)value;
                ResourceChangeFlags = MainForm7.Access.Execute; IsInitialized = true;
            }
        }
        public int AgcGain
        {
            get { return currentHeader.Extra.Lead; }
            set
            {
                currentHeader.Extra.Lead = (char)value;
                ResourceChangeFlags = MainForm7.Access.Delete; IsInitialized = true;
            }
        }
        public int TunerALnaState
        {
            get { return currentHeader.Extra.Trail; }
            set
            {
                currentHeader.Extra.Trail = (char)value;
                ResourceChangeFlags = MainForm7.Access.Share; IsInitialized = true;
            }
        }
        public int TunerAAgcState
        {
            get { return currentHeader.Extra.Code; }
            set
            {
                currentHeader.Extra.Code = (char)value;
                ResourceChangeFlags = MainForm7.Access.Write; IsInitialized = true;
            }
        }

        /// <summary>
        /// Both branches clear IsInitialized, set the rate, IF bandwidth and LO mode, call
        /// ConfigureStreams, and then set IsInitialized to true, so the method always returns true.
        /// Enabling uses 6,000,000 and Mid. Disabling uses 2,000,000 and Zero. LoMode is Long in
        /// both branches.
        /// </summary>
        public bool ApplyStreamingState(bool enable)
        {
            if (enable)
            {
                RequestedSampleRate = 6000000;
                IfBandwidth = MainForm7.Angle.Mid;
                LoMode = MainForm7.ChannelKind.Long;
                IsInitialized = false;

                ConfigureStreams();

                // Origin is set to 1 after ConfigureStreams when enabling, but it is cleared to 0
                // before ConfigureStreams when disabling.
                currentHeader.Extra.Origin = '\u0001';
                ResourceChangeFlags = MainForm7.Access.Read;
                IsInitialized = true;
                return true;
            }
            else
            {
                currentHeader.Extra.Origin = '\0';
                ResourceChangeFlags = MainForm7.Access.Read;
                RequestedSampleRate = 2000000;
                IfBandwidth = MainForm7.Angle.Zero;
                LoMode = MainForm7.ChannelKind.Long;
                IsInitialized = false;

                ConfigureStreams();

                IsInitialized = true;
                return true;
            }
        }
        /// <summary>
        /// The RunState is stored as given, without any conversion, and the Admin flag marks the
        /// change.
        /// </summary>
        public MainForm7.RunState SelectedTunerMode
        {
            get { return pendingTransfer.Routing.Current; }
            set
            {
                pendingTransfer.Routing.Current = value;
                ResourceChangeFlags = MainForm7.Access.Admin; IsInitialized = true;
            }
        }
        public int TunerBFrequencyBand
        {
            get { return (int)currentHeader.Extra.Direction; }
            set
            {
                currentHeader.Extra.Direction = (MainForm7.Direction)value;
                ResourceChangeFlags = MainForm7.Access.Execute; IsInitialized = true;
            }
        }

        /// <summary>
        /// When RSPduoProgrammedTuner is Tuner2 or Tuner3, the getter reports -1, and the setter
        /// drops the value without touching the structure or ChangeFlags.
        /// </summary>
        public int BiasTeeIndex
        {
            get
            {
                if (RSPduoProgrammedTuner == MainForm7.TunerId.Tuner2 || RSPduoProgrammedTuner == MainForm7.TunerId.Tuner3) return -1;
                else return (int)pendingTransfer.Trigger.State;
            }
            set
            {
                if (RSPduoProgrammedTuner == MainForm7.TunerId.Tuner2 || RSPduoProgrammedTuner == MainForm7.TunerId.Tuner3)
                {
                }
                else
                {
                    pendingTransfer.Trigger.State = (MainForm7.ToggleState)value;
                    ChangeFlags = MainForm7.Capabilities.Bit28;
                }
            }
        }
        /// <summary>
        /// This uses the same tuner guard as BiasTeeIndex. For Tuner2 or Tuner3 it reads -1 and
        /// ignores writes; otherwise it maps to Trigger.Delimiter.
        /// </summary>
        public int ChannelBFrequencyKhz
        {
            get
            {
                if (RSPduoProgrammedTuner == MainForm7.TunerId.Tuner2 || RSPduoProgrammedTuner == MainForm7.TunerId.Tuner3) return -1;
                else return pendingTransfer.Trigger.Delimiter;
            }
            set
            {
                if (RSPduoProgrammedTuner == MainForm7.TunerId.Tuner2 || RSPduoProgrammedTuner == MainForm7.TunerId.Tuner3)
                {
                }
                else
                {
                    pendingTransfer.Trigger.Delimiter = (char)value;
                    ChangeFlags = MainForm7.Capabilities.Bit29;
                }
            }
        }
        /// <summary>
        /// No tuner guard applies here, so the Trigger.Code field is written for every tuner.
        /// </summary>
        public int ChannelBLnaGainIndex
        {
            get { return pendingTransfer.Trigger.Code; }
            set
            {
                pendingTransfer.Trigger.Code = (char)value;
                ChangeFlags = MainForm7.Capabilities.Bit27;
            }
        }

        /// <summary>
        /// The method returns false if Open fails. If DebugEnable fails, it closes the API and
        /// returns false only when the status is Code14. Any other failure status still returns
        /// true and leaves the API open.
        /// </summary>
        public bool TryReleaseDevice()
        {
            MainForm7.StatusCode status;
            if ((status = sdrplay_api_Open()) != MainForm7.StatusCode.Success)
            {
                return false;
            }
            if ((status = sdrplay_api_DebugEnable(System.IntPtr.Zero, 0)) != MainForm7.StatusCode.Success)
            {
                if (status == MainForm7.StatusCode.Code14)
                {
                    MainForm7.StatusCode closeStatus = sdrplay_api_Close();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// The close status is discarded, so this method always returns true.
        /// </summary>
        public bool ReleaseDevice()
        {
            MainForm7.StatusCode closeStatus = sdrplay_api_Close();
            return true;
        }
        /// <summary>
        /// GetDevices runs while the device-API lock is held, with 16 passed as the limit.
        /// StreamOffsets and DeviceNames are indexed up to the returned count, so each must have
        /// room for that many entries. If GetDevices fails, the status is shown, the lock is
        /// released, and the method returns false.
        /// </summary>
        public unsafe bool LoadDeviceList()
        {



            MainForm7.StatusCode status;

            uint deviceCount = 0;

            sdrplay_api_LockDeviceApi();

            if ((status = sdrplay_api_GetDevices(frameSlots, &deviceCount, 16)) != MainForm7.StatusCode.Success)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(186837) + status);
                sdrplay_api_UnlockDeviceApi();
                return false;
            }

            RSP_NumberOfDevices = (int)deviceCount;
            for (int i = 0; i < RSP_NumberOfDevices; i++)
            {
                StreamOffsets[i] = frameSlots[i].Flag;
                // The name is built from the slot's Label character array, including any trailing
                // characters the array holds.
                DeviceNames[i] = new string(frameSlots[i].Label);
                string trimmedName = DeviceNames[i].Trim();
            }
            // A failed unlock is only reported in a message, and the method still returns true.
            if ((status = sdrplay_api_UnlockDeviceApi()) != MainForm7.StatusCode.Success)
            {
                System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(186880) + status);
            }
            return true;
        }
        /// <summary>
        /// This depends on LoadDeviceList having filled frameSlots, and RSP_ChosenDeviceIdx must
        /// lie in [0, RSP_NumberOfDevices). The lock taken here is released on every path that
        /// reaches sdrplay_api_SelectDevice.
        /// </summary>
        public bool SelectDevice()
        {
            MainForm7.StatusCode status;
            if ((status = sdrplay_api_LockDeviceApi()) != MainForm7.StatusCode.Success)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(186935) + status);
                return false;
            }

            currentFrame = frameSlots[RSP_ChosenDeviceIdx];

            if (currentFrame.Flag == 1)
            {
                RSPduo_Tuner_Resource_Selected = MainForm7.TunerId.Tuner1;
                RSPduoProgrammedTuner = MainForm7.TunerId.Tuner1;
            }
            // The negated conjunction is true when Flag is 255, 6, 2 or 4, and the trailing test
            // adds 7. For example, with Flag 6 the check against 6 fails, so the negation yields
            // true. These flag values, together with Flag 1 above, preselect Tuner1.
            if (!((currentFrame.Flag != 255) && (currentFrame.Flag != 6) && (currentFrame.Flag != 2) && (currentFrame.Flag != 4)) || (currentFrame.Flag == 7))
            {
                RSPduo_Tuner_Resource_Selected = MainForm7.TunerId.Tuner1;
                RSPduoProgrammedTuner = MainForm7.TunerId.Tuner1;
            }
            // For Flag 3, the mode is set to Alpha just before the Gamma test. So when Options has
            // the Gamma bit, only the Alpha branch matches, and it writes Options Alpha, Tuner1
            // and a Value of 3,072,000. Without the Gamma bit, Options becomes Delta, and the
            // tuner and rate are taken from the frame.
            if (currentFrame.Flag == 3)
            {
                RSPduo_Operating_Mode = MainForm7.FeatureFlags.Alpha;
                RequestedSampleRate = 3072000;
                RSPduo_Tuner_Resource_Selected = MainForm7.TunerId.Tuner1;
                if ((currentFrame.Options & MainForm7.FeatureFlags.Gamma) == MainForm7.FeatureFlags.Gamma)
                {
                    if (RSPduo_Operating_Mode == MainForm7.FeatureFlags.Gamma)
                    {
                        currentFrame.Options = MainForm7.FeatureFlags.Gamma;
                        currentFrame.Tuner = RSPduo_Tuner_Resource_Selected;
                        currentFrame.Value = 6000000;
                    }
                    if (RSPduo_Operating_Mode == MainForm7.FeatureFlags.Beta)
                    {
                        currentFrame.Options = MainForm7.FeatureFlags.Beta;
                        currentFrame.Tuner = RSPduo_Tuner_Resource_Selected;
                        currentFrame.Value = 6000000;
                    }
                    if (RSPduo_Operating_Mode == MainForm7.FeatureFlags.Alpha)
                    {
                        currentFrame.Options = MainForm7.FeatureFlags.Alpha;
                        currentFrame.Tuner = RSPduo_Tuner_Resource_Selected;
                        currentFrame.Value = RequestedSampleRate;
                    }
                }
                else
                {
                    currentFrame.Options = MainForm7.FeatureFlags.Delta;
                    RSPduo_Tuner_Resource_Selected = currentFrame.Tuner;
                    RequestedSampleRate = currentFrame.Value;
                }
            }
            // currentFrame is passed by reference. On failure, the method releases the lock and
            // closes the API before returning false.
            if ((status = sdrplay_api_SelectDevice(ref currentFrame)) != MainForm7.StatusCode.Success)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(186998) + status);
                MainForm7.StatusCode unlockStatus = sdrplay_api_UnlockDeviceApi();
                MainForm7.StatusCode closeStatus = sdrplay_api_Close();
                return false;
            }
            // A failed unlock returns false here without closing the API.
            if ((status = sdrplay_api_UnlockDeviceApi()) != MainForm7.StatusCode.Success)
            {
                System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(186935) + status);
                return false;
            }
            // Tuner1 clears Secondary, Tuner2 clears Tertiary, and Tuner3 clears both.
            deviceInfo.Primary = System.IntPtr.Zero;
            if ((RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner1) || (RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner3))
                deviceInfo.Secondary = System.IntPtr.Zero;
            if ((RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner2) || (RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner3))
                deviceInfo.Tertiary = System.IntPtr.Zero;
            // A failure here returns false without closing the API.
            if ((status = sdrplay_api_GetDeviceParams(currentFrame.Handle, out deviceHandle)) != MainForm7.StatusCode.Success)
            {
                return false;
            }
            // deviceInfo is replaced by a managed copy read from the returned pointer.
            // ReadDeviceParameters then follows the Primary, Secondary and Tertiary pointers held
            // in that copy.
            deviceInfo = (MainForm7.DeviceInfo)System.Runtime.InteropServices.Marshal.PtrToStructure(deviceHandle, typeof(MainForm7.DeviceInfo));
            bool parametersRead = ReadDeviceParameters();
            // DebugEnable runs on the selected handle with the same Code14 rule as
            // TryReleaseDevice. In that case a message is shown, the API is closed, and the method
            // returns false.
            if ((status = sdrplay_api_DebugEnable(currentFrame.Handle, 1)) != MainForm7.StatusCode.Success)
            {
                if (status == MainForm7.StatusCode.Code14)
                {
                    System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(187061));
                    MainForm7.StatusCode closeStatus = sdrplay_api_Close();
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Primary always refreshes currentHeader. Secondary fills pendingTransfer for Tuner1 or
        /// Tuner3, and Tertiary fills activeTransfer for Tuner2 or Tuner3, so Tuner3 refreshes
        /// both. For any other tuner value, the transfer fields keep their earlier contents.
        /// Property setters change only these managed copies, and nothing here writes them back to
        /// the pointed-to memory. The method always returns true.
        /// </summary>
        public bool ReadDeviceParameters()
        {
            currentHeader = (MainForm7.FrameHeader)System.Runtime.InteropServices.Marshal.PtrToStructure(deviceInfo.Primary, typeof(MainForm7.FrameHeader));
            if ((RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner1) || (RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner3))
                pendingTransfer = (AcquisitionSettings)System.Runtime.InteropServices.Marshal.PtrToStructure(deviceInfo.Secondary, typeof(MainForm7.AcquisitionSettings));
            if ((RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner2) || (RSPduo_Tuner_Resource_Selected == MainForm7.TunerId.Tuner3))
                activeTransfer = (AcquisitionSettings)System.Runtime.InteropServices.Marshal.PtrToStructure(deviceInfo.Tertiary, typeof(MainForm7.AcquisitionSettings));
            return true;
        }
    }
}
