/*
 * Sends fixed command byte templates to an attached radio and turns the replies into strings:
 * squelch, DTCS and duplex-offset readouts, own-callsign and TX message text, scan start, stop,
 * span, speed and resume, clock setting, audio output and modulation levels, and modulation-input
 * sources. Every method takes the shared _lock, sends a static template through SendData, then
 * reads the reply with GetData into the shared commandBuffer, so the lock keeps one exchange's
 * reply from being read by another. Writers that take an argument first patch bytes into their
 * static template, which therefore keeps the last value written and is resent as-is by later
 * calls. Most replies are judged by their first byte, where 0 means failure; failures and caught
 * exceptions come back as FAILED and successful writes as OK. Several readers skip that first-byte
 * check and fail only when reading or parsing the reply throws.
 */
using System;
using System.Text;
using System.Timers;

namespace WelveTor
{
    public static partial class IcomBackEnd
    {
        #region START-SCOPE
     
        // Get how squelch is displayed on screen.
        // Arguments: none
        // Response: string
        public static string Get_Digital_Squelch()
        {
            // The lock spans both the send and the read, so no other command can be sent in
            // between, and commandBuffer still holds this command's reply when byte 6 is examined.
            lock (_lock)
            {
                // SendData is called before the try, so an exception it throws is not turned into
                // FAILED here but reaches the caller; the lock is still released as the exception
                // leaves the lock block. Most methods below follow this same order.
                SendData(get_Digital_Squelch, 0, get_Digital_Squelch.Length);
                try
                {
                    // GetData receives the template and the expected reply length; a reply whose
                    // first byte is 0 counts as a failure, the convention every checked reader and
                    // writer in this file follows.
                    commandBuffer = GetData(get_Digital_Squelch, get_Digital_Squelch_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // return squelch status

                        if (commandBuffer[6] == 0x00)
                        {
                            // Only byte 6 is examined: 0x00 gives OFF, 0x01 gives DSQL, and any
                            // other value at all falls through to CSQL.
                            return "OFF";
                        }
                        if (commandBuffer[6] == 0x01)
                        {
                            return "DSQL";
                        }
                        return "CSQL";

                    }
                }
                catch (Exception e)
                {
                    // A reply shorter than seven bytes makes commandBuffer[6] throw and ends here
                    // as FAILED, as does any exception raised by GetData.
                    return ("FAILED");
                }
            }
        }


        // Get DTCS polarity status.
        // Arguments: none
        // Response: string
        public static string Get_DTCS_Polarity()
        {
            lock (_lock)
            {
                SendData(get_DTCS_Polarity, 0, get_DTCS_Polarity.Length);

                try
                {
                    // There is no first-byte check here; the reply is formatted whatever its first
                    // byte is, and only a reply too short for the substrings below ends as FAILED.
                    commandBuffer = GetData(get_DTCS_Polarity, get_DTCS_Polarity_Response_Length);

                    string reply;

                    // BitConverter.ToString writes each byte as two uppercase hex digits with a
                    // dash between bytes, so byte n starts at character 3n.
                    string dtcs = BitConverter.ToString(commandBuffer);
                    // Character 18 is byte 6, and eight characters cover bytes 6, 7 and 8 as
                    // "AA-BB-CC"; a reply of fewer than nine bytes makes Substring throw, which
                    // gives FAILED.
                    dtcs = dtcs.Substring(18, 8);
                    // Dropping the two dashes joins the three bytes into six hex digits, e.g.
                    // bytes 0x01, 0x10, 0x00 give "01-10-00" and then "011000".
                    reply = dtcs.Substring(0, 2) + dtcs.Substring(3, 2) + dtcs.Substring(6, 2);

                    return reply;
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get duplex offset.
        // Arguments: none
        // Response: string
        public static string Get_Duplex_Offset()
        {
            lock (_lock)
            {
                SendData(get_Duplex_Offset, 0, get_Duplex_Offset.Length);

                try
                {
                    commandBuffer = GetData(get_Duplex_Offset, get_Duplex_Offset_Response_Length);

                    string reply;

                    // Each reply byte becomes two hex digits plus a dash, so the offset field is
                    // located below by character position rather than by byte index.
                    string duplex_offset = BitConverter.ToString(commandBuffer);

                    // The field starts at byte 5 (character 15) when icomModel is exactly
                    // "IC-9700" or "IC-705" and at byte 8 (character 24) for any other model
                    // string; either way eight characters cover three bytes.
                    if (icomModel == "IC-9700" ||
                        icomModel == "IC-705")
                    {
                        duplex_offset = duplex_offset.Substring(15, 8);
                    }
                    else
                    {
                        duplex_offset = duplex_offset.Substring(24, 8);
                    }
                    reply = duplex_offset.Substring(0, 2) + duplex_offset.Substring(3, 2) + duplex_offset.Substring(6, 2);
                    // The three bytes are read as BCD with the first byte least significant: its
                    // two digits weigh 1000 and 100, the second byte's 100000 and 10000, the third
                    // byte's 10000000 and 1000000. For "50-62-00" the sum is 5000 + 0 + 600000 +
                    // 20000 + 0 + 0 = 625000, and every result is a multiple of 100.
                    int ah = (Convert.ToInt32(duplex_offset.Substring(0, 1))) * 1000;
                    int al = Convert.ToInt32(duplex_offset.Substring(1, 1)) * 100;
                    int bh = Convert.ToInt32(duplex_offset.Substring(3, 1)) * 100000;
                    int bm = Convert.ToInt32(duplex_offset.Substring(4, 1)) * 10000;
                    // Convert.ToInt32 parses each one-character string as a decimal number, so a
                    // nibble from A to F throws FormatException and the method returns FAILED, as
                    // does a reply too short for the Substring calls above.
                    int ch = Convert.ToInt32(duplex_offset.Substring(6, 1)) * 10000000;
                    int cl = Convert.ToInt32(duplex_offset.Substring(7, 1)) * 1000000;
                    // The largest possible sum, 99999900, fits in an int, and parsing its own
                    // string form gives the same number back, so the reply is the plain decimal
                    // sum with no leading zeros.
                    int f = int.Parse(Convert.ToString(ch + cl + bh + bm + ah + al));
                    reply = Convert.ToString(f);
                    return reply;
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set duplex offset frequency.
        // Arguments: string offset
        //   where offset is the desired frequency (LSD equals 1MHZ)
        // Response: string
        public static string Set_Duplex_offset(string offset)
        {
            lock (_lock)
            {
                // This outer try turns a FormatException or OverflowException from parsing offset
                // into FAILED before anything is sent; a null offset is parsed by Convert.ToInt32
                // as 0 rather than failing.
                try
                {
                    {
                        byte[] bcdValue = new byte[5];

                        // The offset is scaled by 1000 before encoding, e.g. "5" becomes 5000 and
                        // "12" becomes 12000.
                        int iOffset = Convert.ToInt32(offset) * 1000;

                        // Only elements 1, 2 and 3 of the IntToBCD result are used below, so
                        // anything it places in elements 0 and 4 is not sent.
                        bcdValue = IntToBCD(iOffset);
                        
                        // Every model string other than "IC-9700" gets the field at template bytes
                        // 8 to 10, and IC-9700 at bytes 5 to 7; in both cases elements 3, 2, 1 are
                        // written in that order, reversing their array order in the frame.
                        if(icomModel!="IC-9700")
                        {
                            set_Duplex_Offset[8] = bcdValue[3];
                            set_Duplex_Offset[9] = bcdValue[2];
                            set_Duplex_Offset[10] = bcdValue[1];
                        
                        } else
                        {
                            set_Duplex_Offset[5] = bcdValue[3];
                            set_Duplex_Offset[6] = bcdValue[2];
                            set_Duplex_Offset[7] = bcdValue[1];

                        }

                        // This inner try also covers SendData, so here, unlike in most methods of
                        // this file, a send exception becomes FAILED as well.
                        try
                        {
                            SendData(set_Duplex_Offset, 0, set_Duplex_Offset.Length);

                            commandBuffer = GetData(set_Duplex_Offset, set_Duplex_Offset_Response_Length);
                            // OK only reports that the reply's first byte was non-zero; the offset
                            // is not read back to confirm it.
                            if (commandBuffer[0] == 0)
                            {
                                return ("FAILED");
                            }
                            else
                            {
                                return ("OK");
                            }
                        }
                        catch (Exception e)
                        {
                            return ("FAILED");
                        }
                    }
                }
                catch
                {
                    return ("FAILED");
                }
            }
        }

        // Get DV_Squelch Accessible Callsign.
        // Arguments: none
        // Response: byte array
        public static byte[] Get_DV_TX_CS()
        {
            lock (_lock)
            {
                SendData(get_DV_TX_CS, 0, get_DV_TX_CS.Length);

                try
                {
                    byte[] reply;

                    // The reply is returned raw, without a first-byte check or any trimming, so
                    // callers receive the whole frame as GetData delivered it.
                    reply = GetData(get_DV_TX_CS, get_DV_TX_CS_Response_Length);

                    return reply;
                }
                catch (Exception e)
                {
                    // On an exception the caller gets a one-byte array holding 0; a caller that
                    // tests reply[0] == 0 covers both this case and a GetData reply flagged with a
                    // zero first byte.
                    byte[] reply = new byte[1];

                    reply[0] = 0;

                    return reply;
                }
            }
        }

        // Get MY Callsign.
        // Arguments: none
        // Response: string
        public static string Get_My_Call()
        {
            lock (_lock)
            {
                SendData(get_My_Call, 0, get_My_Call.Length);

                try
                {
                    string reply;
                    // There is no first-byte check; a reply shorter than 18 bytes makes GetString
                    // throw, which returns FAILED.
                    commandBuffer = GetData(get_My_Call, get_My_Call_Response_Length);
                    // Bytes 6 to 17 are decoded as ASCII, so trailing padding spaces are kept in
                    // the result and any byte above 0x7F becomes '?'.
                    reply = System.Text.Encoding.ASCII.GetString(commandBuffer, 6, 12);
                    return reply;
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set MY Callsign.
        // Arguments: 12 character string
        // Response:  string
        public static string Set_My_Call(string callsign)
        {
            // The callsign is copied into the shared command template before the lock is taken, so
            // two concurrent callers can overwrite each other's bytes. A callsign shorter than 12
            // characters is padded with spaces to 12, and a longer one is cut to 12.
            byte[] callsignBuffer = System.Text.Encoding.ASCII.GetBytes(callsign.PadRight(12));
            // Template bytes 6 to 17 are replaced and the bytes around them keep their earlier
            // values. Characters outside ASCII are encoded as '?', and a null callsign throws from
            // PadRight before this point; that exception is not caught in this method.
            Array.Copy(callsignBuffer, 0, set_My_Call, 6, 12);
            lock (_lock)
            {
                SendData(set_My_Call, 0, set_My_Call.Length);

                try
                {
                    // The template is sent as patched, so the radio receives exactly the 12 bytes
                    // copied above, padding included.
                    commandBuffer = GetData(set_My_Call, set_My_Call_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get MY_TX_Message.
        // Arguments: none
        // Response: string
        public static string Get_My_TX_Message()
        {
            lock (_lock)
            {
                SendData(get_My_TX_Message, 0, get_My_TX_Message.Length);

                try
                {
                    string reply;
                    // The reply must hold at least 26 bytes, since 20 characters are read from
                    // byte 6; a shorter one makes GetString throw and gives FAILED.
                    commandBuffer = GetData(get_My_TX_Message, get_My_TX_Message_Response_Length);
                    // As with the callsign reader, padding spaces stay in the result and bytes
                    // above 0x7F decode as '?'.
                    reply = System.Text.Encoding.ASCII.GetString(commandBuffer, 6, 20);
                    return reply;
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set Message Text
        //
        public static string Set_My_TX_Message(string message)
        {
            // As with the callsign, the message is written into the shared template outside the
            // lock. Shorter text is padded with spaces to 20 characters, and extra characters are
            // dropped.
            byte[] txBuffer = System.Text.Encoding.ASCII.GetBytes(message.PadRight(20));
            // Template bytes 6 to 25 receive the padded text; a null message throws from PadRight
            // before this copy and the exception is not caught here.
            Array.Copy(txBuffer, 0, set_My_TX_Message, 6, 20);
            lock (_lock)
            {
                SendData(set_My_TX_Message, 0, set_My_TX_Message.Length);

                try
                {
                    // OK only means the reply's first byte was non-zero; the stored message is not
                    // read back.
                    commandBuffer = GetData(set_My_TX_Message, set_My_TX_Message_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set Program Scan.
        // Arguments: none
        // Response: string
        public static string Set_Course_Programmed_Scan_Start()
        {
            // No argument is encoded; the template is sent unchanged, so every call sends the same
            // bytes.
            lock (_lock)
            {
                SendData(set_Course_Programmed_Scan_Start, 0, set_Course_Programmed_Scan_Start.Length);

                try
                {
                    // As in the other writers, the result depends only on the first byte of the
                    // reply; nothing else in it is inspected.
                    commandBuffer = GetData(set_Course_Programmed_Scan_Start, set_Course_Programmed_Scan_Start_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }
        // Set Program Scan.
        // Arguments: none
        // Response: string
        public static string Set_Fine_Programmed_Scan_Start()
        {
            // Same exchange as Set_Course_Programmed_Scan_Start; the two methods differ only in
            // which fixed template they send.
            lock (_lock)
            {
                SendData(set_Fine_Programmed_Scan_Start, 0, set_Fine_Programmed_Scan_Start.Length);

                try
                {
                    commandBuffer = GetData(set_Fine_Programmed_Scan_Start, set_Fine_Programmed_Scan_Start_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set Course Frequency Scan.
        // Arguments: none
        // Response: string
        public static string Set_Course_Frequency_Scan_Start()
        {
            // Fixed template sent unchanged under the lock, with the reply judged by its first
            // byte alone.
            lock (_lock)
            {
                SendData(set_Course_Frequency_Scan_Start, 0, set_Course_Frequency_Scan_Start.Length);

                try
                {
                    commandBuffer = GetData(set_Course_Frequency_Scan_Start, set_Course_Frequency_Scan_Start_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }
        // Set Fine Frequency Scan.
        // Arguments: none
        // Response: string
        public static string Set_Fine_Frequency_Scan_Start()
        {
            lock (_lock)
            {
                // Like the coarse variant, nothing is patched before sending, so this call cannot
                // fail on its input.
                SendData(set_Fine_Frequency_Scan_Start, 0, set_Fine_Frequency_Scan_Start.Length);

                try
                {
                    commandBuffer = GetData(set_Fine_Frequency_Scan_Start, set_Fine_Frequency_Scan_Start_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set Frequency Scan Span.
        // Arguments: string
        // Response:  string
        public static string Set_Frequency_Scan_Span(string value)
        {
            lock (_lock)
            {
                // 0xA0 is the fallback: only the exact strings "1" to "7" select 0xA1 to 0xA7, and
                // any other value, including null, "0", " 1" or "8", sends 0xA0 instead of
                // failing.
                byte newByte = 0xA0;
                switch (value)
                {
                    case "1":
                        newByte = 0xA1;
                        break;
                    case "2":
                        newByte = 0xA2;
                        break;
                    case "3":
                        newByte = 0xA3;
                        break;
                    case "4":
                        newByte = 0xA4;
                        break;
                    case "5":
                        newByte = 0xA5;
                        break;
                    case "6":
                        newByte = 0xA6;
                        break;
                    case "7":
                        newByte = 0xA7;
                        break;
                }
                // Byte 5 of the shared template is overwritten inside the lock, and the value
                // stays there for any later send of this template.
                set_Frequency_Scan_Span[5] = newByte;
                SendData(set_Frequency_Scan_Span, 0, set_Frequency_Scan_Span.Length);

                try
                {
                    commandBuffer = GetData(set_Frequency_Scan_Span, set_Frequency_Scan_Span_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set Memory Scan.
        // Arguments: none
        // Response: string
        public static string Set_Memory_Scan_Start()
        {
            lock (_lock)
            {
                // The template carries no argument bytes, so this method only reports whether the
                // reply's first byte was non-zero.
                SendData(set_Memory_Scan_Start, 0, set_Memory_Scan_Start.Length);

                try
                {
                    commandBuffer = GetData(set_Memory_Scan_Start, set_Memory_Scan_Start_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }       

        // Set Scan Stop.
        // Arguments: none
        // Response: string
        public static string Set_Scan_Stop()
        {
            lock (_lock)
            {
                // Fixed template; the result string comes only from the first reply byte, so OK
                // does not confirm that scanning actually stopped.
                SendData(set_Scan_Stop, 0, set_Scan_Stop.Length);

                try
                {
                    commandBuffer = GetData(set_Scan_Stop, set_Scan_Stop_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Set Scan Speed.
        // Arguments: int level
        // Response: string
        public static string Set_Scan_Speed(int level)
        {
            lock (_lock)
            {
                // The level is stored as a plain binary byte, not BCD, e.g. 12 is sent as 0x0C.
                // Convert.ToByte throws OverflowException for a level below 0 or above 255, and
                // since this runs before the try, the exception reaches the caller rather than
                // becoming FAILED; the lock is still released.
                set_Scan_Speed[8] = Convert.ToByte(level);

                SendData(set_Scan_Speed, 0, set_Scan_Speed.Length);

                try
                {
                    // The patched byte 8 stays in the shared template after this call returns.
                    commandBuffer = GetData(set_Scan_Speed, set_Scan_Speed_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }     
        

        // Set Scan Resume.
        // Arguments: int value
        // Response: string
        public static string Set_Scan_Resume(int value)
        {
            lock (_lock)
            {
                // Same encoding as Set_Scan_Speed: value goes into byte 8 as a binary byte, e.g. 1
                // becomes 0x01 and 10 becomes 0x0A, and values outside 0 to 255 throw before the
                // try.
                set_Scan_Resume[8] = Convert.ToByte(value);

                SendData(set_Scan_Resume, 0, set_Scan_Resume.Length);

                try
                {
                    commandBuffer = GetData(set_Scan_Resume, set_Scan_Resume_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }


        // Set Time of Day Clock.
        // Arguments: var; type = int, hours; range = 0 - 23; units = hours
        //            var; type = int, minutes; range = 0 - 59; units = minutes
        // Response: string
        public static string Set_Clock(int hours, int minutes)
        {
            lock (_lock)
            {
                byte[] bcd = IntToBCD(hours);

                // Only element 4 of each IntToBCD result is kept, so anything placed in other
                // elements is dropped; hours go into byte 8 and minutes into byte 9. No range
                // check is made here, so the 0-23 and 0-59 limits depend on the caller.
                set_Clock[8] = bcd[4];

                bcd = IntToBCD(minutes);

                set_Clock[9] = bcd[4];

                // Both bytes are written inside the lock before the send, so the radio receives
                // the hour and minute written by this call.
                SendData(set_Clock, 0, set_Clock.Length);

                try
                {
                    commandBuffer = GetData(set_Clock, set_Clock_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        #endregion

        #region VAR_SCOPE
        // Get   ACC/AF Output Level.
        // Arguments: none
        // Response: string
        public static string Get_Acc_Af_Output_Level()
        {
            // value is only returned after the else branch sets it, so the empty default never
            // reaches the caller; every other path returns FAILED.
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_Acc_Af_Output_Level, 0, get_Acc_Af_Output_Level.Length);

                try
                {
                    commandBuffer = GetData(get_Acc_Af_Output_Level, get_Acc_Af_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Reply bytes 8 and 9 are copied in order into a two-byte array for
                        // BCDtoInt; a reply shorter than ten bytes throws here and gives FAILED.
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }

                // Reached only on the success path, still inside the lock.
                return value;
            }
        }

        // Set ACC/AF Output Level.
        // Arguments: int level
        // Response: string
        public static string Set_Acc_Af_Output_Level(int level)
        {
            lock (_lock)
            {
                {
                    // Element 3 of the IntToBCD result goes to byte 8 and element 4 to byte 9,
                    // keeping their array order; these are the same two byte positions the
                    // matching getter reads.
                    byte[] bcdValue = IntToBCD(level);

                    set_Acc_Af_Output_Level[9] = bcdValue[4];
                    set_Acc_Af_Output_Level[8] = bcdValue[3];
                }

                // The template is patched inside the lock, so no other caller can change these
                // bytes between the write and the send.
                SendData(set_Acc_Af_Output_Level, 0, set_Acc_Af_Output_Level.Length);

                try
                {
                    commandBuffer = GetData(set_Acc_Af_Output_Level, set_Acc_Af_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get ACC/AF Mod Level.
        // Arguments: none
        // Response: string
        public static string Get_Acc_Mod_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_Acc_Mod_Level, 0, get_Acc_Mod_Level.Length);

                try
                {
                    // Same decoding as Get_Acc_Af_Output_Level: a zero first byte gives FAILED,
                    // otherwise bytes 8 and 9 go through BCDtoInt.
                    commandBuffer = GetData(get_Acc_Mod_Level, get_Acc_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        // Convert.ToString turns the BCDtoInt result into the returned string; a
                        // reply of fewer than ten bytes has already thrown at the copy above.
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }

                return value;
            }
        }

        // Set ACC/AF Mod Level.
        // Arguments: int level
        // Response: string
        public static string Set_Acc_Mod_Level(int level)
        {
            lock (_lock)
            {
                {
                    // The same two-element layout as the AF output writer: element 3 into byte 8,
                    // element 4 into byte 9 of this command's own template.
                    byte[] bcdValue = IntToBCD(level);

                    set_Acc_Mod_Level[9] = bcdValue[4];
                    set_Acc_Mod_Level[8] = bcdValue[3];
                }

                SendData(set_Acc_Mod_Level, 0, set_Acc_Mod_Level.Length);

                try
                {
                    // OK only reflects the first reply byte; the level is not read back.
                    commandBuffer = GetData(set_Acc_Mod_Level, set_Acc_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get USB Output Level.
        // Arguments: none
        // Response: string
        public static string Get_Usb_Output_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_Usb_Output_Level, 0, get_Usb_Output_Level.Length);

                try
                {
                    // Checked like the other level readers: a zero first byte returns FAILED
                    // before bytes 8 and 9 are decoded.
                    commandBuffer = GetData(get_Usb_Output_Level, get_Usb_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Bytes 8 and 9 are passed to BCDtoInt in reply order, byte 8 first.
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }

                return value;
            }
        }

        // Set USB Output Level.
        // Arguments: int level
        // Response: string
        public static string Set_Usb_Output_Level(int level)
        {
            lock (_lock)
            {
                {
                    // Elements 3 and 4 of the IntToBCD result land in bytes 8 and 9; any other
                    // elements of the result are not sent.
                    byte[] bcdValue = IntToBCD(level);

                    set_Usb_Output_Level[9] = bcdValue[4];
                    set_Usb_Output_Level[8] = bcdValue[3];
                }

                SendData(set_Usb_Output_Level, 0, set_Usb_Output_Level.Length);

                try
                {
                    // The patched bytes stay in the shared template after the call, so a later
                    // send of it repeats this level.
                    commandBuffer = GetData(set_Usb_Output_Level, set_Usb_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get USB Mod Level.
        // Arguments: none
        // Response: string
        public static string Get_Usb_Mod_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_Usb_Mod_Level, 0, get_Usb_Mod_Level.Length);

                try
                {
                    // Failure on a zero first byte or on a reply shorter than ten bytes; otherwise
                    // bytes 8 and 9 are BCD-decoded.
                    commandBuffer = GetData(get_Usb_Mod_Level, get_Usb_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
                // Returned inside the lock after the try, only when the else branch has set value.
                return value;
            }
        }

        // Set USB Mod Level.
        // Arguments: int level
        // Response: string
        public static string Set_Usb_Mod_Level(int level)
        {
            lock (_lock)
            {
                {
                    // Level encoding matches the other level writers in this region: element 3
                    // into byte 8, element 4 into byte 9.
                    byte[] bcdValue = IntToBCD(level);

                    set_Usb_Mod_Level[9] = bcdValue[4];
                    set_Usb_Mod_Level[8] = bcdValue[3];
                }

                SendData(set_Usb_Mod_Level, 0, set_Usb_Mod_Level.Length);

                try
                {
                    // The result string depends only on whether the reply's first byte is
                    // non-zero.
                    commandBuffer = GetData(set_Usb_Mod_Level, set_Usb_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

       
        // Get Data Off Mod Input.
        // Arguments: none
        // Response: string
        public static string Get_Data_Off_Mod_Input()
        {
            lock (_lock)
            {
                SendData(get_Data_Off_Mod_Input, 0, get_Data_Off_Mod_Input.Length);

                try
                {
                    commandBuffer = GetData(get_Data_Off_Mod_Input, get_Data_Off_Mod_Input_Response_Length);
                    // A zero first byte fails before byte 8 is examined.
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Byte 8 is read as two BCD digits: 0x00 to 0x09 give "00" to "09" and
                        // 0x10 gives "10"; 0x0A to 0x0F and anything above 0x10 fall through to
                        // FAILED even though the reply's first byte was non-zero.
                        if (commandBuffer[8] == 0x00)
                        {
                            return ("00");
                        }

                        if (commandBuffer[8] == 0x01)
                        {
                            return ("01");
                        }

                        if (commandBuffer[8] == 0x02)
                        {
                            return ("02");
                        }

                        if (commandBuffer[8] == 0x03)
                        {
                            return ("03");
                        }

                        if (commandBuffer[8] == 0x04)
                        {
                            return ("04");
                        }

                        if (commandBuffer[8] == 0x05)
                        {
                            return ("05");
                        }

                        if (commandBuffer[8] == 0x06)
                        {
                            return ("06");
                        }

                        if (commandBuffer[8] == 0x07)
                        {
                            return ("07");
                        }

                        if (commandBuffer[8] == 0x08)
                        {
                            return ("08");
                        }

                        if (commandBuffer[8] == 0x09)
                        {
                            return ("09");
                        }

                        if (commandBuffer[8] == 0x10)
                        {
                            return ("10");
                        }

                        return ("FAILED");

                    }
                }
                catch (Exception e)
                {
                    // A reply shorter than nine bytes makes commandBuffer[8] throw and also ends
                    // here.
                    return ("FAILED");
                }
            }
        }

        // Set Data Off Mod Input.
        // Arguments: string status
        // Response: string
        public static string Set_Data_Off_Mod_Input(string status)
        {
            {
                // Only the eleven exact strings "00" to "10" are accepted; "1", "11", null or any
                // other text returns FAILED before the lock is taken, and nothing is sent. The
                // byte written is the BCD form, so "10" becomes 0x10, not 0x0A.
                if (status == "00")
                {
                    set_Data_Off_Mod_Input[8] = 0x00;
                }
                else if (status == "01")
                {
                    set_Data_Off_Mod_Input[8] = 0x01;
                }
                else if (status == "02")
                {
                    set_Data_Off_Mod_Input[8] = 0x02;
                }
                else if (status == "03")
                {
                    set_Data_Off_Mod_Input[8] = 0x03;
                }
                else if (status == "04")
                {
                    set_Data_Off_Mod_Input[8] = 0x04;
                }
                else if (status == "05")
                {
                    set_Data_Off_Mod_Input[8] = 0x05;
                }
                else if (status == "06")
                {
                    set_Data_Off_Mod_Input[8] = 0x06;
                }
                else if (status == "07")
                {
                    set_Data_Off_Mod_Input[8] = 0x07;
                }
                else if (status == "08")
                {
                    set_Data_Off_Mod_Input[8] = 0x08;
                }
                else if (status == "09")
                {
                    set_Data_Off_Mod_Input[8] = 0x09;
                }
                else if (status == "10")
                {
                    set_Data_Off_Mod_Input[8] = 0x10;
                }
                else return ("FAILED");
            }

            lock (_lock)
            {
                // The template now holds the mapped byte at position 8, and it keeps that byte for
                // later sends.
                SendData(set_Data_Off_Mod_Input, 0, set_Data_Off_Mod_Input.Length);

                try
                {
                    // A reply with a zero first byte gives FAILED even though the template was
                    // already patched.
                    commandBuffer = GetData(set_Data_Off_Mod_Input, set_Data_Off_Mod_Input_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get Data 1 Mod Input.
        // Arguments: none
        // Response: string
        public static string Get_Data1_Mod_Input()
        {
            lock (_lock)
            {
                SendData(get_Data1_Mod_Input, 0, get_Data1_Mod_Input.Length);

                try
                {
                    commandBuffer = GetData(get_Data1_Mod_Input, get_Data1_Mod_Input_Response_Length);
                    // The first-byte check comes before byte 8 is decoded.
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Decoding mirrors Get_Data_Off_Mod_Input: byte 8 as two BCD digits, with
                        // only 0x00 to 0x09 and 0x10 recognised and every other value giving
                        // FAILED.
                        if (commandBuffer[8] == 0x00)
                        {
                            return ("00");
                        }

                        if (commandBuffer[8] == 0x01)
                        {
                            return ("01");
                        }

                        if (commandBuffer[8] == 0x02)
                        {
                            return ("02");
                        }

                        if (commandBuffer[8] == 0x03)
                        {
                            return ("03");
                        }

                        if (commandBuffer[8] == 0x04)
                        {
                            return ("04");
                        }

                        if (commandBuffer[8] == 0x05)
                        {
                            return ("05");
                        }

                        if (commandBuffer[8] == 0x06)
                        {
                            return ("06");
                        }

                        if (commandBuffer[8] == 0x07)
                        {
                            return ("07");
                        }

                        if (commandBuffer[8] == 0x08)
                        {
                            return ("08");
                        }

                        if (commandBuffer[8] == 0x09)
                        {
                            return ("09");
                        }

                        if (commandBuffer[8] == 0x10)
                        {
                            return ("10");
                        }

                        return ("FAILED");

                    }
                }
                catch (Exception e)
                {
                    // Any exception, including a reply shorter than nine bytes, ends as FAILED.
                    return ("FAILED");
                }
            }
        }

        // Set Data 1 Mod Input.
        // Arguments: string status
        // Response: string
        public static string Set_Data1_Mod_Input(string status)
        {
            {
                // Accepts the same eleven strings as Set_Data_Off_Mod_Input and patches byte 8 of
                // this command's own template; anything else returns FAILED without sending.
                if (status == "00")
                {
                    set_Data1_Mod_Input[8] = 0x00;
                }
                else if (status == "01")
                {
                    set_Data1_Mod_Input[8] = 0x01;
                }
                else if (status == "02")
                {
                    set_Data1_Mod_Input[8] = 0x02;
                }
                else if (status == "03")
                {
                    set_Data1_Mod_Input[8] = 0x03;
                }
                else if (status == "04")
                {
                    set_Data1_Mod_Input[8] = 0x04;
                }
                else if (status == "05")
                {
                    set_Data1_Mod_Input[8] = 0x05;
                }
                else if (status == "06")
                {
                    set_Data1_Mod_Input[8] = 0x06;
                }
                else if (status == "07")
                {
                    set_Data1_Mod_Input[8] = 0x07;
                }
                else if (status == "08")
                {
                    set_Data1_Mod_Input[8] = 0x08;
                }
                else if (status == "09")
                {
                    set_Data1_Mod_Input[8] = 0x09;
                }
                else if (status == "10")
                {
                    set_Data1_Mod_Input[8] = 0x10;
                }
                else return ("FAILED");
            }

            lock (_lock)
            {
                // Sent only after one of the eleven accepted strings has set byte 8.
                SendData(set_Data1_Mod_Input, 0, set_Data1_Mod_Input.Length);

                try
                {
                    // A zero first byte in the reply gives FAILED; the source is not read back.
                    commandBuffer = GetData(set_Data1_Mod_Input, set_Data1_Mod_Input_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get Data 2 Mod Input.
        // Arguments: none
        // Response: string
        public static string Get_Data2_Mod_Input()
        {
            lock (_lock)
            {
                SendData(get_Data2_Mod_Input, 0, get_Data2_Mod_Input.Length);

                try
                {
                    commandBuffer = GetData(get_Data2_Mod_Input, get_Data2_Mod_Input_Response_Length);
                    // A zero first byte fails before byte 8 is looked at.
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Same mapping as the other modulation-input readers: 0x00 to 0x09 give
                        // "00" to "09", 0x10 gives "10", and any other byte gives FAILED.
                        if (commandBuffer[8] == 0x00)
                        {
                            return ("00");
                        }

                        if (commandBuffer[8] == 0x01)
                        {
                            return ("01");
                        }

                        if (commandBuffer[8] == 0x02)
                        {
                            return ("02");
                        }

                        if (commandBuffer[8] == 0x03)
                        {
                            return ("03");
                        }

                        if (commandBuffer[8] == 0x04)
                        {
                            return ("04");
                        }

                        if (commandBuffer[8] == 0x05)
                        {
                            return ("05");
                        }

                        if (commandBuffer[8] == 0x06)
                        {
                            return ("06");
                        }

                        if (commandBuffer[8] == 0x07)
                        {
                            return ("07");
                        }

                        if (commandBuffer[8] == 0x08)
                        {
                            return ("08");
                        }

                        if (commandBuffer[8] == 0x09)
                        {
                            return ("09");
                        }

                        if (commandBuffer[8] == 0x10)
                        {
                            return ("10");
                        }

                        return ("FAILED");

                    }
                }
                catch (Exception e)
                {
                    // Reached when GetData throws or the reply is too short to hold byte 8.
                    return ("FAILED");
                }
            }
        }

        // Set Data 2 Mod Input.
        // Arguments: string status
        // Response: string
        public static string Set_Data2_Mod_Input(string status)
        {
            {
                // Same eleven accepted strings and BCD byte values as the other modulation-input
                // writers, written to byte 8 of this template; unmatched text, null included,
                // returns FAILED with nothing sent.
                if (status == "00")
                {
                    set_Data2_Mod_Input[8] = 0x00;
                }
                else if (status == "01")
                {
                    set_Data2_Mod_Input[8] = 0x01;
                }
                else if (status == "02")
                {
                    set_Data2_Mod_Input[8] = 0x02;
                }
                else if (status == "03")
                {
                    set_Data2_Mod_Input[8] = 0x03;
                }
                else if (status == "04")
                {
                    set_Data2_Mod_Input[8] = 0x04;
                }
                else if (status == "05")
                {
                    set_Data2_Mod_Input[8] = 0x05;
                }
                else if (status == "06")
                {
                    set_Data2_Mod_Input[8] = 0x06;
                }
                else if (status == "07")
                {
                    set_Data2_Mod_Input[8] = 0x07;
                }
                else if (status == "08")
                {
                    set_Data2_Mod_Input[8] = 0x08;
                }
                else if (status == "09")
                {
                    set_Data2_Mod_Input[8] = 0x09;
                }
                else if (status == "10")
                {
                    set_Data2_Mod_Input[8] = 0x10;
                }
                else return ("FAILED");
            }

            lock (_lock)
            {
                SendData(set_Data2_Mod_Input, 0, set_Data2_Mod_Input.Length);

                try
                {
                    // OK only means the reply's first byte was non-zero.
                    commandBuffer = GetData(set_Data2_Mod_Input, set_Data2_Mod_Input_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get Data 3 Mod Input.
        // Arguments: none
        // Response: string
        public static string Get_Data3_Mod_Input()
        {
            lock (_lock)
            {
                SendData(get_Data3_Mod_Input, 0, get_Data3_Mod_Input.Length);

                try
                {
                    commandBuffer = GetData(get_Data3_Mod_Input, get_Data3_Mod_Input_Response_Length);
                    // A zero first byte fails before byte 8 is decoded.
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Byte 8 decodes exactly as in the other modulation-input readers; values
                        // from 0x0A to 0x0F and above 0x10 give FAILED.
                        if (commandBuffer[8] == 0x00)
                        {
                            return ("00");
                        }

                        if (commandBuffer[8] == 0x01)
                        {
                            return ("01");
                        }

                        if (commandBuffer[8] == 0x02)
                        {
                            return ("02");
                        }

                        if (commandBuffer[8] == 0x03)
                        {
                            return ("03");
                        }

                        if (commandBuffer[8] == 0x04)
                        {
                            return ("04");
                        }

                        if (commandBuffer[8] == 0x05)
                        {
                            return ("05");
                        }

                        if (commandBuffer[8] == 0x06)
                        {
                            return ("06");
                        }

                        if (commandBuffer[8] == 0x07)
                        {
                            return ("07");
                        }

                        if (commandBuffer[8] == 0x08)
                        {
                            return ("08");
                        }

                        if (commandBuffer[8] == 0x09)
                        {
                            return ("09");
                        }

                        if (commandBuffer[8] == 0x10)
                        {
                            return ("10");
                        }

                        return ("FAILED");

                    }
                }
                catch (Exception e)
                {
                    // A reply too short for byte 8, or a GetData exception, lands here.
                    return ("FAILED");
                }
            }
        }

        // Set Data 3 Mod Input.
        // Arguments: string status
        // Response: string
        public static string Set_Data3_Mod_Input(string status)
        {
            {
                // Accepts the same "00" to "10" strings, mapping "10" to 0x10 in byte 8 of this
                // template; any other input returns FAILED before anything is sent.
                if (status == "00")
                {
                    set_Data3_Mod_Input[8] = 0x00;
                }
                else if (status == "01")
                {
                    set_Data3_Mod_Input[8] = 0x01;
                }
                else if (status == "02")
                {
                    set_Data3_Mod_Input[8] = 0x02;
                }
                else if (status == "03")
                {
                    set_Data3_Mod_Input[8] = 0x03;
                }
                else if (status == "04")
                {
                    set_Data3_Mod_Input[8] = 0x04;
                }
                else if (status == "05")
                {
                    set_Data3_Mod_Input[8] = 0x05;
                }
                else if (status == "06")
                {
                    set_Data3_Mod_Input[8] = 0x06;
                }
                else if (status == "07")
                {
                    set_Data3_Mod_Input[8] = 0x07;
                }
                else if (status == "08")
                {
                    set_Data3_Mod_Input[8] = 0x08;
                }
                else if (status == "09")
                {
                    set_Data3_Mod_Input[8] = 0x09;
                }
                else if (status == "10")
                {
                    set_Data3_Mod_Input[8] = 0x10;
                }
                else return ("FAILED");
            }

            lock (_lock)
            {
                SendData(set_Data3_Mod_Input, 0, set_Data3_Mod_Input.Length);

                try
                {
                    // The reply's first byte alone decides between OK and FAILED.
                    commandBuffer = GetData(set_Data3_Mod_Input, set_Data3_Mod_Input_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get AccB Output Level.
        // Arguments: none
        // Response: string
        public static string Get_AccB_Output_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_AccB_Output_Level, 0, get_AccB_Output_Level.Length);

                try
                {
                    // A zero first byte returns FAILED; otherwise bytes 8 and 9 are decoded.
                    commandBuffer = GetData(get_AccB_Output_Level, get_AccB_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Byte 8 becomes the first and byte 9 the second element handed to
                        // BCDtoInt; a reply shorter than ten bytes throws here.
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }

                return value;
            }
        }

        // Set AccB Output Level.
        // Arguments: var; type = int32, level; range = 0.0 - 255; units = none
        // Response: string
        public static string Set_AccB_Output_Level(int level)
        {
            lock (_lock)
            {
                {
                    // Element 3 of the IntToBCD result goes to byte 8 and element 4 to byte 9, the
                    // positions Get_AccB_Output_Level reads.
                    byte[] bcdValue = IntToBCD(level);

                    set_AccB_Output_Level[9] = bcdValue[4];
                    set_AccB_Output_Level[8] = bcdValue[3];
                }

                SendData(set_AccB_Output_Level, 0, set_AccB_Output_Level.Length);

                try
                {
                    // The result depends only on the reply's first byte.
                    commandBuffer = GetData(set_AccB_Output_Level, set_AccB_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get SPDIF Output Level.
        // Arguments: none
        // Response: string
        public static string Get_SPDIF_Output_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_SPDIF_Output_Level, 0, get_SPDIF_Output_Level.Length);

                try
                {
                    // The usual level-reader checks apply: zero first byte or a reply shorter than
                    // ten bytes gives FAILED.
                    commandBuffer = GetData(get_SPDIF_Output_Level, get_SPDIF_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Bytes 8 and 9 are handed to BCDtoInt in reply order.
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }

                return value;
            }
        }

        // Set SPDIF Output Level.
        // Arguments: var; type = int32, level; range = 0.0 - 255; units = none
        // Response: string
        public static string Set_SPDIF_Output_Level(int level)
        {
            lock (_lock)
            {
                {
                    // Same two-element layout as the other level writers, written to the SPDIF
                    // output template.
                    byte[] bcdValue = IntToBCD(level);

                    set_SPDIF_Output_Level[9] = bcdValue[4];
                    set_SPDIF_Output_Level[8] = bcdValue[3];
                }

                SendData(set_SPDIF_Output_Level, 0, set_SPDIF_Output_Level.Length);

                try
                {
                    // OK means only that the reply's first byte was non-zero.
                    commandBuffer = GetData(set_SPDIF_Output_Level, set_SPDIF_Output_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get AccB Mod Level.
        // Arguments: none
        // Response: string
        public static string Get_AccB_Mod_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_AccB_Mod_Level, 0, get_AccB_Mod_Level.Length);

                try
                {
                    // Failure on a zero first byte; otherwise bytes 8 and 9 are BCD-decoded into
                    // the returned string.
                    commandBuffer = GetData(get_AccB_Mod_Level, get_AccB_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // A reply shorter than ten bytes throws at this copy and returns FAILED.
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
                return value;
            }
        }

        // Set AccB Mod Level.
        // Arguments: int level
        // Response: string
        public static string Set_AccB_Mod_Level(int level)
        {
            lock (_lock)
            {
                {
                    // Element 3 into byte 8 and element 4 into byte 9, inside the lock so the send
                    // uses these bytes.
                    byte[] bcdValue = IntToBCD(level);

                    set_AccB_Mod_Level[9] = bcdValue[4];
                    set_AccB_Mod_Level[8] = bcdValue[3];
                }

                SendData(set_AccB_Mod_Level, 0, set_AccB_Mod_Level.Length);

                try
                {
                    // The level is not read back; only the reply's first byte is checked.
                    commandBuffer = GetData(set_AccB_Mod_Level, set_AccB_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        return ("OK");
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }
            }
        }

        // Get SPDIF Mod Level.
        // Arguments: none
        // Response: string
        public static string Get_SPDIF_Mod_Level()
        {
            string value = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_SPDIF_Mod_Level, 0, get_SPDIF_Mod_Level.Length);

                try
                {
                    // Checked and decoded like every level reader in this region.
                    commandBuffer = GetData(get_SPDIF_Mod_Level, get_SPDIF_Mod_Level_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        return ("FAILED");
                    }
                    else
                    {
                        // Bytes 8 and 9 are handed to BCDtoInt in order; a reply shorter than ten
                        // bytes throws here and gives FAILED.
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];
                        value = Convert.ToString(BCDtoInt(bcdValue));
                    }
                }
                catch (Exception e)
                {
                    return ("FAILED");
                }

                // Reached only after the else branch has set value, so the empty default is never
                // returned.
                return value;
            }
        }
        #endregion
    }
}
