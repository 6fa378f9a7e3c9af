namespace RadioControl
{
    /// <summary>
    /// The AUX CAT ports' reply frames under the names CatFrameHandler uses: one shared set of
    /// these frames, which the handler fills in place, and the CI-V address they answer from.
    /// </summary>
    partial class FrameTemplates
    {
        static readonly FrameTemplates Shared = new FrameTemplates();

        internal static byte DeviceAddress { get { return Shared.civAddress; } }
        internal static byte[] AlternateWriteBuffer { get { return Shared.set_RFGain; } }
        internal static byte[] ApfPositionBlock { get { return Shared.set_APF_Position; } }
        internal static byte[] DataBlock013 { get { return Shared.set_Active_VFO; } }
        internal static byte[] DataBlock015 { get { return Shared.set_Dual_Watch; } }
        internal static byte[] DataBlock016 { get { return Shared.get_Frequency; } }
        internal static byte[] DataBlock017 { get { return Shared.get_Mode; } }
        internal static byte[] DataBlock021 { get { return Shared.set_Data_Mode_Filter; } }
        internal static byte[] DataBlock023 { get { return Shared.set_VFO_A_Frequency; } }
        internal static byte[] DataBlock027 { get { return Shared.set_Transmit_Frequency; } }
        internal static byte[] DataBlock029 { get { return Shared.set_Mode_Filter; } }
        internal static byte[] DataBlock034 { get { return Shared.set_Antenna; } }
        internal static byte[] DataBlock037 { get { return Shared.set_RX_Antenna_IO; } }
        internal static byte[] DataBlock039 { get { return Shared.set_Attenuator; } }
        internal static byte[] DataBlock041 { get { return Shared.set_Preamp; } }
        internal static byte[] DataBlock043 { get { return Shared.set_Squelch; } }
        internal static byte[] DataBlock046 { get { return Shared.set_S_Meter; } }
        internal static byte[] DataBlock054 { get { return Shared.set_VDD_Meter; } }
        internal static byte[] DataBlock056 { get { return Shared.set_Overflow_Status; } }
        internal static byte[] DataBlock058 { get { return Shared.set_ID_Meter; } }
        internal static byte[] DataBlock060 { get { return Shared.set_Drive_Gain; } }
        internal static byte[] DataBlock062 { get { return Shared.set_VFO_A_Volume; } }
        internal static byte[] DataBlock064 { get { return Shared.set_Transceiver_Status; } }
        internal static byte[] DataBlock066 { get { return Shared.set_AGC; } }
        internal static byte[] DataBlock070 { get { return Shared.set_Noise_Blanker; } }
        internal static byte[] DataBlock072 { get { return Shared.set_Noise_Blanker_Level; } }
        internal static byte[] DataBlock074 { get { return Shared.set_Noise_Depth_Level; } }
        internal static byte[] DataBlock076 { get { return Shared.set_Noise_Width_Level; } }
        internal static byte[] DataBlock078 { get { return Shared.set_Noise_Reduction; } }
        internal static byte[] DataBlock080 { get { return Shared.set_Noise_Reduction_Level; } }
        internal static byte[] DataBlock082 { get { return Shared.set_Auto_Notch; } }
        internal static byte[] DataBlock084 { get { return Shared.set_RF_Power; } }
        internal static byte[] DataBlock086 { get { return Shared.set_Mic_Gain; } }
        internal static byte[] DataBlock088 { get { return Shared.set_Monitor_Level; } }
        internal static byte[] DataBlock090 { get { return Shared.set_Monitor_Status; } }
        internal static byte[] DataBlock092 { get { return Shared.set_VOX_Status; } }
        internal static byte[] DataBlock094 { get { return Shared.set_VOX_Level; } }
        internal static byte[] DataBlock096 { get { return Shared.set_Anti_VOX_Level; } }
        internal static byte[] DataBlock098 { get { return Shared.set_VOX_Voice_Delay; } }
        internal static byte[] DataBlock102 { get { return Shared.set_Compression_Level; } }
        internal static byte[] DataBlock104 { get { return Shared.set_Compression_Status; } }
        internal static byte[] DataBlock106 { get { return Shared.set_Tuner_Status; } }
        internal static byte[] DataBlock114 { get { return Shared.set_Split; } }
        internal static byte[] DataBlock116 { get { return Shared.set_IP_Status; } }
        internal static byte[] DataBlock118 { get { return Shared.set_RIT_Status; } }
        internal static byte[] DataBlock120 { get { return Shared.set_XIT_Status; } }
        internal static byte[] DataBlock122 { get { return Shared.set_IT_Frequency; } }
        internal static byte[] DataBlock124 { get { return Shared.set_Break_In; } }
        internal static byte[] DataBlock128 { get { return Shared.set_Manual_Notch; } }
        internal static byte[] DataBlock130 { get { return Shared.set_Manual_Notch_Level; } }
        internal static byte[] DataBlock132 { get { return Shared.set_Manual_Notch_Width; } }
        internal static byte[] DataBlock134 { get { return Shared.set_IF_Filter_Width; } }
        internal static byte[] DataBlock136 { get { return Shared.set_IF_Filter_Type; } }
        internal static byte[] DataBlock138 { get { return Shared.set_CW_Speed; } }
        internal static byte[] DataBlock140 { get { return Shared.set_CW_Pitch; } }
        internal static byte[] DataBlock142 { get { return Shared.set_APF_Status; } }
        internal static byte[] DataBlock144 { get { return Shared.set_APF_Type; } }
        internal static byte[] DataBlock146 { get { return Shared.set_APF_Level; } }
        internal static byte[] DataBlock150 { get { return Shared.set_Digi_Sel; } }
        internal static byte[] DataBlock154 { get { return Shared.set_Twin_Peak; } }
        internal static byte[] DataBlock162 { get { return Shared.set_PT_Outer; } }
        internal static byte[] DataBlock164 { get { return Shared.set_PT_Inner; } }
        internal static byte[] DataBlock176 { get { return Shared.set_Scope_CF_Mode; } }
        internal static byte[] DataBlock178 { get { return Shared.set_Scope_Hold; } }
        internal static byte[] DataBlock180 { get { return Shared.set_Scope_Edge; } }
        internal static byte[] DataBlock198 { get { return Shared.set_Repeater_Tone_Status; } }
        internal static byte[] DataBlock200 { get { return Shared.set_Repeater_Tone_Frequency; } }
        internal static byte[] DataBlock202 { get { return Shared.set_TQSL_Status; } }
        internal static byte[] DataBlock204 { get { return Shared.set_TQSL_Frequency; } }
        internal static byte[] DialLockBlock { get { return Shared.set_Dial_Lock; } }
        internal static byte[] SatelliteBlock { get { return Shared.set_Satellite_Mode; } }
    }
}
