/*
 * Reads and sets receiver settings by exchanging fixed command frames over a shared link and
 * turning the reply bytes into text or integers. Every method takes syncLock, may patch a few
 * bytes of a static frame, calls Send, then stores the reply in the shared lastResponse field and
 * maps it to a result. A zero in reply byte 0, or any exception from reading or indexing the
 * reply, produces the 5825 string (ReadAgcTc returns 99 instead). On-off and mode settings are
 * carried as one small byte at offset 6. Numeric levels go through EncodeBcd and DecodeBcd, and
 * each read takes its bytes from the same reply offsets that the matching write patches.
 */
using System;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Matches the argument with == against the strings at 18625 and 18632, which is an
        /// ordinal, case-sensitive comparison. Those strings become byte 0 and byte 1 at offset 6.
        /// Any other text, including null, returns 5825 before the frame is touched or anything is
        /// sent.
        /// </summary>
        public static string WriteNoiseReduction(string state)
        {
            // The lock covers patching the frame, sending it and reading the reply. Because every
            // method here takes the same lock, none of them can overwrite byte 6 or lastResponse
            // partway through this exchange.
            lock(syncLock)
            {
                if (state == StringTable.Get(18625))
                {
                    DataBlock078[6] = 0;
                }
                else if (state == StringTable.Get(18632))
                {
                    DataBlock078[6] = 1;
                }
                else return StringTable.Get(5825);

                // The patched byte stays in the static frame after the call, so DataBlock078 keeps
                // carrying the last state that was set.
                Send(DataBlock078, 0, DataBlock078.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock078, DataBlockLength069);
                    // A zero in reply byte 0 is treated as a refusal. Any other value counts as
                    // success, and on/off and mode writes then return the 5820 string.
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    else return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    // Send is called before the try, so only failures from ReadResponse or from
                    // reading the reply are turned into 5825 here.
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Returns the decoded number as decimal text, or 5825 on any failure. A caller must
        /// compare against 5825 to tell a failed read from a real reading.
        /// </summary>
        public static string ReadNoiseReductionLevel()
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock079, 0, DataBlock079.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock079, DataBlockLength070);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    // Reply byte 6 goes into bcd[0] and byte 7 into bcd[1].
                    // WriteNoiseReductionLevel puts EncodeBcd's element 3 at offset 6 and element
                    // 4 at offset 7, so the pair read back has the same order as the pair written.
                    bcd[0] = lastResponse[6];
                    bcd[1] = lastResponse[7];
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }
        
        public static string WriteNoiseReductionLevel(int value)
        {
            lock (syncLock)
            {
                string result = "";
                // EncodeBcd and the two array writes come before the try, so an exception from
                // them reaches the caller instead of becoming 5825.
                byte[] bcd = EncodeBcd(value);
                // Element 4 goes to frame offset 7 and element 3 to offset 6. For example, if
                // EncodeBcd returns e, the frame is sent with e[3], e[4] at offsets 6 and 7.
                DataBlock080[7] = bcd[4];
                DataBlock080[6] = bcd[3];
                Send(DataBlock080, 0, DataBlock080.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock080, DataBlockLength071);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    // Numeric writes return the empty result string on success, not 5820, so
                    // callers of these methods must treat "" as success and 5825 as failure.
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Reply byte 6 maps back to the same strings WriteNoiseReduction accepts: 0 gives 18625 and 1
        /// gives 18632. Any other byte value gives 5825.
        /// </summary>
        public static string ReadNoiseBlanker()
        {
            lock(syncLock)
            {
                Send(DataBlock069, 0, DataBlock069.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock069, DataBlockLength060);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    // Reply byte 6 is only examined after byte 0 has shown success, so a refused
                    // request never reaches this mapping.
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18625);
                    }
                    else if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18632);
                    }
                    // A successful reply whose byte 6 is neither 0 nor 1 returns the same 5825 as
                    // a communication failure.
                    return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Uses the same string-to-byte mapping as WriteNoiseReduction, but writes it into the LED frame.
        /// </summary>
        public static string WriteNoiseBlanker(string state)
        {
            lock(syncLock)
            {
                // As in WriteNoiseReduction, unrecognised text returns 5825 and leaves
                // DataBlock070 unchanged. A recognised value stays in offset 6 of the frame after
                // the call.
                if (state == StringTable.Get(18625))
                {
                    DataBlock070[6] = 0;
                }
                else if (state == StringTable.Get(18632))
                {
                    DataBlock070[6] = 1;
                }
                else return StringTable.Get(5825);
                Send(DataBlock070, 0, DataBlock070.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock070, DataBlockLength061);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    else return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Works like ReadNoiseReductionLevel but uses frame DataBlock071, with its value in reply
        /// bytes 6 and 7.
        /// </summary>
        public static string ReadNoiseBlankerLevel()
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock(syncLock)
            {
                Send(DataBlock071, 0, DataBlock071.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock071, DataBlockLength062);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    bcd[0] = lastResponse[6];
                    bcd[1] = lastResponse[7];
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        public static string WriteNoiseBlankerLevel(int value)
        {
            lock(syncLock)
            {
                string result = "";
                byte[] bcd = EncodeBcd(value);
                // Same offset layout as the other two-byte levels: EncodeBcd element 4 goes to
                // offset 7 and element 3 to offset 6. ReadNoiseBlankerLevel reads those offsets
                // back.
                DataBlock072[7] = bcd[4];
                DataBlock072[6] = bcd[3];
                Send(DataBlock072, 0, DataBlock072.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock072, DataBlockLength063);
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
        /// This reading has a single significant byte at reply offset 8, unlike the two-byte
        /// levels.
        /// </summary>
        public static string ReadNoiseDepthLevel()
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock(syncLock)
            {
                Send(DataBlock073, 0, DataBlock073.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock073, DataBlockLength064);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    // bcd[0] is forced to zero so that DecodeBcd decodes only the byte from offset
                    // 8. For example, it decodes the pair {0, reply[8]}.
                    bcd[1] = lastResponse[8];
                    bcd[0] = 0;
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        public static string WriteNoiseDepthLevel(int value)
        {
            lock(syncLock)
            {
                string result = "";
                byte[] bcd = EncodeBcd(value);
                // Only EncodeBcd's element 4 is placed in the frame, at offset 8. Whatever the
                // encoder puts in element 3 is not sent, which matches the single byte that
                // ReadNoiseDepthLevel reads.
                DataBlock074[8] = bcd[4];
                Send(DataBlock074, 0, DataBlock074.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock074, DataBlockLength065);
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
        /// Same pattern as the other two-byte reads, but the pair sits at reply offsets 8 and 9.
        /// </summary>
        public static string ReadNoiseWidthLevel()
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock(syncLock)
            {
                Send(DataBlock075, 0, DataBlock075.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock075, DataBlockLength066);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    // The voltage occupies reply bytes 8 and 9, not 6 and 7 like the other
                    // two-byte readings. WriteNoiseWidthLevel writes to the same offsets.
                    bcd[1] = lastResponse[9];
                    bcd[0] = lastResponse[8];
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        public static string WriteNoiseWidthLevel(int value)
        {
            lock(syncLock)
            {
                string result = "";
                byte[] bcd = EncodeBcd(value);
                // Element 4 goes to offset 9 and element 3 to offset 8, mirroring how
                // ReadNoiseWidthLevel fills bcd[1] from offset 9 and bcd[0] from offset 8.
                DataBlock076[9] = bcd[4];
                DataBlock076[8] = bcd[3];
                Send(DataBlock076, 0, DataBlock076.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock076, DataBlockLength067);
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
        /// Maps reply byte 6 values 1, 2 and 3 to the strings 37986, 39784 and 39791. Any other
        /// value, a zero status byte or an exception returns 5825.
        /// </summary>
        public static string GetMode()
        {
            byte[] bcd = new byte[1];
            lock(syncLock)
            {
                Send(DataBlock065, 0, DataBlock065.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock065, DataBlockLength056);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(37986);
                    }
                    else if (lastResponse[6] == 2)
                    {
                        return StringTable.Get(39784);
                    }
                    else if (lastResponse[6] == 3)
                    {
                        return StringTable.Get(39791);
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
        /// Uses the inverse of the GetMode mapping. Text that matches none of the three modes
        /// returns 5825 before anything is sent.
        /// </summary>
        public static string WriteAgc(string mode)
        {
            lock(syncLock)
            {
                // The comparisons are ordinal and case-sensitive, so the text must equal one of
                // the three GetMode strings exactly. The chosen byte stays in DataBlock066 after
                // the call.
                if (mode == StringTable.Get(37986))
                {
                    DataBlock066[6] = 1;
                }
                else if (mode == StringTable.Get(39784))
                {
                    DataBlock066[6] = 2;
                }
                else if (mode == StringTable.Get(39791))
                {
                    DataBlock066[6] = 3;
                }
                else return StringTable.Get(5825);
                Send(DataBlock066, 0, DataBlock066.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock066, DataBlockLength057);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    else return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }
        
        /// <summary>
        /// Returns an int rather than text, so failures are reported as 99 instead of 5825. Callers
        /// check the number itself.
        /// </summary>
        public static int ReadAgcTc()
        {
            byte[] bcd = new byte[1];
            lock(syncLock)
            {
                Send(DataBlock067, 0, DataBlock067.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock067, DataBlockLength058);
                    if (lastResponse[0] == 0)
                    {
                        return 99;
                    }
                    // Only the single byte at reply offset 6 is decoded, through a one-element
                    // array.
                    bcd[0] = lastResponse[6];
                    return DecodeBcd(bcd);
                }
                catch (Exception)
                {
                    return 99;
                }
            }
        }

        public static string WriteAgcTc(int code)
        {
            lock(syncLock)
            {
                byte[] bcd = EncodeBcd(code);
                // EncodeBcd's element 4 goes to offset 6, the offset ReadAgcTc reads back. Unlike
                // the other numeric writes, success returns 5820 rather than an empty string.
                DataBlock068[6] = bcd[4];
                Send(DataBlock068, 0, DataBlock068.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock068, DataBlockLength059);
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
        /// Reads two bytes at reply offsets 6 and 7 from frame DataBlock061 and returns their
        /// decoded value as decimal text.
        /// </summary>
        public static string ReadVfoAVolume(string channel, int value)
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock(syncLock)
            {
                Send(DataBlock061, 0, DataBlock061.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock061, DataBlockLength052);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    bcd[0] = lastResponse[6];
                    bcd[1] = lastResponse[7];
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        public static string WriteVfoAVolume(string channel, int value)
        {
            lock(syncLock)
            {
                string result = "";
                byte[] bcd = EncodeBcd(value);
                // Uses the usual two-byte layout: element 4 at offset 7 and element 3 at offset 6.
                DataBlock062[7] = bcd[4];
                DataBlock062[6] = bcd[3];
                Send(DataBlock062, 0, DataBlock062.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock062, DataBlockLength053);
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
        /// Same two-byte read as the level methods, using frame DataBlock083 and reply offsets 6
        /// and 7.
        /// </summary>
        public static string ReadRfPower()
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock(syncLock)
            {
                Send(DataBlock083, 0, DataBlock083.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock083, DataBlockLength074);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    bcd[0] = lastResponse[6];
                    bcd[1] = lastResponse[7];
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }
        
        public static string WriteRfPower(int value)
        {
            lock(syncLock)
            {
                string result = "";
                byte[] bcd = EncodeBcd(value);
                DataBlock084[7] = bcd[4];
                DataBlock084[6] = bcd[3];
                // Sends a fixed count of 9 bytes from offset 0, not DataBlock084.Length like every
                // other method here. Only the first 9 bytes of the frame go out, whatever its
                // length.
                Send(DataBlock084, 0, 9);
                try
                {
                    lastResponse = ReadResponse(DataBlock084, DataBlockLength075);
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
        /// The serial number comes back as the two bytes at reply offsets 6 and 7, decoded as one
        /// number. It is returned as its decimal text, so any leading zeros in the encoded digits
        /// are not kept.
        /// </summary>
        public static string GetSerialNumber()
        {
            string result = "";
            byte[] bcd = new byte[2];
            lock(syncLock)
            {
                Send(DataBlock059, 0, DataBlock059.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock059, DataBlockLength050);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    bcd[0] = lastResponse[6];
                    bcd[1] = lastResponse[7];
                    result = Convert.ToString(DecodeBcd(bcd));
                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        public static string WriteDriveGain(int value)
        {
            lock(syncLock)
            {
                string result = "";
                byte[] bcd = EncodeBcd(value);
                // Same layout as the other two-byte writes: element 4 at offset 7 and element 3 at
                // offset 6. On success it returns the empty string.
                DataBlock060[7] = bcd[4];
                DataBlock060[6] = bcd[3];
                Send(DataBlock060, 0, DataBlock060.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock060, DataBlockLength051);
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
    }
}
