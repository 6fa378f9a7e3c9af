/*
 * Drives an SDRplay receiver through the sdrplay_api for this form, keeping managed copies of the
 * driver's parameter blocks (devParams, rxChannelA, rxChannelB) that the properties read and edit.
 * Startup runs in order: APIAttach opens the API, QueryDevices lists attached receivers,
 * SelectDevice claims the one at RSP_ChosenDeviceIdx and loads its parameter blocks through
 * GetDeviceParameters, and InitaliseDevice writes the edited copies back, registers the stream and
 * event callbacks and starts the device. Each property setter stores a value and then records the
 * kind of change in ReasonForUpdate, or in ReasonForUpdateExtension with ExtensionUpdateRequired
 * set. Per-tuner values go to channel B only when RSPduoProgrammedTuner is Tuner_B.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Mitov;
using Mitov.PlotLab;
using System.Data.SqlClient;
using System.IO.Ports;
using Mitov.SignalLab;
using Mitov.BasicLab;
using System.Net.Sockets;
using System.Resources;
using System.Threading;


namespace WelveTor
{
    public partial class IcomSpectrumScope192000 : Form
    {
        //-------------------------------------------------------------------------------------------------
        #region SDRPlayToggle
        public void RSP_GainUpdate(Int32 IF, Int32 LNA)
        {
            // The LNA state is written before the IF reduction. Each setter picks channel A or B
            // and clears that stream's gain-change flags, and a single Tuner_Gr reason then covers
            // both values.
            RSP_LNAGainReduction = LNA;
            RSP_IFGainReduction = IF;
            ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Tuner_Gr;
        }
        #endregion
        //-------------------------------------------------------------------------------------------------
        #region SDRPlayParameterToggles
        public Int32 RSP_LNAGainReduction
        {
            // Channel B is read only when Tuner_B is programmed; Tuner_A and Tuner_Both both read
            // channel A. The same rule applies to every per-tuner property in this region.
            get
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    return rxChannelB.tunerParams.gain.LNAstate;
                return rxChannelA.tunerParams.gain.LNAstate;
            }
            // Being private, it is set only from within the form, for example by RSP_GainUpdate.
            // This setter records no update reason itself.
            private set
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                {
                    // The cast to char matches the struct's field type. In the default unchecked
                    // context, (char)value keeps only the low 16 bits of the Int32.
                    rxChannelB.tunerParams.gain.LNAstate = (char)value;
                    // Writing a new gain resets channel B's gain-change flags. InitaliseDevice
                    // clears these same flags after a successful start.
                    StreamBGrChangedFlag = false;
                    StreamBGrEventChangedFlag = false;
                }
                else
                {
                    rxChannelA.tunerParams.gain.LNAstate = (char)value;
                    StreamAGrChangedFlag = false;
                    StreamAGrEventChangedFlag = false;
                }
            }
        }
        public Int32 RSP_IFGainReduction
        {
            get
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    return rxChannelB.tunerParams.gain.gRdB;
                return rxChannelA.tunerParams.gain.gRdB;
            }
            // Same channel choice and flag reset as the LNA setter. The value is cast to UInt16 to
            // match the gRdB field.
            private set
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                {
                    rxChannelB.tunerParams.gain.gRdB = (UInt16)value;
                    StreamBGrChangedFlag = false;
                    StreamBGrEventChangedFlag = false;
                }
                else
                {
                    rxChannelA.tunerParams.gain.gRdB = (UInt16)value;
                    StreamAGrChangedFlag = false;
                    StreamAGrEventChangedFlag = false;
                }
            }
        }
        /// <summary>
        /// Has no setter and reads no parameter block: it returns 1 for every device and tuner.
        /// </summary>
        public Int32 RSP_SystemGainReduction
        {
            get
            {
                return 1;
            }
        }

        public Int32 RSPduo_RF_Notch_Control
        {
            get
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    return rxChannelB.rspDuoTunerParams.rfNotchEnable;
                return rxChannelA.rspDuoTunerParams.rfNotchEnable;
            }
            // The value goes to the programmed tuner's channel, but the same RspDuo_RfNotchControl
            // reason is set either way. The reason alone therefore does not tell which channel
            // changed.
            set
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    rxChannelB.rspDuoTunerParams.rfNotchEnable = (char)value;
                else
                    rxChannelA.rspDuoTunerParams.rfNotchEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_RspDuo_RfNotchControl;
            }
        }
        public Int32 RSPduo_DAB_Notch_Control
        {
            get
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    return rxChannelB.rspDuoTunerParams.rfDabNotchEnable;
                else
                    return rxChannelA.rspDuoTunerParams.rfDabNotchEnable;
            }
            // Mirrors the RF notch setter, recording the RspDuo_RfDabNotchControl reason instead.
            set
            {
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    rxChannelB.rspDuoTunerParams.rfDabNotchEnable = (char)value;
                else
                    rxChannelA.rspDuoTunerParams.rfDabNotchEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_RspDuo_RfDabNotchControl;
            }
        }
        public Int32 RSP_AGC_Enable
        {
            get
            {
                // The enum is cast to int, so the caller sees the numeric AGC control value.
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    return (int)rxChannelB.ctrlParams.agc.enable;
                else
                    return (int)rxChannelA.ctrlParams.agc.enable;
            }
            set
            {
                // Casting an Int32 to sdrplay_api_AgcControlT always succeeds, even when the
                // number names no defined member.
                if (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                    rxChannelB.ctrlParams.agc.enable = (sdrplay_api_AgcControlT)value;
                else
                    rxChannelA.ctrlParams.agc.enable = (sdrplay_api_AgcControlT)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Ctrl_Agc;
            }
        }
        public Double RSP_SampleRate
        {
            get
            {
                // The sample rate lives in devParams, which both tuners share, so there is no
                // channel branch here.
                return devParams.fsFreq.fsHz;
            }
            set
            {
                devParams.fsFreq.fsHz = value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Dev_Fs;
                // Only stream A's sample-rate flag is cleared. Stream B's flag is reset only by
                // InitaliseDevice.
                StreamASRChangedFlag = false;
            }
        }

        public Double RSP_Decimation_Factor
        {
            get
            {
                // Decimation is read from, and written to, channel A only, whatever tuner is
                // programmed.
                return rxChannelA.ctrlParams.decimation.decimationFactor;
            }
            set
            {
                // The Double is converted to ushort with any fraction dropped, then to char. For
                // example, 4.0 is stored as 4 and 8.7 as 8.
                rxChannelA.ctrlParams.decimation.decimationFactor = (char)(ushort)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Ctrl_Decimation;
            }
        }

        public Double RSP_Decimation
        {
            get
            {
                // The enable field is returned as a Double, so callers see 1.0 or 0.0 for a 1 or 0
                // flag.
                return rxChannelA.ctrlParams.decimation.enable;
            }
            set
            {
                // Shares the Ctrl_Decimation reason with the factor, so changing either records
                // the same reason kind.
                rxChannelA.ctrlParams.decimation.enable = (char)(ushort)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Ctrl_Decimation;
            }
        }

        public Int32 RSP1A_RF_Notch_Control
        {
            get
            {
                // RSP1A notch settings are device-level fields in devParams rather than
                // per-channel tuner fields.
                return devParams.rsp1aParams.rfNotchEnable;
            }
            set
            {
                devParams.rsp1aParams.rfNotchEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp1a_RfNotchControl;
            }
        }
        public Int32 RSP1A_DAB_Notch_Control
        {
            get
            {
                return devParams.rsp1aParams.rfDabNotchEnable;
            }
            set
            {
                devParams.rsp1aParams.rfDabNotchEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp1a_RfDabNotchControl;
            }
        }
        public Int32 RSP1A_BiasT_Control
        {
            get
            {
                // Unlike the RSP1A notches, the bias-T switch is held in channel A's tuner
                // parameters.
                return rxChannelA.rsp1aTunerParams.biasTEnable;
            }
            set
            {
                rxChannelA.rsp1aTunerParams.biasTEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp1a_BiasTControl;
            }
        }
        public Int32 RSP2_RF_Notch_Control
        {
            get
            {
                // Every RSP2 setting in this region is stored in channel A's rsp2TunerParams.
                return rxChannelA.rsp2TunerParams.rfNotchEnable;
            }
            set
            {
                rxChannelA.rsp2TunerParams.rfNotchEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp2_RfNotchControl;
            }
        }
        public Int32 RSP2_AM_Port_Select
        {
            get
            {
                return (int)rxChannelA.rsp2TunerParams.amPortSel;
            }
            set
            {
                // The Int32 is cast straight to the AM port enum with no range check.
                rxChannelA.rsp2TunerParams.amPortSel = (sdrplay_api_Rsp2_AmPortSelectT)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp2_AmPortSelect;
            }
        }
        public Int32 RSP2_Antenna_Select
        {
            get
            {
                return (int)rxChannelA.rsp2TunerParams.antennaSel;
            }
            set
            {
                // Like the AM port, the antenna choice is an unchecked enum cast into channel A.
                rxChannelA.rsp2TunerParams.antennaSel = (sdrplay_api_Rsp2_AntennaSelectT)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp2_AntennaControl;
            }
        }
        public Int32 RSP2_BiasT_Control
        {
            get
            {
                return rxChannelA.rsp2TunerParams.biasTEnable;
            }
            set
            {
                // Records the Rsp2_BiasTControl reason after storing the flag.
                rxChannelA.rsp2TunerParams.biasTEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_Rsp2_BiasTControl;
            }
        }
        public Int32 RSPdx_Antenna_Select
        {
            get
            {
                // RSPdx settings are stored in devParams.rspDxParams.
                return (int)devParams.rspDxParams.antennaSel;
            }
            set
            {
                // RSPdx changes use the extension reason field and raise ExtensionUpdateRequired,
                // unlike the properties above, which set ReasonForUpdate only.
                devParams.rspDxParams.antennaSel = (sdrplay_api_RspDx_AntennaSelectT)value;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_AntennaControl;
                ExtensionUpdateRequired = true;

            }
        }
        public Int32 RSPdx_RF_Notch_Control
        {
            get
            {
                return devParams.rspDxParams.rfNotchEnable;
            }
            set
            {
                // Follows the same extension pattern: store the value, set the extension reason,
                // then raise ExtensionUpdateRequired.
                devParams.rspDxParams.rfNotchEnable = (char)value;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_RfNotchControl;
                ExtensionUpdateRequired = true;
            }
        }
        public Int32 RSPdx_DAB_Notch_Control
        {
            get
            {
                return devParams.rspDxParams.rfDabNotchEnable;
            }
            set
            {
                devParams.rspDxParams.rfDabNotchEnable = (char)value;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_RfDabNotchControl;
                ExtensionUpdateRequired = true;
            }
        }

        public Int32 RSPdx_BiasT_Control
        {
            get
            {
                return devParams.rspDxParams.biasTEnable;
            }
            set
            {
                // The bias-T flag goes through the extension path too.
                devParams.rspDxParams.biasTEnable = (char)value;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_BiasTControl;
                ExtensionUpdateRequired = true;
            }
        }
        public Boolean RSPdx_HDREnable(Boolean Enable)
        {

            // Both branches return true; nothing reports whether the device accepted the change.
            if (Enable)
            {
                // HDR on: the rate is set to 6000000 Hz, the IF to the IF_1_620 mode and the
                // bandwidth to BW_1_536. ExtensionUpdateRequired is lowered before
                // UpdateParameters runs.
                RSP_SampleRate = 6000000;
                RSP_IFMode = sdrplay_api_If_kHzT.sdrplay_api_IF_1_620;
                RSP_IFBandwdith = sdrplay_api_Bw_MHzT.sdrplay_api_BW_1_536;
                ExtensionUpdateRequired = false;
                UpdateParameters();
                // The HDR flag, its extension reason and ExtensionUpdateRequired are set only
                // after UpdateParameters returns, so the HDR change is pending separately from the
                // rate and IF changes.
                devParams.rspDxParams.hdrEnable = (char)1;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_HdrEnable;
                ExtensionUpdateRequired = true;
                return true;
            }
            else
            {
                // HDR off reverses the order of the enable branch. The HDR flag and its reason are
                // set first, then the rate (2000000 Hz), IF (Zero) and bandwidth (BW_1_536)
                // changes go through UpdateParameters with the extension flag lowered.
                devParams.rspDxParams.hdrEnable = (char)0;

                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_HdrEnable;
                RSP_SampleRate = 2000000;
                RSP_IFMode = sdrplay_api_If_kHzT.sdrplay_api_IF_Zero;
                RSP_IFBandwdith = sdrplay_api_Bw_MHzT.sdrplay_api_BW_1_536;
                ExtensionUpdateRequired = false;
                UpdateParameters();
                // The extension flag is raised again after UpdateParameters, leaving the HDR
                // extension reason pending.
                ExtensionUpdateRequired = true;
                return true;
            }
        }

        public sdrplay_api_RspDx_HdrModeBwT RSPdx_HdrModeBw
        {
            // The HDR bandwidth is per-tuner data but is always held in channel A.
            get { return rxChannelA.rspDxTunerParams.hdrBw; }
            set
            {
                rxChannelA.rspDxTunerParams.hdrBw = value;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_HdrBw;
                ExtensionUpdateRequired = true;
            }
        }
        public Int32 RSPDuo_Antenna_Select
        {
            get
            {
                // Reads and writes the same devParams.rspDxParams.antennaSel field, with the same
                // extension reason, as RSPdx_Antenna_Select.
                return (int)devParams.rspDxParams.antennaSel;
            }
            set
            {
                devParams.rspDxParams.antennaSel = (sdrplay_api_RspDx_AntennaSelectT)value;
                ReasonForUpdateExtension = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_RspDx_AntennaControl;
                ExtensionUpdateRequired = true;

            }
        }
        public Int32 RSPduo_HighImpedenceAntenna_Select
        {
            get
            {
                // Returns -1 when Tuner_B or Tuner_Both is programmed, because the tuner1 AM port
                // field is read only from channel A under Tuner_A.
                if ((RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) || (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                    return -1;
                else
                    return (int)rxChannelA.rspDuoTunerParams.tuner1AmPortSel;
            }
            set
            {
                // In the Tuner_B or Tuner_Both cases, the value is discarded and no reason is
                // recorded.
                if ((RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) || (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                { }
                else
                {
                    rxChannelA.rspDuoTunerParams.tuner1AmPortSel = (sdrplay_api_RspDuo_AmPortSelectT)value;
                    ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_RspDuo_AmPortSelect;
                }
            }
        }
        public Int32 RSPduo_HighImpedence_Notch_Enable
        {
            get
            {
                // Uses the same -1 result for Tuner_B and Tuner_Both as the AM port selector.
                if ((RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) || (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                    return -1;
                else
                    return rxChannelA.rspDuoTunerParams.tuner1AmNotchEnable;
            }
            set
            {
                // Writes only when channel A alone is programmed; otherwise the call has no
                // effect.
                if ((RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) || (RSPduoProgrammedTuner == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                { }
                else
                {
                    rxChannelA.rspDuoTunerParams.tuner1AmNotchEnable = (char)value;
                    ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_RspDuo_Tuner1AmNotchControl;
                }
            }
        }
        public Int32 RSPduo_BiasT_Control
        {
            get
            {

                // The bias-T switch is always read from and written to channel A, whatever tuner
                // is programmed.
                return rxChannelA.rspDuoTunerParams.biasTEnable;
            }
            set
            {
                rxChannelA.rspDuoTunerParams.biasTEnable = (char)value;
                ReasonForUpdate = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_RspDuo_BiasTControl;
            }
        }
        #endregion
        //-------------------------------------------------------------------------------------------------
        #region API Startup Methods
        public Boolean APIAttach()
        {

            sdrplay_api_ErrT err_Result;
            // If opening fails, it returns at once without a matching close call.
            if ((err_Result = sdrplay_api_Open()) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                return false;
            }

            // Debug output is set up with a zero device handle. Only ServiceNotResponding closes
            // the API and fails the attach; any other error is ignored and true is still returned.
            if ((err_Result = sdrplay_api_DebugEnable(IntPtr.Zero, 0)) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                if (err_Result == sdrplay_api_ErrT.sdrplay_api_ServiceNotResponding)
                {
                    sdrplay_api_Close();
                    return false;
                }
            }
            return true;
        }
        public Boolean APIDetach()
        {
            // Always returns true; the close call's result is not checked.
            sdrplay_api_Close();
            return true;
        }
        public unsafe Boolean QueryDevices()
        {
            sdrplay_api_ErrT err_Result;
            UInt32 uiMaxDevs = 0;
            // Takes the API lock before enumerating. The lock call's result is not checked, unlike
            // in SelectDevice.
            sdrplay_api_LockDeviceApi();
            // The driver fills AttachedDevices with at most 16 entries and writes the number found
            // into uiMaxDevs. Passing the local's address is why the method is unsafe.
            if ((err_Result = sdrplay_api_GetDevices(AttachedDevices, &uiMaxDevs, (uint)16)) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                MessageBox.Show("Get Devices Failed - " + err_Result.ToString());
                // Unlocks before the early return so the lock taken above is released on this path
                // too.
                sdrplay_api_UnlockDeviceApi();
                return false;
            }

            // Only the first uiMaxDevs entries are refreshed. For example, with 2 devices found,
            // indices 0 and 1 are copied and later slots keep their old values.
            RSP_NumberOfDevices = (int)uiMaxDevs;
            for (int i = 0; i < RSP_NumberOfDevices; i++)
            {
                RSP_AttachedDevices[i] = AttachedDevices[i].hwVer;
                // The serial number char array from the device record is turned into a string.
                RSP_AttachedSerialNumbers[i] = new string(AttachedDevices[i].SerNo);
                RSP_AttachedSerialNumbers[i].Trim();
            }
            // Releases the API-driver lock. This function matches each sdrplay_api_LockDeviceApi() call.
            if ((err_Result = sdrplay_api_UnlockDeviceApi()) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                // A failed unlock is reported, but the method still returns true because the
                // device list is already filled.
                MessageBox.Show("Failed to unlock the API - " + err_Result.ToString());
            }
            return true;
        }


        //-------------------------------------------------------------------------------------------------
        public Boolean SelectDevice()
        {
            sdrplay_api_ErrT err_Result;

            // The lock is held across device selection and released either on the failure path or
            // after selection succeeds.
            if ((err_Result = sdrplay_api_LockDeviceApi()) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                MessageBox.Show("Warning...Failed to Lock API - " + err_Result.ToString());
                return false;
            }

            // RSP_ChosenDeviceIdx must index an entry that QueryDevices has filled.
            ChosenDevice = AttachedDevices[RSP_ChosenDeviceIdx];

            // For hwVer 1, 2, 4 or 255, both the tuner resource and the programmed tuner are set
            // to Tuner_A. The property getters and setters then all use channel A.
            if (ChosenDevice.hwVer == 1)
            {
                RSPduo_Tuner_Resource_Selected = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
                RSPduoProgrammedTuner = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
            }
            if ((ChosenDevice.hwVer == 255) || (ChosenDevice.hwVer == 2) || (ChosenDevice.hwVer == 4))
            {
                RSPduo_Tuner_Resource_Selected = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
                RSPduoProgrammedTuner = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
            }
            if (ChosenDevice.hwVer == 3)
            {
                // For hwVer 3, single-tuner mode on tuner A is chosen first, with a rate of
                // 3072000 Hz.
                RSPduo_Operating_Mode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Single_Tuner;
                // This writes devParams, which GetDeviceParameters later replaces with the
                // driver's block. The value reaches the driver through rspDuoSampleFreq below.
                RSP_SampleRate = 3072000;
                RSPduo_Tuner_Resource_Selected = sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A;
                // Checks whether the reported rspDuoMode bits include Master. If they do, the
                // device record is filled according to RSPduo_Operating_Mode.
                if ((ChosenDevice.rspDuoMode & sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Master) == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Master)
                {
                    if (RSPduo_Operating_Mode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Master)
                    {
                        ChosenDevice.rspDuoMode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Master;
                        ChosenDevice.tuner = RSPduo_Tuner_Resource_Selected;
                        // Master and dual-tuner modes request 6000000 Hz, while single-tuner mode
                        // passes the current RSP_SampleRate.
                        ChosenDevice.rspDuoSampleFreq = 6000000;
                        ChosenDevice.heartBeatDisabled = (char)1;
                    }
                    if (RSPduo_Operating_Mode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner)
                    {
                        ChosenDevice.rspDuoMode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner;
                        ChosenDevice.tuner = RSPduo_Tuner_Resource_Selected;
                        ChosenDevice.rspDuoSampleFreq = 6000000;
                        ChosenDevice.heartBeatDisabled = (char)1;
                    }
                    if (RSPduo_Operating_Mode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Single_Tuner)
                    {
                        ChosenDevice.rspDuoMode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Single_Tuner;
                        ChosenDevice.tuner = RSPduo_Tuner_Resource_Selected;
                        // RSP_SampleRate reads devParams.fsFreq.fsHz, which was just set to
                        // 3072000, so that is the rate requested here.
                        ChosenDevice.rspDuoSampleFreq = RSP_SampleRate;
                        ChosenDevice.heartBeatDisabled = (char)1;
                    }
                }
                else // slave device
                {
                    // Without the Master bit, the device runs as a slave and takes its tuner and
                    // sample rate from the device record rather than setting them.
                    ChosenDevice.rspDuoMode = sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Slave;
                    RSPduo_Tuner_Resource_Selected = ChosenDevice.tuner;
                    RSP_SampleRate = ChosenDevice.rspDuoSampleFreq;
                    ChosenDevice.heartBeatDisabled = (char)1;
                }


            }
            // Passed by ref, so the driver can write back into ChosenDevice. On failure, both the
            // lock and the API are released.
            err_Result = sdrplay_api_SelectDevice(ref ChosenDevice);
            if (err_Result != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                MessageBox.Show("SDRplay Select device failed - " + err_Result.ToString());
                sdrplay_api_UnlockDeviceApi();
                sdrplay_api_Close();
                return false;
            }
            err_Result = sdrplay_api_UnlockDeviceApi();
            if (err_Result != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                MessageBox.Show("Warning...Failed to Lock API - " + err_Result.ToString());
                return false;
            }

            // Clears the stored block pointers for the channels in use before the driver returns
            // fresh ones.
            deviceParams.devParams = IntPtr.Zero;
            if ((RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A) || (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                deviceParams.rxChannelA = IntPtr.Zero;
            if ((RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) || (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                deviceParams.rxChannelB = IntPtr.Zero;
            // On success pdeviceParams is read as the driver's parameter block and unpacked field
            // by field.
            err_Result = sdrplay_api_GetDeviceParams(ChosenDevice.devices, out pdeviceParams);
            if (err_Result != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                MessageBox.Show("Get Device Params failed - " + err_Result.ToString());
                return false;
            }
            // Unpacks the top-level block. Its devParams, rxChannelA and rxChannelB members are
            // pointers into driver memory that GetDeviceParameters dereferences next.
            deviceParams = (sdrplay_api_DeviceParamsT)Marshal.PtrToStructure(pdeviceParams, typeof(sdrplay_api_DeviceParamsT));

            GetDeviceParameters();


            // Enables debug output for the selected device. As in APIAttach, only
            // ServiceNotResponding is fatal and closes the API.
            err_Result = sdrplay_api_DebugEnable(ChosenDevice.devices, 1);
            if (err_Result != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                if (err_Result == sdrplay_api_ErrT.sdrplay_api_ServiceNotResponding)
                {
                    MessageBox.Show("Service Not Responding");
                    sdrplay_api_Close();
                    return false;
                }
            }
            return true;
        }
        //-------------------------------------------------------------------------------------------------

          public Boolean GetDeviceParameters()
          {
              // Loads managed copies from driver memory: channel A for Tuner_A or Tuner_Both, and
              // channel B for Tuner_B or Tuner_Both. A channel not selected keeps its previous
              // contents. These copies are what the properties edit, and InitaliseDevice writes
              // them back.
              devParams = (sdrplay_api_DevParamsT)Marshal.PtrToStructure(deviceParams.devParams, typeof(sdrplay_api_DevParamsT));
              if ((RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A) || (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                  rxChannelA = (sdrplay_api_RxChannelParamsT)Marshal.PtrToStructure(deviceParams.rxChannelA, typeof(sdrplay_api_RxChannelParamsT));
              if ((RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B) || (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                  rxChannelB = (sdrplay_api_RxChannelParamsT)Marshal.PtrToStructure(deviceParams.rxChannelB, typeof(sdrplay_api_RxChannelParamsT));
              return true;
          }
          //-------------------------------------------------------------------------------------------------
        public unsafe Boolean InitaliseDevice()
        {

            // The stream B callback is created only in dual-tuner mode.
            StreamACallback = new sdrplay_api_StreamCallback_t(StreamACallbackFunction);
            if (RSPduo_Operating_Mode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner)
                StreamBCallback = new sdrplay_api_StreamCallback_t(StreamBCallbackFunction);
            EventCallback = new sdrplay_api_EventCallback_t(EventCallbackFunction);

            // Builds the callback table handed to sdrplay_api_Init. In modes other than
            // dual-tuner, StreamBCbFn keeps its default null.
            cbFns = new sdrplay_api_CallbackFnsT();
            cbFns.StreamACbFn = new sdrplay_api_StreamCallback_t(StreamACallbackFunction);
            if (RSPduo_Operating_Mode == sdrplay_api_RspDuoModeT.sdrplay_api_RspDuoMode_Dual_Tuner)
                    cbFns.StreamBCbFn = new sdrplay_api_StreamCallback_t(StreamBCallbackFunction);
            cbFns.EventCbFn = new sdrplay_api_EventCallback_t(EventCallbackFunction);

            // Writes the edited managed copies back into driver memory so Init starts with them.
            // fDeleteOld is true, so the old contents at those addresses are released first.
            Marshal.StructureToPtr(devParams, deviceParams.devParams, true);
            if ((RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_A) || (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_Both))
                Marshal.StructureToPtr(rxChannelA, deviceParams.rxChannelA, true);
            // Channel B is written back only for Tuner_B, whereas GetDeviceParameters also loads
            // channel B for Tuner_Both.
            if (RSPduo_Tuner_Resource_Selected == sdrplay_api_TunerSelectT.sdrplay_api_Tuner_B)
                Marshal.StructureToPtr(rxChannelB, deviceParams.rxChannelB, true);

            sdrplay_api_ErrT err_Result;
            // Starts streaming with the callback table and a null callback context.
            if ((err_Result = sdrplay_api_Init(ChosenDevice.devices, ref cbFns, null)) != sdrplay_api_ErrT.sdrplay_api_Success)
            {
                // StartPending means the device started as a slave and is waiting for a master. It
                // is reported and treated as a failed start.
                if (err_Result == sdrplay_api_ErrT.sdrplay_api_StartPending)
                {
                    MessageBox.Show("Started in slave mode....Waiting for Master");
                    return false;
                }
                MessageBox.Show("sdrplay_api_Init failed Hi - " + err_Result.ToString());
                return false;
            }

            // Flag as running
            running = true;
            // After a successful start, the pending update lists and every change flag for both
            // streams are cleared, so no change recorded before the start remains pending.
            UpdateParameterList = sdrplay_api_ReasonForUpdateT.sdrplay_api_Update_None;
            UpdateExtensionParameterList = sdrplay_api_ReasonForUpdateExtension1T.sdrplay_api_Update_Ext1_None;
            ExtensionUpdateRequired = false;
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
        #endregion
        //-------------------------------------------------------------------------------------------------
    }
}
