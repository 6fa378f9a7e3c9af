using System;

namespace RadioControl
{
    /// <summary>
    /// The commands that the audio input/output window and the scan window send and that the
    /// rest of DeviceCommands lacks; the command bytes are taken from the older back end's
    /// arrays (set_Scan_Stop, get_Acc_Af_Output_Level and the rest), in the frame layout of
    /// DeviceCommands.Frames.cs: levels as two BCD bytes at 8 and 9, selections as one byte at 8.
    /// </summary>
    static public partial class DeviceCommands
    {
        internal static byte[] ScanStopBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x0E, 0xFD }; // set_Scan_Stop
        internal static byte[] MemoryScanBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x0E, 0x23, 0x01, 0xFD }; // set_Memory_Scan_Start
        internal static byte[] ScanSpeedBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x0E, 0x10, 0x01, 0x00, 0x00, 0xFD }; // set_Scan_Speed
        internal static byte[] ScanResumeBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x0E, 0xD2, 0x01, 0x00, 0x00, 0xFD }; // set_Scan_Resume
        internal static byte[] AccOutputReadBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x14, 0x00, 0xFD }; // get_Acc_Af_Output_Level
        internal static byte[] AccOutputWriteBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x14, 0x00, 0x00, 0x00, 0x00, 0x00, 0xFD }; // set_Acc_Af_Output_Level
        internal static byte[] AccModReadBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x1A, 0x0B, 0xFD }; // get_Acc_Mod_Level
        internal static byte[] AccModWriteBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x14, 0x1A, 0x00, 0x00, 0x00, 0x00, 0xFD }; // set_Acc_Mod_Level
        internal static byte[] UsbOutputReadBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x14, 0x02, 0xFD }; // get_Usb_Output_Level
        internal static byte[] UsbOutputWriteBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x14, 0x02, 0x00, 0x00, 0x00, 0x00, 0xFD }; // set_Usb_Output_Level
        internal static byte[] UsbModReadBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x1A, 0x0C, 0xFD }; // get_Usb_Mod_Level
        internal static byte[] UsbModWriteBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x14, 0x1B, 0x00, 0x00, 0x00, 0x00, 0xFD }; // set_Usb_Mod_Level
        internal static byte[] DataOffInputReadBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x1A, 0x05, 0xFD }; // get_Data_Off_Mod_Input
        internal static byte[] DataOffInputWriteBlock = { 0xFE, 0xFE, 0x98, 0xE0, 0x1A, 0x05, 0x00, 0x00, 0x00, 0xFD }; // set_Data_Off_Mod_Input

        /// <summary>
        /// The DATA-OFF modulation inputs in the order of the window's list; the reply byte is
        /// the index.
        /// </summary>
        static readonly int[] DataOffInputNames = { 21362, 21367, 37679, 39598, 50679, 50684, 50689, 50694, 50699, 75658, 18440 };

        /// <summary>Stops a running scan.</summary>
        public static string CheckAlternateCommand() { return SendCommand(ScanStopBlock); }

        /// <summary>Starts the memory scan.</summary>
        public static string CheckCommand() { return SendCommand(MemoryScanBlock); }

        /// <summary>Sets the scan speed (0 low, 1 high).</summary>
        public static string WriteSingleValue(int value) { ScanSpeedBlock[8] = Convert.ToByte(value); return SendCommand(ScanSpeedBlock); }

        /// <summary>Sets scan resume off (0) or on (1).</summary>
        public static string WriteAltSingleValue(int value) { ScanResumeBlock[8] = Convert.ToByte(value); return SendCommand(ScanResumeBlock); }

        /// <summary>ACC AF output level, 0 to 255.</summary>
        public static string ReadVersion() { return ReadLevelValue(AccOutputReadBlock); }
        public static string WriteSlotValue(int value) { return WriteLevelValue(AccOutputWriteBlock, value); }

        /// <summary>ACC modulation level, 0 to 255.</summary>
        public static string ReadSlotValue() { return ReadLevelValue(AccModReadBlock); }
        public static string WriteChannelValue(int value) { return WriteLevelValue(AccModWriteBlock, value); }

        /// <summary>USB AF output level, 0 to 255.</summary>
        public static string ReadPairValue() { return ReadLevelValue(UsbOutputReadBlock); }
        public static string WriteLevelValue(int value) { return WriteLevelValue(UsbOutputWriteBlock, value); }

        /// <summary>USB modulation level, 0 to 255.</summary>
        public static string ReadChannelValue() { return ReadLevelValue(UsbModReadBlock); }
        public static string WriteModeValue(int value) { return WriteLevelValue(UsbModWriteBlock, value); }

        /// <summary>
        /// The DATA-OFF modulation input, as the name the window lists at the reply's index.
        /// </summary>
        public static string ReadMode2()
        {
            lock (syncLock)
            {
                Send(DataOffInputReadBlock, 0, DataOffInputReadBlock.Length);
                try
                {
                    lastResponse = ReadResponse(DataOffInputReadBlock, 7);
                    if (lastResponse[0] == 0x00 || lastResponse[8] >= DataOffInputNames.Length)
                        return StringTable.GetString(5825);
                    return StringTable.Get(DataOffInputNames[lastResponse[8]]);
                }
                catch (Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Selects the DATA-OFF modulation input by its two-digit list index ("00", "03").
        /// </summary>
        public static string WriteMode3(string index)
        {
            DataOffInputWriteBlock[8] = Convert.ToByte(index);
            return SendCommand(DataOffInputWriteBlock);
        }

        static string SendCommand(byte[] frame)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, 6);
                    if (lastResponse[0] == 0x00)
                        return StringTable.GetString(5825);
                    return StringTable.GetString(5820);
                }
                catch (Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }

        static string ReadLevelValue(byte[] frame)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, 7);
                    if (lastResponse[0] == 0x00)
                        return StringTable.GetString(5825);
                    // The level is two BCD bytes at reply offsets 8 and 9, most significant first.
                    return Convert.ToString(DecodeBcd(new byte[] { lastResponse[8], lastResponse[9] }));
                }
                catch (Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }

        static string WriteLevelValue(byte[] frame, int value)
        {
            lock (syncLock)
            {
                byte[] encoded = EncodeBcd(value);
                frame[9] = encoded[4];
                frame[8] = encoded[3];
            }
            return SendCommand(frame);
        }
    }
}
