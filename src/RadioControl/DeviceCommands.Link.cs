using System;
using System.Globalization;
using System.Reflection;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// The radio's CI-V address; replies carry it in byte 3.
        /// </summary>
        public static byte DeviceAddress = 0x98;

        /// <summary>
        /// The model the frames are addressed to, as SelectRadio was last given it.
        /// </summary>
        public static string RadioModel = "";

        /// <summary>
        /// Dual receive is off until a Set turns it on.
        /// </summary>
        public static bool IsEnabled = false;

        public static DateTime ExpiryTime = DateTime.Now;
        public static DateTime StartTime = DateTime.Now;

        /// <summary>
        /// True once the LAN link's frame handler is subscribed.
        /// </summary>
        static bool IsVerified = false;

        /// <summary>
        /// The connection type that the connection window stores: the remote server over UDP
        /// (StringTable.Get(50294)), the Icom LAN link (StringTable.Get(46649)) or serial.
        /// </summary>
        public static string ConnectionMode
        {
            get { return global::WelveTor.Properties.Settings.Default.ConnectionType; }
        }

        /// <summary>
        /// Sets the model and the radio's address, and writes the address into byte 2 of every
        /// command frame.
        /// </summary>
        public static void SelectRadio(string model, string address)
        {
            RadioModel = model;
            byte radioAddress;
            if (!byte.TryParse(address, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out radioAddress)) return;
            DeviceAddress = radioAddress;
            foreach (FieldInfo field in typeof(DeviceCommands).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (field.FieldType != typeof(byte[])) continue;
                byte[] frame = field.GetValue(null) as byte[];
                if (frame != null && frame.Length > 4 && frame[0] == 0xFE && frame[1] == 0xFE)
                    frame[2] = radioAddress;
            }
        }

        /// <summary>
        /// Drops whatever is waiting on the link, so the next read gets the next command's reply.
        /// </summary>
        public static void ResetStreamState()
        {
            pendingBytes.Clear();
            ClearQueue();
            try
            {
                if (isConnected && serialPort.IsOpen) serialPort.DiscardInBuffer();
                if (IsUdp && udpClient.Client != null)
                    while (udpClient.Available > 0) udpClient.Receive(ref remoteEndPoint);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Sends a frame from an AUX CAT port as it is and returns the result string that the AUX
        /// handlers answer from, as ExecuteHexCommand gives it: NG for an FA reply or none.
        /// </summary>
        public static string ProcessBlock(byte[] frame, int count)
        {
            try
            {
                lock (syncLock)
                {
                    Send(frame, 0, count);
                    lastResponse = ReadResponse(frame, count);
                }
                return lastResponse[0] == 0x0 ? StringTable.Get(5825) : StringTable.Get(5820);
            }
            catch (Exception)
            {
                return StringTable.Get(5825);
            }
        }

        /// <summary>
        /// Ten decimal digits packed two to a byte, most significant pair first:
        /// 14074000 gives {0x00, 0x14, 0x07, 0x40, 0x00}. Negative values and values above
        /// 2,000,000,000 throw.
        /// </summary>
        public static byte[] EncodeBcd(int value)
        {
            if (value > 2000000000 || value < 0) throw new ArgumentOutOfRangeException("value");
            byte[] result = new byte[5];
            for (int index = 4; index >= 0; index--)
            {
                int low = value % 10;
                value /= 10;
                int high = value % 10;
                value /= 10;
                result[index] = (byte)((high << 4) | low);
            }
            return result;
        }

        /// <summary>
        /// Reads packed BCD bytes, most significant pair first: {0x02, 0x55} gives 255. A nibble
        /// above 9 throws.
        /// </summary>
        public static int DecodeBcd(byte[] bcd)
        {
            int result = 0;
            foreach (byte value in bcd)
            {
                int high = value >> 4, low = value & 0x0F;
                if (high > 9 || low > 9) throw new FormatException("not BCD");
                result = result * 100 + high * 10 + low;
            }
            return result;
        }

        /// <summary>
        /// The radio's mode code for a mode name, from the same table that ReadModeFilter reads
        /// codes back with; an unknown name or code gives 0.
        /// </summary>
        public static byte MapNameToCode(string name)
        {
            int[,] modes = { { 7205, 21362 }, { 7439, 21367 }, { 8365, 37679 }, { 7230, 39598 }, { 7260, 50679 }, { 8370, 50684 }, { 42783, 50689 }, { 11235, 50694 }, { 11244, 50699 }, { 42790, 75625 }, { 7253, 18435 }, { 11257, 75630 }, { 21357, 18425 }, { 44273, 75635 } };
            for (int index = 0; index < modes.GetLength(0); index++)
            {
                if (name != StringTable.GetString(modes[index, 0])) continue;
                byte code;
                byte.TryParse(StringTable.GetString(modes[index, 1]), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out code);
                return code;
            }
            return 0;
        }
    }
}
