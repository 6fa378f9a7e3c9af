/*
 * Builds two fixed-layout configuration frames from arrays of form strings and sends each to a
 * device. Each method parses numbers, matches labels against StringTable entries and writes the
 * results into a static byte block (DataBlock194 or DataBlock298) at fixed offsets. Numbers go
 * through EncodeBcd, and chosen bytes of its result are copied out, some in reverse order. Labels
 * become small codes, and texts are ASCII-copied at fixed widths. Each method then holds syncLock
 * while it calls Send and ReadResponse, keeps the reply in the shared lastResponse field, and
 * turns its first byte into one of two StringTable strings.
 */
namespace RadioControl
{
    using System;
    using System.Text;
    using System.Globalization;

    public static partial class DeviceCommands
    {
        /// <summary>
        /// Fills DataBlock194 in place from values[0] to values[15] and sends it. Only the exchange
        /// is inside the try, so a Convert parse error, or a values[14] too short to copy, throws
        /// before the lock and reaches the caller.
        /// </summary>
        public static string SendConfiguration(string[] values)
        {
            Byte[] headerBytes = new Byte[2];
            // The new two-byte array is dropped at once, and the EncodeBcd result takes its place.
            // That result must hold at least five bytes, since indexes 3 and 4 are read.
            // Convert.ToInt32 has no format provider here, so it parses with the current culture.
            headerBytes = EncodeBcd(Convert.ToInt32(values[0]));
            // Only indexes 3 and 4 of the encoding reach the frame, as bytes 6 and 7. Bytes 0 to 5
            // of the block are not written by this method and go out as they already stand.
            DataBlock194[6] = headerBytes[3];
            DataBlock194[7] = headerBytes[4];
            // When values[1] matches entry 75790, the method returns early with a ten-byte frame
            // whose bytes 8 and 9 are 0xff and 0xfd. Every field below is skipped.
            if (values[1] == StringTable.Get(75790))
            {
                DataBlock194[8] = 0xff;
                DataBlock194[9] = 0xfd;
                lock (DeviceCommands.syncLock)
                {
                    // Only bytes 0 to 9 are sent. Field bytes left in the buffer from an earlier
                    // call stay there but are not sent.
                    Send(DataBlock194, 0, 10);
                    try
                    {
                        // Holding syncLock across Send and ReadResponse keeps another locked
                        // exchange from slipping in between this request and its reply. The reply
                        // is kept in the static lastResponse, so other code can read it.
                        DeviceCommands.lastResponse = ReadResponse(DataBlock194, DeviceCommands.DataBlockLength185);
                        // A zero first byte and any exception from the read both give entry 5825.
                        // Any non-zero first byte gives entry 5820.
                        if (DeviceCommands.lastResponse[0] == 0x00)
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
                // Byte 9 is not cleared here because the values[2] field below overwrites it.
                DataBlock194[8] = 0x00;
            }
            int number = Convert.ToInt32(values[2]);
            // Five bytes of the encoding are copied in reverse order: index 4 goes to byte 9, and
            // so on down to index 0 at byte 13.
            DeviceCommands.scratchBytes = EncodeBcd(number);
            DataBlock194[9] = DeviceCommands.scratchBytes[4];
            DataBlock194[10] = DeviceCommands.scratchBytes[3];
            DataBlock194[11] = DeviceCommands.scratchBytes[2];
            DataBlock194[12] = DeviceCommands.scratchBytes[1];
            DataBlock194[13] = DeviceCommands.scratchBytes[0];
            DataBlock194[14] = MapNameToCode(values[3]);
            string selection = values[4];
            // For byte 15, entries 21367, 37679 and 39598 map to 1, 2 and 3. Any other string,
            // null included, gives 0.
            if (selection == StringTable.Get(21367))
            {
                DataBlock194[15] = 1;
            }
            else if (selection == StringTable.Get(37679))
            {
                DataBlock194[15] = 2;
            }
            else if (selection == StringTable.Get(39598))
            {
                DataBlock194[15] = 3;
            }
            else
            {
                DataBlock194[15] = 0;
            }
            // values[15] picks the range for byte 16. With entry 21362 the byte becomes 0, 1 or 2,
            // and with entry 21367 it becomes 16, 17 or 18, for values[5] equal to entries 18625,
            // 75803 or 48419. For example, 21367 with 75803 gives 17. If either string matches
            // none of these, byte 16 is not written and keeps what the static block held, possibly
            // from a previous call.
            string option = values[15];
            if (option == StringTable.Get(21362))
            {
                string line = values[5];
                if (line == StringTable.Get(18625))
                {
                    DataBlock194[16] = 0;
                }
                else if (line == StringTable.Get(75803))
                {
                    DataBlock194[16] = 1;
                }
                else if (line == StringTable.Get(48419))
                {
                    DataBlock194[16] = 2;
                }
            }
            else if (option == StringTable.Get(21367))
            {
                string line = values[5];
                if (line == StringTable.Get(18625))
                {
                    DataBlock194[16] = 16;
                }
                else if (line == StringTable.Get(75803))
                {
                    DataBlock194[16] = 17;
                }
                else if (line == StringTable.Get(48419))
                {
                    DataBlock194[16] = 18;
                }
            }
            // The invariant culture makes the decimal mark a dot, and the value is scaled to
            // tenths, so "12.5" becomes 125. Convert.ToInt32 rounds to the nearest integer and
            // sends halves to the even one. So "12.34" gives 123, and "0.25" gives 2.5 and then 2.
            double scaled = Convert.ToDouble(values[6], CultureInfo.InvariantCulture) * 10;
            number = Convert.ToInt32(scaled);
            DeviceCommands.scratchBytes = EncodeBcd(number);
            // Encoding indexes 2 to 4 are written from byte 19 down to byte 17, so byte 17 holds
            // index 2 and byte 19 holds index 4. The same layout repeats for values[7] at bytes 20
            // to 22.
            DataBlock194[19] = DeviceCommands.scratchBytes[4];
            DataBlock194[18] = DeviceCommands.scratchBytes[3];
            DataBlock194[17] = DeviceCommands.scratchBytes[2];
            scaled = Convert.ToDouble(values[7], CultureInfo.InvariantCulture) * 10;
            number = Convert.ToInt32(scaled);
            DeviceCommands.scratchBytes = EncodeBcd(number);
            DataBlock194[22] = DeviceCommands.scratchBytes[4];
            DataBlock194[21] = DeviceCommands.scratchBytes[3];
            DataBlock194[20] = DeviceCommands.scratchBytes[2];
            // values[8] is a whole number, parsed with the current culture and not scaled. It
            // fills bytes 23 to 27 in the same reversed five-byte order as values[2].
            number = Convert.ToInt32(values[8]);
            DeviceCommands.scratchBytes = EncodeBcd(number);
            DataBlock194[23] = DeviceCommands.scratchBytes[4];
            DataBlock194[24] = DeviceCommands.scratchBytes[3];
            DataBlock194[25] = DeviceCommands.scratchBytes[2];
            DataBlock194[26] = DeviceCommands.scratchBytes[1];
            DataBlock194[27] = DeviceCommands.scratchBytes[0];
            // Bytes 28 to 36 repeat the layout of bytes 14 to 22, shifted by 14, using values[9]
            // to values[13]. values[15] again picks the range for byte 30, and an unmatched pair
            // again leaves that byte as it was.
            DataBlock194[28] = MapNameToCode(values[9]);
            selection = values[10];
            if (selection == StringTable.Get(21367))
            {
                DataBlock194[29] = 1;
            }
            else if (selection == StringTable.Get(37679))
            {
                DataBlock194[29] = 2;
            }
            else if (selection == StringTable.Get(39598))
            {
                DataBlock194[29] = 3;
            }
            else
            {
                DataBlock194[29] = 0;
            }
            option = values[15];
            if (option == StringTable.Get(21362))
            {
                string line = values[11];
                if (line == StringTable.Get(18625))
                {
                    DataBlock194[30] = 0;
                }
                else if (line == StringTable.Get(75803))
                {
                    DataBlock194[30] = 1;
                }
                else if (line == StringTable.Get(48419))
                {
                    DataBlock194[30] = 2;
                }
            }
            else if (option == StringTable.Get(21367))
            {
                string line = values[11];
                if (line == StringTable.Get(18625))
                {
                    DataBlock194[30] = 16;
                }
                else if (line == StringTable.Get(75803))
                {
                    DataBlock194[30] = 17;
                }
                else if (line == StringTable.Get(48419))
                {
                    DataBlock194[30] = 18;
                }
            }
            scaled = Convert.ToDouble(values[12], CultureInfo.InvariantCulture) * 10;
            number = Convert.ToInt32(scaled);
            DeviceCommands.scratchBytes = EncodeBcd(number);
            DataBlock194[33] = DeviceCommands.scratchBytes[4];
            DataBlock194[32] = DeviceCommands.scratchBytes[3];
            DataBlock194[31] = DeviceCommands.scratchBytes[2];
            scaled = Convert.ToDouble(values[13], CultureInfo.InvariantCulture) * 10;
            number = Convert.ToInt32(scaled);
            DeviceCommands.scratchBytes = EncodeBcd(number);
            DataBlock194[36] = DeviceCommands.scratchBytes[4];
            DataBlock194[35] = DeviceCommands.scratchBytes[3];
            DataBlock194[34] = DeviceCommands.scratchBytes[2];
            // Encoding.ASCII turns characters outside ASCII into '?'. Exactly ten bytes are
            // copied, to bytes 37 to 46. A longer text is cut, and a shorter one makes Array.Copy
            // throw an ArgumentException outside the try.
            var textBytes = Encoding.ASCII.GetBytes(values[14]);
            Array.Copy(textBytes, 0, DataBlock194, 37, 10);
            lock (DeviceCommands.syncLock)
            {
                // Unlike the early exit, the whole block is sent, whatever its length.
                Send(DataBlock194, 0, DataBlock194.Length);
                try
                {
                    // The reply is handled as in the short frame: a zero first byte or a read
                    // exception gives 5825, and anything else gives 5820.
                    DeviceCommands.lastResponse = ReadResponse(DataBlock194, DeviceCommands.DataBlockLength185);
                    if (DeviceCommands.lastResponse[0] == 0x00)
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
        /// This works like SendConfiguration but with every index shifted: values[0] is not read,
        /// and values[1] supplies the header. The full branch reads values 3 to 10, 14 to 24
        /// and 28 to 31.
        /// </summary>
        public static string SendExtendedConfiguration(string[] values)
        {
            Byte[] headerBytes = new Byte[2];
            headerBytes = EncodeBcd(Convert.ToInt32(values[1]));
            DataBlock298[6] = headerBytes[3];
            DataBlock298[7] = headerBytes[4];
            if (values[2] == StringTable.Get(75790))
            {
                DataBlock298[8] = 0xff;
                DataBlock298[9] = 0xfd;
                lock (DeviceCommands.syncLock)
                {
                    Send(DataBlock298, 0, 10);
                    try
                    {
                        // The reply length passed here is DataBlockLength287, not the
                        // DataBlockLength185 used with DataBlock194.
                        DeviceCommands.lastResponse = ReadResponse(DataBlock298, DeviceCommands.DataBlockLength287);
                        if (DeviceCommands.lastResponse[0] == 0x00)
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
                // The full frame holds two 44-byte groups with the same layout, at bytes 8 to 51
                // and 52 to 95. The second group reads values 14 indexes higher, so values[3]
                // fills bytes 8 to 12 and values[17] fills bytes 52 to 56.
                int number = Convert.ToInt32(values[3]);
                DeviceCommands.scratchBytes = EncodeBcd(number);
                DataBlock298[8] = DeviceCommands.scratchBytes[4];
                DataBlock298[9] = DeviceCommands.scratchBytes[3];
                DataBlock298[10] = DeviceCommands.scratchBytes[2];
                DataBlock298[11] = DeviceCommands.scratchBytes[1];
                DataBlock298[12] = DeviceCommands.scratchBytes[0];
                DataBlock298[13] = MapNameToCode(values[4]);
                string selection = values[5];
                if (selection == StringTable.Get(21367))
                {
                    DataBlock298[14] = 1;
                }
                else if (selection == StringTable.Get(37679))
                {
                    DataBlock298[14] = 2;
                }
                else if (selection == StringTable.Get(39598))
                {
                    DataBlock298[14] = 3;
                }
                else
                {
                    DataBlock298[14] = 0;
                }
                // Byte 15 only recognizes entries 21362 and 21367, giving 0 and 1. Any other
                // string leaves the byte as it was, unlike byte 14, which falls back to 0.
                selection = values[6];
                if (selection == StringTable.Get(21362))
                {
                    DataBlock298[15] = 0;
                }
                else if (selection == StringTable.Get(21367))
                {
                    DataBlock298[15] = 1;
                }
                // Byte 16 maps entries 21362, 21367, 37679 and 39598 to 0 to 3. It has no fallback
                // either, so an unmatched string keeps the earlier content.
                selection = values[7];
                if (selection == StringTable.Get(21362))
                {
                    DataBlock298[16] = 0;
                }
                else if (selection == StringTable.Get(21367))
                {
                    DataBlock298[16] = 1;
                }
                else if (selection == StringTable.Get(37679))
                {
                    DataBlock298[16] = 2;
                }
                else if (selection == StringTable.Get(39598))
                {
                    DataBlock298[16] = 3;
                }
                // Byte 17 maps entries 18625, 75640 and 75649 to 0, 1 and 2, and writes 0 for
                // anything else. So a match on 18625 and no match at all give the same byte.
                if (values[8] == StringTable.Get(18625))
                {
                    DataBlock298[17] = 0;
                }
                else if (values[8] == StringTable.Get(75640))
                {
                    DataBlock298[17] = 1;
                }
                else if (values[8] == StringTable.Get(75649))
                {
                    DataBlock298[17] = 2;
                }
                else
                {
                    DataBlock298[17] = 0;
                }
                // Two scaled fields follow, in tenths rounded as in SendConfiguration. values[9]
                // goes to bytes 18 to 20 and values[10] to bytes 21 to 23, each with encoding
                // index 2 at the lowest byte.
                double scaled = Convert.ToDouble(values[9], CultureInfo.InvariantCulture) * 10;
                number = Convert.ToInt32(scaled);
                DeviceCommands.scratchBytes = EncodeBcd(number);
                DataBlock298[20] = DeviceCommands.scratchBytes[4];
                DataBlock298[19] = DeviceCommands.scratchBytes[3];
                DataBlock298[18] = DeviceCommands.scratchBytes[2];
                scaled = Convert.ToDouble(values[10], CultureInfo.InvariantCulture) * 10;
                number = Convert.ToInt32(scaled);
                DeviceCommands.scratchBytes = EncodeBcd(number);
                DataBlock298[23] = DeviceCommands.scratchBytes[4];
                DataBlock298[22] = DeviceCommands.scratchBytes[3];
                DataBlock298[21] = DeviceCommands.scratchBytes[2];
                // Bytes 24 to 27 are fixed at 0, 0, 35 and 0 on every full send, whatever the
                // input.
                DataBlock298[26] = 35;
                DataBlock298[25] = 0;
                DataBlock298[24] = 0;
                DataBlock298[27] = 0;
                // Three eight-byte ASCII texts fill bytes 28 to 51 back to back. Longer texts are
                // cut. Each source must give at least eight bytes, or Array.Copy throws outside
                // the try and the frame is never sent.
                var textBytes = Encoding.ASCII.GetBytes(values[14]);
                Array.Copy(textBytes, 0, DataBlock298, 28, 8);
                textBytes = Encoding.ASCII.GetBytes(values[15]);
                Array.Copy(textBytes, 0, DataBlock298, 36, 8);
                textBytes = Encoding.ASCII.GetBytes(values[16]);
                Array.Copy(textBytes, 0, DataBlock298, 44, 8);
                number = Convert.ToInt32(values[17]);
                DeviceCommands.scratchBytes = EncodeBcd(number);
                DataBlock298[52] = DeviceCommands.scratchBytes[4];
                DataBlock298[53] = DeviceCommands.scratchBytes[3];
                DataBlock298[54] = DeviceCommands.scratchBytes[2];
                DataBlock298[55] = DeviceCommands.scratchBytes[1];
                DataBlock298[56] = DeviceCommands.scratchBytes[0];
                // From here, bytes 57 to 71 mirror bytes 13 to 27 using values[18] to values[24],
                // with the same fallback rules. Bytes 58 and 61 fall back to 0, while bytes 59 and
                // 60 stay unchanged on no match.
                DataBlock298[57] = MapNameToCode(values[18]);
                selection = values[19];
                if (selection == StringTable.Get(21367))
                {
                    DataBlock298[58] = 1;
                }
                else if (selection == StringTable.Get(37679))
                {
                    DataBlock298[58] = 2;
                }
                else if (selection == StringTable.Get(39598))
                {
                    DataBlock298[58] = 3;
                }
                else
                {
                    DataBlock298[58] = 0;
                }
                selection = values[20];
                if (selection == StringTable.Get(21362))
                {
                    DataBlock298[59] = 0;
                }
                else if (selection == StringTable.Get(21367))
                {
                    DataBlock298[59] = 1;
                }
                // Byte 60 takes its selection from values[21], and byte 61 from values[22].
                selection = values[21];
                if (selection == StringTable.Get(21362))
                {
                    DataBlock298[60] = 0;
                }
                else if (selection == StringTable.Get(21367))
                {
                    DataBlock298[60] = 1;
                }
                else if (selection == StringTable.Get(37679))
                {
                    DataBlock298[60] = 2;
                }
                else if (selection == StringTable.Get(39598))
                {
                    DataBlock298[60] = 3;
                }
                if (values[22] == StringTable.Get(18625))
                {
                    DataBlock298[61] = 0;
                }
                else if (values[22] == StringTable.Get(75640))
                {
                    DataBlock298[61] = 1;
                }
                else if (values[22] == StringTable.Get(75649))
                {
                    DataBlock298[61] = 2;
                }
                else
                {
                    DataBlock298[61] = 0;
                }
                // values[23] fills bytes 62 to 64 and values[24] fills bytes 65 to 67, each scaled
                // to tenths. For example, "7.5" becomes 75.
                scaled = Convert.ToDouble(values[23], CultureInfo.InvariantCulture) * 10;
                number = Convert.ToInt32(scaled);
                DeviceCommands.scratchBytes = EncodeBcd(number);
                DataBlock298[64] = DeviceCommands.scratchBytes[4];
                DataBlock298[63] = DeviceCommands.scratchBytes[3];
                DataBlock298[62] = DeviceCommands.scratchBytes[2];
                scaled = Convert.ToDouble(values[24], CultureInfo.InvariantCulture) * 10;
                number = Convert.ToInt32(scaled);
                DeviceCommands.scratchBytes = EncodeBcd(number);
                DataBlock298[67] = DeviceCommands.scratchBytes[4];
                DataBlock298[66] = DeviceCommands.scratchBytes[3];
                DataBlock298[65] = DeviceCommands.scratchBytes[2];
                // The same fixed pattern of 0, 0, 35 and 0 sits at bytes 68 to 71.
                DataBlock298[70] = 35;
                DataBlock298[69] = 0;
                DataBlock298[68] = 0;
                DataBlock298[71] = 0;
                // The second group copies its own three texts, values[28] to values[30].
                textBytes = Encoding.ASCII.GetBytes(values[28]);
                Array.Copy(textBytes, 0, DataBlock298, 72, 8);
                textBytes = Encoding.ASCII.GetBytes(values[29]);
                Array.Copy(textBytes, 0, DataBlock298, 80, 8);
                textBytes = Encoding.ASCII.GetBytes(values[30]);
                Array.Copy(textBytes, 0, DataBlock298, 88, 8);
                // The frame ends its written range with a 16-byte ASCII text from values[31] at
                // bytes 96 to 111. A source shorter than 16 bytes throws, as with the eight-byte
                // copies.
                var nameBytes = Encoding.ASCII.GetBytes(values[31]);
                Array.Copy(nameBytes, 0, DataBlock298, 96, 16);
                lock (DeviceCommands.syncLock)
                {
                    // The whole DataBlock298 goes out, including bytes 0 to 5 and any bytes past
                    // 111, none of which this method writes.
                    Send(DataBlock298, 0, DataBlock298.Length);
                    try
                    {
                        // Results match the other exchanges: 5825 for a zero first byte or any
                        // read exception, and 5820 otherwise.
                        DeviceCommands.lastResponse = ReadResponse(DataBlock298, DeviceCommands.DataBlockLength287);
                        if (DeviceCommands.lastResponse[0] == 0x00)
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
        }
    }
}
