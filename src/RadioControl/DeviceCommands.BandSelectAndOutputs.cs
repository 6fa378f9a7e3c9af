/*
 * Reads and writes individual settings on a connected device by sending a prebuilt byte frame and
 * checking the reply. Each public method holds syncLock while it exchanges frames and stores each
 * reply in the shared lastResponse field, so one send/reply pair finishes before another starts. A
 * reply whose first byte is zero, or any exception caught while handling the reply, is reported as
 * the string "irresponsibility". Numeric settings pass through EncodeBcd on the way out and
 * through DecodeBcd on reply bytes 8 and 9 on the way back. The two calibration methods chain
 * several exchanges: they check status byte 6 of the DataBlock297 reply, send DataBlock019,
 * perform the read or write, and then send DataBlock018.
 */
namespace RadioControl {
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Maps "ON" to 0x00 and "OFF" to 0x01 in byte 8 of the shared DataBlock321 frame. Any
        /// other string, including a different letter case, returns the failure string without any
        /// device traffic. Because the frame is a static array, the byte written here stays in it
        /// until the next call.
        /// </summary>
        public static string WriteUsbAfBeepOutSelect(string state)
        {
            if (state == "ON")
            {
                DataBlock321[8] = 0x00;
            }
            else if (state == "OFF")
            {
                DataBlock321[8] = 0x01;
            }
            else
            {
                return "irresponsibility";
            }
            lock (syncLock)
            {
                // Send sits outside the try, so an exception it throws reaches the caller instead
                // of becoming the failure string. Only ReadResponse and the reply checks are
                // covered by the catch.
                Send(DataBlock321, 0, DataBlock321.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock321, DataBlockLength310);
                    // A zero first byte is the failure signal every exchange in this class checks.
                    // Any other value counts as acceptance.
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Returns the level decoded from reply bytes 8 and 9 as a decimal string, or the failure
        /// string.
        /// </summary>
        public static string ReadUsbIfOutLevel()
        {
            string result = "";
            byte[] bcd = new byte[2];

            lock (syncLock)
            {
                Send(DataBlock316, 0, DataBlock316.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock316, DataBlockLength305);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        // Bytes 8 and 9 are copied in order into the two-byte buffer that
                        // DecodeBcd takes. A reply shorter than ten bytes throws
                        // IndexOutOfRangeException, which the catch turns into the failure string.
                        bcd[0] = lastResponse[8];
                        bcd[1] = lastResponse[9];
                        result = System.Convert.ToString(DecodeBcd(bcd));
                        return result;
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }

        }

        /// <summary>
        /// The frame is patched inside the lock, so another caller of this method cannot change
        /// bytes 8 and 9 between encoding and sending.
        /// </summary>
        public static string WriteUsbIfOutLevel(int value)
        {
            lock (syncLock)
            {
                byte[] encoded = EncodeBcd(value);
                // Only the last two elements of the EncodeBcd result are sent: encoded[4] goes to
                // byte 9 and encoded[3] to byte 8. The array therefore needs at least five
                // elements, and whatever encoded[0] to encoded[2] hold is not sent.
                DataBlock317[9] = encoded[4];
                DataBlock317[8] = encoded[3];
                Send(DataBlock317, 0, DataBlock317.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock317, DataBlockLength306);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }

        }

        /// <summary>
        /// Same exchange as ReadUsbIfOutLevel, using DataBlock318 and its expected response length.
        /// </summary>
        public static string ReadAccIfOutLevel()
        {
            string result = "";
            byte[] bcd = new byte[2];

            lock (syncLock)
            {
                Send(DataBlock318, 0, DataBlock318.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock318, DataBlockLength307);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        bcd[0] = lastResponse[8];
                        bcd[1] = lastResponse[9];
                        result = System.Convert.ToString(DecodeBcd(bcd));
                        return result;
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Mirror of WriteUsbIfOutLevel for DataBlock319. The value is not range-checked before
        /// encoding.
        /// </summary>
        public static string WriteAccIfOutLevel(int value)
        {
            lock (syncLock)
            {
                byte[] encoded = EncodeBcd(value);
                DataBlock319[9] = encoded[4];
                DataBlock319[8] = encoded[3];
                Send(DataBlock319, 0, DataBlock319.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock319, DataBlockLength308);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (System.Exception)

                {
                    return "irresponsibility";
                }
            }
        }


        /// <summary>
        /// Maps reply byte 8 to the two strings that WriteAccUsbOutSelect accepts. Any other status
        /// byte is reported with the same failure string as a device error, so callers cannot tell
        /// the two cases apart.
        /// </summary>
        public static string ReadAccUsbOutSelect()
        {
            lock (syncLock)
            {
                Send(DataBlock308, 0, DataBlock308.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock308, DataBlockLength297);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        byte status = lastResponse[8];
                        if (status == 0x00)
                        {
                            return "SIM OFF";
                        }
                        else if (status == 0x01)
                        {
                            return "SPLIT ON";
                        }
                        else
                        {
                            return "irresponsibility";
                        }
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Accepts only the exact strings that ReadAccUsbOutSelect returns, so a value read can be written
        /// back unchanged.
        /// </summary>
        public static string WriteAccUsbOutSelect(string state)
        {
            if (state == "SIM OFF")
            {
                DataBlock309[8] = 0x00;
            }
            else if (state == "SPLIT ON")
            {
                DataBlock309[8] = 0x01;
            }
            else
            {
                return "irresponsibility";
            }
            lock (syncLock)
            {
                Send(DataBlock309, 0, DataBlock309.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock309, DataBlockLength298);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Same two-byte BCD read as the level methods, on DataBlock314.
        /// </summary>
        public static string ReadId()
        {
            string result = "";
            byte[] bcd = new byte[2];

            lock (syncLock)
            {
                Send(DataBlock314, 0, DataBlock314.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock314, DataBlockLength303);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        bcd[0] = lastResponse[8];
                        bcd[1] = lastResponse[9];
                        result = System.Convert.ToString(DecodeBcd(bcd));
                        return result;
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Same two-byte BCD write as the level methods, patching bytes 8 and 9 of DataBlock315.
        /// </summary>
        public static string WriteId(int value)
        {
            lock (syncLock)
            {
                byte[] encoded = EncodeBcd(value);
                DataBlock315[9] = encoded[4];
                DataBlock315[8] = encoded[3];
                Send(DataBlock315, 0, DataBlock315.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock315, DataBlockLength304);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        public static string ReadCount()
        {
            string result = "";
            byte[] bcd = new byte[2];

            lock (syncLock)
            {
                // Same exchange pattern as the other BCD reads, using AccUsbIfOutLevelReadBlock and its
                // expected response length.
                Send(AccUsbIfOutLevelReadBlock, 0x00, AccUsbIfOutLevelReadBlock.Length);
                try
                {
                    lastResponse = ReadResponse(AccUsbIfOutLevelReadBlock, AccUsbIfOutLevelReadLength);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        bcd[0] = lastResponse[8];
                        bcd[1] = lastResponse[9];
                        result = System.Convert.ToString(DecodeBcd(bcd));
                        return result;
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }


        public static string WriteCount(int value)
        {
            lock (syncLock)
            {
                byte[] encoded = EncodeBcd(value);
                // Same two-byte placement as WriteUsbIfOutLevel: encoded[4] at position 9, encoded[3] at
                // position 8.
                AccUsbIfOutLevelWriteBlock[9] = encoded[4];
                AccUsbIfOutLevelWriteBlock[8] = encoded[3];
                Send(AccUsbIfOutLevelWriteBlock, 0, AccUsbIfOutLevelWriteBlock.Length);
                try
                {
                    lastResponse = ReadResponse(AccUsbIfOutLevelWriteBlock, AccUsbIfOutLevelWriteLength);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Returns one of two table strings chosen by reply byte 6. Any status other than 0x00 or
        /// 0x01 falls through to the failure string.
        /// </summary>
        public static string ReadSelectedRadio()
        {
            lock (syncLock)
            {
                Send(DataBlock297, 0, DataBlock297.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock297, DataBlockLength286);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        // This status sits at byte 6, unlike the byte-8 status of ReadAccUsbOutSelect. The
                        // calibration methods read the same byte 6 from the same frame.
                        byte status = lastResponse[6];
                        if (status == 0x00)
                        {
                            return StringTable.Get(75609);
                        }
                        else if (status == 0x01)
                        {
                            return StringTable.Get(75618);
                        }
                        else
                        {
                            return "irresponsibility";
                        }
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Sends value to the device as a five-byte BCD field and returns an empty string on
        /// success. Each step must succeed before the next frame goes out: the status check, then
        /// DataBlock019, then the value frame, then DataBlock018.
        /// </summary>
        public static string ReadCalibration(string value)
        {
            lock (syncLock)
            {
                string result = "";
                try
                {
                    // Here Send is inside the try, so an exception during sending also yields the
                    // failure string.
                    Send(DataBlock297, 0, DataBlock297.Length);
                    lastResponse = ReadResponse(DataBlock297, DataBlockLength286);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    // Status 0x01 stops the sequence before DataBlock019 is sent. A status of
                    // 0x00, or any other value, continues.
                    if (lastResponse[6] == 0x01)
                    {
                        return "irresponsibility";
                    }
                    Send(DataBlock019, 0, DataBlock019.Length);
                    // The 6 is the expected reply length for the short DataBlock019 and
                    // DataBlock018 exchanges.
                    lastResponse = ReadResponse(DataBlock019, 6);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    // Convert.ToInt32 throws FormatException for non-numeric text and
                    // OverflowException beyond the Int32 range; the catch below turns either into
                    // the failure string. A null value converts to 0.
                    int number = System.Convert.ToInt32(value);
                    byte[] encoded = EncodeBcd(number);
                    // All five encoded bytes go into bytes 5 to 9 in reverse order, with
                    // encoded[4] at byte 5 and encoded[0] at byte 9. ReadCalibratedValue reverses
                    // the same span when it reads it back.
                    DataBlock276[5] = encoded[4];
                    DataBlock276[6] = encoded[3];
                    DataBlock276[7] = encoded[2];
                    DataBlock276[8] = encoded[1];
                    DataBlock276[9] = encoded[0];
                    Send(DataBlock276, 0, DataBlock276.Length);
                    lastResponse = ReadResponse(DataBlock276, DataBlockLength267);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    Send(DataBlock018, 0, DataBlock018.Length);
                    lastResponse = ReadResponse(DataBlock018, 6);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    // result is never assigned after its declaration, so success returns an empty
                    // string rather than "OK".
                    return result;
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Reads the five-byte field at reply bytes 5 to 9 of DataBlock275 and returns it as a
        /// string of hex digits. The read is wrapped in the same status check and
        /// DataBlock019/DataBlock018 exchanges as ReadCalibration.
        /// </summary>
        public static string ReadCalibratedValue()
        {
            lock (syncLock)
            {
                string result = "";
                try
                {
                    Send(DataBlock297, 0, DataBlock297.Length);
                    lastResponse = ReadResponse(DataBlock297, DataBlockLength286);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    if (lastResponse[6] == 0x01)
                    {
                        return "irresponsibility";
                    }
                    Send(DataBlock019, 0, DataBlock019.Length);
                    lastResponse = ReadResponse(DataBlock019, 6);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    Send(DataBlock275, 0, DataBlock275.Length);
                    lastResponse = ReadResponse(DataBlock275, DataBlockLength266);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    // BitConverter.ToString renders each byte as two uppercase hex digits joined
                    // by dashes, so byte n starts at character 3n. A reply shorter than ten bytes
                    // makes the Substring calls throw ArgumentOutOfRangeException, which the catch
                    // handles.
                    string hex = System.BitConverter.ToString(lastResponse);
                    // Character 15 is where byte 5 starts, and 14 characters span bytes 5 to 9
                    // together with their four dashes.
                    hex = hex.Substring(15, 14);
                    // The five digit pairs are taken last to first, which reverses the byte order.
                    // For bytes 5 to 9 of 00 12 34 05 00, the span is "00-12-34-05-00" and the
                    // result is "0005341200".
                    result = hex.Substring(12, 2) + hex.Substring(9, 2) + hex.Substring(6, 2) + hex.Substring(3, 2) + hex.Substring(0, 2);
                    // Leading zeros are dropped, so that example returns "5341200". Hex letters A
                    // to F would pass through unchanged.
                    result = result.TrimStart('0');
                    Send(DataBlock018, 0, DataBlock018.Length);
                    lastResponse = ReadResponse(DataBlock018, 6);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    return result;
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Reads a single BCD byte, with byte 7 of the frame chosen by key. A key that matches none
        /// of the three table strings keeps the default 0x22, the same value as the first key.
        /// </summary>
        public static string ReadProfileValue(string key)
        {
            lock (syncLock)
            {
                string result = "";
                byte[] bcd = new byte[2];
                // A fresh frame is built on each call around DeviceAddress, so no shared DataBlock
                // array is patched.
                byte[] command = new byte[] { 0xFE, 0xFE, DeviceAddress, 0xF4, 0x1A, 0x05, 0x03, 0x22, 0xFD };
                int responseLength = 10;
                if (key == StringTable.Get(18448))
                {
                    command[7] = 0x22;
                }
                else if (key == StringTable.Get(46798))
                {
                    command[7] = 0x25;
                }
                else if (key == StringTable.Get(46812))
                {
                    command[7] = 0x28;
                }
                Send(command, 0, command.Length);
                try
                {
                    lastResponse = ReadResponse(command, responseLength);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        // Only reply byte 8 is used. It goes into the second slot, where the other
                        // reads put byte 9, and the first slot is zeroed, so DecodeBcd sees a
                        // one-byte value.
                        bcd[1] = lastResponse[8];
                        bcd[0] = 0x00;
                        result = System.Convert.ToString(DecodeBcd(bcd));
                        return result;
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }

        /// <summary>
        /// Writes one BCD byte using the same key-to-byte-7 mapping and 0x22 default as
        /// ReadProfileValue.
        /// </summary>
        public static string WriteProfileValue(string key, int value)
        {
            lock (syncLock)
            {
                // This frame carries one data byte at position 8 before the final 0xFD, making it
                // one byte longer than the read frame. It expects a six-byte reply.
                byte[] command = new byte[] { 0xFE, 0xFE, DeviceAddress, 0xF4, 0x1A, 0x05, 0x03, 0x22, 0x00, 0xFD };
                int responseLength = 6;
                if (key == StringTable.Get(18448))
                {
                    command[7] = 0x22;
                }
                else if (key == StringTable.Get(46798))
                {
                    command[7] = 0x25;
                }
                else if (key == StringTable.Get(46812))
                {
                    command[7] = 0x28;
                }
                string result = "";
                byte[] encoded = EncodeBcd(value);
                // Only encoded[4] is sent, the same element that the two-byte writes place at byte
                // 9.
                command[8] = encoded[4];
                Send(command, 0, command.Length);
                try
                {
                    lastResponse = ReadResponse(command, responseLength);
                    if (lastResponse[0] == 0x00)
                    {
                        return "irresponsibility";
                    }
                    else
                    {
                        // result stays empty, so success is reported as an empty string rather
                        // than "OK".
                        return result;
                    }
                }
                catch (System.Exception)
                {
                    return "irresponsibility";
                }
            }
        }
    }
}
