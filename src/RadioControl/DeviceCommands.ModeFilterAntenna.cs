/*
 * Exchanges fixed command buffers with a radio device to read and set its mode, data mode, filter,
 * two paired settings and the antenna options. Each method runs under the shared syncLock. A write
 * method first sets a few bytes of a static DataBlock buffer from input texts matched against
 * StringTable entries. Every method then calls Send and ReadResponse and keeps the reply in the
 * shared lastResponse field. A zero first reply byte or a caught exception becomes the 5825 text,
 * and read methods turn reply bytes back into StringTable texts. The pairs are
 * ReadModeFilter/WriteModeFilter, LoadSettings/WriteDataModeFilter and ReadAntenna with
 * SaveOptions and SaveFlag.
 */
using System;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Returns three slots: [0] is the mode name and [1] and [2] are the raw two-digit hex of
        /// reply bytes 7 and 8, untranslated. On failure only [0] is set, to the 5825 text, and the
        /// other two stay null.
        /// </summary>
        public static string[] ReadModeFilter(string receiver)
        {
            // The DataBlock buffers and lastResponse are shared static state, so setting a byte,
            // sending and reading must all happen under one lock or another call could change the
            // buffer between them.
            lock (syncLock)
            {
                // If the mode byte matches none of the fourteen codes below, modeName keeps this
                // initial value and a reply that passed the status check still returns it in
                // result[0].
                string modeName = "";
                string[] result = new string[3];
                // Byte 5 selects the receiver: only a value equal to the 21223 text sends 0, and
                // any other value, null included, sends 1.
                if (receiver == StringTable.GetString(21223))
                {
                    DataBlock028[5] = 0;
                }
                else
                {
                    DataBlock028[5] = 1;
                }
                Send(DataBlock028, 0, DataBlock028.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock028, DataBlockLength024);
                    // A zero first byte marks a failed reply.
                    if (lastResponse[0] == 0)
                    {
                        result[0] = StringTable.GetString(5825);
                        return result;
                    }
                    // BitConverter.ToString writes each byte as two uppercase hex digits joined by
                    // hyphens, so byte n starts at character 3n. For example, reply bytes 6 to 8
                    // of 0x05, 0x01, 0x02 give "05-01-02" at offset 18.
                    string hex = System.BitConverter.ToString(lastResponse);
                    // Offset 18 is byte 6, and 8 characters cover bytes 6 to 8 with their two
                    // hyphens. A reply shorter than 9 bytes makes Substring throw, and the catch
                    // below turns that into the failure text.
                    hex = hex.Substring(18, 8);
                    // Offsets 0, 3 and 6 step over the hyphens to reach bytes 6, 7 and 8 in turn.
                    string modeCode = hex.Substring(0, 2);
                    string dataMode = hex.Substring(3, 2);
                    string filter = hex.Substring(6, 2);

                    // The hex pair is compared case-sensitively with each table text, and the
                    // first match wins. The first four texts are the same ones WriteModeFilter and
                    // WriteDataModeFilter accept for the byte values 0 to 3.
                    if (modeCode == StringTable.GetString(21362))
                    {
                        modeName = StringTable.GetString(7205);
                    }
                    else if (modeCode == StringTable.GetString(21367))
                    {
                        modeName = StringTable.GetString(7439);
                    }
                    else if (modeCode == StringTable.GetString(37679))
                    {
                        modeName = StringTable.GetString(8365);
                    }
                    else if (modeCode == StringTable.GetString(39598))
                    {
                        modeName = StringTable.GetString(7230);
                    }
                    else if (modeCode == StringTable.GetString(50679))
                    {
                        modeName = StringTable.GetString(7260);
                    }
                    else if (modeCode == StringTable.GetString(50684))
                    {
                        modeName = StringTable.GetString(8370);
                    }
                    else if (modeCode == StringTable.GetString(50689))
                    {
                        modeName = StringTable.GetString(42783);
                    }
                    else if (modeCode == StringTable.GetString(50694))
                    {
                        modeName = StringTable.GetString(11235);
                    }
                    else if (modeCode == StringTable.GetString(50699))
                    {
                        modeName = StringTable.GetString(11244);
                    }
                    else if (modeCode == StringTable.GetString(75625))
                    {
                        modeName = StringTable.GetString(42790);
                    }
                    else if (modeCode == StringTable.GetString(18435))
                    {
                        modeName = StringTable.GetString(7253);
                    }
                    else if (modeCode == StringTable.GetString(75630))
                    {
                        modeName = StringTable.GetString(11257);
                    }
                    else if (modeCode == StringTable.GetString(18425))
                    {
                        modeName = StringTable.GetString(21357);
                    }
                    else if (modeCode == StringTable.GetString(75635))
                    {
                        modeName = StringTable.GetString(44273);
                    }

                    result[0] = modeName;
                    result[1] = dataMode;
                    result[2] = filter;
                    return result;
                }
                catch (System.Exception)
                {
                    // The catch covers a throwing ReadResponse, a reply too short to index and a
                    // Substring out of range alike.
                    result[0] = StringTable.GetString(5825);
                    return result;
                }
            }
        }

        /// <summary>
        /// Builds DataBlock029 from the receiver (byte 5), mode (byte 6), data mode (byte 7) and
        /// filter (byte 8), sends it, and returns the 5820 text on success or the 5825 text on
        /// failure.
        /// </summary>
        public static string WriteModeFilter(string receiver, string mode, string dataMode, string filter)
        {
            lock (syncLock)
            {
                if (receiver == StringTable.GetString(21223))
                {
                    DataBlock029[5] = 0;
                }
                else
                {
                    DataBlock029[5] = 1;
                }

                // The byte values follow the same order as the names decoded in ReadModeFilter, but
                // not as a contiguous range: after 8 the sequence jumps to 17, 18, 19, 23 and 34.
                string modeName = mode;
                // DataBlock029 is never reset. A mode text that matches no entry leaves byte 6 as
                // the previous call set it, and that stale value is sent.
                if (modeName == StringTable.GetString(7205))
                {
                    DataBlock029[6] = 0;
                }
                else if (modeName == StringTable.GetString(7439))
                {
                    DataBlock029[6] = 1;
                }
                else if (modeName == StringTable.GetString(8365))
                {
                    DataBlock029[6] = 2;
                }
                else if (modeName == StringTable.GetString(7230))
                {
                    DataBlock029[6] = 3;
                }
                else if (modeName == StringTable.GetString(7260))
                {
                    DataBlock029[6] = 4;
                }
                else if (modeName == StringTable.GetString(8370))
                {
                    DataBlock029[6] = 5;
                }
                else if (modeName == StringTable.GetString(42783))
                {
                    DataBlock029[6] = 6;
                }
                else if (modeName == StringTable.GetString(11235))
                {
                    DataBlock029[6] = 7;
                }
                else if (modeName == StringTable.GetString(11244))
                {
                    DataBlock029[6] = 8;
                }
                else if (modeName == StringTable.GetString(42790))
                {
                    DataBlock029[6] = 17;
                }
                else if (modeName == StringTable.GetString(7253))
                {
                    DataBlock029[6] = 18;
                }
                else if (modeName == StringTable.GetString(11257))
                {
                    DataBlock029[6] = 19;
                }
                else if (modeName == StringTable.GetString(21357))
                {
                    DataBlock029[6] = 23;
                }
                else if (modeName == StringTable.GetString(44273))
                {
                    DataBlock029[6] = 34;
                }

                string dataModeValue = dataMode;
                // A data mode matching none of the four texts likewise keeps the byte 7 value from
                // the previous call.
                if (dataModeValue == StringTable.GetString(21362))
                {
                    DataBlock029[7] = 0;
                }
                else if (dataModeValue == StringTable.GetString(21367))
                {
                    DataBlock029[7] = 1;
                }
                else if (dataModeValue == StringTable.GetString(37679))
                {
                    DataBlock029[7] = 2;
                }
                else if (dataModeValue == StringTable.GetString(39598))
                {
                    DataBlock029[7] = 3;
                }

                string filterValue = filter;
                // Unlike mode and data mode, the filter has an else branch, so any unmatched text,
                // the 21362 text included, resets byte 8 to 0.
                if (filterValue == StringTable.GetString(21367))
                {
                    DataBlock029[8] = 1;
                }
                else if (filterValue == StringTable.GetString(37679))
                {
                    DataBlock029[8] = 2;
                }
                else if (filterValue == StringTable.GetString(39598))
                {
                    DataBlock029[8] = 3;
                }
                else
                {
                    DataBlock029[8] = 0;
                }

                try
                {
                    // Send sits inside the try here, so an exception during the send also comes
                    // back as the 5825 text.
                    Send(DataBlock029, 0, DataBlock029.Length);
                    lastResponse = ReadResponse(DataBlock029, DataBlockLength025);
                    // A zero first reply byte means failure; any other first byte returns the 5820
                    // text.
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }

                    return StringTable.GetString(5820);
                }
                catch (System.Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Reads reply bytes 6 and 7 into result[1] and result[2]. result[0] gets the 5825 or 5820
        /// status text, but both bytes are decoded either way, so a failed reply can still fill
        /// them.
        /// </summary>
        public static string[] LoadSettings()
        {
            string[] result = new string[3];
            lock (syncLock)
            {
                Send(DataBlock020, 0, DataBlock020.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock020, DataBlockLength016);
                    if (lastResponse[0] == 0)
                    {
                        result[0] = StringTable.GetString(5825);
                    }
                    else
                    {
                        result[0] = StringTable.GetString(5820);
                    }
                    // 0 maps to the 18625 text and 1 to 3 map to the 21367, 37679 and 39598 texts.
                    // A byte above 3 leaves its slot null.
                    if (lastResponse[6] == 0)
                    {
                        result[1] = StringTable.GetString(18625);
                    }
                    else if (lastResponse[6] == 1)
                    {
                        result[1] = StringTable.GetString(21367);
                    }
                    else if (lastResponse[6] == 2)
                    {
                        result[1] = StringTable.GetString(37679);
                    }
                    else if (lastResponse[6] == 3)
                    {
                        result[1] = StringTable.GetString(39598);
                    }
                    if (lastResponse[7] == 0)
                    {
                        result[2] = StringTable.GetString(18625);
                    }
                    else if (lastResponse[7] == 1)
                    {
                        result[2] = StringTable.GetString(21367);
                    }
                    else if (lastResponse[7] == 2)
                    {
                        result[2] = StringTable.GetString(37679);
                    }
                    else if (lastResponse[7] == 3)
                    {
                        result[2] = StringTable.GetString(39598);
                    }

                    return result;
                }
                catch (System.Exception)
                {
                    // The catch only overwrites result[0]. If the exception came from reading byte
                    // 7, result[1] keeps the value already decoded from byte 6.
                    result[0] = StringTable.GetString(5825);
                    return result;
                }
            }
        }

        /// <summary>
        /// Writes two settings into bytes 6 and 7 of DataBlock021. The first takes 0 from the 21362
        /// text and the second from the 18625 text, while both take 1 to 3 from the same three
        /// texts. An unmatched text keeps the byte the previous call left there.
        /// </summary>
        public static string WriteDataModeFilter(string firstSetting, string secondSetting)
        {
            lock (syncLock)
            {
                string first = firstSetting;
                if (first == StringTable.GetString(21362))
                {
                    DataBlock021[6] = 0;
                }
                else if (first == StringTable.GetString(21367))
                {
                    DataBlock021[6] = 1;
                }
                else if (first == StringTable.GetString(37679))
                {
                    DataBlock021[6] = 2;
                }
                else if (first == StringTable.GetString(39598))
                {
                    DataBlock021[6] = 3;
                }

                string second = secondSetting;
                if (second == StringTable.GetString(18625))
                {
                    DataBlock021[7] = 0;
                }
                else if (second == StringTable.GetString(21367))
                {
                    DataBlock021[7] = 1;
                }
                else if (second == StringTable.GetString(37679))
                {
                    DataBlock021[7] = 2;
                }
                else if (second == StringTable.GetString(39598))
                {
                    DataBlock021[7] = 3;
                }

                try
                {
                    // Send is inside the try here as well, so a send exception yields the 5825
                    // text instead of reaching the caller.
                    Send(DataBlock021, 0, DataBlock021.Length);
                    lastResponse = ReadResponse(DataBlock021, DataBlockLength017);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }

                    return StringTable.GetString(5820);
                }
                catch (System.Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// After a good reply, reply byte 5 fills result[0] and byte 6 fills result[1].
        /// </summary>
        public static string[] ReadAntenna()
        {
            byte value = 0;
            string[] result = new string[2];
            lock (syncLock)
            {
                Send(DataBlock033, 0, DataBlock033.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock033, DataBlockLength029);
                    if (lastResponse[0] == 0)
                    {
                        result[0] = StringTable.GetString(5825);
                        return result;
                    }

                    value = lastResponse[5];
                    // Only 0, 1 and 2 have their own texts, and every other value collapses to the
                    // 37895 text. So result[0] is never null after a good reply.
                    if (value == 0)
                    {
                        result[0] = StringTable.GetString(18471);
                    }
                    else if (value == 1)
                    {
                        result[0] = StringTable.GetString(18448);
                    }
                    else if (value == 2)
                    {
                        result[0] = StringTable.GetString(18474);
                    }
                    else
                    {
                        result[0] = StringTable.GetString(37895);
                    }

                    // The byte is treated as a flag: 0 gives the 18625 text and any nonzero value
                    // gives the 18632 text.
                    value = lastResponse[6];
                    if (value == 0)
                    {
                        result[1] = StringTable.GetString(18625);
                    }
                    else
                    {
                        result[1] = StringTable.GetString(18632);
                    }

                    return result;
                }
                catch (System.Exception)
                {
                    // When the failure comes before byte 6 is read, result[1] is left null.
                    result[0] = StringTable.GetString(5825);
                    return result;
                }
            }
        }

        /// <summary>
        /// Any state other than the 18625 text sends 1.
        /// </summary>
        public static string SaveOptions(string option, string state)
        {
            // Byte 5 takes the option and byte 6 takes the state, both in DataBlock034, the same
            // buffer SaveFlag sends.
            lock (syncLock)
            {
                // The option texts map to 0 to 3, reversing ReadAntenna's decoding, with the 37895
                // text sent back as 3. An unmatched option keeps the byte 5 value the previous
                // call left, and SaveFlag then sends that value too.
                if (option == StringTable.GetString(18471))
                {
                    DataBlock034[5] = 0;
                }
                else if (option == StringTable.GetString(18448))
                {
                    DataBlock034[5] = 1;
                }
                else if (option == StringTable.GetString(18474))
                {
                    DataBlock034[5] = 2;
                }
                else if (option == StringTable.GetString(37895))
                {
                    DataBlock034[5] = 3;
                }

                if (state == StringTable.GetString(18625))
                {
                    DataBlock034[6] = 0;
                }
                else
                {
                    DataBlock034[6] = 1;
                }

                Send(DataBlock034, 0, DataBlock034.Length);
                try
                {
                    // DataBlock034 replies are read with DataBlockLength030 here and in SaveFlag,
                    // and both apply the same zero-first-byte status check.
                    lastResponse = ReadResponse(DataBlock034, DataBlockLength030);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }

                    return StringTable.GetString(5820);
                }
                catch (System.Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }

        /// <summary>
        /// Shares DataBlock034 with SaveOptions: the flag goes into byte 6, the state byte, and
        /// byte 5 keeps the option the last call set. Only the 18632 text sends 1; everything else
        /// sends 0.
        /// </summary>
        public static string SaveFlag(string state)
        {
            lock (syncLock)
            {
                // The defaults here and in SaveOptions are opposite. An unrecognised state text
                // sends 0 here but 1 from SaveOptions, so the same text can set different bytes
                // depending on which method receives it.
                if (state == StringTable.GetString(18632))
                {
                    DataBlock034[6] = 1;
                }
                else
                {
                    DataBlock034[6] = 0;
                }

                Send(DataBlock034, 0, DataBlock034.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock034, DataBlockLength030);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }

                    return StringTable.GetString(5820);
                }
                catch (System.Exception)
                {
                    return StringTable.GetString(5825);
                }
            }
        }
    }
}
