using ColorSlider;
using Microsoft.Win32;
using Mitov;
using Mitov.BasicLab;
using Mitov.PlotLab;//for AudioPlot
using Mitov.SignalLab;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using WelveTor.AbstractUSBDevice;
using ZeroMQ;
using Mitov.InstrumentLab;

namespace WelveTor
{
    public static partial class IcomBackEnd
    {

        static IPEndPoint endPoint;
        static DateTime currentTime;
        static DateTime previousTime;
        /// <summary>
        /// Starts false, so dual receive is off until some code turns it on.
        /// </summary>
        public static Boolean dual_receive = false; //False should be the default

        //Internal UDP Commands

        static byte[] set_Speech_Out = { 30, 0, 0, 65 };
        /// <summary>
        /// Every response length in this catalogue is 16. A command that needs a different reply
        /// size must get its own value here rather than sharing this one.
        /// </summary>
        static int set_Speech_Out_Response_Length = 16;

        static byte[] get_OVR = { 27, 65, 0, 64 };
        static int get_OVR_Response_Length = 16;

        static byte[] set_XVTOutput = { 27, 65, 1, 64 };
        //response: 27 65 1 40
        static int set_XVTOutput_Response_Length = 16;

        static byte[] set_VFO_A = { 25, 0, 0, 64 };
        static int set_VFO_A_Response_Length = 16;

        static byte[] set_VFO_B = { 25, 0, 1, 64 };
        static int set_VFO_B_Response_Length = 16;

        static byte[] get_Power_On = { 27, 168, 0, 64 };
        static int get_Power_On_Response_Length = 16;

        public static byte[] set_Power_On = { 27, 168, 1, 64 }; //
        static int set_Power_On_Response_Length = 16;

        public static byte[] get_Transceive_Status = { 27, 169, 0, 64 };
        static int get_Transceive_Status_Response_Length = 16;

        public static byte[] set_Transceive_Status = { 27, 169, 1, 64 };
        static int set_Transceive_Status_Response_Length = 16;

        /// <summary>
        /// Most command arrays end with 64. A template that leaves this value off, such as
        /// set_Mode_Filter or set_IT_Frequency, is completed by the code that sends it.
        /// </summary>
        static byte[] get_Active_VFO = { 7, 64 };
        static int get_Active_VFO_Response_Length = 16;

        //9700 only command
        public static byte[] set_Active_VFO = { 7, 0, 64 }; //selects VFO A
        static int set_Active_VFO_Response_Length = 16;

        static byte[] get_Dual_Watch = { 7, 192, 64 };
        static int get_Dual_Watch_Response_Length = 16;

        //9700 only command
        public static byte[] set_Dual_Watch = { 7, 193, 0, 64 }; //selects dual watch on and dualwatch off
        static int set_Dual_Watch_Response_Length = 16;

        /// <summary>
        /// get_Frequency and get_Mode hold only the command byte and the trailing 64, and they have
        /// no response-length field of their own.
        /// </summary>
        public static byte[] get_Frequency = { 3, 64 };

        public static byte[] get_Mode = { 4, 64 };

        //9700 only command
        public static byte[] select_Main_Band = { 7, 208, 64 };

        //9700 only command
        public static byte[] select_Sub_Band = { 7, 209, 64 };

        public static byte[] get_Data_Mode_Filter = { 26, 6, 64 };
        private static int get_Data_Mode_Filter_Response_Length = 16;

        //7300 only command
        public static byte[] set_Data_Mode_Filter = { 26, 6, 0, 253, 54, 64 };
        private static int set_Data_Mode_Filter_Response_Length = 16;

        public static byte[] get_VFO_A_Frequency = { 25, 0, 64 };
        private static int get_VFO_A_Frequency_Response_Length = 16;

        //7300 only command
        public static byte[] set_VFO_A_Frequency = { 5, 64 }; //05 is command, 
        //Example set 28.4 is 05 00 00 40 28 04 00 64 :: 14.15 is 05 00 00 20 23 03 90 64
        static int set_VFO_A_Frequency_Response_Length = 16;

        //9700 only command
        public static byte[] get_VFO_B_Frequency = { 28, 1, 64 };
        private static int get_VFO_B_Frequency_Response_Length = 16;

        //9700 only command
        public static byte[] set_VFO_B_Frequency = { 5, 1, 64 }; //set vfo b to 14.32 is 05 01 00 32 24 03 00 64 //14.12 is 05 01 00 12 21 03 14.4 05 01 00 40 23 03 14.2 05 01 00 02 22 03 14.34 05 01 00 34 23 03 14.16 05 01 00 16 20 03
        static int set_VFO_B_Frequency_Response_Length = 16;

        //7300 only command
        public static byte[] get_Transmit_Frequency = { 25, 1, 64 };

        private static int get_Transmit_Frequency_Response_Length = 16;

        //7300 only command
        public static byte[] set_Transmit_Frequency = { 25, 1, 254, 253, 64 }; //use the main(25 1) command to set the transmit frequency even when a sub is active

        //FE FE 94 E0 1A 04 00 00 22 02 FD FE FE E0 94 1A 05 00 00 D4 12 99 00 FD

        private static int set_Transmit_Frequency_Response_Length = 16;

        public static byte[] get_Mode_Filter = { 26, 4, 64 };

        private static int get_Mode_Filter_Response_Length = 16;

        /// <summary>
        /// Only the command byte 6 is stored. The filter number and the trailing 64 are added when
        /// the command is built.
        /// </summary>
        public static byte[] set_Mode_Filter = { 6 }; //command is too long (from memory) so i set it in the DVMODEfilt function.
        //Example Set to fil 1 is 06 01 64. if it is not fil 1 just replace the first byte(01) with value 01 thru 03 no leading 0.

        private static int set_Mode_Filter_Response_Length = 16;

        /// <summary>
        /// set_Mode holds the same single byte as set_Mode_Filter, so a mode send and a filter send
        /// start with the same prefix.
        /// </summary>
        private static byte[] set_Mode = { 6 };
        private static int set_Mode_Response_Length = 16;

        ////RECEIVER SETTINGS

        private static byte[] get_RFGain = { 20, 2, 64 };
        private static int get_RFGain_Response_Length = 16;

        /// <summary>
        /// The two zero bytes after 20 2 carry a three-digit value from 000 to 255. The first byte
        /// is the hundreds digit and the second holds the last two digits. For example, 128 is sent
        /// as 1 and 28, and 255 as 2 and 55.
        /// </summary>
        public static byte[] set_RFGain = { 20, 2, 0, 0, 64 }; //20 02 Both adjacent bytes refer to Value Example of three digits (000-255). Byte one is zero padded, Byte two is decimalized (HalfByteToDec)
        //example to set RFPower to .5 or Level 128. Full is 255 255: 20 02 02 55 64

        private static int set_RFGain_Response_Length = 16;

        private static byte[] get_Antenna = { 18, 64 }; //can be 0 or 1
        private static int get_Antenna_Response_Length = 16;

        //9700 only command
        public static byte[] set_Antenna = { 18, 0, 64 }; //selects ANT 1 - 0 = ANT1, 1 = ANT2, 2 = ANT3(NO ANT3 ON 9700)
        private static int set_Antenna_Response_Length = 16;

        private static byte[] get_RX_Antenna = { 18, 1, 64 };
        private static int get_RX_Antenna_Response_Length = 16;

        private static byte[] get_RX_Antenna_IO = { 18, 1, 64 };
        private static int get_RX_Antenna_IO_Response_Length = 16;

        //9700 only command
        public static byte[] set_RX_Antenna_IO = { 18, 1, 0, 64 };
        private static int set_RX_Antenna_IO_Response_Length = 16;

        private static byte[] get_Attenuator = { 17, 64 };
        private static int get_Attenuator_Response_Length = 16;

        /// <summary>
        /// The value byte is the attenuation itself, so 20 means 20 dB and 0 turns the attenuator
        /// off.
        /// </summary>
        public static byte[] set_Attenuator = { 17, 0, 64 }; //example turn on: 17 20 64 (20 is 20 decimanl or 20dB) turn off 17 00 64
        private static int set_Attenuator_Response_Length = 16;

        private static byte[] get_Preamp = { 22, 2, 64 }; //Receiver value either 0(off) or 1(preamp 1). Only two options for 7300
        private static int get_Preamp_Response_Length = 16;

        public static byte[] set_Preamp = { 22, 2, 0, 64 }; //Turns preamp on (1 value) or off(2 Value) (1-On 0-Off) but I think 2 is vaild as well to off. 2020/09/03 therefore sets it off
        private static int set_Preamp_Response_Length = 16;

        private static byte[] get_Squelch = { 21, 1, 64 };
        private static int get_Squelch_Response_Length = 16;

        //9700 only command - no support yet for this but may add later.
        public static byte[] set_Squelch = { 21, 1, 64 };
        private static int set_Squelch_Response_Length = 16;

        ////METER READINGS

        private static byte[] get_S_Meter_VFO_A = { 21, 2, 64 };
        private static int get_S_Meter_VFO_ResponseLength = 16;

        /// <summary>
        /// The set_ meter arrays repeat the bytes of the matching get_ arrays. Each one is still a
        /// separate array, so editing one does not change the other.
        /// </summary>
        public static byte[] set_S_Meter = { 21, 2, 64 };

        private static byte[] get_PO_Meter_Reading = { 21, 17, 64 };
        private static int get_PO_Meter_Reading_ResponseLength = 16;

        public static byte[] set_PO_Meter = { 21, 17, 64 };

        private static byte[] get_SWR_Meter_Reading = { 21, 18, 64 };
        private static int get_SWR_Meter_Reading_ResponseLength = 16;

        private static byte[] get_ALC_Meter_Reading = { 21, 19, 64 };
        private static int get_ALC_Meter_Reading_ResponseLength = 16;

        private static byte[] get_Comp_Meter_Reading = { 21, 20, 64 };
        private static int get_Comp_Meter_Reading_ResponseLength = 16;

        public static byte[] set_Comp_Meter = { 21, 20, 64 };

        private static byte[] get_VDD_Meter_Reading = { 21, 21, 64 };
        private static int get_VDD_Meter_Reading_ResponseLength = 16;

        public static byte[] set_VDD_Meter = { 21, 21, 64 };

        private static byte[] get_Overflow_Status = { 21, 14, 64 };
        private static int get_Overflow_Status_Response_Length = 16;

        public static byte[] set_Overflow_Status = { 21, 14, 64 };
        private static int set_Overflow_Status_Response_Length = 16;

        /// <summary>
        /// get_ID_Meter_Reading and get_IP_Status use the same bytes, 21 22 64.
        /// </summary>
        private static byte[] get_ID_Meter_Reading = { 21, 22, 64 }; //?? IP Status. Documentation says this is for meter reading; however, the IC-M700PRO manual says this is IP Status
        private static int get_ID_Meter_Reading_ResponseLength = 16;

        public static byte[] set_ID_Meter = { 21, 22, 64 };

        private static byte[] get_Drive_Gain = { 20, 17, 64 };
        private static int get_Drive_Gain_Response_Length = 16;

        public static byte[] set_Drive_Gain = { 20, 17, 64 };
        private static int set_Drive_Gain_Response_Length = 16;

        //9700 only - no support for VFO B Volume yet 2020/09/07
        private static byte[] get_VFO_A_Volume = { 20, 1, 64 };
        private static int get_VFO_A_Volume_Response_Length = 16;

        //9700 only - no support for VFO B Volume yet 2020/09/07
        public static byte[] set_VFO_A_Volume = { 20, 1, 64 };
        private static int set_VFO_A_Volume_Response_Length = 16;

        ////TRANSCEIVER STATUS
        private static byte[] get_Transceiver_Status = { 21, 3, 64 };
        private static int get_Transceiver_Status_Response_Length = 16;

        public static byte[] set_Transceiver_Status = { 21, 3, 64 };
        private static int set_Transceiver_Status_Response_Length = 16;

        private static byte[] get_AGC = { 22, 18, 64 };
        private static int get_AGC_Response_Length = 16;

        public static byte[] set_AGC = { 22, 18, 64 }; //(0.FAST 0:MID 2 SLOW)
        private static int set_AGC_Response_Length = 16;

        private static byte[] get_AGC_TC = { 26, 10, 64 };
        private static int get_AGC_TC_Response_Length = 16;

        //7300 only command
        public static byte[] set_AGC_TC = { 26, 10, 64 }; //(1:0.3 1:1.0 2:3.0 3:0.3sTC(HF slow) 4:1.0sTC(HF slow) 5:3.0sTC(HF slow)
        private static int set_AGC_TC_Response_Length = 16;

        private static byte[] get_Noise_Blanker = { 22, 34, 64 };
        private static int get_Noise_Blanker_Response_Length = 16;

        public static byte[] set_Noise_Blanker = { 22, 34, 64 }; //(Off,On) 34 00 off: 34 01 on
        private static int set_Noise_Blanker_Response_Length = 16;

        private static byte[] get_Noise_Blanker_Level = { 20, 6, 64 };
        private static int get_Noise_Blanker_Level_Response_Length = 16;

        //Is that the manual notch level?
        public static byte[] set_Noise_Blanker_Level = { 20, 6, 64 }; //7300 NB - one byte (0~127ff) example set to 50: 14 06 50
        private static int set_Noise_Blanker_Level_Response_Length = 16;

        private static byte[] get_Noise_Depth_Level = { 26, 7, 64 };
        private static int get_Noise_Depth_Level_Response_Length = 16;

        public static byte[] set_Noise_Depth_Level = { 26, 7, 64 }; //1:NB Depth 3:NB width. 2019/12 I don't know what this means
        private static int set_Noise_Depth_Level_Response_Length = 16;

        private static byte[] get_Noise_Width_Level = { 26, 8, 64 };
        private static int get_Noise_Width_Level_Response_Length = 16;

        public static byte[] set_Noise_Width_Level = { 26, 8, 64 };
        private static int set_Noise_Width_Level_Response_Length = 16;

        /// <summary>
        /// Both noise-reduction getters are the bare 22 64. The register byte named in the note has
        /// to be inserted before they mean a specific setting.
        /// </summary>
        private static byte[] get_Noise_Reduction = { 22, 64 }; //22 27 is the NR ON OFF register. 16 40 is the NR level register.
        private static int get_Noise_Reduction_Response_Length = 16;

        public static byte[] set_Noise_Reduction = { 22, 0, 64 }; //
        private static int set_Noise_Reduction_Response_Length = 16;

        private static byte[] get_Noise_Reduction_Level = { 22, 64 };
        private static int get_Noise_Reduction_Level_Response_Length = 16;

        public static byte[] set_Noise_Reduction_Level = { 26, 14, 64 }; //0(OFF), 1~5(Levels) NR Level, NOT!!! 0~60, one byte...?
        private static int set_Noise_Reduction_Level_Response_Length = 16;

        private static byte[] get_Auto_Notch = { 22, 65, 64 };
        private static int get_Auto_Notch_Response_Length = 16;

        /// <summary>
        /// Only 22 and the trailing 64 are stored. The register (65) and the on/off value go in
        /// between at send time.
        /// </summary>
        public static byte[] set_Auto_Notch = { 22, 64 }; //0:ON 1:OFF 65 0~1(aNOTCH on/off)
        private static int set_Auto_Notch_Response_Length = 16;

        ////TRANSMITTER SETTINGS
        private static byte[] get_RF_Power = { 20, 10, 64 };
        private static int get_RF_Power_Response_Length = 16;

        public static byte[] set_RF_Power = { 20, 10, 64 };
        private static int set_RF_Power_Response_Length = 16;

        private static byte[] get_Mic_Gain = { 20, 11, 64 };
        private static int get_Mic_Gain_Response_Length = 16;

        public static byte[] set_Mic_Gain = { 20, 11, 64 };
        private static int set_Mic_Gain_Response_Length = 16;

        private static byte[] get_Monitor_Level = { 20, 21, 64 };
        private static int get_Monitor_Level_Response_Length = 16;

        //7300 only command? I don't think this is completely valid byte[] set. 2020/09/07
        public static byte[] set_Monitor_Level = { 20, 21, 64 };
        private static int set_Monitor_Level_Response_Length = 16;

        /// <summary>
        /// get_Monitor_Status, get_Compression_Status and get_Moni all hold 22 69 64, and their
        /// setters match. Editing one leaves the others as they are.
        /// </summary>
        private static byte[] get_Monitor_Status = { 22, 69, 64 };
        private static int get_Monitor_Status_Response_Length = 16;

        public static byte[] set_Monitor_Status = { 22, 69, 64 };
        private static int set_Monitor_Status_Response_Length = 16;

        private static byte[] get_VOX_Status = { 22, 70, 64 };
        private static int get_VOX_Status_Response_Length = 16;

        //Sets VOX ON/OFF as the only is option on 7300
        public static byte[] set_VOX_Status = { 22, 70, 64 }; //(0.OFF 1.ON)
        private static int set_VOX_Status_Response_Length = 16;

        private static byte[] get_VOX_Level = { 20, 23, 64 };
        private static int get_VOX_Level_Response_Length = 16;

        /// <summary>
        /// This setter takes the same three-digit split as set_RFGain.
        /// </summary>
        public static byte[] set_VOX_Level = { 20, 23, 64 }; //Sets VOX Level. Uses HalfByteToDec 3 digits
        private static int set_VOX_Level_Response_Length = 16;

        private static byte[] get_Anti_VOX_Level = { 20, 24, 64 }; //Adjust anti-VOX level 0000 - 0255 zero padded
        private static int get_Anti_VOX_Level_Response_Length = 16;

        /// <summary>
        /// This array is 20 24 64, the same command bytes as get_Anti_VOX_Level.
        /// </summary>
        public static byte[] set_Anti_VOX_Level = { 20, 24, 64 }; 
        private static int set_Anti_VOX_Level_Response_Length = 16;

        private static byte[] get_VOX_Voice_Delay = { 26, 13, 64 }; //get_Anti_VOX_Level:16 24
        private static int get_VOX_Voice_Delay_Response_Length = 16;

        public static byte[] set_VOX_Voice_Delay = { 26, 13, 64 }; //set_VOX_Voice_Delay:27 13 04
        private static int set_VOX_Voice_Delay_Response_Length = 16;

        private static byte[] get_VOX_Delay = { 26, 13, 64 };
        private static int get_VOX_Delay_Response_Length = 16;

        //9700 Only command - we don't know whats VOX Delay from VOX Voice Delay
        public static byte[] set_VOX_Delay = { 26, 13, 64 };
        private static int set_VOX_Delay_Response_Length = 16;

        private static byte[] get_Compression_Level = { 22, 68, 64 };
        private static int get_Compression_Level_Response_Length = 16;

        public static byte[] set_Compression_Level = { 22, 68, 64 };
        private static int set_Compression_Level_Response_Length = 16;

        private static byte[] get_Compression_Status = { 22, 69, 64 };
        private static int get_Compression_Status_Response_Length = 16;

        public static byte[] set_Compression_Status = { 22, 69, 64 };
        private static int set_Compression_Status_Response_Length = 16;

        private static byte[] get_Tuner_Status = { 21, 28, 64 };
        private static int get_Tuner_Status_Response_Length = 16;

        /// <summary>
        /// The value byte goes between 28 and 64: 0 is off, 1 is on and 2 is tune.
        /// </summary>
        public static byte[] set_Tuner_Status = { 28, 64 }; //0:OFF 1:ON 2:TUNE.
        private static int set_Tuner_Status_Response_Length = 16;

        private static byte[] get_Speech_Compressor = { 22, 70, 64 };
        private static int get_Speech_Compressor_Response_Length = 16;

        private static byte[] set_Speech_Compressor = { 22, 70, 64 }; //0:OFF 1:ON. I don't know why this is opposite the scope objects.
        private static int set_Speech_Compressor_Response_Length = 16;

        private static byte[] get_Moni = { 22, 69, 64 }; //0:OFF 1:ON
        private static int get_Moni_Response_Length = 16;

        private static byte[] set_Moni = { 22, 69, 64 }; //0:OFF 1:ON
        private static int set_Moni_Response_Length = 16;

        ////SPLIT FUNCTIONS

        private static byte[] set_Swap_VFO = { 7, 177, 64 }; //2:A=>B
        private static int set_Swap_VFO_Response_Length = 16;


        private static byte[] set_Copy_VFO = { 7, 178, 64 }; //3: A>B

        private static int set_Copy_VFO_Response_Length = 16;

        public static byte[] get_Split = { 15, 64 };
        private static int get_Split_Response_Length = 16;

        /// <summary>
        /// The fixed 1 turns split on. Sending off needs that byte replaced with 0 before the send.
        /// </summary>
        public static byte[] set_Split = { 15, 1, 64 }; // 0:OFF 1: ON(Response: 15 18, Split ON)
        private static int set_Split_Response_Length = 16;


        private static byte[] get_IP_Status = { 21, 22, 64 };
        private static int get_IP_Status_Response_Length = 16;

        public static byte[] set_IP_Status = { 21, 22, 64 };
        private static int set_IP_Status_Response_Length = 16;

        public static byte[] get_RIT_Status = { 21, 33, 64 }; //0: +/- , 1: RIT, 47: XIT (who knows???)
        private static int get_RIT_Status_Response_Length = 16; //Response of 21 33 00 00 00 00 ...

        public static byte[] set_RIT_Status = { 21, 33 ,64 };
        private static int set_RIT_Status_Response_Length = 16;

        //I don't understand this command. The documentation
        //says that this is middle +/- difference, but the opposite
        //seems true.
        private static byte[] get_XIT_Status = { 20, 33, 64 };
        private static int get_XIT_Status_Response_Length = 16;

        public static byte[] set_XIT_Status = { 20, 33, 64 }; //RIT/DT Duplex Offset Decimanl(0-99)
        private static int set_XIT_Status_Response_Length = 16;

        private static byte[] get_IT_Frequency = { 26, 9, 64 };
        private static int get_IT_Frequency_Response_Length = 16;

        /// <summary>
        /// This has no trailing 64, so the offset value and the terminator are appended by the
        /// sender.
        /// </summary>
        public static byte[] set_IT_Frequency = { 20, 33 }; //RIT/DT Duplex Offset Decimanl(0-99)
        private static int set_IT_Frequency_Response_Length = 16;

        ////KEYER SETTINGS (most moved to CW)
        private static byte[] get_Break_In = { 22, 71, 64 };
        private static int get_Break_In_Response_Length = 16;

        public static byte[] set_Break_In = { 22, 71, 64 };
        private static int set_Break_In_Response_Length = 16;

        private static byte[] get_Break_In_Delay = { 21, 9, 64 };
        private static int get_Break_In_Delay_Response_Length = 16;

        private static byte[] set_Break_In_Delay = { 21, 9, 64 }; //incomplete
        private static int set_Break_In_Delay_Response_Length = 16;

        ////NOTCH AND FILTER SETTINGS
        private static byte[] get_Manual_Notch = { 22, 13, 64 };
        private static int get_Manual_Notch_Response_Length = 16;

        public static byte[] set_Manual_Notch = { 22, 13, 64 }; //0: OFF 1: ON
        private static int set_Manual_Notch_Response_Length = 16;

        //Not completely sure this is the manual notch level. Possibly noise blanker level?
        private static byte[] get_Manual_Notch_Level = { 21, 13, 64 };
        private static int get_Manual_Notch_Level_Response_Length = 16;

        //7300 only command
        public static byte[] set_Manual_Notch_Level = { 21, 13, 64 }; //Set to min: 14 0D 00 00 (to max)15 0E 03 99. //Set from 0~255 (0x00~0xFF )
        private static int set_Manual_Notch_Level_Response_Length = 16;

        //7300 only command
        private static byte[] get_Manual_Notch_Width = { 26, 29, 64 };
        private static int get_Manual_Notch_Width_Response_Length = 16;

        //7300 only command
        public static byte[] set_Manual_Notch_Width = { 26, 29, 64 };
        private static int set_Manual_Notch_Width_Response_Length = 16;

        //7300 only command
        private static byte[] get_IF_Filter_Width = { 26, 3, 64 };
        private static int get_IF_Filter_Width_Response_Length = 16;

        //7300 only command
        public static byte[] set_IF_Filter_Width = { 26, 3, 64 };
        private static int set_IF_Filter_Width_Response_Length = 16;

        //7300 only command
        private static byte[] get_IF_Filter_Type = { 26, 5, 64 };
        private static int get_IF_Filter_Type_Response_Length = 16;

        //7300 only command
        public static byte[] set_IF_Filter_Type = { 26, 5, 64 }; //LPF Filter is 26 05 01 64, HPF opposite 02
        private static int set_IF_Filter_Type_Response_Length = 16;

        //Some kind of issue with the filter command. Set to use 0020 value for FIL1, remove setting FIL to use factory values. I read somewhere that there are no factory values on the Icom365 anyway.
        private static byte[] get_CW_Speed = { 20, 12, 64 };
        private static int get_CW_Speed_Response_Length = 16;

        public static byte[] set_CW_Speed = { 20, 12, 64 };
        private static int set_CW_Speed_Response_Length = 16;

        private static byte[] get_CW_Pitch = { 20, 9, 64 };
        private static int get_CW_Pitch_Response_Length = 16;

        public static byte[] set_CW_Pitch = { 20, 9, 64 };
        private static int set_CW_Pitch_Response_Length = 16;

        private static byte[] get_APF_Status = { 22, 50, 64 };
        private static int get_APF_Status_Response_Length = 16;

        //7300 only command
        public static byte[] set_APF_Status = { 22, 0, 64 };
        private static int set_APF_Status_Response_Length = 16;

        //7300 only command
        private static byte[] get_APF_Type = { 22, 50, 64 };
        private static int get_APF_Type_Response_Length = 16;

        //7300 only command
        public static byte[] set_APF_Type = { 22, 50, 64 };
        private static int set_APF_Type_Response_Length = 16;

        //UNUSED - THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] get_APF_Level = { 20, 43, 64 };
        private static int get_APF_Level_Response_Length = 16;

        //THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        public static byte[] set_APF_Level = { 20, 43 };
        private static int set_APF_Level_Response_Length = 16;

        //UNUSED - THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] get_APF_Position = { 20, 43, 64 };
        private static int get_APF_Position_Response_Length = 16;

        //THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] set_APF_Position = { 20, 43, 64 };
        private static int set_APF_Position_Response_Length = 16;

        //UNUSED - THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] get_Digi_Sel = { 22, 78, 64 };
        private static int get_Digi_Sel_Response_Length = 16;

        //THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        public static byte[] set_Digi_Sel = { 22, 78, 64 };
        private static int set_Digi_Sel_Response_Length = 16;

        //UNUSED - THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] get_Digi_Sel_Level = { 21, 11, 64 };
        private static int get_Digi_Sel_Level_Response_Length = 16;

        //UNUSED - THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] set_Digi_Sel_Level = { 21, 11, 64 };
        private static int set_Digi_Sel_Level_Response_Length = 16;

        //UNUSED - THE DEVELOPER HAS PROBLEMS TRANSLATING WHAT BYTES ARE REQUIRED. THERE SEEMS TO BE AN IMPROPER TRANSLATION OF DECIMAL TO HEX.
        private static byte[] get_Twin_Peak = { 22, 79, 64 };
        private static int get_Twin_Peak_Response_Length = 16;

        public static byte[] set_Twin_Peak = { 22, 79, 64 };
        private static int set_Twin_Peak_Response_Length = 16;

        //UNUSED BYTES
        private static byte[] get_Dial_Lock = { 22, 94, 64 };
        private static int get_Dial_Lock_Response_Length = 16;

        private static byte[] set_Dial_Lock = { 22, 94, 64 };
        private static int set_Dial_Lock_Response_Length = 16;

        //7300 only command
        private static byte[] get_DSP_IF_Filter_Type = { 22, 86, 64 };
        private static int get_DSP_IF_Filter_Type_Response_Length = 16;

        //7300 only command
        private static byte[] set_DSP_IF_Filter_Type = { 22, 86, 64 };
        private static int set_DSP_IF_Filter_Type_Response_Length = 16;

        //UNUSED BYTES
        private static byte[] get_Main_Sub_Tracking = { 22, 88, 64 };
        private static int get_Main_Sub_Tracking_Response_Length = 16;

        private static byte[] set_Main_Sub_Tracking = { 22, 88, 64 };
        private static int set_Main_Sub_Tracking_Response_Length = 16;

        public static byte[] get_PT_Outer = { 20, 45, 64 };
        private static int get_PT_Outer_Response_Length = 16;

        public static byte[] set_PT_Outer = { 20, 45, 64 };
        private static int set_PT_Outer_Response_Length = 16;

        public static byte[] get_PT_Inner = { 20, 45, 64 };
        private static int get_PT_Inner_Response_Length = 16;

        public static byte[] set_PT_Inner = { 20, 45, 64 };
        private static int set_PT_Inner_Response_Length = 16;

        /// <summary>
        /// Written in hex, 0x25 0x00 0x64 is 37 0 100 in decimal. So it does not end in the decimal
        /// 64 that the other arrays use.
        /// </summary>
        private static byte[] set_Band_Stack = { 0x25, 0x00, 0x64 };
        private static int set_Band_Stack_Response_length = 16;

        //7300 only command
        ////SCOPE SETTINGS
        private static byte[] set_Scope_On = { 27, 16, 1, 64 };
        private static int set_Scope_On_Response_Length = 16;

        //7300 only command
        private static byte[] set_Scope_Data_Output = { 27, 17, 1, 64 };
        private static int set_Scope_Data_Output_Response_Length = 16;

        //7300 only command
        private static byte[] set_Scope_Single_Dual_Output = { 27, 18, 0, 64 };
        private static int set_Scope_Single_Dual_Output_Response_Length = 16;

        //7300 only command
        private static byte[] set_Scope_Main_Sub = { 27, 19, 0, 64 };
        private static int set_Scope_Main_Sub_Response_Length = 16;

        //7300 only command
        private static byte[] set_Scope_Center_Fixed_Mode = { 27, 20, 0, 64 };
        private static int set_Scope_Center_Fixed_Mode_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_Span = { 27, 21, 0, 64 };
        private static int get_Scope_Span_Response_Length = 16;

        //7300 only command
        private static byte[] set_Scope_Span = { 27, 21, 0, 64 };
        private static int set_Scope_Span_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_Reference_Level = { 27, 25, 0, 64 };
        private static int get_Scope_Reference_Level_Response_Length = 16;

        //7300 only command
        private static byte[] set_Scope_Reference_Level = { 27, 25, 0, 64 };
        private static int set_Scope_Reference_Level_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_CF_Mode = { 27, 26, 0, 64 };
        private static int get_Scope_CF_Mode_Response_Length = 16;

        //7300 only command
        public static byte[] set_Scope_CF_Mode = { 27, 26, 0, 64 };
        private static int set_Scope_CF_Mode_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_Hold = { 27, 30, 0, 64 };
        private static int get_Scope_Hold_Response_Length = 16;

        //7300 only command
        public static byte[] set_Scope_Hold = { 27, 30, 0, 64 };
        private static int set_Scope_Hold_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_Edge = { 27, 22, 0, 64 };
        private static int get_Scope_Edge_Response_Length = 16;

        //7300 only command
        public static byte[] set_Scope_Edge = { 27, 22, 0, 64 };
        private static int set_Scope_Edge_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_Averaging = { 27, 27, 0, 64 };
        private static int get_Scope_Averaging_Response_Length = 16;

        //7300 only command
        public static byte[] set_Scope_Averaging = { 27, 27, 0, 64 };
        private static int set_Scope_Averaging_Response_Length = 16;

        public static byte[] set_Scope_Carrier = { 27, 24, 0, 64 };
        private static int set_Scope_Carrier_Response_Length = 16;

        //7300 only command
        private static byte[] get_Scope_Speed = { 27, 31, 0, 64 };
        private static int get_Scope_Speed_Response_Length = 16;

        //7300 only command
        public static byte[] set_Scope_Speed = { 27, 31, 0, 64 };
        private static int set_Scope_Speed_Response_Length = 16;

        private static byte[] get_Keyer_Memory = { 20, 63, 64 };
        private static int get_Keyer_Memory_Response_length = 16;

        //7300 only command
        private static byte[] set_Keyer_Memory = { 27, 63, 64 };
        private static int set_Keyer_Memory_Response_length = 16;

        //7300 only command
        private static byte[] send_CW_Data = { 23, 64 };
        private static int send_CW_Data_Response_Length = 16;

        //7300 only command
        private static byte[] send_Voice = { 19, 64 };
        private static int send_Voice_Response_Length = 16;

        //7300 only command
        private static byte[] get_Frequency_Memory = { 26, 0, 64 };
        private static int get_Frequency_Memory_Response_Length = 16;

        //7300 only command
        private static byte[] set_Frequency_Memory = { 5, 64 };
        private static int set_Frequency_Memory_Response_Length = 16;

        //7300 only command
        private static byte[] delete_Frequency_Memory = { 26, 64 };
        private static int delete_Frequency_Memory_Response_Length = 16;

        /////////////////////////
        private static byte[] get_7300_Frequency_Memory = { 26, 64 };
        private static int get_7300_Frequency_Memory_Response_Length = 16;

        private static byte[] set_7300_Frequency_Memory = { 26, 64 };
        private static int set_7300_Frequency_Memory_Response_Length = 16;
        /////////////////////////
        private static byte[] get_705_Frequency_Memory = { 26, 64 };
        private static int get_705_Frequency_Memory_Response_Length = 16;

        private static byte[] set_705_Frequency_Memory = { 26, 64 };
        private static int set_705_Frequency_Memory_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        private static byte[] get_Repeater_Tone_Status = { 22, 66, 64 };
        private static int get_Repeater_Tone_Status_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        public static byte[] set_Repeater_Tone_Status = { 22, 66, 64 };
        private static int set_Repeater_Tone_Status_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        private static byte[] get_Repeater_Tone_Frequency = { 27, 3, 64 };
        private static int get_Repeater_Tone_Frequency_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        public static byte[] set_Repeater_Tone_Frequency = { 27, 64 };
        private static int set_Repeater_Tone_Frequency_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        private static byte[] get_TQSL_Status = { 22, 67, 64 };
        private static int get_TQSL_Status_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        public static byte[] set_TQSL_Status = { 22, 67, 64 };
        private static int set_TQSL_Status_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        private static byte[] get_TQSL_Frequency = { 27, 4, 64 };
        private static int get_TQSL_Frequency_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        public static byte[] set_TQSL_Frequency = { 27, 64 };
        private static int set_TQSL_Frequency_Response_Length = 16;

        //7300 only command
        //7300 only command - and there is 9700 special code for 9700 (no changes)
        private static byte[] get_DTCS_Status = { 22, 72, 64 };
        private static int get_DTCS_Status_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        public static byte[] set_DTCS_Status = { 22, 72 };
        private static int set_DTCS_Status_Response_Length = 16;

        //7300 only command - doesn't exist on the 9700. Method not run on 9700.
        private static byte[] get_Duplex_Status = { 0xE0, 0x94, 0x0F, 0x40 };
        private static int get_Duplex_Status_Response_Length = 16;

        //7300 only command - and there is 9700 special code for 9700 (no changes)
        public static byte[] set_Duplex_Status = { 0x0F };
        private static int set_Duplex_Status_Response_Length = 16;

        /// <summary>
        /// This has the same four-byte layout as get_Duplex_Status, with 0x20 (32) as the command
        /// byte.
        /// </summary>
        private static byte[] get_Keyer_Number_Style = { 0xE0, 0x94, 0x20, 0x40 };
        private static int get_Keyer_Number_Style_Response_Length = 16;

        private static byte[] set_Keyer_Number_Style = { 20 };
        private static int set_Keyer_Number_Style_Response_Length = 16;

        //7300 only command
        private static byte[] get_Keyer_Count_Trigger = { 20, 25 };
        private static int get_Keyer_Count_Trigger_Response_Length = 16;

        //7300 only command
        private static byte[] set_Keyer_Count_Trigger = { 20, 25 };
        private static int set_Keyer_Count_Trigger_Response_Length = 16;

        //7300 only command
        private static byte[] get_Keyer_Number = { 20, 21 };
        private static int get_Keyer_Number_Response_Length = 16;

        //7300 only command
        private static byte[] set_Keyer_Number = { 20, 21 };
        private static int set_Keyer_Number_Response_Length = 16;

        //7300 only command
        private static byte[] get_Echo = { 27, 161, 64 };
        private static int get_Echo_Response_Length = 16;

        //7300 only command - not implemented.
        private static byte[] turn_Off_Echo = { 27, 161, 0, 64 };
        private static int turn_Off_Echo_Response_Length = 16;

        //7300 only command - not implemented.
        private static byte[] turn_On_Echo = { 27, 161, 1, 64 };
        private static int turn_On_Echo_Response_Length = 16;

        //7300 only command
        private static byte[] get_Keyer_Type = { 22, 76, 64 };
        private static int get_Keyer_Type_Response_Length = 16;

        //7300 only command
        private static byte[] set_Keyer_Type = { 22, 76, 64 };
        private static int set_Keyer_Type_Response_Length = 16;

        //7300 only command - not implemented
        private static byte[] turn_On_Transmit_Timer = { 33, 64 };
        /// <summary>
        /// The existing response note describes a value from 000 to 600. An off timer is reported
        /// as 00.
        /// </summary>
        private static int turn_On_Transmit_Timer_Response_Length = 16; //Response: 0x21 0x00 [000~600] [0x40 :00 = Transmit Timer off]

        //CI-V Icom Address Command
        public static byte civAddress;

        //9700 Only Commands

        private static byte[] get_Acc_Af_Output_Level = { 20, 0, 64 };
        private static int get_Acc_Af_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_Acc_Af_Output_Level = { 20, 0, 64 };
        private static int set_Acc_Af_Output_Level_Response_Length = 16; 

        //9700 only command
        private static byte[] get_Acc_Mod_Level = { 26, 11, 64 };
        private static int get_Acc_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_Acc_Mod_Level = { 20, 26, 64 };
        private static int set_Acc_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_Usb_Mod_Level = { 26, 12, 64 };
        private static int get_Usb_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_Usb_Mod_Level = { 20, 27, 64 };
        private static int set_Usb_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_Usb_Output_Level = { 20, 2, 64 };
        private static int get_Usb_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_Usb_Output_Level = { 20, 2, 64 };
        private static int set_Usb_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_Data_Off_Mod_Input = { 26, 5, 64 };
        private static int get_Data_Off_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] set_Data_Off_Mod_Input = { 26, 5, 64 };
        private static int set_Data_Off_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] get_Data1_Mod_Input = { 26, 5, 64 };
        private static int get_Data1_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] set_Data1_Mod_Input = { 26, 5, 64 };
        private static int set_Data1_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] get_Data2_Mod_Input = { 26, 5, 64 };
        private static int get_Data2_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] set_Data2_Mod_Input = { 26, 5, 64 };
        private static int set_Data2_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] get_Data3_Mod_Input = { 26, 5, 64 };
        private static int get_Data3_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] set_Data3_Mod_Input = { 26, 5, 64 };
        private static int set_Data3_Mod_Input_Response_Length = 16;

        //9700 only command
        private static byte[] get_AccB_Output_Level = { 20, 3, 64 };
        private static int get_AccB_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_AccB_Output_Level = { 20, 3, 64 };
        private static int set_AccB_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_AccB_Mod_Level = { 26, 11, 64 };
        private static int get_AccB_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_AccB_Mod_Level = { 20, 29, 64 };
        private static int set_AccB_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_SPDIF_Output_Level = { 20, 11, 64 };
        private static int get_SPDIF_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_SPDIF_Output_Level = { 20, 11, 64 };
        private static int set_SPDIF_Output_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_SPDIF_Mod_Level = { 26, 11, 64 };
        private static int get_SPDIF_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] set_SPDIF_Mod_Level = { 20, 30, 64 };
        private static int set_SPDIF_Mod_Level_Response_Length = 16;

        //9700 only command
        private static byte[] get_TX_BW = { 20, 36, 64 };
        private static int get_TX_BW_Response_Length = 16;

        //9700 only command
        private static byte[] set_TX_BW = {0x14, 0x24, 64 };
        private static int set_TX_BW_Response_Length = 16;

        //9700 only command
        private static byte[] set_TX_BW_NAR = { 20, 36, 01, 64 };
        private static int set_TX_BW_NAR_Response_Length = 16;

        //9700 only command
        private static byte[] set_TX_BW_MID = { 20, 36, 02, 64 };
        private static int set_TX_BW_MID_Response_Length = 16;

        //9700 only command
        private static byte[] set_TX_BW_WIDE = { 20, 36, 03, 64 };
        private static int set_TX_BW_WIDE_Response_Length = 16;

        //9700 only command
        private static byte[] set_Clock = { 21, 68, 01, 64 };
        private static int set_Clock_Response_Length = 16;

        //SHARED COMMANDS WITH DIFFERENT RESPONSE LENGTHS

        //9700 only command - THIS VALUE IS NOT SET OR USED IN BACKEND UNLESS SOME FUNCTION HAS TURNED IT ON. IC-9700 method sets the value to OFF, so unused, the 7300 and 705 may have set in memory, assume there is a problem in loading if the value is on.
        private static byte[] get_Digital_Code_Squelch = { 22, 71, 64 }; //22 [00: SQL Tight OFF(Mute OFF), 01: SQL Tight ON (Mute ON), 02: Mute ON], [Memory #]  
        private static int get_Digital_Code_Squelch_Response_Length = 16; //22 [00: SQL Tight OFF(Mute OFF), 01: SQL Tight ON (Mute ON)]

        //9700 only command
        private static byte[] get_Digital_Squelch = { 21, 10, 64 };
        private static int get_Digital_Squelch_Response_Length = 16;

        //9700 only command
        private static byte[] get_DTCS_Polarity = { 22, 73, 64 };
        private static int get_DTCS_Polarity_Response_Length = 16; //22 [00: SQL Tight OFF(Mute OFF), 01: SQL Tight ON (Mute ON), 02: Mute ON]

        //9700 only command
        private static byte[] get_Duplex_Offset = { 14, 12, 64 };
        private static int get_Duplex_Offset_Response_Length = 16;

        //9700 only command
        private static byte[] set_Duplex_Offset = { 14, 12, 64 };
        private static int set_Duplex_Offset_Response_Length = 16;

        //7300 only command
        private static byte[] get_DV_TX_CS = { 26, 150, 0 };
        private static int get_DV_TX_CS_Response_Length = 16;

        //9700 Bank Commands
        public static byte[] set_VFO_Mode = { 7, 0, 64 };
        private static int set_VFO_Mode_Response_Length = 16;

        //Basically selects bank A
        public static byte[] set_Memory_Mode = { 7, 2, 64 };
        private static int set_Memory_Mode_Response_Length = 16;

        //Need argument from Memory_Channel.cs
        private static byte[] set_Memory_Channel = { 8 };
        private static int set_Memory_Channel_Response_Length = 16;

        //Need argument from Memory_Channel.cs
        private static byte[] get_Memory = { 26, 0, 64 };
        private static int get_Memory_Response_Length = 16;

        //Automatically takes the letter equivalent since the bank letters are 64-65-66-67-68 for A-E
        private static byte[] set_Memory_Bank = { 8, 64 };
        private static int set_Memory_Bank_Response_Length = 16;

        private static byte[] copy_Memory_To_VFO = { 10, 64 };
        private static int copy_Memory_To_VFO_Response_Length = 16;

        //IC 9700
        //Unused Commands
        private static byte[] set_Your_Callsign = { 26, 151, 64 };
        private static int set_Your_Callsign_Response_Length = 16;

        private static byte[] get_DVRX_Message = { 26, 152, 64 };
        private static int get_DVRX_Message_Response_Length = 16;

        private static byte[] get_DVRX_Callsigns = { 26, 153, 64 };
        private static int get_DVRX_Callsigns_Response_Length = 16;

        private static byte[] get_My_Call = { 26, 154, 64 };
        private static int get_My_Call_Response_Length = 16;

        private static byte[] set_My_Call = { 26, 154, 64 };
        private static int set_My_Call_Response_Length = 16;

        private static byte[] get_My_TX_Message = { 26, 155, 64 };
        private static int get_My_TX_Message_Response_Length = 16;

        private static byte[] set_My_TX_Message = { 26, 155, 64 };
        private static int set_My_TX_Message_Response_Length = 16;

        //IC 9700
        private static byte[] get_Satellite_Memory = { 26, 2, 64 }; //1BA 26 2 100 2356 64 / 1BC 26 2 101 2356 64460 2356
        private static int get_Satellite_Memory_Response_Length = 16;

        //Unused Commands
        //Unused Commands 9700 Only

        //7300
        private static byte[] set_Main_Band = { 7, 208, 64 }; //same for both 7300(7) and 9700
        private static int set_Main_Band_Response_Length = 16;

        //7300
        private static byte[] set_Sub_Band = { 7, 209, 64 }; //same for both 7300(7) and 9700
        private static int set_Sub_Band_Response_Length = 16;

        //7300
        private static byte[] exchange_Main_Sub = { 7, 178, 64 }; //same for both 7300 and 9700
        private static int exchange_Main_Sub_Response_Length = 16;

        //7300
        private static byte[] get_Basic_VFO_Frequency = { 26, 1 }; //27 3 : Main Band / 27 4 : Sub Band//1BE 26 1 0 23144 64 1BF 26 1 0 23101 64
        private static int get_Basic_VFO_Frequency_Response_Length = 16;

        //7300
        private static byte[] set_Basic_VFO_Frequency = { 26, 1 }; //27 3 : Main Band / 27 4 : Sub Band
        private static int set_Basic_VFO_Frequency_Response_Length = 16;

        //7300
        private static byte[] get_Satellite_Mode_Status = { 22, 90, 64 };
        private static int get_Satellite_Mode_Status_Response_Length = 16;

        //7300
        private static byte[] set_Satellite_Mode = { 7, 90 };
        private static int set_Satellite_Mode_Response_Length = 16;

        //New command chapter
        //7300
        private static byte[] get_Basic_Mode_Filter = { 26, 0 };
        private static int get_Basic_Mode_Filter_Response_Length = 16;

        //7300
        private static byte[] set_Basic_Mode_Filter = { 26 }; //1A 00  04 01 ? 1A 03 (1-3) ? 26 00 0x00 (0xC9 meter() 0xFF() 0x20) 1A 05 displays as: 26 0 0 1 1A 5 3 1 , 26 0 0 0 ? 26 0 0 0 0 69 01
        private static int set_Basic_Mode_Filter_Response_Length = 16;

        //7300
        private static byte[] get_Data_Mode = { 26, 6, 64 };
        private static int get_Data_Mode_Response_Length = 16;

        //7300
        private static byte[] set_Data_Mode = { 26, 6, 64 };
        private static int set_Data_Mode_Response_Length = 16;

        private static byte[] get_AFC = { 22, 109, 64 };

        private static byte[] set_AFC = { 22, 109, 64 };

        /// <summary>
        /// All twelve 9700 noise blanker depth and width arrays hold the same bytes, 22 5 1 64.
        /// Choosing between them changes nothing on the wire unless the bytes are edited first.
        /// </summary>
        private static byte[] get_9700_2m_Noise_Blanker_Depth = { 22, 5, 1, 64 };
        private static int get_9700_2m_Noise_Blanker_Depth_Response_Length = 16;

        private static byte[] set_9700_2m_Noise_Blanker_Depth = { 22, 5, 1, 64 };
        private static int set_9700_2m_Noise_Blanker_Depth_Response_Length = 16;

        private static byte[] get_9700_70cm_Noise_Blanker_Depth = { 22, 5, 1, 64 };
        private static int get_9700_70cm_Noise_Blanker_Depth_Response_Length = 16;

        private static byte[] set_9700_70cm_Noise_Blanker_Depth = { 22, 5, 1, 64 };
        private static int set_9700_70cm_Noise_Blanker_Depth_Response_Length = 16;

        private static byte[] get_9700_23cm_Noise_Blanker_Depth = { 22, 5, 1, 64 };
        private static int get_9700_23cm_Noise_Blanker_Depth_Response_Length = 16;

        private static byte[] set_9700_23cm_Noise_Blanker_Depth = { 22, 5, 1, 64 };
        private static int set_9700_23cm_Noise_Blanker_Depth_Response_Length = 16;

        private static byte[] get_9700_2m_Noise_Blanker_Width = { 22, 5, 1, 64 };
        private static int get_9700_2m_Noise_Blanker_Width_Response_Length = 16;

        private static byte[] set_9700_2m_Noise_Blanker_Width = { 22, 5, 1, 64 };
        private static int set_9700_2m_Noise_Blanker_Width_Response_Length = 16;

        private static byte[] get_9700_70cm_Noise_Blanker_Width = { 22, 5, 1, 64 };
        private static int get_9700_70cm_Noise_Blanker_Width_Response_Length = 16;

        private static byte[] set_9700_70cm_Noise_Blanker_Width = { 22, 5, 1, 64 };
        private static int set_9700_70cm_Noise_Blanker_Width_Response_Length = 16;

        private static byte[] get_9700_23cm_Noise_Blanker_Width = { 22, 5, 1, 64 };
        private static int get_9700_23cm_Noise_Blanker_Width_Response_Length = 16;

        private static byte[] set_9700_23cm_Noise_Blanker_Width = { 22, 5, 1, 64 };
        private static int set_9700_23cm_Noise_Blanker_Width_Response_Length = 16;

        private static byte[] get_Selected_Radio = { 19, 0, 64 };
        private static int get_Selected_Radio_Response_Length = 16;

        private static byte[] set_9700_Satellite_Memory = { 7, 2, 64 };
        private static int set_9700_Satellite_Memory_Response_Length = 16;

        /// <summary>
        /// The coarse and fine programmed-scan starts are identical, 14 1 161 253 253 64.
        /// </summary>
        private static byte[] set_Course_Programmed_Scan_Start = { 14, 1, 161, 253, 253, 64 };
        private static int set_Course_Programmed_Scan_Start_Response_Length = 16;

        private static byte[] set_Fine_Programmed_Scan_Start = { 14, 1, 161, 253, 253, 64 };
        private static int set_Fine_Programmed_Scan_Start_Response_Length = 16;

        //All these should be 14 in theory but the IC-705 doesn't seem to play well with that
        private static byte[] set_Scan_Stop = { 14, 253, 64 };
        private static int set_Scan_Stop_Response_Length = 16;

        private static byte[] set_Memory_Scan_Start = { 14, 35, 1, 64 };
        private static int set_Memory_Scan_Start_Response_Length = 16;

        private static byte[] set_Scan_Speed = { 14, 16, 1, 64 };
        private static int set_Scan_Speed_Response_Length = 16;

        private static byte[] set_Scan_Resume = { 14, 210, 1, 64 };
        private static int set_Scan_Resume_Response_Length = 16;

        //This one may be ok...
        private static byte[] set_Course_Frequency_Scan_Start = { 14, 1, 161, 253, 64 };
        private static int set_Course_Frequency_Scan_Start_Response_Length = 16;

        //This one is not ok and might need to be two commands (freq span and freq scan/campaign start)

        ////Channels: 1; Scan Type: Frequency; Course Frequency: 1: 54 000 000; Fine Frequency: 1: 25 000. 0x0e 0x01 0xa1 0xfd 0xfd 53000000 0xa0 0x25 0x00 0x00 0x00 (4 Bytes)
        ////Channels: 1; Scan Type: Frequency; Course Frequency: 1: 53 000 000; Fine Frequency: 1: 75 000. 0x0e 0x01 0xa1 0xfd 0xfd 53000000 0xa0 0xFD
        ////Channels: 1; Scan Type: Frequency; Course Frequency: 1: 1 296 000 000; Fine Frequency: 1: 25 000. //0x0e 0x01 0xa1 0xfd 0xfd 128 60 000 0x00 0xfd
        ////IC 7300 So there it is buggy - see echo 003002 instead of sth like 0.01 freq here(E0,94,27,11,01,00,03,00,00,02,FD) 0x0e 0x01 0xa1 0xfd 0xfd 0x301 0x20 in command set.
        private static byte[] set_Fine_Frequency_Scan_Start = { 14, 1, 161 }; //Weird stuff......; 83CE: Hz Channels Start Fine, 0x01 0xA1, 81CF
        private static int set_Fine_Frequency_Scan_Start_Response_Length = 16;

        //I don't see this one described in the documentation. My notes say checks width and type of span, also says SPAN BAG.....
        private static byte[] set_Frequency_Scan_Span = { 15, 4, 161, 253 }; //Data Sent to Radio = FE FE 94 E0 0F 04 A1 FD FD FD;, 0x1e 0x04 0xa1 0xfd 80FF Hz
        private static int set_Frequency_Scan_Span_Response_Length = 16;

        private static byte[] get_acc_usb_out_select = { 26, 13, 1, 64 };
        private static int get_acc_usb_out_select_Response_Length = 16;

        /// <summary>
        /// Each select setter drops the trailing 64 that its getter has, leaving room for the
        /// chosen value byte.
        /// </summary>
        private static byte[] set_acc_usb_out_select = { 26, 13, 1 };
        private static int set_acc_usb_out_select_Response_Length = 16;

        private static byte[] get_usb_out_select = { 26, 13, 2, 64 };
        private static int get_usb_out_select_Response_Length = 16;

        private static byte[] set_usb_out_select = { 26, 13, 2 };
        private static int set_usb_out_select_Response_Length = 16;

        private static byte[] get_acc_out_select = { 26, 13, 3, 64 };
        private static int get_acc_out_select_Response_Length = 16;

        private static byte[] set_acc_out_select = { 26, 13, 3 };
        private static int set_acc_out_select_Response_Length = 16;

        private static byte[] get_acc_usb_if_out_level = { 26, 12, 1, 64 };
        private static int get_acc_usb_if_out_level_Response_Length = 16;

        private static byte[] set_acc_usb_if_out_level = { 26, 12, 1, 64 };
        private static int set_acc_usb_if_out_level_Response_Length = 16;

        private static byte[] get_usb_if_out_level = { 26, 12, 2, 64 };

        private static int get_usb_if_out_level_Response_Length = 16;

        private static byte[] set_usb_if_out_level = { 26, 12, 2, 64 };
        private static int set_usb_if_out_level_Response_Length = 16;

        private static byte[] get_acc_if_out_level = { 26, 12, 3, 64 };
        private static int get_acc_if_out_level_Response_Length = 16;

        private static byte[] set_acc_if_out_level = { 26, 12, 3, 64 };
        private static int set_acc_if_out_level_Response_Length = 16;

        private static byte[] get_usb_af_beep_out_select = { 26, 13 };
        private static int get_usb_af_beep_out_select_select_Response_Length = 16;

        private static byte[] set_usb_af_beep_out_select = { 26, 13 };
        private static int set_usb_af_beep_out_select_Response_Length = 16;

        private static byte[] get_side_tone_level = { 20, 9, 64 };
        private static int get_side_tone_level_Response_Length = 16;

        private static byte[] set_side_tone_level = { 20, 9, 64 };
        private static int set_side_tone_level_Response_Length = 16;

        /// <summary>
        /// Sets trackingOn to the same value as the argument; true turns main/sub band tracking on
        /// and false turns it off. Calling it twice with the same value leaves the state unchanged.
        /// </summary>
        public static void SetTracking ( bool tracking)
        {
            if (tracking == true)
            {
                IcomBackEnd.trackingOn = true;
            }

            else
            {
                IcomBackEnd.trackingOn = false;
            }
        }




    }

    

}
