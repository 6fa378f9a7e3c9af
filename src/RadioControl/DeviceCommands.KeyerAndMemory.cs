/*
 * Sends request frames to a radio over a shared link and turns each reply into a short status
 * string, a decoded value or a raw byte buffer. Every method takes syncLock, patches bytes of a
 * static request template (or builds a new frame from a template prefix), calls Send, then
 * ReadResponse, and stores the reply in the shared lastResponse field. A reply whose first byte is
 * zero gives "000" and a read acknowledgement gives "111". An exception from reading or parsing
 * gives "999" in some methods and "000" in others. Because templates and lastResponse are shared,
 * patching, sending and reading must all stay inside one lock.
 */
using System;
using System.Text;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Picks a code byte by comparing the input with table strings in order, so the first match
        /// wins. That byte goes to offset 6 of the template and civ goes to offset 7; the reply is
        /// turned into a digit string.
        /// </summary>
        public static string WriteBandStack(string receivedatafrequency, byte civ)
        {
            // When no table string matches, this default stays, so unrecognised input is sent with
            // the same code as the first entry.
            byte mode = 1;
            if (receivedatafrequency == StringTable.GetString(18393)) mode = 1;
            else if (receivedatafrequency == StringTable.GetString(18400)) mode = 2;
            else if (receivedatafrequency == StringTable.GetString(18410)) mode = 3;
            else if (receivedatafrequency == StringTable.GetString(18415)) mode = 4;
            else if (receivedatafrequency == StringTable.GetString(18420)) mode = 5;
            else if (receivedatafrequency == StringTable.GetString(18425)) mode = 6;
            else if (receivedatafrequency == StringTable.GetString(18430)) mode = 7;
            else if (receivedatafrequency == StringTable.GetString(18435)) mode = 8;
            else if (receivedatafrequency == StringTable.GetString(18440)) mode = 9;
            else if (receivedatafrequency == StringTable.GetString(18445)) mode = 16;
            else if (receivedatafrequency == StringTable.GetString(18448)) mode = 17;
            else if (receivedatafrequency == StringTable.GetString(46798)) mode = 18;
            else if (receivedatafrequency == StringTable.GetString(75727)) mode = 16;

            string result = "";
            lock (syncLock)
            {
                // The request template is shared and static, so it is patched in place, inside
                // the lock, so each caller sends its own bytes.
                DataBlock165[6] = mode;
                DataBlock165[7] = civ;
                Send(DataBlock165, 0, DataBlock165.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock165, DataBlockLength156);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    // BitConverter.ToString writes three characters per byte (two hex digits and a
                    // dash), so character 24 is the start of reply byte 8. Fourteen characters
                    // cover bytes 8 through 12, with no dash after the last one.
                    string str = BitConverter.ToString(lastResponse);
                    str = str.Substring(24, 14);
                    // Joins the five hex pairs in reverse order and reads the hex digits as
                    // decimal digits. For example, bytes 00 50 34 12 00 give "00-50-34-12-00",
                    // which becomes "0012345000" and, after trimming, "12345000".
                    result = str.Substring(12, 2) + str.Substring(9, 2) + str.Substring(6, 2) + str.Substring(3, 2) + str.Substring(0, 2);
                    // Only leading zeros are removed, so an all-zero value gives an empty string
                    // rather than "0".
                    result = result.TrimStart('0');
                    return result;
                }
                catch (Exception)
                {
                    return "999";
                }
            }
        }

        public static string ReadKeyerMemory(string value)
        {
            string result;
            lock (syncLock)
            {
                // The slot number is parsed as decimal text before the try block, so non-numeric
                // text or a value outside 0 to 255 throws to the caller instead of returning
                // "999".
                DataBlock186[6] = Convert.ToByte(value);

                Send(DataBlock186, 0, DataBlock186.Length);
                try
                {
                    // The reply is expected to be 78 bytes long. Characters 7 through 76 are
                    // returned as text, and a shorter reply makes Substring throw, which gives
                    // "999".
                    lastResponse = ReadResponse(DataBlock186, 78);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }

                    result = Encoding.ASCII.GetString(lastResponse);
                    result = result.Substring(7, 70);
                    return result;
                }
                catch (Exception)
                {
                    return "999";
                }
            }
        }

        /// <summary>
        /// Builds a fresh frame rather than patching a template: the first six template bytes, the
        /// stat number at offset 6, the ASCII text from offset 7, and 0xFD last. For example, "CQ"
        /// makes a 10-byte frame.
        /// </summary>
        public static string WriteText(string stat, string civ)
        {
            lock (syncLock)
            {
                byte[] data = Encoding.ASCII.GetBytes(civ);
                byte[] data_new = new byte[8 + civ.Length];
                // stat is parsed before the try block, so bad text or a number outside 0 to 255
                // throws to the caller; a null civ also throws earlier, at GetBytes.
                data_new[6] = Convert.ToByte(Convert.ToInt32(stat));

                Array.Copy(DataBlock187, data_new, 6);
                Array.Copy(data, 0, data_new, 7, civ.Length);
                data_new[7 + civ.Length] = 0xFD;

                Send(data_new, 0, data_new.Length);

                try
                {
                    // Only the first reply byte is checked; any other reply counts as an
                    // acknowledgement.
                    lastResponse = ReadResponse(data_new, 6);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "999";
                }
            }
        }

        public static string WriteMessage(string VfoActive)
        {
            lock (syncLock)
            {
                byte[] data = Encoding.ASCII.GetBytes(VfoActive);
                byte[] data_new = new byte[6 + VfoActive.Length];
                // The exact string "VfoToggle" is sent as 0xFF followed by 0xFD after the five
                // template bytes; any other string is sent as its ASCII bytes followed by 0xFD.
                // The comparison is case-sensitive.
                if (VfoActive == "VfoToggle")
                {
                    Array.Copy(DataBlock188, data_new, 5);
                    data_new[5] = 0xFF;
                    data_new[6] = 0xFD;
                }
                else
                {
                    Array.Copy(DataBlock188, data_new, 5);
                    Array.Copy(data, 0, data_new, 5, VfoActive.Length);
                    data_new[5 + VfoActive.Length] = 0xFD;
                }

                Send(data_new, 0, data_new.Length);
                try
                {
                    // The reply content is not used beyond its first byte, though it stays in
                    // lastResponse.
                    lastResponse = ReadResponse(data_new, 6);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }

                    return "111";
                }
                catch (Exception)
                {
                    return "999";
                }
            }
        }

        public static string SendVoice(string value)
        {
            lock (syncLock)
            {
                // The value is parsed as decimal text before the try block, so a parse failure
                // throws to the caller rather than giving "999".
                DataBlock189[6] = Convert.ToByte(value);

                Send(DataBlock189, 0, DataBlock189.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock189, DataBlockLength180);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "999";
                }
            }
        }

        public static string ReadKeyerNumberStyle()
        {
            string result = "";
            lock (syncLock)
            {
                Send(DataBlock209, 0, DataBlock209.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock209, DataBlockLength200);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }

                    // The mode number sits at reply byte 8; values 0 to 3 map to the names handled
                    // by WriteKeyerNumberStyle, and any other value gives "000".
                    int modeNo = Convert.ToInt32(lastResponse[8]);
                    result = Convert.ToString(modeNo);

                    if (result == "0")
                    {
                        return "LSB";
                    }
                    if (result == "1")
                    {
                        return "USB";
                    }
                    if (result == "2")
                    {
                        return "AM";
                    }
                    if (result == "3")
                    {
                        return "CW";
                    }
                    return "000";
                }
                catch (Exception)
                {
                    // Any exception, including a reply too short to have byte 8, gives "000". A
                    // failed read therefore looks the same as an out-of-range mode value.
                    return "000";
                }
            }
        }

        public static string WriteKeyerNumberStyle(string radio_modeset)
        {
            lock (syncLock)
            {

                // Names are matched case-sensitively. An unknown name returns "000" before
                // anything is sent, and the template is left unchanged.
                if (radio_modeset == "LSB")
                {
                    DataBlock210[8] = 0x00;
                }
                else if (radio_modeset == "USB")
                {
                    DataBlock210[8] = 0x01;
                }
                else if (radio_modeset == "AM")
                {
                    DataBlock210[8] = 0x02;
                }
                else if (radio_modeset == "CW")
                {
                    DataBlock210[8] = 0x03;
                }
                else
                {
                    return "000";
                }
                Send(DataBlock210, 0, DataBlock210.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock210, DataBlockLength201);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        /// <summary>
        /// Returns reply byte 8 as plain decimal text with no BCD decoding; for example, 0x0C gives
        /// "12".
        /// </summary>
        public static string GetCount()
        {
            lock (syncLock)
            {
                Send(DataBlock211, 0, DataBlock211.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock211, DataBlockLength202);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }

                    int modeNo = Convert.ToInt32(lastResponse[8]);

                    string mode = Convert.ToString(Convert.ToInt32(modeNo));

                    return mode;
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        public static string WriteKeyerCountTrigger(string gain)
        {
            lock (syncLock)
            {
                // The text goes through int and then byte before the try block, so a value outside
                // 0 to 255 or non-numeric text throws to the caller.
                DataBlock212[8] = Convert.ToByte(Convert.ToInt32(gain));

                Send(DataBlock212, 0, DataBlock212.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock212, DataBlockLength203);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        /// <summary>
        /// Reply bytes 8 and 9 are passed together to DecodeBcd, and its numeric result is returned
        /// as decimal text; failures give "000".
        /// </summary>
        public static string GetCode()
        {
            string strReturn;
            byte[] wordValue = new byte[2];

            lock (syncLock)
            {
                Send(DataBlock213, 0, DataBlock213.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock213, DataBlockLength204);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    wordValue[0] = lastResponse[8];
                    wordValue[1] = lastResponse[9];
                    strReturn = Convert.ToString(DecodeBcd(wordValue));
                    return strReturn;
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        public static string WriteKeyerNumber(int channel)
        {
            lock (syncLock)
            {
                // Only entries 3 and 4 of the EncodeBcd result are sent, so the array it returns
                // must have at least five entries.
                byte[] channelByte = EncodeBcd(channel);

                // Index 4 goes to the higher frame offset and index 3 to the lower one;
                // WriteMemoryChannel places these two the other way round.
                DataBlock214[9] = channelByte[4];
                DataBlock214[8] = channelByte[3];

                Send(DataBlock214, 0, DataBlock214.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock214, DataBlockLength205);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        /// <summary>
        /// Always returns a 34-byte buffer. Its first byte is 0x00 for a missing, empty or zero-led
        /// reply and 0xFF for a reply shorter than 34 bytes; otherwise the buffer holds the first
        /// 34 reply bytes.
        /// </summary>
        public static byte[] ReadFrequencyMemory(string receivedatafrequency)
        {
            // Parsing happens outside both the lock and the try block, so bad text throws to the
            // caller.
            int modeNo = Convert.ToInt32(receivedatafrequency);
            byte[] ritValueHex = new byte[34];
            byte[] modeByte = EncodeBcd(modeNo);

            lock (syncLock)
            {
                // Entry 4 of the encoded number goes to offset 7 and entry 3 to offset 6.
                DataBlock190[7] = modeByte[4];
                DataBlock190[6] = modeByte[3];

                Send(DataBlock190, 0, DataBlock190.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock190, DataBlockLength181);
                    if (lastResponse == null || lastResponse.Length == 0 || lastResponse[0] == 0x00)
                    {
                        ritValueHex[0] = 0x00;
                        return ritValueHex;
                    }
                    else if (lastResponse.Length < ritValueHex.Length)
                    {
                        ritValueHex[0] = 0xFF;
                        return ritValueHex;
                    }
                    Array.Copy(lastResponse, 0, ritValueHex, 0, ritValueHex.Length);
                    return ritValueHex;
                }
                catch (Exception)
                {
                    // If ReadResponse itself threw, lastResponse was not reassigned and still
                    // holds an earlier reply. This check can therefore read byte 17 of a reply
                    // from a previous call.
                    if (lastResponse != null && lastResponse.Length > 17 && lastResponse[17] == 0xFF)
                    {
                        ritValueHex[0] = 0xFF;
                    }
                    else
                    {
                        ritValueHex[0] = 0x00;
                    }
                    return ritValueHex;
                }
            }
        }


        /// <summary>
        /// Sends the encoded number and reports only whether an acknowledgement came back; the
        /// reply data stays in lastResponse.
        /// </summary>
        public static string ReadMemory(string receivedatafrequency)
        {
            int modeNo = Convert.ToInt32(receivedatafrequency);
            byte[] modeByte = EncodeBcd(modeNo);

            lock (syncLock)
            {
                DataBlock261[6] = modeByte[4];
                DataBlock261[5] = modeByte[3];

                Send(DataBlock261, 0, DataBlock261.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock261, DataBlockLength252);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        /// <summary>
        /// The level byte is sent as given, with no range check, at offset 6.
        /// </summary>
        public static string WriteMemoryBank(byte level)
        {
            lock (syncLock)
            {
                DataBlock262[6] = level;
                Send(DataBlock262, 0, DataBlock262.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock262, DataBlockLength253);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        public static string WriteMemoryChannel(int statint)
        {
            byte[] statByteHex = new byte[2];
            // EncodeBcd's result replaces the two-byte array allocated just above, so that array's
            // size has no effect.
            statByteHex= EncodeBcd(Convert.ToInt32(statint));

            lock (syncLock)
            {
                // This puts index 3 at offset 5 and index 4 at offset 6, which is the reverse of the
                // byte order used in ReadMemory.
                DataBlock260[5] = statByteHex[3];
                DataBlock260[6] = statByteHex[4];

                Send(DataBlock260, 0, DataBlock260.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock260, DataBlockLength251);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }

        /// <summary>
        /// Sends its template unchanged, so repeated calls send identical frames.
        /// </summary>
        public static string Reset()
        {
            lock (syncLock)
            {
                Send(DataBlock263, 0, DataBlock263.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock263, DataBlockLength254);
                    if (lastResponse[0] == 0x00)
                    {
                        return "000";
                    }
                    return "111";
                }
                catch (Exception)
                {
                    return "000";
                }
            }
        }
    }



}
