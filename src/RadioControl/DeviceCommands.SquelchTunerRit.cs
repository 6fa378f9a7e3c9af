/*
 * Reads and writes single radio settings, each by sending a fixed request frame and checking the
 * reply the device sends back. Every method takes syncLock around its send-and-read exchange, so
 * only one exchange runs at a time over the shared connection and the shared lastResponse field.
 * Read methods turn byte 6 of the reply, or bytes 6 and 7 as BCD digits, into a StringTable string
 * or a number in text form. Write methods first patch the setting into bytes 6 to 8 of their own
 * static frame and then send it. Every failure path returns the 5825 string: a zero in reply byte
 * 0, an unknown code, or an exception thrown after sending.
 */
using System;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Sends DataBlock149 and maps reply byte 6 to a string: 0 gives 18625 and 1 gives 18632.
        /// Any other code, a zero status byte or an exception gives 5825.
        /// </summary>
        public static string ReadDigiSel()
        {
            lock (syncLock)
            {
                // Send is called before the try block, so an exception from Send reaches the
                // caller and is not turned into 5825. The same order holds in every method here
                // except WriteItFrequency.
                Send(DataBlock149, 0, DataBlock149.Length);

                try
                {
                    // lastResponse is a shared static field that each exchange overwrites. The
                    // lock stops another thread from replacing it between this assignment and the
                    // index reads below.
                    lastResponse = ReadResponse(DataBlock149, DataBlockLength140);

                    // A zero in byte 0 means the exchange failed. It is checked before any payload
                    // byte is read.
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18625);
                    }

                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18632);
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
        /// The input must equal one of the two strings exactly, using case-sensitive string
        /// equality. The mapping is the reverse of ReadDigiSel. Any other text returns 5825 without
        /// sending anything.
        /// </summary>
        public static string WriteDigiSel(string value)
        {
            lock (syncLock)
            {
                if (value == StringTable.Get(18625))
                {
                    // The code is written into the static frame itself, so it stays in
                    // DataBlock150 until the next write. For this reason the patch and the Send
                    // both happen inside the lock.
                    DataBlock150[6] = 0;
                }
                else if (value == StringTable.Get(18632))
                {
                    DataBlock150[6] = 1;
                }
                else return StringTable.Get(5825);

                Send(DataBlock150, 0, DataBlock150.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock150, DataBlockLength141);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // A successful toggle write returns 5820. The numeric writers below return an
                    // empty string on success instead.
                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Copies reply bytes 6 and 7 into a two-byte array, decodes them with DecodeBcd and
        /// returns the number as text. A zero status byte or an exception returns 5825.
        /// </summary>
        public static string ReadDigiSelLevel()
        {
            var result = "";
            var digits = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock151, 0, DataBlock151.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock151, DataBlockLength142);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // Byte 6 goes to digits[0] and byte 7 to digits[1]. The write methods place
                    // the encoded pair in this same order.
                    digits[0] = lastResponse[6];
                    digits[1] = lastResponse[7];

                    result = Convert.ToString(DecodeBcd(digits));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Encodes the value with EncodeBcd and copies its last two bytes into frame bytes 6 and 7.
        /// It then sends the frame and checks reply byte 0.
        /// </summary>
        public static string WriteDigiSelLevel(int value)
        {
            lock (syncLock)
            {
                var result = "";
                var bcd = EncodeBcd(value);
                // bcd[3] goes to byte 6 and bcd[4] to byte 7. ReadDigiSelLevel therefore gets
                // digits[0] = bcd[3] and digits[1] = bcd[4], and the pair round-trips unchanged.
                DataBlock152[7] = bcd[4];
                DataBlock152[6] = bcd[3];
                Send(DataBlock152, 0, DataBlock152.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock152, DataBlockLength143);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // result is never assigned after its declaration, so success returns the empty
                    // string.
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Works like ReadDigiSel with one more code: byte 6 equal to 2 maps to 48837. Codes 3 and
        /// above, and the failure cases, give 5825.
        /// </summary>
        public static string ReadTunerStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock105, 0, DataBlock105.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock105, DataBlockLength096);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18625);
                    }

                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18632);
                    }

                    if (lastResponse[6] == 2)
                    {
                        return StringTable.Get(48837);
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
        /// Writes the three-way setting. The chosen value is placed in byte 6 of the frame, in the
        /// same encoding ReadTunerStatus reads.
        /// </summary>
        public static string WriteTunerStatus(string value)
        {
            // The string is matched and byte 6 of DataBlock106 is patched before the lock is
            // taken. An unmatched value returns 5825 before the lock and before any Send.
            if (value == StringTable.Get(18625))
            {
                DataBlock106[6] = 0;
            }
            else if (value == StringTable.Get(18632))
            {
                DataBlock106[6] = 1;
            }
            else if (value == StringTable.Get(48837))
            {
                DataBlock106[6] = 2;
            }
            else return StringTable.Get(5825);

            lock (syncLock)
            {
                Send(DataBlock106, 0, DataBlock106.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock106, DataBlockLength097);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // 5820 is returned once reply byte 0 is nonzero. The reply is not read back to
                    // confirm which of the three codes the device holds.
                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// This reads the code the same way as ReadDigiSelLevel, using a different frame.
        /// </summary>
        public static string ReadRfGain()
        {
            var result = "";
            var digits = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock031, 0, DataBlock031.Length);

                try
                {
                    // DataBlock031 is paired with DataBlockLength027. Each read and write frame
                    // has its own length constant, and the pairs must not be swapped.
                    lastResponse = ReadResponse(DataBlock031, DataBlockLength027);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // These are the same payload positions that ReadDigiSelLevel decodes.
                    digits[0] = lastResponse[6];
                    digits[1] = lastResponse[7];

                    result = Convert.ToString(DecodeBcd(digits));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// This writes the code the same way as WriteDigiSelLevel, so the same four-digit limit and
        /// empty-on-success result apply.
        /// </summary>
        public static string WriteRfGain(int value)
        {
            lock (syncLock)
            {
                var result = "";
                var bcd = EncodeBcd(value);
                // RfGainWriteBlock is patched at the same byte positions and in the same order as
                // DataBlock152. The value set here stays in the frame for later sends.
                RfGainWriteBlock[7] = bcd[4];
                RfGainWriteBlock[6] = bcd[3];
                Send(RfGainWriteBlock, 0, RfGainWriteBlock.Length);

                try
                {
                    lastResponse = ReadResponse(RfGainWriteBlock, DataBlockLength028);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Reads the squelch value from DataBlock042's reply. It decodes bytes 6 and 7 as BCD
        /// exactly as the other level readers do.
        /// </summary>
        public static string ReadSquelch()
        {
            var result = "";
            var digits = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock042, 0, DataBlock042.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock042, DataBlockLength038);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    digits[0] = lastResponse[6];
                    digits[1] = lastResponse[7];

                    result = Convert.ToString(DecodeBcd(digits));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// This is the same as WriteDigiSelLevel, with DataBlock043 as the frame.
        /// </summary>
        public static string WriteSquelch(int value)
        {
            lock (syncLock)
            {
                var bcd = EncodeBcd(value);
                var result = "";
                // As in the other level writers, bcd[4] goes to byte 7 and bcd[3] to byte 6.
                // ReadSquelch reads them back in that order.
                DataBlock043[7] = bcd[4];
                DataBlock043[6] = bcd[3];
                Send(DataBlock043, 0, DataBlock043.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock043, DataBlockLength039);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Two-state read from DataBlock115's reply. 0 maps to 18625, 1 maps to 18632, and anything
        /// else gives 5825.
        /// </summary>
        public static string ReadIpStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock115, 0, DataBlock115.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock115, DataBlockLength106);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18625);
                    }

                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18632);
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
        /// Like WriteTunerStatus with only the two codes 0 and 1. Matching and patching
        /// DataBlock116 happen before the lock is taken.
        /// </summary>
        public static string WriteIpStatus(string value)
        {
            if (value == StringTable.Get(18625))
            {
                DataBlock116[6] = 0;
            }
            else if (value == StringTable.Get(18632))
            {
                DataBlock116[6] = 1;
            }
            else return StringTable.Get(5825);

            lock (syncLock)
            {
                Send(DataBlock116, 0, DataBlock116.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock116, DataBlockLength107);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Two-state read from DataBlock117's reply, with the same byte-6 mapping as ReadIpStatus.
        /// </summary>
        public static string ReadRitStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock117, 0, DataBlock117.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock117, DataBlockLength108);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18625);
                    }

                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18632);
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
        /// Unlike WriteIpStatus, this matches the string and patches DataBlock118 inside the lock.
        /// </summary>
        public static string WriteRitStatus(string value)
        {
            lock (syncLock)
            {
                if (value == StringTable.Get(18625))
                {
                    DataBlock118[6] = 0;
                }
                else if (value == StringTable.Get(18632))
                {
                    DataBlock118[6] = 1;
                }
                else return StringTable.Get(5825);

                Send(DataBlock118, 0, DataBlock118.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock118, DataBlockLength109);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Two-state read from DataBlock119's reply, with the same byte-6 mapping.
        /// </summary>
        public static string ReadXitStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock119, 0, DataBlock119.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock119, DataBlockLength110);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18625);
                    }

                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18632);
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
        /// Writes 0 or 1 into byte 6 of DataBlock120 under the lock. It returns 5820 when the
        /// reply's byte 0 is nonzero.
        /// </summary>
        public static string WriteXitStatus(string value)
        {
            lock (syncLock)
            {
                if (value == StringTable.Get(18625))
                {
                    DataBlock120[6] = 0;
                }
                else if (value == StringTable.Get(18632))
                {
                    DataBlock120[6] = 1;
                }
                else return StringTable.Get(5825);

                Send(DataBlock120, 0, DataBlock120.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock120, DataBlockLength111);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Builds text from reply bytes 6 to 8 written as hex. The sign string comes first, then
        /// byte 7's two hex digits, then byte 6's. A reply shorter than nine bytes makes Substring
        /// throw, and the catch turns that into 5825.
        /// </summary>
        public static string ReadItFrequency()
        {
            lock (syncLock)
            {
                var result = "";
                Send(DataBlock121, 0, DataBlock121.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock121, DataBlockLength112);

                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // BitConverter.ToString writes each byte as two hex digits followed by a dash,
                    // so byte i starts at character 3*i.
                    var hex = BitConverter.ToString(lastResponse);
                    // 18 is 3*6, so these eight characters cover bytes 6, 7 and 8 with their
                    // dashes. For bytes 12, 34 and 01 (hex), hex becomes "12-34-01".
                    hex = hex.Substring(18, 8);
                    // Characters 3 to 4 hold byte 7 and characters 0 to 1 hold byte 6. In the
                    // example that gives "3412", which reads as decimal digits only when both
                    // bytes are BCD.
                    result = hex.Substring(3, 2) + hex.Substring(0, 2);
                    // The third pair is byte 8, the sign flag that WriteItFrequency fills in
                    // DataBlock122[8].
                    var sign = hex.Substring(6, 2);

                    // Byte 8's two hex digits are compared with the 21362 string. A match gives
                    // the 50534 string and any other value gives the 37948 string, so the sign
                    // string is never empty.
                    sign =
                        sign == StringTable.Get(21362)
                        ? StringTable.Get(50534)
                        : StringTable.Get(37948);

                    // In the example the return value is the chosen sign string followed by
                    // "3412".
                    result = sign + result;
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Takes text as produced by ReadItFrequency. A 37948 prefix sets byte 8 to 1, and its
        /// absence sets byte 8 to 0. The rest is parsed as an int and BCD-encoded into bytes 6 and
        /// 7.
        /// </summary>
        public static string WriteItFrequency(string value)
        {
            lock (syncLock)
            {
                try
                {
                    // Contains matches the marker anywhere in the text, but only the first
                    // character is removed. The marker is expected as a leading prefix, which is
                    // the form ReadItFrequency returns.
                    if (value.Contains(StringTable.Get(37948)))
                    {
                        DataBlock122[8] = 1;
                        // Only one character is removed. The marker text must therefore be one
                        // character long for the remainder to parse.
                        value = value.Remove(0, 1);
                    }
                    else
                    {
                        DataBlock122[8] = 0;
                    }
                    var bcd = new byte[5];
                    // Non-numeric text throws FormatException, and a value too large for an int
                    // throws OverflowException. The outer catch turns either one into 5825, and
                    // nothing is sent. Byte 8 has already been patched by then and keeps its new
                    // value.
                    var number = Convert.ToInt32(value);
                    bcd = EncodeBcd(number);
                    // Byte order here is the reverse of WriteDigiSelLevel, with bcd[4] going to byte 6 and
                    // bcd[3] to byte 7. ReadItFrequency reads the value back in that order by putting byte
                    // 7's digits first.
                    DataBlock122[6] = bcd[4];
                    DataBlock122[7] = bcd[3];
                    // This inner try encloses Send as well as ReadResponse, so a send failure here
                    // also returns 5825. Other methods in this class let that exception reach the
                    // caller.
                    try
                    {
                        Send(DataBlock122, 0, DataBlock122.Length);

                        lastResponse = ReadResponse(DataBlock122, DataBlockLength113);

                        if (lastResponse[0] == 0)
                        {
                            return StringTable.Get(5825);
                        }

                        return StringTable.Get(5820);
                    }
                    catch (Exception)
                    {
                        return StringTable.Get(5825);
                    }
                }
                catch
                {
                    // Catches errors raised before sending: a null value, which makes Contains
                    // throw, and parse or encode failures.
                    return StringTable.Get(5825);
                }
            }
        }
    }
}
