using System;

namespace RadioControl
{
    /// <summary>
    /// Commands that the windows call and that no file held: repeater tone, tone squelch and DTCS,
    /// duplex, the audio input and output levels, the clock and scanning. They follow the other
    /// commands' pattern: one exchange under syncLock, a zero first reply byte or an exception is
    /// the fail text.
    /// </summary>
    public static partial class DeviceCommands
    {
        // Repeater tone (16 42), tone squelch (16 43) and DTCS (16 4B): ON or OFF.
        public static string ReadStatus() { return ReadSwitch(DataBlock197, DataBlockLength188); }
        public static string WriteStatus2(string state) { return WriteSwitch(DataBlock198, DataBlockLength189, state); }
        public static string ReadStatusChecked() { return ReadSwitch(DataBlock201, DataBlockLength192); }
        public static string WriteStatusChecked(string state) { return WriteSwitch(DataBlock202, DataBlockLength193, state); }
        public static string ReadLicenseStatus() { return ReadSwitch(DataBlock205, DataBlockLength196); }
        public static string WriteLicenseStatus(string state) { return WriteSwitch(DataBlock206, DataBlockLength197, state); }

        // Repeater tone and tone squelch frequencies (1B 00, 1B 01) in hertz, to a tenth ("88.5").
        public static string ReadDeviceId() { return ReadTone(DataBlock199, DataBlockLength190); }
        public static string WriteSerialNumber(string tone) { return WriteTone(DataBlock200, DataBlockLength191, tone); }
        public static string ReadDeviceIdLocked() { return ReadTone(DataBlock203, DataBlockLength194); }
        public static string WriteSerialNumberLocked(string tone) { return WriteTone(DataBlock204, DataBlockLength195, tone); }

        // Audio levels (ACC AF output, ACC modulation, USB modulation, USB AF output), 0 to 255.
        public static string ReadVersion() { return ReadMenuLevel(DataBlock221, DataBlockLength212); }
        public static string WriteSlotValue(int level) { return WriteMenuLevel(DataBlock222, DataBlockLength213, level); }
        public static string ReadSlotValue() { return ReadMenuLevel(DataBlock223, DataBlockLength214); }
        public static string WriteChannelValue(int level) { return WriteMenuLevel(DataBlock224, DataBlockLength215, level); }
        public static string ReadPairValue() { return ReadMenuLevel(DataBlock225, DataBlockLength216); }
        public static string ReadStatus6() { return ReadPairValue(); }
        public static string WriteLevelValue(int level) { return WriteMenuLevel(DataBlock226, DataBlockLength217, level); }
        public static string ReadChannelValue() { return ReadMenuLevel(DataBlock227, DataBlockLength218); }
        public static string WriteModeValue(int level) { return WriteMenuLevel(DataBlock228, DataBlockLength219, level); }

        /// <summary>
        /// The modulation input with data off, as its two-digit code ("00", "01" ...).
        /// </summary>
        public static string ReadDataOffModInput()
        {
            lock (syncLock)
            {
                Send(DataBlock229, 0, DataBlock229.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock229, DataBlockLength220);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return lastResponse[8].ToString("X2");
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        public static string WriteDataOffModInput(string code)
        {
            lock (syncLock)
            {
                try
                {
                    DataBlock230[8] = Convert.ToByte(code, 16);
                    Send(DataBlock230, 0, DataBlock230.Length);
                    lastResponse = ReadResponse(DataBlock230, DataBlockLength221);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return StringTable.Get(5820);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        /// <summary>
        /// Duplex (0F 10 simplex, 0F 11 and 0F 12 the two shifts) as the button texts name it.
        /// </summary>
        public static string ReadDuplexStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock207, 0, DataBlock207.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock207, DataBlockLength198);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    if (lastResponse[5] == 0x11) return StringTable.Get(21238);
                    if (lastResponse[5] == 0x12) return StringTable.Get(21229);
                    return StringTable.Get(24209);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        public static string WriteMode2(string duplex)
        {
            if (duplex == StringTable.Get(21238)) DataBlock208[5] = 0x11;
            else if (duplex == StringTable.Get(21229)) DataBlock208[5] = 0x12;
            else DataBlock208[5] = 0x10;
            return Exchange(DataBlock208, DataBlockLength199);
        }

        /// <summary>
        /// The radio's clock: hours and minutes, then year, month and day, in BCD.
        /// </summary>
        public static string WritePairValues(int hours, int minutes)
        {
            lock (syncLock)
            {
                DataBlock250[8] = EncodeBcd(hours)[4];
                DataBlock250[9] = EncodeBcd(minutes)[4];
                return Exchange(DataBlock250, DataBlockLength241);
            }
        }

        public static string WriteTripleValues(int year, int month, int day)
        {
            lock (syncLock)
            {
                byte[] bcd = EncodeBcd(year);
                ClockDateBlock[8] = bcd[3];
                ClockDateBlock[9] = bcd[4];
                ClockDateBlock[10] = EncodeBcd(month)[4];
                ClockDateBlock[11] = EncodeBcd(day)[4];
                return Exchange(ClockDateBlock, ClockDateLength);
            }
        }

        // Scanning: stop (0E 00), memory scan (0E 22), speed (0 slow, 1 fast) and resume (0E D0 off,
        // 0E D3 on).
        public static string CheckAlternateCommand() { return Exchange(DataBlock301, DataBlockLength290); }
        public static string CheckCommand() { return Exchange(DataBlock302, DataBlockLength291); }

        public static string WriteSingleValue(int speed)
        {
            lock (syncLock)
            {
                DataBlock303[8] = (byte)speed;
                return Exchange(DataBlock303, DataBlockLength292);
            }
        }

        public static string WriteAltSingleValue(int resume)
        {
            lock (syncLock)
            {
                DataBlock304[5] = (byte)(resume == 0 ? 0xD0 : 0xD3);
                return Exchange(DataBlock304, DataBlockLength293);
            }
        }

        static string Exchange(byte[] frame, int replyLength)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, replyLength);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return StringTable.Get(5820);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        static string ReadSwitch(byte[] frame, int replyLength)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, replyLength);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return lastResponse[6] == 0 ? StringTable.Get(18625) : StringTable.Get(18632);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        static string WriteSwitch(byte[] frame, int replyLength, string state)
        {
            lock (syncLock)
            {
                frame[6] = (byte)(state == StringTable.Get(18632) ? 1 : 0);
                return Exchange(frame, replyLength);
            }
        }

        static string ReadTone(byte[] frame, int replyLength)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, replyLength);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return Convert.ToString(DecodeBcd(new[] { lastResponse[6], lastResponse[7], lastResponse[8] }) / 10.0, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        static string WriteTone(byte[] frame, int replyLength, string tone)
        {
            lock (syncLock)
            {
                try
                {
                    byte[] bcd = EncodeBcd(Convert.ToInt32(Convert.ToDouble(tone, System.Globalization.CultureInfo.InvariantCulture) * 10));
                    frame[6] = bcd[2];
                    frame[7] = bcd[3];
                    frame[8] = bcd[4];
                }
                catch (Exception) { return StringTable.Get(5825); }
                return Exchange(frame, replyLength);
            }
        }

        static string ReadMenuLevel(byte[] frame, int replyLength)
        {
            lock (syncLock)
            {
                Send(frame, 0, frame.Length);
                try
                {
                    lastResponse = ReadResponse(frame, replyLength);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return Convert.ToString(DecodeBcd(new[] { lastResponse[8], lastResponse[9] }));
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }

        static string WriteMenuLevel(byte[] frame, int replyLength, int level)
        {
            lock (syncLock)
            {
                byte[] bcd = EncodeBcd(level);
                frame[8] = bcd[3];
                frame[9] = bcd[4];
                return Exchange(frame, replyLength);
            }
        }
    }
}
