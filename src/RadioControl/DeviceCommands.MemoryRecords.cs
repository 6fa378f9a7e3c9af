/*
 * Builds command frames for a radio in shared static byte blocks, sends them, and turns the
 * replies into fixed-size byte arrays or status strings. Each method parses a numeric text value,
 * writes chosen elements of EncodeBcd's result into a block, and then, while holding syncLock,
 * calls Send and ReadResponse and stores the reply in lastResponse. The string in lastCommand
 * picks the frame layout and how much of the reply is returned. Callers read res[0]: zero means no
 * usable reply, 0xFF is set on the error path when the last reply carries a marker, and otherwise
 * the buffer holds the start of the reply.
 */
using System;
using System.Globalization;
using System.Text;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Returns 54 bytes when lastCommand matches entry 38393 and 48 bytes otherwise, so callers
        /// must size their parsing to the same command.
        /// </summary>
        public static byte[] BuildStatusResponse(string frequency)
        {
            int tmp;
            byte[] comandFreq;

            byte[] res;
            if (lastCommand == StringTable.Get(38393))
            {
                res = new byte[54];
            }
            else
            {
                res = new byte[48];
            }

            // A frequency that is not an integer makes Convert throw FormatException before the
            // lock is taken or anything is sent.
            tmp = Convert.ToInt32(frequency);
            comandFreq = EncodeBcd(tmp);

            // Holding syncLock across Send and ReadResponse keeps another method's frame from
            // being sent between this request and its reply.
            lock (syncLock)
            {
                // For entry 42260 the block goes out with whatever bytes 6 and 7 still hold from
                // an earlier call.
                if (lastCommand != StringTable.Get(42260))
                {
                    // Only elements 3 and 4 of the encoded frequency are used, with element 4 in
                    // byte 7 and element 3 in byte 6.
                    DataBlock193[7] = comandFreq[4];
                    DataBlock193[6] = comandFreq[3];
                }

                Send(DataBlock193, 0, DataBlock193.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock193, DataBlockLength184);

                    if (lastResponse[0] == 0)
                    {
                        res[0] = (byte)0;
                        return res; //No hay respuesta
                    }

                    // A reply shorter than the copy length makes Array.Copy throw, which sends
                    // control to the catch block below.
                    if (lastCommand == StringTable.Get(38393))
                    {
                        Array.Copy(lastResponse, 0, res, 0, 54);
                    }
                    else
                    {
                        Array.Copy(lastResponse, 0, res, 0, 48);
                    }

                    return res;
                }
                catch (Exception)
                {
                    // A failed read still reports 0xFF in res[0] when byte 17 of the last reply is
                    // 0xFF; the rest of res stays zero, as does res[0] for a reply too short to
                    // hold byte 17.
                    if (lastResponse.Length > 17 && lastResponse[17] == 0xff)
                    {
                        res[0] = (byte)0xff;
                    }
                    else
                    {
                        res[0] = (byte)0;
                    }
                    return res;
                }
            }
        }

        /// <summary>
        /// Encodes a record from values, which needs at least 18 entries, into DataBlock194. It
        /// returns the 5820 string when the reply starts non-zero, and the 5825 string on a zero
        /// reply or an exception while reading. Parse errors in values are not caught and reach the
        /// caller.
        /// </summary>
        public static string SendRecord(string[] values)
        {
            byte[] a = new byte[2];

            // Here bytes 6 and 7 take elements 3 and 4 in that order, the reverse of the placement
            // used in DataBlock193.
            a = EncodeBcd(Convert.ToInt32(values[0]));
            DataBlock194[6] = a[3];
            DataBlock194[7] = a[4];

            // When values[1] matches this entry, a short frame is sent instead: bytes 8 and 9
            // become 0xFF 0xFD, and only the first 10 bytes are sent, so none of the other fields
            // are read.
            if (values[1] == StringTable.Get(75790))
            {
                DataBlock194[8] = (byte)0xff;
                DataBlock194[9] = (byte)0xfd;

                lock (syncLock)
                {
                    Send(DataBlock194, 0, 10);

                    try
                    {
                        lastResponse = ReadResponse(DataBlock194, DataBlockLength185);

                        if (lastResponse[0] == 0)
                        {
                            return StringTable.Get(5825);
                        }
                        else
                        {
                            return StringTable.Get(5820);
                        }
                    }
                    catch (Exception)
                    {
                        return StringTable.Get(5825);
                    }
                }
            }
            else
            {
                // Byte 8 starts at zero and may be replaced by the mode in values[17]; a mode that
                // matches neither entry leaves it at zero.
                DataBlock194[8] = (byte)0x00;
            }

            // Bytes 9 to 13 take all five encoded elements in reverse, element 4 first.
            int num = Convert.ToInt32(values[2]);
            scratchBytes = EncodeBcd(num);

            DataBlock194[9] = scratchBytes[4];
            DataBlock194[10] = scratchBytes[3];
            DataBlock194[11] = scratchBytes[2];
            DataBlock194[12] = scratchBytes[1];
            DataBlock194[13] = scratchBytes[0];

            string mode = values[17];
            if (mode == StringTable.Get(21362))
            {
                DataBlock194[8] = (byte)0x00;
            }
            else if (mode == StringTable.Get(18440))
            {
                DataBlock194[8] = (byte)0x10;
            }

            // Bytes 14 to 22 and bytes 28 to 36 form two groups with the same layout, filled from
            // values[3..7] and values[9..13]. Each group holds a MapNameToCode byte, a source
            // code, a band and width code, then two values in tenths.
            DataBlock194[14] = MapNameToCode(values[3]);

            // The three matched source entries give 1, 2 and 3; any other text gives 0.
            string source = values[4];
            if (source == StringTable.Get(21367))
            {
                DataBlock194[15] = (byte)0x01;
            }
            else if (source == StringTable.Get(37679))
            {
                DataBlock194[15] = (byte)0x02;
            }
            else if (source == StringTable.Get(39598))
            {
                DataBlock194[15] = (byte)0x03;
            }
            else
            {
                DataBlock194[15] = (byte)0x00;
            }

            // Both band checks read values[15]. The high nibble follows the band (0x00 or 0x10)
            // and the low nibble follows the width (0, 1 or 2), so the second band with the third
            // width gives 0x12. An unmatched band or width leaves byte 16 as the shared block last
            // had it.
            string band = values[15];
            string width = values[5];
            if (band == StringTable.Get(21362))
            {
                if (width == StringTable.Get(18625))
                {
                    DataBlock194[16] = (byte)0x00;
                }
                else if (width == StringTable.Get(75803))
                {
                    DataBlock194[16] = (byte)0x01;
                }
                else if (width == StringTable.Get(48419))
                {
                    DataBlock194[16] = (byte)0x02;
                }
            }
            else if (band == StringTable.Get(21367))
            {
                if (width == StringTable.Get(18625))
                {
                    DataBlock194[16] = (byte)0x10;
                }
                else if (width == StringTable.Get(75803))
                {
                    DataBlock194[16] = (byte)0x11;
                }
                else if (width == StringTable.Get(48419))
                {
                    DataBlock194[16] = (byte)0x12;
                }
            }

            // Parsing uses the invariant culture, so the decimal separator is a dot, and the value
            // is scaled by ten before rounding to an int: "88.5" gives 885. Elements 2, 3 and 4 go
            // to bytes 17, 18 and 19, the opposite direction from bytes 9 to 13.
            num = Convert.ToInt32(Convert.ToDouble(values[6], CultureInfo.InvariantCulture) * 10d);
            scratchBytes = EncodeBcd(num);

            DataBlock194[19] = scratchBytes[4];
            DataBlock194[18] = scratchBytes[3];
            DataBlock194[17] = scratchBytes[2];

            num = Convert.ToInt32(Convert.ToDouble(values[7], CultureInfo.InvariantCulture) * 10d);
            scratchBytes = EncodeBcd(num);

            DataBlock194[22] = scratchBytes[4];
            DataBlock194[21] = scratchBytes[3];
            DataBlock194[20] = scratchBytes[2];

            // values[8] fills bytes 23 to 27 in the same order that values[2] uses for bytes 9 to
            // 13.
            num = Convert.ToInt32(values[8]);
            scratchBytes = EncodeBcd(num);
            DataBlock194[23] = scratchBytes[4];
            DataBlock194[24] = scratchBytes[3];
            DataBlock194[25] = scratchBytes[2];
            DataBlock194[26] = scratchBytes[1];
            DataBlock194[27] = scratchBytes[0];

            DataBlock194[28] = MapNameToCode(values[9]);

            source = values[10];
            if (source == StringTable.Get(21367))
            {
                DataBlock194[29] = (byte)0x01;
            }
            else if (source == StringTable.Get(37679))
            {
                DataBlock194[29] = (byte)0x02;
            }
            else if (source == StringTable.Get(39598))
            {
                DataBlock194[29] = (byte)0x03;
            }
            else
            {
                DataBlock194[29] = (byte)0x00;
            }

            // The band and width mapping matches byte 16, but the width now comes from values[11].
            band = values[15];
            width = values[11];
            if (band == StringTable.Get(21362))
            {
                if (width == StringTable.Get(18625))
                {
                    DataBlock194[30] = (byte)0x00;
                }
                else if (width == StringTable.Get(75803))
                {
                    DataBlock194[30] = (byte)0x01;
                }
                else if (width == StringTable.Get(48419))
                {
                    DataBlock194[30] = (byte)0x02;
                }
            }
            else if (band == StringTable.Get(21367))
            {
                if (width == StringTable.Get(18625))
                {
                    DataBlock194[30] = (byte)0x10;
                }
                else if (width == StringTable.Get(75803))
                {
                    DataBlock194[30] = (byte)0x11;
                }
                else if (width == StringTable.Get(48419))
                {
                    DataBlock194[30] = (byte)0x12;
                }
            }

            num = Convert.ToInt32(Convert.ToDouble(values[12], CultureInfo.InvariantCulture) * 10d);
            scratchBytes = EncodeBcd(num);

            DataBlock194[33] = scratchBytes[4];
            DataBlock194[32] = scratchBytes[3];
            DataBlock194[31] = scratchBytes[2];

            num = Convert.ToInt32(Convert.ToDouble(values[13], CultureInfo.InvariantCulture) * 10d);
            scratchBytes = EncodeBcd(num);

            DataBlock194[36] = scratchBytes[4];
            DataBlock194[35] = scratchBytes[3];
            DataBlock194[34] = scratchBytes[2];

            // values[14] must encode to at least 10 ASCII bytes, or Array.Copy throws
            // ArgumentException before anything is sent. Only the first 10 bytes are written, at
            // bytes 37 to 46, and Encoding.ASCII turns non-ASCII characters into '?'.
            byte[] b = System.Text.Encoding.ASCII.GetBytes(values[14]);
            Array.Copy(b, 0, DataBlock194, 37, 10);

            lock (syncLock)
            {
                Send(DataBlock194, 0, DataBlock194.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock194, DataBlockLength185);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    else
                    {
                        return StringTable.Get(5820);
                    }
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Fills a 121-byte result. lastCommand decides both the request layout and how much of the
        /// reply is kept: 121 bytes for entry 42260, 74 for entry 20791, and a zeroed buffer for
        /// any other command even after a successful read.
        /// </summary>
        public static byte[] BuildExtendedRequest(byte port, string frequency)
        {
            lock (syncLock)
            {
                int tmp = Convert.ToInt32(frequency);

                byte[] res = new byte[121];

                byte[] comandFreq = EncodeBcd(tmp);

                // There are three layouts. The short one puts frequency elements 4 and 3 in bytes
                // 7 and 6. Entry 38262 zeroes bytes 6 to 9. Entries 42260 and 20791 put the raw
                // port byte in byte 6 and the frequency in bytes 7 and 8.
                bool shortLayout = lastCommand != StringTable.Get(42260)
                    && lastCommand != StringTable.Get(20791)
                    && lastCommand != StringTable.Get(38262);

                if (shortLayout)
                {
                    DataBlock193[7] = comandFreq[4];
                    DataBlock193[6] = comandFreq[3];
                }
                else if (lastCommand == StringTable.Get(38262))
                {
                    DataBlock193[9] = 0x00;
                    DataBlock193[8] = 0x00;
                    DataBlock193[7] = 0x00;
                    DataBlock193[6] = 0x00;
                }
                else
                {
                    DataBlock193[8] = comandFreq[4];
                    DataBlock193[7] = comandFreq[3];
                    DataBlock193[6] = port;
                }

                Send(DataBlock193, 0, DataBlock193.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock193, DataBlockLength184);

                    if (lastResponse[0] == 0)
                    {
                        res[0] = (byte)0;
                        return res; //No hay respuesta
                    }

                    if (lastCommand == StringTable.Get(42260))
                    {
                        Array.Copy(lastResponse, 0, res, 0, 121);
                    }
                    else if (lastCommand == StringTable.Get(20791))
                    {
                        Array.Copy(lastResponse, 0, res, 0, 74);
                    }
                    else
                    {
                        res[0] = (byte)0;
                        return res;
                    }

                    return res;
                }
                catch (Exception)
                {
                    res[0] = (byte)0;
                    // If ReadResponse itself threw, lastResponse still holds the previous reply,
                    // so the scan can examine an older frame.
                    byte[] response = lastResponse;
                    if (response != null)
                    {
                        // The flag is set when the reply holds 0xFF followed by 0xFD, and the byte
                        // two places before the 0xFF equals the next-to-last byte of the sent
                        // block; the i >= 2 check skips pairs in the first two positions.
                        for (int i = 0; i < response.Length - 1; i++)
                        {
                            if (response[i] == 0xff && response[i + 1] == 0xfd && i >= 2 && response[i - 2] == DataBlock193[DataBlock193.Length - 2])
                            {
                                res[0] = (byte)0xff;
                                break;
                            }
                        }
                    }
                    return res;
                }
            }
        }

        /// <summary>
        /// Uses DataBlock195 and returns reply data only when lastCommand matches entry 38262.
        /// Every other command still sends a frame but gets back a zeroed buffer.
        /// </summary>
        public static byte[] Read705FrequencyMemory(byte port, string frequency)
        {
            lock (syncLock)
            {
                int tmp = Convert.ToInt32(frequency);

                byte[] res = new byte[121];

                byte[] comandFreq = EncodeBcd(tmp);
                // The port also goes through EncodeBcd. In the long layout its elements 4 and 3
                // land in bytes 7 and 6, and the frequency's elements land in bytes 9 and 8.
                byte[] comandPorts = EncodeBcd(port);

                bool shortLayout = lastCommand != StringTable.Get(42260)
                    && lastCommand != StringTable.Get(20791)
                    && lastCommand != StringTable.Get(38262);

                if (shortLayout)
                {
                    DataBlock195[7] = comandFreq[4];
                    DataBlock195[6] = comandFreq[3];
                }
                else
                {
                    DataBlock195[9] = comandFreq[4];
                    DataBlock195[8] = comandFreq[3];
                    DataBlock195[7] = comandPorts[4];
                    DataBlock195[6] = comandPorts[3];
                }

                Send(DataBlock195, 0, DataBlock195.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock195, DataBlockLength186);
                    if (lastResponse[0] == 0)
                    {
                        res[0] = (byte)0;
                        return res; //No hay respuesta
                    }

                    if (lastCommand == StringTable.Get(38262))
                    {
                        Array.Copy(lastResponse, 0, res, 0, 121);
                    }
                    else
                    {
                        res[0] = (byte)0;
                        return res;
                    }

                    return res;
                }
                catch (Exception)
                {
                    // This is the same marker test as in BuildStatusResponse, on byte 17 of
                    // lastResponse, which may be the previous reply if ReadResponse threw.
                    if (lastResponse.Length > 17 && lastResponse[17] == 0xff)
                    {
                        res[0] = (byte)0xff;
                    }
                    else
                    {
                        res[0] = (byte)0;
                    }
                    return res;
                }
            }
        }

        /// <summary>
        /// Uses a single layout with DataBlock271 and ignores lastCommand; the frequency goes to
        /// bytes 7 and 6, as in the short layouts above.
        /// </summary>
        public static byte[] ReadSatelliteMemory(string frequency)
        {
            lock (syncLock)
            {
                int tmp = Convert.ToInt32(frequency);

                byte[] res = new byte[121];

                byte[] comandFreq = EncodeBcd(tmp);

                DataBlock271[7] = comandFreq[4];
                DataBlock271[6] = comandFreq[3];

                Send(DataBlock271, 0, DataBlock271.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock271, DataBlockLength262);

                    if (lastResponse[0] == 0)
                    {
                        res[0] = (byte)0;
                        return res; //No hay respuesta
                    }

                    // Only 113 bytes are copied, so bytes 113 to 120 of the 121-byte result stay
                    // zero.
                    Array.Copy(lastResponse, 0, res, 0, 113);
                    return res;
                }
                catch (Exception)
                {
                    // Here the marker is checked at byte 8 of the reply rather than byte 17, and a
                    // reply of 8 bytes or fewer gives zero.
                    if (lastResponse.Length > 8 && lastResponse[8] == 0xff)
                    {
                        res[0] = (byte)0xff;
                    }
                    else
                    {
                        res[0] = (byte)0;
                    }
                    return res;
                }
            }
        }
    }
}
