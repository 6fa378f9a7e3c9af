using Mitov;
using Mitov.InstrumentLab;
using Mitov.PlotLab;
using Mitov.SignalLab;
using System;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace WelveTor
{
    partial class IcomRadios
    {
        //================================================================
        // ID-4100A specific commands
        //================================================================

        //================================================================
        // COMMON CI-V COMMANDS
        //================================================================

        // Each radio has a unique response and for some commands, the length of the response is not sychronous

        //==============================================================================================================
        // Power commands
        //==============================================================================================================
        // Power ON (échappement en mode Satellite . Vois doc sat)
        private byte[] get_Power_On =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x18, 0xFD };
        /// <summary>
        /// Each *_Response_Length field is set nowhere in this part of the class. It holds the byte
        /// count expected back for its command, because the reply length differs by radio and by
        /// command.
        /// </summary>
        private int get_Power_On_Response_Length;

        /// <summary>
        /// This frame is complete and can be sent as is. It starts with the two-byte 0xFE preamble
        /// and ends with the 0xFD terminator, as every CI-V frame must. Byte 4 is the command and
        /// byte 5 carries the data.
        /// </summary>
        public byte[] set_Power_On =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x18, 0x01, 0xFD };
        private int set_Power_On_Response_Length;

        //==============================================================================================================
        // RAZ VFO_A or VFO_B    Add configuration points 00=VFOA; 01=VFOB
        //==============================================================================================================
        private byte[] set_VFO_A =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0x00, 0xFD };
        private int set_VFO_A_Response_Length;

        /// <summary>
        /// Subcommand 0x01 selects VFO B, and 0x00 in set_VFO_A selects VFO A.
        /// </summary>
        private byte[] set_VFO_B =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0x01, 0xFD };
        private int set_VFO_B_Response_Length;
        //==============================================================================================================
        // Enable Transceive mode
        //==============================================================================================================
        private byte[] get_Transceive_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x54, 0xFD };
        private int get_Transceive_Status_Response_Length;

        /// <summary>
        /// The 0x1A 0x05 frames address an extended setting through two further bytes (here 0x00
        /// 0x54). Data for a set goes after those two bytes, so this frame carries 0x01 in front of
        /// the terminator.
        /// </summary>
        public byte[] set_Transceive_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x54, 0x01, 0xFD };
        private int set_Transceive_Status_Response_Length;
        //==============================================================================================================

        // Get / Set Active VFO 
        //==============================================================================================================
        private byte[] get_Active_VFO =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x07, 0xD2, 0xFD };
        private int get_Active_VFO_Response_Length;

        /// <summary>
        /// Byte 6 holds the selected VFO, either 00 or 01, as the trailing comment gives. Overwrite
        /// that byte in place and leave 0xFD last.
        /// </summary>
        public byte[] set_Active_VFO =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xD2, 0x00, 0xFD };       //  VFO  Man:00  Sub:01
        private int set_Active_VFO_Response_Length;

        //==============================================================================================================

        // Get / Set VFO mode VFO 
        //==============================================================================================================
        public static byte[] set_VFO_Mode =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x26, 0x00, 0x00, 0x01, 0x00, 0xFD };       //  VFO 0=Man. 1=Sub
        private static int set_VFO_Mode_Response_Length;

        //==============================================================================================================
        // Dual Watch command
        //==============================================================================================================
        public byte[] get_Dual_Watch =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x07, 0xC2, 0xFD };
        private int get_Dual_Watch_Response_Length;

        /// <summary>
        /// This frame has no terminator. The caller must append the value byte and then 0xFD before
        /// sending, or the radio waits for more data.
        /// </summary>
        public byte[] set_Dual_Watch =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xC2 };  // The value will be set using the set_value function
        private int set_Dual_Watch_Response_Length;
        //==============================================================================================================

        public byte[] get_Frequency =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x03, 0xFD };

        /// <summary>
        /// These bytes are the same as get_Mode_Filter. Both ask with command 0x04.
        /// </summary>
        public byte[] get_Mode =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x04, 0xFD };

        /// <summary>
        /// Sending select_Main_Band or select_Sub_Band changes which band later frequency and mode
        /// commands act on. Send it before the command meant for that band.
        /// </summary>
        public byte[] select_Main_Band =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xD0, 0xFD };
        public byte[] select_Sub_Band =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xD1, 0xFD };

        public byte[] get_Data_Mode_Filter =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x06, 0xFD };
        private int get_Data_Mode_Filter_Response_Length;

        /// <summary>
        /// This prefix takes a mode byte and a filter byte, in that order, and then 0xFD.
        /// </summary>
        public byte[] set_Data_Mode_Filter =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x06 };  // Add mode, data filter
        private int set_Data_Mode_Filter_Response_Length;

        //===================================================================
        // VFO and Memory Commands
        //===================================================================
        public byte[] get_VFO_A_Frequency =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x25, 0x00, 0xFD };
        private int get_VFO_A_Frequency_Response_Length;

        /// <summary>
        /// The caller must append the frequency as packed BCD and then 0xFD. In CI-V the digits are
        /// sent least significant pair first. For example, 145.500.000 Hz as five bytes is 0x00
        /// 0x00 0x50 0x45 0x01, followed by 0xFD.
        /// </summary>
        public byte[] set_VFO_A_Frequency =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x25, 0x00 }; //Send frequency BCD end, without final FD
        private int set_VFO_A_Frequency_Response_Length;

        public byte[] get_VFO_B_Frequency =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x25, 0x01, 0xFD };
        private int get_VFO_B_Frequency_Response_Length;

        /// <summary>
        /// This prefix follows the same rule as set_VFO_A_Frequency. Subcommand 0x01 picks the
        /// second VFO, and 0x00 picks the first.
        /// </summary>
        public byte[] set_VFO_B_Frequency =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x25, 0x01 }; //Send frequency BCD end, without final FD
        private int set_VFO_B_Frequency_Response_Length;

        public byte[] get_Transmit_Frequency =      // Used in split mode && In TX ==> RX Frequency (transmitter frequency)
        { 0xFE, 0xFE, 0x01, 0xE0, 0x25, 0x11, 0xFD };
        private int get_Transmit_Frequency_Response_Length;

        /// <summary>
        /// Subcommand 0x11 targets the frequency used in split operation. Append BCD digits and
        /// 0xFD exactly as for the VFO frequency setters.
        /// </summary>
        public byte[] set_Transmit_Frequency =   // Used in split mode  ==> TX Frequency (RX Frequency)
        { 0xFE, 0xFE, 0xE0, 0x01, 0x25, 0x11 }; //Send frequency BCD end, without final FD
        private int set_Transmit_Frequency_Response_Length;

        //===================================================================
        public byte[] get_Mode_Filter =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x04, 0xFD };
        private int get_Mode_Filter_Response_Length;

        /// <summary>
        /// This frame ends at the command byte. Append mode, then filter, then 0xFD. If the filter
        /// byte is left out, the radio treats the frame as a mode-only set, as set_Mode does.
        /// </summary>
        public byte[] set_Mode_Filter =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x06 }; //Send Mode, Filter (byte1: Mode byte2: Filter)without final FD
        private int set_Mode_Filter_Response_Length;

        /// <summary>
        /// set_Mode shares its bytes with set_Mode_Filter. The two differ only in how many data
        /// bytes the caller appends before 0xFD.
        /// </summary>
        private byte[] set_Mode =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x06 }; //Send Mode (2eme byte) without Filter and Add FD
        private int set_Mode_Response_Length;
        //===================================================================



        //===================================================================
        // METER REQUESTS
        //===================================================================

        //===================================================================
        // S-Meter
        //===================================================================
        private byte[] get_RFGain =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x02, 0xFD };
        private int get_RFGain_Response_Length;

        /// <summary>
        /// Level commands under 0x14 take a two-byte BCD value from 0000 to 0255. For example,
        /// level 128 is sent as 0x01 0x28 and level 255 as 0x02 0x55, then 0xFD. A plain binary
        /// 0x80 would be read as a different number.
        /// </summary>
        public byte[] set_RFGain =     // Rx. Main => 7 Sub : 70 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x02 };     // 0000....0255 Return: FB return to normal (not show "CIV TRANSCEIVE" only) 
        private int set_RFGain_Response_Length;

        private byte[] get_Antenna =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x12, 0xFD };
        private int get_Antenna_Response_Length;

        /// <summary>
        /// Byte 5 already holds antenna 0. Replace that byte with the antenna index, then append
        /// 0xFD.
        /// </summary>
        public byte[] set_Antenna =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x12, 0x00 };  //  0:ANT1 1:ANT2 2:ANT3 3:ANT4
        private int set_Antenna_Response_Length;

        /// <summary>
        /// get_RX_Antenna and get_RX_Antenna_IO carry the same bytes. A reply cannot show which of
        /// the two fields asked for it.
        /// </summary>
        private byte[] get_RX_Antenna =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x12, 0x01, 0xFD };    // Return. Main => 7 Sub : 70
        private int get_RX_Antenna_Response_Length;

        private byte[] get_RX_Antenna_IO =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x12, 0x01, 0xFD };
        private int get_RX_Antenna_IO_Response_Length;

        public byte[] set_RX_Antenna_IO =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x12, 0x01, 0x00, 0xFD };  //  0:OFF 1:ON
        private int set_RX_Antenna_IO_Response_Length;

        private byte[] get_Attenuator =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x11, 0xFD };
        private int get_Attenuator_Response_Length;

        /// <summary>
        /// Byte 5 holds the attenuator step. Replace it in place and append 0xFD.
        /// </summary>
        public byte[] set_Attenuator =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x11, 0x00 }; //  0dB 9dB 18dB 36dB
        private int set_Attenuator_Response_Length;

        private byte[] get_Preamp =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x02, 0xFD };
        private int get_Preamp_Response_Length;

        /// <summary>
        /// The preamp state goes in byte 6, which is set to 0x00 here. The frame still needs 0xFD
        /// appended.
        /// </summary>
        public byte[] set_Preamp =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x02, 0x00 };    // Sub=70 Data 00: Preamp1 ON 01 Preamp2 ON
        private int set_Preamp_Response_Length;

        private byte[] get_Squelch =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x03, 0xFD };    // Data => Returned data: Main=7 Sub=70 MD=0/4/7 or 3/8/B
        private int get_Squelch_Response_Length;

        /// <summary>
        /// Append the squelch level as two BCD bytes, from 0000 to 0255, then 0xFD.
        /// </summary>
        public byte[] set_Squelch =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x03 }; // Sub => Returned data: Main=7 Sub=70 MD=0/4/7 or 3/8/B
        private int set_Squelch_Response_Length;

        //===================================================================
        // OPERATION
        //===================================================================           
        // Power meter A VFO Relative threshold and "bargraph" avec color
        // Squelch Off --- 0%  Open: Bargraph: half red
        // Squelch On  value % : bargraph red
        //===================================================================
        private byte[] get_S_Meter_VFO_A = //"Status" du bargraph
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x02, 0xFD };
        private int get_S_Meter_VFO_ResponseLength;

        /// <summary>
        /// This prefix holds no data and no terminator. Both must be appended before it can be
        /// sent.
        /// </summary>
        public byte[] set_S_Meter = // "value" bargraph  (Data sur 2 bytes 0000...0255)
        { 0xFE, 0xFE, 0xE0, 0x01, 0x15, 0x02 }; 
        //===================================================================

        private byte[] get_PO_Meter_Reading =           // Forward Power 
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x11, 0xFD };
        private int get_PO_Meter_Reading_ResponseLength;

        public byte[] set_PO_Meter =                      // Show PO Meter 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x15, 0x11 };
        //===================================================================

        private byte[] get_SWR_Meter_Reading =           // SWR Meter Reading
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x12, 0xFD };
        private int get_SWR_Meter_Reading_ResponseLength;
        //===================================================================

        private byte[] get_ALC_Meter_Reading =          // ALC Meter Reading
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x13, 0xFD };
        private int get_ALC_Meter_Reading_ResponseLength;
        //===================================================================

        private byte[] get_Comp_Meter_Reading =          // COMP Meter Reading
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x14, 0xFD };
        private int get_Comp_Meter_Reading_ResponseLength;

        public byte[] set_Comp_Meter =                  // Compression Meter ALC Meter 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x15, 0x14 };
        //===================================================================

        private byte[] get_VDD_Meter_Reading =          // VDD(Power Supply Voltage) Meter Reading
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x15, 0xFD };
        private int get_VDD_Meter_Reading_ResponseLength;

        public byte[] set_VDD_Meter =                   // Show VDD Meter
        { 0xFE, 0xFE, 0xE0, 0x01, 0x15, 0x15 };
        //===================================================================

        private byte[] get_Overflow_Status =            //Overflow status or Response
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x92, 0xFD };
        private int get_Overflow_Status_Response_Length;

        /// <summary>
        /// In this frame byte 3 is 0x00, while the other set frames in this class have 0x01 there.
        /// Byte 8 is the overflow flag.
        /// </summary>
        public byte[] set_Overflow_Status =
        { 0xFE, 0xFE, 0xE0, 0x00, 0x1A, 0x05, 0x00, 0x92, 0x00, 0xFD }; // Add Overflow status 00=not overflow or rear of 01=overflow

        //Response    
        /*00	Main	OFF	-----
            01	Main	ON	-----
            02	Sub	OFF	-----
            03	Sub	ON	*/
        private int set_Overflow_Status_Response_Length;

        //===================================================================
        // ID Meter  Meter Reading
        //===================================================================
        private byte[] get_ID_Meter_Reading =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x16, 0xFD };
        private int get_ID_Meter_Reading_ResponseLength;

        public byte[] set_ID_Meter =                    // Show ID Meter
        { 0xFE, 0xFE, 0xE0, 0x01, 0x15, 0x16 };

        //===================================================================  
        //Drive gain                                // Makes no sen 4100A. "Should" be OK for others
        //===================================================================
        private byte[] get_Drive_Gain =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x0A, 0xFD };
        private int get_Drive_Gain_Response_Length;

        /// <summary>
        /// These bytes match set_RF_Power, and get_Drive_Gain matches get_RF_Power. Drive gain and
        /// RF power reach the same radio setting.
        /// </summary>
        public byte[] set_Drive_Gain =                    // Rx. Main => 7 Sub : 70 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x0A };      // 0000....0255 Return: FB return to normal (not show "CIV TRANSCEIVE" only) 
        private int set_Drive_Gain_Response_Length;
        //===========================================================================
        private byte[] get_VFO_A_Volume =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x01, 0xFD };
        private int get_VFO_A_Volume_Response_Length;

        public byte[] set_VFO_A_Volume =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x01 };
        private int set_VFO_A_Volume_Response_Length;
        //===========================================================================
        private byte[] get_Transceiver_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1C, 0x00, 0xFD };
        private int get_Transceiver_Status_Response_Length;

        /// <summary>
        /// Byte 6 is the state byte, preset to 0x01 in this frame.
        /// </summary>
        public byte[] set_Transceiver_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1C, 0x00, 0x01, 0xFD };  // Ant scop 00=Tx 01=Rx
        private int set_Transceiver_Status_Response_Length;
        //===========================================================================

        private byte[] get_AGC =                                    // sub == 70 (main 7)
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x12, 0xFD };
        private int get_AGC_Response_Length;

        /// <summary>
        /// Byte 6 selects the AGC speed using the values 01 to 04 listed on the right. Replace it
        /// and append 0xFD.
        /// </summary>
        public byte[] set_AGC =                               // Can be done only ID-4100A Set AGC parameter sub = 70
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x12, 0x01 };      // 01=FAST, 02=MID, 03=SLOW, 04=SSB-M
        private int set_AGC_Response_Length;
        //===========================================================================

        private byte[] get_AGC_TC =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x30, 0xFD };
        private int get_AGC_TC_Response_Length;

        /// <summary>
        /// This extended frame already holds a data byte of 0x00 but no terminator. Overwrite byte
        /// 8 and append 0xFD.
        /// </summary>
        public byte[] set_AGC_TC =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x30, 0x00 };
        private int set_AGC_TC_Response_Length;
        //===========================================================================

        private byte[] get_Noise_Blanker =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x22, 0xFD };
        private int get_Noise_Blanker_Response_Length;

        public byte[] set_Noise_Blanker =                       // Can be done 8910
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x22, 0x01 };
        private int set_Noise_Blanker_Response_Length;
        //===========================================================================

        private byte[] get_Noise_Blanker_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x12, 0xFD };
        private int get_Noise_Blanker_Level_Response_Length;

        public byte[] set_Noise_Blanker_Level =                        // Can be done 8910
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x12 };
        private int set_Noise_Blanker_Level_Response_Length;
        //===========================================================================

        private byte[] get_Noise_Depth_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x82, 0xFD };
        private int get_Noise_Depth_Level_Response_Length;             // Con be done 8710

        /// <summary>
        /// Append the depth value and 0xFD after the two extended-setting bytes 0x00 0x82.
        /// </summary>
        public byte[] set_Noise_Depth_Level =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x82 };
        private int set_Noise_Depth_Level_Response_Length;
        //===========================================================================

        private byte[] get_Noise_Width_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x83, 0xFD };
        private int get_Noise_Width_Level_Response_Length;           // Can be done 8710

        public byte[] set_Noise_Width_Level =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x83 };
        private int set_Noise_Width_Level_Response_Length;
        //===========================================================================

        private byte[] get_Noise_Reduction =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x40, 0xFD };
        private int get_Noise_Reduction_Response_Length;             // Can be done 8910

        /// <summary>
        /// Byte 6 is an on/off value, 0x00 for off. The frame still lacks 0xFD.
        /// </summary>
        public byte[] set_Noise_Reduction =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x40, 0x00 };
        private int set_Noise_Reduction_Response_Length;
        //===========================================================================

        private byte[] get_Noise_Reduction_Level =                       // Can be done 8710
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x06, 0xFD };    // Data replay from 1...13
        private int get_Noise_Reduction_Level_Response_Length;

        /// <summary>
        /// The reply range noted above is 1 to 13, but the send range is written as the full BCD
        /// 0000 to 0255. Map between the two scales before sending.
        /// </summary>
        public byte[] set_Noise_Reduction_Level =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x06 };   // BCD 0000 ... 0255
        private int set_Noise_Reduction_Level_Response_Length;
        //===========================================================================

        private byte[] get_Auto_Notch =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x41, 0xFD };
        private int get_Auto_Notch_Response_Length;                     // Can be done 8910

        public byte[] set_Auto_Notch =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x41, 0x00 };
        private int set_Auto_Notch_Response_Length;
        //===========================================================================

        private byte[] get_RF_Power =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x0A, 0xFD };    // Can be done 8910
        private int get_RF_Power_Response_Length;

        public byte[] set_RF_Power =      // Rx. Main => 7 Sub : 70 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x0A };    // 0000....0255 Return: FB return to normal (not show "CIV TRANSCEIVE" only) 
        private int set_RF_Power_Response_Length;
        //===========================================================================

        private byte[] get_Mic_Gain =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x0B, 0xFD };    // Can be done 8710 & 8910
        private int get_Mic_Gain_Response_Length;

        public byte[] set_Mic_Gain =                             // Can be done 8710 & 8910
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x0B };            // Rx. Main => 7 Sub : 70  BCD 0000 ... 0255
        private int set_Mic_Gain_Response_Length;
        //===========================================================================

        private byte[] get_Monitor_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x15, 0xFD };    // Can be done 8710 & 8910
        private int get_Monitor_Level_Response_Length;

        public byte[] set_Monitor_Level =                  // BCD 0000 ... 0255
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x15 };    // CH 000 ... 013 "Request command 8710! 8910 "OK" 
        private int set_Monitor_Level_Response_Length;
        //===========================================================================

        private byte[] get_Monitor_Status =               // Can be done 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x57, 0xFD };
        private int get_Monitor_Status_Response_Length;

        /// <summary>
        /// Byte 8 is 0x00 for off or 0x01 for on, and 0xFD must follow it.
        /// </summary>
        public byte[] set_Monitor_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x57, 0x00 };  // 1C  57h   00h =OFF, 01h =ON 
        private int set_Monitor_Status_Response_Length;
        //===========================================================================

        private byte[] get_VOX_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x46, 0xFD };
        private int get_VOX_Status_Response_Length;

        public byte[] set_VOX_Status =                            // Can be done 8910
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x46, 0x00 };
        private int set_VOX_Status_Response_Length;
        //===========================================================================

        private byte[] get_VOX_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x16, 0xFD };
        private int get_VOX_Level_Response_Length;

        public byte[] set_VOX_Level =                            // Can be done 8910
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x16 };         // Data BCD: 0000...0255
        private int set_VOX_Level_Response_Length;
        //===========================================================================

        private byte[] get_Anti_VOX_Level =                     // Can be done 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x50, 0xFD };
        private int get_Anti_VOX_Level_Response_Length;

        public byte[] set_Anti_VOX_Level =           // Level: Setting range 0255
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x50 };    // BCD: 0000...0255
        private int set_Anti_VOX_Level_Response_Length;
        //===========================================================================

        private byte[] get_VOX_Voice_Delay =                        // Can be done 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x51, 0xFD };
        private int get_VOX_Voice_Delay_Response_Length;

        /// <summary>
        /// The delay is one BCD byte from 01 to 20, at 0.13 s a step by the given ends. For
        /// example, 10 gives 1.30 s, sent as 0x10 and not 0x0A.
        /// </summary>
        public byte[] set_VOX_Voice_Delay =       // VOX Voice Delay Setting range 01=0.26 ... 20=2.60 s
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x51 };        // BCD: 01...20
        private int set_VOX_Voice_Delay_Response_Length;
        //===========================================================================

        private byte[] get_VOX_Delay =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x52, 0xFD };   // Can be done 8910
        private int get_VOX_Delay_Response_Length;

        /// <summary>
        /// This is one BCD byte from 00 to 30, in 0.1 s steps. For example, 1.5 s is sent as 0x15.
        /// </summary>
        public byte[] set_VOX_Delay =        // VOX Delay Time Setting range 00=0.0 ... 30=3.0 s
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x52 };    // BCD: 00...30
        private int set_VOX_Delay_Response_Length;
        //===========================================================================

        private byte[] get_Compression_Level =                       // Can be done 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x0E, 0xFD };
        private int get_Compression_Level_Response_Length;

        public byte[] set_Compression_Level =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x0E };     // BCD: 0000...0255
        private int set_Compression_Level_Response_Length;
        //===========================================================================

        private byte[] get_Compression_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x44, 0xFD };        // Can be done 8910
        private int get_Compression_Status_Response_Length;

        public byte[] set_Compression_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x44, 0x00 };
        private int set_Compression_Status_Response_Length;
        //===========================================================================

        private byte[] get_Tuner_Status =                        // Can be done 8710 8910                         
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1C, 0x01, 0xFD };
        private int get_Tuner_Status_Response_Length;

        /// <summary>
        /// Byte 6 holds the tuner state. It only acts when a tuner option is fitted, per the
        /// comment to the right.
        /// </summary>
        public byte[] set_Tuner_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1C, 0x01, 0x00 }; //  Setpoint ID-4100A only _AUTO .Tuner Tuner option must be installed to the unit.
        private int set_Tuner_Status_Response_Length;

        //===========================================================================

        private byte[] get_Speech_Compressor =                    // Can be done 8710 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x04, 0xFD };
        private int get_Speech_Compressor_Response_Length;

        private byte[] set_Speech_Compressor =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x04 };    //  00=off / 01=on
        private int set_Speech_Compressor_Response_Length;
        //===========================================================================

        private byte[] get_Moni =                                           // Can done 4100 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x03, 0xFD };
        private int get_Moni_Response_Length;

        /// <summary>
        /// Byte 8 holds the data byte, preset to 0x00. Overwrite it in place and leave 0xFD last.
        /// </summary>
        private byte[] set_Moni =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x03, 0x00, 0xFD };
        private int set_Moni_Response_Length;
        //===========================================================================

        private byte[] set_Swap_VFO =                    // VFO operation to swap the frequencies between the VFO A and B.
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xB0, 0xFD };
        private int set_Swap_VFO_Response_Length;
        //===========================================================================

        private byte[] set_Copy_VFO =                     //VFO A/B
        { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xA0 };
        private int set_Copy_VFO_Response_Length;
        //===========================================================================

        public byte[] get_Split =                      //Split Operation
        { 0xFE, 0xFE, 0x01, 0xE0, 0x0F, 0xFD };  //Request Response 00 = split :OFF, 01=split ON
        private int get_Split_Response_Length;

        /// <summary>
        /// Byte 5 is the split flag, 00 for off or 01 for on. Overwrite it and append 0xFD.
        /// </summary>
        public byte[] set_Split =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x0F, 0x00 }; // 00 = split :OFF, 01=split ON
        private int set_Split_Response_Length;
        //===========================================================================

        private byte[] get_IP_Status =                    // Can be done 8710 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x36, 0xFD };
        private int get_IP_Status_Response_Length;

        public byte[] set_IP_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x36 };
        private int set_IP_Status_Response_Length;
        //===========================================================================

        public byte[] get_RIT_Status =                      // Main only
        { 0xFE, 0xFE, 0x01, 0xE0, 0x21, 0x00, 0xFD };
        private int get_RIT_Status_Response_Length;

        /// <summary>
        /// Append 00 or 01 and then 0xFD.
        /// </summary>
        public byte[] set_RIT_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x21, 0x00 };     // 00 = off, 01 = RIT on
        private int set_RIT_Status_Response_Length;
        //===========================================================================

        private byte[] get_XIT_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x21, 0x01, 0xFD };
        private int get_XIT_Status_Response_Length;

        /// <summary>
        /// Append 00 or 01 and then 0xFD, as for set_RIT_Status.
        /// </summary>
        public byte[] set_XIT_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x21, 0x01 };    // Matches with set_RIT_Status and 70h and 71h set to ON
        private int set_XIT_Status_Response_Length;
        //===========================================================================

        private byte[] get_IT_Frequency =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x21, 0x02, 0xFD };
        private int get_IT_Frequency_Response_Length;

        /// <summary>
        /// The offset is sent as BCD digits followed by a sign byte and then 0xFD. The range is
        /// limited to ±0.9999 kHz.
        /// </summary>
        public byte[] set_IT_Frequency =                 //  freq = -0.9999...0.9999 kHz 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x21, 0x02 };     //  9999...0000kHz 
        private int set_IT_Frequency_Response_Length;
        //===========================================================================

        private byte[] get_Break_In =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x47, 0xFD };
        private int get_Break_In_Response_Length;

        /// <summary>
        /// Append the break-in mode, 001 for semi or 002 for full, and then 0xFD.
        /// </summary>
        public byte[] set_Break_In =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x47 };  // Add data 001 = semi break-in /002 = full break in (QSK)
        private int set_Break_In_Response_Length;
        //===========================================================================

        private byte[] get_Break_In_Delay =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x34, 0xFD };
        private int get_Break_In_Delay_Response_Length;

        /// <summary>
        /// Append one BCD byte from 00 to 13 and then 0xFD.
        /// </summary>
        private byte[] set_Break_In_Delay =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x34 };      //  Data value=00...13 
        private int set_Break_In_Delay_Response_Length;
        //===========================================================================

        private byte[] get_Manual_Notch =                   // 4100 product without NTCH response 
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x49, 0xFD };
        private int get_Manual_Notch_Response_Length;

        public byte[] set_Manual_Notch =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x49 };
        private int set_Manual_Notch_Response_Length;
        //===========================================================================

        private byte[] get_Manual_Notch_Level =        // Set Manual Notch Pass Frequencies 
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x0D, 0xFD };
        private int get_Manual_Notch_Level_Response_Length;

        public byte[] set_Manual_Notch_Level =                       // data BCD 0000...0255
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x0D };
        private int set_Manual_Notch_Level_Response_Length;
        //===========================================================================

        private byte[] get_Manual_Notch_Width =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x61, 0xFD };
        private int get_Manual_Notch_Width_Response_Length;

        /// <summary>
        /// The width value goes after the extended-setting bytes 0x00 0x61 and before 0xFD.
        /// </summary>
        public byte[] set_Manual_Notch_Width =                             // Set Manual Notch Pass Frequencies 
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x61 };    // Set > (hex) replay 00 (), 01,02,04 is. 00 Wide, the other Mid 01 and 02 Narrow.
        private int set_Manual_Notch_Width_Response_Length;  // 6/8 replay is same with internal menu 10f1(CW);2(RTTYweak);3(Cntr);4(Spec)
        //===========================================================================

        private byte[] get_IF_Filter_Width =                   // Selected IF Filter when used on Mode Filter as size selection
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x03, 0xFD };
        private int get_IF_Filter_Width_Response_Length;

        public byte[] set_IF_Filter_Width =                    // Mode   FIL
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x03 };    // LSB          1
        private int set_IF_Filter_Width_Response_Length;     // USB          1
        //===========================================================================

        private byte[] get_IF_Filter_Type =                      // Selected IFF Filter when used on Mode Filter as FIL1, FIL2 or FIL3
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x31, 0xFD };// Some modes do have only 2 filters!
        private int get_IF_Filter_Type_Response_Length;

        /// <summary>
        /// Some modes offer only two of the three filters. Sending 02 in such a mode can draw a
        /// rejection from the radio.
        /// </summary>
        public byte[] set_IF_Filter_Type =                   // Set > (hex) send 00;01;02 = can have 1 to 3 pcs filters!
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x31 }; // Set > (hex) Mode: CW=3; RTTY=4 Pacter=8
        private int set_IF_Filter_Type_Response_Length;    // Mode CW 8X5zone Internal menu: (10f6=zone; 10f0=s-type)
        //===========================================================================

        private byte[] get_CW_Speed =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x0C, 0xFD };
        private int get_CW_Speed_Response_Length;

        /// <summary>
        /// The two BCD bytes from 0000 to 0255 span 6 to 48 wpm. For example, 0x01 0x28, which is
        /// 128, gives about 6 + 128 × 42 / 255 ≈ 27 wpm.
        /// </summary>
        public byte[] set_CW_Speed =            // Data sent in BCD 0000....0255 = 6wpm....48wpm
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x0C };
        private int set_CW_Speed_Response_Length;
        //===========================================================================

        private byte[] get_CW_Pitch =                                // CW Pitch Data replay BCD 0000...0255=300Hz...900Hz.
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x09, 0xFD };
        private int get_CW_Pitch_Response_Length;

        /// <summary>
        /// The two BCD bytes from 0000 to 0255 span 300 to 900 Hz. For example, 0x01 0x28 gives
        /// about 300 + 128 × 600 / 255 ≈ 601 Hz.
        /// </summary>
        public byte[] set_CW_Pitch =                      // CW Pitch Data set BCD0000...0255 =300Hz...900Hz.
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x09 };
        private int set_CW_Pitch_Response_Length;
        //===========================================================================

        private byte[] get_APF_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x32, 0xFD };
        private int get_APF_Status_Response_Length;

        public byte[] set_APF_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x32 };
        private int set_APF_Status_Response_Length;
        //===========================================================================

        private byte[] get_APF_Type =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x73, 0xFD };
        private int get_APF_Type_Response_Length;

        /// <summary>
        /// Append the type value and then 0xFD.
        /// </summary>
        public byte[] set_APF_Type =                           // Data 00 narrow, 01 Center, 02 Wide. TX: Data:04 tone setting,05 AFT REQ
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x73 };
        private int set_APF_Type_Response_Length;
        //===========================================================================

        private byte[] get_APF_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x74, 0xFD };
        private int get_APF_Level_Response_Length;

        public byte[] set_APF_Level =                   // APF Level  Data BCD 0000...0255
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x74 };
        private int set_APF_Level_Response_Length;
        //===========================================================================

        private byte[] get_APF_Position =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x14, 0x08, 0xFD };
        private int get_APF_Position_Response_Length;

        public byte[] set_APF_Position =                  // APF Position  Data BCD 0000..0255
        { 0xFE, 0xFE, 0xE0, 0x01, 0x14, 0x08 };
        private int set_APF_Position_Response_Length;
        //===========================================================================

        //===========================================================================
        // ***** 9700 & 8710 ***** 91/92h  Search for "Noise Blanker 2"

        private byte[] get_Digi_Sel =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x4E, 0xFD };    // Only 7 subset return value
        private int get_Digi_Sel_Response_Length;

        public byte[] set_Digi_Sel =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x4E };
        private int set_Digi_Sel_Response_Length;
        //===========================================================================

        private byte[] get_Digi_Sel_Level =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x01, 0x70, 0xFD };
        private int get_Digi_Sel_Level_Response_Length;

        /// <summary>
        /// Byte 8 holds the level, preset to 0x00. Overwrite it and append 0xFD.
        /// </summary>
        private byte[] set_Digi_Sel_Level =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x01, 0x70, 0x00 }; // DATE 0..255
        private int set_Digi_Sel_Level_Response_Length;
        //===========================================================================

        private byte[] get_Twin_Peak =    // 7 subset only 1st Filter Rx/TX ON = special commands
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x4F, 0xFD };
        private int get_Twin_Peak_Response_Length;

        public byte[] set_Twin_Peak =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x4F };
        private int set_Twin_Peak_Response_Length;
        //===========================================================================

        private byte[] get_Dial_Lock =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x50, 0xFD };
        private int get_Dial_Lock_Response_Length;

        public byte[] set_Dial_Lock =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x50 };
        private int set_Dial_Lock_Response_Length;
        //===========================================================================

        private byte[] get_DSP_IF_Filter_Type =              //  Response value: 01,02,03
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x01, 0x15, 0xFD };
        private int get_DSP_IF_Filter_Type_Response_Length; // Sets correct filter type for Mode. responses 01,02,03

        private byte[] set_DSP_IF_Filter_Type =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x01, 0x15 };
        private int set_DSP_IF_Filter_Type_Response_Length;  //  01,02,03
        //===========================================================================

        private byte[] get_Main_Sub_Tracking =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x51, 0xFD };
        private int get_Main_Sub_Tracking_Response_Length;

        private byte[] set_Main_Sub_Tracking =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x51 };
        private int set_Main_Sub_Tracking_Response_Length;
        //===========================================================================

        public byte[] get_PT_Outer =                // Main. Data out 01,07,15
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x60, 0xFD };    // 00=NOR, 01=RPT-A, 02=RPT- (=7MHz), 03=RPT+ (=7MHz), 10=SPLIT NOR
        private int get_PT_Outer_Response_Length;    // 08=SPLIT RPT-A, 09=SPLIT RPT- (=7MHz), 0A=SPLIT RPT+ (=+7MHz)

        /// <summary>
        /// The value bytes and 0xFD are appended by the caller. The ranges to the right depend on
        /// which mode is chosen.
        /// </summary>
        public byte[] set_PT_Outer =     // Data 00 ... FF means  Mode : 0 USB/LSB 1 CW 2 AM 3 FM 4 DV 7 WFM Shown CW_R is LSB
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x60 };     // Frequency Memory CH range 00...99       Split mode BCD 0000...9999
        private int set_PT_Outer_Response_Length;    //     DUPLEX BCD 0000...1000 (1 = 6.5M ... 1000 = 16.5M)

        /// <summary>
        /// Append the channel 00 to 99 as BCD and then 0xFD.
        /// </summary>
        public byte[] get_PT_Inner =                 // Can be done 8910
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x61, 0xFD };
        private int get_PT_Inner_Response_Length;

        public byte[] set_PT_Inner =            // CH 00...99
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x61 };
        private int set_PT_Inner_Response_Length;
        //===========================================================================

        private byte[] set_Band_Stack =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x01 };
        private int set_Band_Stack_Response_length;

        //===========================================================================
        //================================================================
        // Scope ID-4100 only commands
        //================================================================

        private byte[] set_Scope_Data_Output =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x27, 0x10 };
        private int set_Scope_Data_Output_Response_Length;

        private byte[] get_Scope_Span =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x27, 0x15, 0xFD };
        private int get_Scope_Span_Response_Length;

        private byte[] get_Scope_CF_Mode =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x27, 0x14, 0x00, 0xFD };
        private int get_Scope_CF_Mode_Response_Length;

        /// <summary>
        /// Byte 6 selects the center-frequency mode, 0 or 1. The frame still needs 0xFD.
        /// </summary>
        public byte[] set_Scope_CF_Mode =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x27, 0x14, 0x00 };       //   0=MODE1/2.5kHz   1=MODE2/10kHz
        private int set_Scope_CF_Mode_Response_Length;

        private byte[] get_Scope_Hold =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x27, 0x17, 0x00, 0xFD };
        private int get_Scope_Hold_Response_Length;

        public byte[] set_Scope_Hold =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x27, 0x17, 0x00 };      // 0=OFF 1=ON
        private int set_Scope_Hold_Response_Length;

        private byte[] get_Scope_Edge =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x27, 0x16, 0xFD };
        private int get_Scope_Edge_Response_Length;

        /// <summary>
        /// Byte 6 picks edge 0 to 3. Append 0xFD after it.
        /// </summary>
        public byte[] set_Scope_Edge =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x27, 0x16, 0x00 };       //   0=EDGE#1   1=EDGE#2   2=EDGE#3   3=EDGE#4
        private int set_Scope_Edge_Response_Length;

        //================================================================
        // Keyer Commands (CW Memories)
        //
        // The ID-4100A has 5 embedded CW memory messages.
        // Each "Memory" is able to contain a CW text message up to 50 characters long.
        // Each message can be recalled and sent out in CW as many times as the user desires.
        // The messages will be automatically sent using the current speed and sidetone frequency set for CW operations.
        //
        // Sending a keyer message will automatically unkey the rig after the message is sent.
        //
        //================================================================

        private byte[] get_Keyer_Memory =                     // Return: Data: BCD 20=keyer message 00...49 =memory location
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x00, 0xFD };    //         Return: Next 11 bytes =1 to 10 characters of the message (5)
        private int get_Keyer_Memory_Response_length;   //    could repeat many time send by PC   
        // 20 00 and then reply 20 +10x(00)
        // 20 01 and then reply 20 +10x(0x00(answer Done)
        private byte[] set_Keyer_Memory =                           //Add Data 00...04 = message 1...5.
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x00 };
        private int set_Keyer_Memory_Response_length;

        /// <summary>
        /// Append up to the character limit of text bytes and then 0xFD. The message ends at the
        /// terminator, so 0xFD cannot appear inside the text.
        /// </summary>
        private byte[] send_CW_Data =     // Text data 0x20,20,20,20,… (00 to 49 characters)
        { 0xFE, 0xFE, 0xE0, 0x01, 0x17 };      // 17 Send CW Next 30 bytes sent are taken as CW message data until FD => response with 17 + FE + ACK
        private int send_CW_Data_Response_Length;

        /// <summary>
        /// Unlike the other send frames, bytes 2 and 3 here are in the 0x01 0xE0 order that the get
        /// frames in this class use.
        /// </summary>
        private byte[] send_Voice =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x28, 0x00, 0x00, 0x01, 0xFD };
        private int send_Voice_Response_Length;
        //================================================================

        //================================================================
        // Frequency Memory commands
        //
        // The ID-4100A has 500 memory channels capable for storing 
        // information like mode, tone, TSL, D-star & callsigns.
        //
        // These channels can be quickly accessed and used by both 
        // the main and sub bands.
        //
        // If accessed by a channel number, the information
        // for the operation must first be read.
        //
        //================================================================
        private byte[] get_Frequency_Memory =                        // Data: 00...99 = memory location
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x02, 0x00, 0x00, 0xFD };
        /// <summary>
        /// Bytes 6 and 7 hold the memory channel. Overwrite them before sending.
        /// </summary>
        private int get_Frequency_Memory_Response_Length;

        /// <summary>
        /// Replace bytes 6 and 7 with the channel, append the data to be stored, and end with 0xFD.
        /// </summary>
        private byte[] set_Frequency_Memory =        // Add Data: 00...99 = memory location followed by information to be memorized
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x02, 0x00, 0x00 };
        private int set_Frequency_Memory_Response_Length;
        //================================================================

        private byte[] get_Repeater_Tone_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x42, 0xFD };    // select Subtone not repeater tone as done in ID-4100A
        private int get_Repeater_Tone_Status_Response_Length;

        /// <summary>
        /// Append 0 or 1 and then 0xFD.
        /// </summary>
        public byte[] set_Repeater_Tone_Status =   // send Subtone not repeater tone as done in ID-4100A
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x42 }; //Turn off = 0, on = 1
        private int set_Repeater_Tone_Status_Response_Length;
        //=================================================================

        private byte[] get_Repeater_Tone_Frequency =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1B, 0x00, 0xFD };
        private int get_Repeater_Tone_Frequency_Response_Length;

        /// <summary>
        /// Append the tone index from 00 to 49 and then 0xFD.
        /// </summary>
        public byte[] set_Repeater_Tone_Frequency =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1B, 0x00 };    // 00...49 = Frequency Index from Table 2 of CI-V document
        private int set_Repeater_Tone_Frequency_Response_Length;
        //=================================================================

        private byte[] get_TQSL_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x16, 0x43, 0xFD };
        private int get_TQSL_Status_Response_Length;

        public byte[] set_TQSL_Status =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x16, 0x43 };   // Turn off 0, on 1    
        private int set_TQSL_Status_Response_Length;
        //=================================================================

        private byte[] get_TQSL_Frequency =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1B, 0x01, 0xFD };
        private int get_TQSL_Frequency_Response_Length;

        /// <summary>
        /// Append the tone index from 00 to 49 and then 0xFD.
        /// </summary>
        public byte[] set_TQSL_Frequency =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1B, 0x01 };    // 00...49 = Frequency Index from Table 2 of CI-V document;
        private int set_TQSL_Frequency_Response_Length;
        //=================================================================

        private byte[] get_Keyer_Number_Style =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x90, 0xFD };
        private int get_Keyer_Number_Style_Response_Length;

        private byte[] set_Keyer_Number_Style =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x90 };       // Data: 0000...0002
        private int set_Keyer_Number_Style_Response_Length;
        //=================================================================

        private byte[] get_Keyer_Count_Trigger =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x91, 0xFD };
        private int get_Keyer_Count_Trigger_Response_Length;

        private byte[] set_Keyer_Count_Trigger =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x91 };    //Data: 00000001
        private int set_Keyer_Count_Trigger_Response_Length;
        //=================================================================

        private byte[] get_Keyer_Number =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x21, 0x04, 0x00, 0x00, 0xFD };
        private int get_Keyer_Number_Response_Length;

        /// <summary>
        /// Bytes 6 and 7 hold the number. Overwrite them and append 0xFD.
        /// </summary>
        private byte[] set_Keyer_Number =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x21, 0x04, 0x00, 0x00 };     // Data: 0000...0025
        private int set_Keyer_Number_Response_Length;
        //=================================================================

        private byte[] turn_Off_Echo =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x02, 0x00, 0xFD };
        private int turn_Off_Echo_Response_Length;
        //=================================================================

        private byte[] delete_Frequency_Memory =                    // Data: 00...01
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x00, 0x00, 0x02, 0x00, 0x00 };
        private int delete_Frequency_Memory_Response_Length;
        //=================================================================

        //================================================================
        // Satellite Memory commands ID-4100A manual page 32 & 33 Sattelite explanation
        // this causes BAND to change main receiver! Vois les doc sat
        //================================================================
        private static byte[] get_Satellite_Memory =                   // 05 00 VFO[A]   Mighty value: VFOA = Don't CHANGE
        { 0xFE, 0xFE, 0x01, 0xE0, 0x15, 0x05, 0xFD };            //         Response: BCD 0000...0009 not sure needed.
        private static int get_Satellite_Memory_Response_Length;

        /// <summary>
        /// Command 0x05 with 0xD0 or 0xD1 leaves satellite mode toward the main or sub band. The
        /// main receiver's band may change as a result.
        /// </summary>
        private static byte[] set_Main_Band =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x05, 0xD0, 0xFD };   // Exit Sat => Main
        private static int set_Main_Band_Response_Length;

        private static byte[] set_Sub_Band =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x05, 0xD1, 0xFD };     // Exit Sat => Sub
        private static int set_Sub_Band_Response_Length;

        private static byte[] exchange_Main_Sub =
                { 0xFE, 0xFE, 0xE0, 0x01, 0x07, 0xB1, 0xFD };
        private static int exchange_Main_Sub_Response_Length;

        private static byte[] get_Basic_VFO_Frequency =         // Get NDF A Frequency
        { 0xFE, 0xFE, 0x01, 0xE0, 0x00, 0xFD };           //  gives normal VFO A/B values
        private static int get_Basic_VFO_Frequency_Response_Length;

        private static byte[] set_Basic_VFO_Frequency =        // Set NDF A Frequency
        { 0xFE, 0xFE, 0xE0, 0x01, 0x00 };          //  gives normal VFO A/B values
        private static int set_Basic_VFO_Frequency_Response_Length;

        private byte[] get_Satellite_Mode_Status =
        { 0xFE, 0xFE, 0x01, 0xE0, 0x05, 0x05, 0xFD };
        private int get_Satellite_Mode_Status_Response_Length;

        /// <summary>
        /// Byte 6 is the satellite flag, 0 for off and 1 for on. Append 0xFD after it.
        /// </summary>
        public byte[] set_Satellite_Mode =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x05, 0x05, 0x00 }; // 0 = off, else 1
        /// <summary>
        /// This is the only response length field here that is public, so other classes may read or
        /// set it.
        /// </summary>
        public int set_Satellite_Mode_Response_Length;

        //===========================================================================
        // Must be in first 10 commands start-up
        private static byte[] get_Basic_Mode_Filter =   // Usb, Lsb, Ch etc..  and Filter width 26 20  00 S
        { 0xFE, 0xFE, 0x01, 0xE0, 0x26, 0xFD };           // Main and at sattelite exit 0000...0009 -> normal VFO A/B freq
        private static int get_Basic_Mode_Filter_Response_Length;

        /// <summary>
        /// Append the mode and filter data and then 0xFD. No acknowledgement follows, so do not
        /// wait for a reply to this frame.
        /// </summary>
        private static byte[] set_Basic_Mode_Filter =
        { 0xFE, 0xFE, 0xE0, 0x01, 0x26 };    // No response
        private static int set_Basic_Mode_Filter_Response_Length;
        //=================================================================

        private static byte[] get_Data_Mode =          // Response: 411 16 41 00 (off) 01(on)
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x06, 0x01, 0x47, 0xFD };
        private static int get_Data_Mode_Response_Length;

        /// <summary>
        /// Append 00 or 01 and then 0xFD. By the note to the right, this setting can be written but
        /// not read back.
        /// </summary>
        private static byte[] set_Data_Mode =           // Data (00: OFF, 01: ON ONLY
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x06, 0x01, 0x47 }; // Add 83 00 writeonly
        private static int set_Data_Mode_Response_Length;
        //=================================================================

        private static byte[] get_AFC =             // The AFC function automatically adjusts the receiving frequency to the center of the signal.
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x00, 0x17, 0xFD };
        private static int get_AFC_Response_Length;

        /// <summary>
        /// This has no effect in AM, FM, WFM or DV. Byte 8 is the on/off value, and 0xFD must
        /// follow.
        /// </summary>
        private static byte[] set_AFC =        // Data OFF 0 . NOT available when Mode is AM, FM,WFM, DV
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x00, 0x17, 0x00 }; // AFC function can be turned OFF if desired. (When setting to ON, "AFC" will appear in the display to indicate that AFC is operational.)
        private static int set_AFC_Response_Length;
        //===========================================================================

        private static byte[] get_9700_2m_Noise_Blanker_Depth = // 144MHz / Settings are 1-9
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x01, 0x20, 0xFD };
        private static int get_9700_2m_Noise_Blanker_Depth_Response_Length;

        /// <summary>
        /// These 9700 setters put the band in byte 6 (0x01, 0x02 or 0x03) and the value from 1 to 9
        /// in byte 8. Overwrite byte 8 and append 0xFD.
        /// </summary>
        private static byte[] set_9700_2m_Noise_Blanker_Depth = // 144MHz / Settings are 1-9
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x01, 0x20, 0x00 };
        private static int set_9700_2m_Noise_Blanker_Depth_Response_Length;
        //===========================================================================
        private static byte[] get_9700_70cm_Noise_Blanker_Depth = // 430MHz / Settings are 1-9
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x02, 0x20, 0xFD };
        private static int get_9700_70cm_Noise_Blanker_Depth_Response_Length;

        private static byte[] set_9700_70cm_Noise_Blanker_Depth = // 430MHz / Settings are 1-9
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x02, 0x20, 0x00 };
        private static int set_9700_70cm_Noise_Blanker_Depth_Response_Length;
        //===========================================================================
        private static byte[] get_9700_23cm_Noise_Blanker_Depth = // 1200MHz / Settings are 1-9
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x03, 0x20, 0xFD };
        private static int get_9700_23cm_Noise_Blanker_Depth_Response_Length;

        private static byte[] set_9700_23cm_Noise_Blanker_Depth = // 1200MHz / Settings are 1-9
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x03, 0x20, 0x00 };
        private static int set_9700_23cm_Noise_Blanker_Depth_Response_Length;
        //===========================================================================
        private static byte[] get_9700_2m_Noise_Blanker_Width = // 144MHz / Settings are 1-6
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x01, 0x21, 0xFD };
        private static int get_9700_2m_Noise_Blanker_Width_Response_Length;

        /// <summary>
        /// The width ranges from 1 to 6 and goes in byte 8 in place of 0x00, followed by 0xFD.
        /// </summary>
        private static byte[] set_9700_2m_Noise_Blanker_Width = // 144MHz / Settings are 1-6
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x01, 0x21, 0x00 };
        private static int set_9700_2m_Noise_Blanker_Width_Response_Length;
        //===========================================================================
        private static byte[] get_9700_70cm_Noise_Blanker_Width = // 430MHz / Settings are 1-6
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x02, 0x21, 0xFD };
        private static int get_9700_70cm_Noise_Blanker_Width_Response_Length;

        private static byte[] set_9700_70cm_Noise_Blanker_Width = // 430MHz / Settings are 1-6
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x02, 0x21, 0x00 };
        private static int set_9700_70cm_Noise_Blanker_Width_Response_Length;
        //===========================================================================
        private static byte[] get_9700_23cm_Noise_Blanker_Width = // 1200MHz / Settings are 1-6
        { 0xFE, 0xFE, 0x01, 0xE0, 0x1A, 0x05, 0x03, 0x21, 0xFD };
        private static int get_9700_23cm_Noise_Blanker_Width_Response_Length;

        private static byte[] set_9700_23cm_Noise_Blanker_Width = // 1200MHz / Settings are 1-6
        { 0xFE, 0xFE, 0xE0, 0x01, 0x1A, 0x05, 0x03, 0x21, 0x00 };
        private static int set_9700_23cm_Noise_Blanker_Width_Response_Length;

        /// <summary>
        /// This flag holds whether the radio is in dual receive. It starts out false.
        /// </summary>
        bool dual_receive;  // Added to check if radio is in dual receive
    }
}
