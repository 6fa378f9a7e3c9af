using System;

namespace RadioControl
{
    /// <summary>
    /// Tone, tone squelch, DTCS and duplex of the current VFO, which the memory grid (ImportForm)
    /// reads before it stores a channel and writes when it tunes to one. Status values use the
    /// codes SetStatus takes: string 18625 for off, 18632 for on. Tone frequencies are in Hz with
    /// one decimal, as "88.5".
    /// </summary>
    public static partial class DeviceCommands
    {
        /// <summary>
        /// The command of frame with its address header and data appended: the reads send no data,
        /// the writes one status byte or three BCD bytes.
        /// </summary>
        static byte[] ToneFrame(byte[] frame, params byte[] data)
        {
            byte[] command = new byte[frame.Length + data.Length];
            Array.Copy(frame, command, frame.Length - 1);
            Array.Copy(data, 0, command, frame.Length - 1, data.Length);
            command[command.Length - 1] = 0xFD;
            return command;
        }

        static byte[] DtcsStatusFrame { get { return new byte[] { 0xFE, 0xFE, DataBlock198[2], 0xE0, 0x16, 0x4B, 0xFD }; } }

        static string ReadToneStatus(byte[] frame)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, 8);
                    if (lastResponse[0] == 0)
                        return StringTable.Get(5825);
                    if (lastResponse[6] == 0)
                        return StringTable.Get(18625);
                    if (lastResponse[6] == 1)
                        return StringTable.Get(18632);
                    return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        static string WriteToneCommand(byte[] command)
        {
            lock (syncLock)
            {
                Send(command, 0, command.Length);
                try
                {
                    lastResponse = ReadResponse(command, 6);
                    return lastResponse[0] == 0 ? StringTable.Get(5825) : StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        static string WriteToneStatus(byte[] frame, string value)
        {
            if (value == StringTable.Get(18625))
                return WriteToneCommand(ToneFrame(frame, 0));
            if (value == StringTable.Get(18632))
                return WriteToneCommand(ToneFrame(frame, 1));
            return StringTable.Get(5825);
        }

        /// <summary>
        /// The reply carries the frequency in three BCD bytes after the sub-command: 00 08 85 is
        /// 88.5 Hz.
        /// </summary>
        static string ReadToneFrequency(byte[] frame)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, 10);
                    if (lastResponse[0] == 0)
                        return StringTable.Get(5825);
                    string digits = lastResponse[6].ToString("X2") + lastResponse[7].ToString("X2") + lastResponse[8].ToString("X2");
                    return (Convert.ToInt32(digits) / 10.0).ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        static string WriteToneFrequency(byte[] frame, string frequency)
        {
            try
            {
                string digits = ((int)Math.Round(Convert.ToDouble(frequency, System.Globalization.CultureInfo.InvariantCulture) * 10)).ToString("D6");
                return WriteToneCommand(ToneFrame(frame, Convert.ToByte(digits.Substring(0, 2), 16), Convert.ToByte(digits.Substring(2, 2), 16), Convert.ToByte(digits.Substring(4, 2), 16)));
            }
            catch (Exception)
            {
                return StringTable.Get(5825);
            }
        }

        public static string ReadStatus() { return ReadToneStatus(DataBlock198); }

        public static string ReadStatusChecked() { return ReadToneStatus(DataBlock202); }

        public static string ReadLicenseStatus() { return ReadToneStatus(DtcsStatusFrame); }

        public static string WriteStatus2(string value) { return WriteToneStatus(DataBlock198, value); }

        public static string WriteStatusChecked(string value) { return WriteToneStatus(DataBlock202, value); }

        public static string ReadDeviceId() { return ReadToneFrequency(DataBlock200); }

        public static string ReadDeviceIdLocked() { return ReadToneFrequency(DataBlock204); }

        public static string WriteSerialNumber(string frequency) { return WriteToneFrequency(DataBlock200, frequency); }

        public static string WriteSerialNumberLocked(string frequency) { return WriteToneFrequency(DataBlock204, frequency); }

        /// <summary>
        /// Duplex of the current VFO (command 0x0F): 0x10 simplex, 0x11 and 0x12 the two shift
        /// directions, as the codes ImportForm.ApplyOperatingMode tells apart.
        /// </summary>
        public static string ReadMode3()
        {
            byte[] frame = { 0xFE, 0xFE, DataBlock198[2], 0xE0, 0x0F, 0xFD };
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, 7);
                    if (lastResponse[0] == 0)
                        return StringTable.Get(5825);
                    switch (lastResponse[5])
                    {
                        case 0x10: return StringTable.Get(24209);
                        case 0x11: return StringTable.Get(21229);
                        case 0x12: return StringTable.Get(21238);
                    }
                    return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Sets the duplex of the current VFO from the same codes ReadMode3 gives; any other text
        /// sends nothing.
        /// </summary>
        public static string WriteMode2(string duplex)
        {
            byte[] frame = { 0xFE, 0xFE, DataBlock198[2], 0xE0, 0x0F, 0xFD };
            if (duplex == StringTable.Get(24209))
                return WriteToneCommand(ToneFrame(frame, 0x10));
            if (duplex == StringTable.Get(21229))
                return WriteToneCommand(ToneFrame(frame, 0x11));
            if (duplex == StringTable.Get(21238))
                return WriteToneCommand(ToneFrame(frame, 0x12));
            return StringTable.Get(5825);
        }
    }
}
