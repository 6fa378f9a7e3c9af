/*
 * Sends radio control commands and turns the radio's replies into strings or raw bytes. Most
 * public methods first write variable bytes into a shared static command frame, or build a new one
 * for text, then send it with SendData and read the reply with GetData. Each send-and-read pair
 * runs inside lock(_lock), and every reply is stored in the shared commandBuffer field. Most
 * methods treat a reply whose first byte is zero as a failure and return "FAILED" or "Failed";
 * otherwise they return "OK" or a decoded value. Frames are shared across calls, so any byte a
 * method does not overwrite keeps its value from the previous call.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace WelveTor
{
    public static partial class IcomBackEnd
    {
        /// <summary>
        /// Queries the radio and decodes reply bytes 6 and 7 with BCDtoInt into a decimal string.
        /// Returns "FAILED" when reply byte 0 is zero or when reading or decoding throws.
        /// </summary>
        public static string Get_PT_Inner()
        {
            string txValue = "";
            // Two-byte buffer for BCDtoInt: reply byte 6 goes first and byte 7 second, so the
            // decoder sees them in reply order.
            byte[] txDecoded = new byte[2];

            lock (_lock)
            {
                SendData(get_PT_Inner, 0, get_PT_Outer.Length);

                try
                {
                    commandBuffer = GetData(get_PT_Inner, get_PT_Inner_Response_Length);

                    // A zero first byte from GetData is the failure signal used throughout this
                    // class. It is checked before any fixed offsets are read.
                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    txDecoded[0] = commandBuffer[6];
                    txDecoded[1] = commandBuffer[7];

                    txValue = Convert.ToString(BCDtoInt(txDecoded));

                    return txValue;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Only elements 3 and 4 of IntToBCD's result are sent. Element 4 goes to frame byte 7 and
        /// element 3 to byte 6, and the other elements of the conversion are not used.
        /// </summary>
        public static string Set_PT_Outer(int value)
        {
            lock (_lock)
            {
                byte[] hexed = IntToBCD(value);

                // The value is written into the shared static frame, so it stays there until the
                // next call overwrites it.
                set_PT_Outer[7] = hexed[4];
                set_PT_Outer[6] = hexed[3];

                SendData(set_PT_Outer, 0, set_PT_Outer.Length);

                try
                {
                    commandBuffer = GetData(set_PT_Outer, set_PT_Outer_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Packs the value the same way as Set_PT_Outer, using its own frame and reply length.
        /// </summary>
        public static string Set_PT_Inner(int value)
        {
            lock (_lock)
            {
                byte[] hexed = IntToBCD(value);

                set_PT_Inner[7] = hexed[4];
                set_PT_Inner[6] = hexed[3];

                SendData(set_PT_Inner, 0, set_PT_Inner.Length);

                try
                {
                    commandBuffer = GetData(set_PT_Inner, set_PT_Inner_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Reads a span value and returns it as a digit string with leading zeros removed, or
        /// "FAILED" when reply byte 0 is zero or parsing throws.
        /// </summary>
        public static string Get_Scope_Span()
        {
            lock (_lock)
            {
                string returnValue = "";

                try
                {
                    SendData(get_Scope_Span, 0, get_Scope_Span.Length);
                    commandBuffer = GetData(get_Scope_Span, get_Scope_Span_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    // BitConverter.ToString gives "XX-XX-..." with three characters per byte, so
                    // character 18 is reply byte 6. The 14 characters taken cover bytes 6 through
                    // 10.
                    string fString = BitConverter.ToString(commandBuffer);
                    fString = fString.Substring(18, 14);

                    // Reassembles the hex pairs last byte first: bytes 10, 9, 8, 7, 6. Example:
                    // bytes 6 to 10 of 00 50 02 00 00 give "0000025000".
                    returnValue = fString.Substring(12, 2) + fString.Substring(9, 2) + fString.Substring(6, 2)
                        + fString.Substring(3, 2) + fString.Substring(0, 2);

                    // Trimming turns "0000025000" into "25000". If all five bytes are zero, the
                    // result is an empty string, not "0".
                    returnValue = returnValue.TrimStart(new Char[] { '0' });

                    return returnValue;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Byte 6 selects the VFO: "A" gives 0x00, and any other text, including null, gives 0x01.
        /// </summary>
        public static string Set_Scope_Span(string vfo, string span)
        {
            lock (_lock)
            {
                try
                {
                    if (vfo == "A")
                    {
                        set_Scope_Span[6] = 0x00;
                    }
                    else
                    {
                        set_Scope_Span[6] = 0x01;
                    }
    
                    // Each known span writes all five bytes 7 to 11. There is no default case, so
                    // an unrecognised span sends whatever those bytes already hold from earlier
                    // calls.
                    switch (span)
                    {
                        // The cases differ only in bytes 8 and 9. For example, "500" puts 0x50 in
                        // byte 9, while "25" puts 0x50 in byte 8 and 0x02 in byte 9.
                        case "500":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x00;
                                set_Scope_Span[9] = 0x50;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;

                                break;
                            }
                        case "250":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x00;
                                set_Scope_Span[9] = 0x25;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                        case "100":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x00;
                                set_Scope_Span[9] = 0x10;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                        case "50":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x00;
                                set_Scope_Span[9] = 0x05;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                        case "25":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x50;
                                set_Scope_Span[9] = 0x02;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                        case "10":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x00;
                                set_Scope_Span[9] = 0x01;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                        case "5":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x50;
                                set_Scope_Span[9] = 0x00;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                        case "2_5":
                            {
                                set_Scope_Span[7] = 0x00;
                                set_Scope_Span[8] = 0x25;
                                set_Scope_Span[9] = 0x00;
                                set_Scope_Span[10] = 0x00;
                                set_Scope_Span[11] = 0x00;
                                break;
                            }
                    }

                    // The reply is read but its first byte is not checked. The method returns "OK"
                    // whenever SendData and GetData complete without throwing.
                    SendData(set_Scope_Span, 0, set_Scope_Span.Length);
                    commandBuffer = GetData(set_Scope_Span, set_Scope_Span_Response_Length);

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Byte 6 selects the VFO as in the other scope setters. The reply is decoded into a signed
        /// number with one decimal place.
        /// </summary>
        public static string Get_Scope_Reference_Level(string vfo)
        {
            lock (_lock)
            {
                string fString = "";
                string returnValue = "";

                try
                {
                    if (vfo == "A")
                    {
                        get_Scope_Reference_Level[6] = 0x00;
                    }
                    else
                    {
                        get_Scope_Reference_Level[6] = 0x01;
                    }

                    SendData(get_Scope_Reference_Level, 0, get_Scope_Reference_Level.Length);
                    commandBuffer = GetData(get_Scope_Reference_Level, get_Scope_Reference_Level_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    // Offsets 21, 24 and 27 of the dashed hex text are reply bytes 7, 8 and 9.
                    // Joining their hex pairs gives six digit characters.
                    fString = BitConverter.ToString(commandBuffer);
                    fString = fString.Substring(21, 2) + fString.Substring(24, 2) +
                        fString.Substring(27, 2);

                    // The first three digits are weighted as tens, units and tenths. Example:
                    // bytes 0x10, 0x50, 0x01 give "105001" and then 1*10 + 0*1 + 5*0.1 = 10.5.
                    double calc2 = Convert.ToDouble(fString.Substring(0, 1)) * 10.0 +
                        Convert.ToDouble(fString.Substring(1, 1)) * 1.0 +
                         Convert.ToDouble(fString.Substring(2, 1)) * 0.1;

                    double charValue = Convert.ToDouble(fString.Substring(5, 1));

                    if (charValue == 0x01)
                        calc2 = calc2 * -1.0;

                    return Convert.ToString(calc2);
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends sign and magnitude separately. A '-' anywhere in the text sets byte 9 to 0x01,
        /// otherwise 0x00, and a null value throws at Contains and returns "FAILED".
        /// </summary>
        public static string Set_Scope_Reference_Level(string vfo, string value)
        {
            lock (_lock)
            {
                string fString = "";

                try
                {
                    if (vfo == "A")
                    {
                        set_Scope_Reference_Level[6] = 0x00;
                    }
                    else
                    {
                        set_Scope_Reference_Level[6] = 0x01;
                    }

                    if (value.Contains('-'))
                    {
                        set_Scope_Reference_Level[9] = 0x01;
                    }
                    else
                    {
                        set_Scope_Reference_Level[9] = 0x00;
                    }

                    // Every minus sign is removed before parsing, so only the magnitude reaches
                    // IntToBCD.
                    value = value.Replace("-", "");

                    // Convert.ToInt32 accepts only integer text, so "10.5" throws and returns
                    // "FAILED". For "-10", byte 9 becomes 0x01 and 10 is converted; element 3 goes
                    // to byte 7 and element 4 to byte 8.
                    byte[] hexed = IntToBCD(Convert.ToInt32(value));

                    set_Scope_Reference_Level[7] = hexed[3];
                    set_Scope_Reference_Level[8] = hexed[4];

                    SendData(set_Scope_Reference_Level, 0, set_Scope_Reference_Level.Length);
                    commandBuffer = GetData(set_Scope_Reference_Level, set_Scope_Reference_Level_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// "ON" writes 0x01 and sets scopeOn to true; any other text writes 0x00 and sets it to
        /// false. The flag changes before the lock and before sending, so it reflects the request
        /// even when "FAILED" is returned.
        /// </summary>
        public static string Set_Scope_Data_Output(string status)
        {
            try
            {
                if (status == "ON")
                {
                    set_Scope_Data_Output[6] = 0x01;
                    scopeOn = true;
                }
                else
                {
                    set_Scope_Data_Output[6] = 0x00;
                    scopeOn = false;
                }

            }
            catch (Exception ex)
            {
                return "FAILED";
            }

            lock (_lock)
            {
                try
                {
                    SendData(set_Scope_Data_Output, 0, set_Scope_Data_Output.Length);
                    commandBuffer = GetData(set_Scope_Data_Output, set_Scope_Data_Output_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Always writes 0x01 and sets scopeOn before locking. Its catch returns "Failed" in mixed
        /// case, unlike the "FAILED" from the reply check, so callers that compare text see two
        /// spellings.
        /// </summary>
        public static string Set_Scope_On()
        {
            set_Scope_On[6] = 0x01;

            scopeOn = true;

            lock (_lock)
            {
                try
                {
                    SendData(set_Scope_On, 0, set_Scope_On.Length);
                    commandBuffer = GetData(set_Scope_On, set_Scope_On_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// "S" writes 0x00 to byte 6, and any other text writes 0x01. The flag byte is written
        /// before the lock is taken.
        /// </summary>
        public static string Set_Scope_Single_Dual(string status)
        {
            if (status == "S")
            {
                set_Scope_Single_Dual_Output[6] = 0x00;
            }
            else
            {
                set_Scope_Single_Dual_Output[6] = 0x01;
            }

            lock (_lock)
            {
                try
                {
                    SendData(set_Scope_Single_Dual_Output, 0, set_Scope_Single_Dual_Output.Length);
                    commandBuffer = GetData(set_Scope_Single_Dual_Output, set_Scope_Single_Dual_Output_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// When icomModel is exactly "IC-7300", nothing is sent and "OK" is returned at once.
        /// Otherwise "M" writes 0x00 and any other text writes 0x01 before sending.
        /// </summary>
        public static string Set_Scope_Main_Sub(string status)
        {
            if (icomModel != "IC-7300")
            {
                if (status == "M")
                {
                    set_Scope_Main_Sub[6] = 0x00; // M Main... M Sup For Sub...
                }
                else
                {
                    set_Scope_Main_Sub[6] = 0x01; // M Main... M Sup For Sub...
                }

                lock (_lock)
                {
                    try
                    {
                        SendData(set_Scope_Main_Sub, 0, set_Scope_Main_Sub.Length);
                        commandBuffer = GetData(set_Scope_Main_Sub, set_Scope_Main_Sub_Response_Length);

                        if (commandBuffer[0] == 0x00)
                            return "FAILED";

                        return "OK";
                    }
                    catch (Exception ex)
                    {
                        return "Failed";
                    }
                }
            }

            return "OK";
        }

        /// <summary>
        /// Byte 6 selects the VFO and byte 7 the mode: CENTER 0x00, FIXED 0x01, SCROLL 0x02. Any
        /// other status leaves byte 7 as the last call set it.
        /// </summary>
        public static string Set_Scope_Center_Fixed_Mode(string vfo, string status)
        {
            if (vfo == "A")
            {
                set_Scope_Center_Fixed_Mode[6] = 0x00;
            }
            else
            {
                set_Scope_Center_Fixed_Mode[6] = 0x01;
            }

            if (status == "CENTER")
            {
                set_Scope_Center_Fixed_Mode[7] = 0x00; // CENTER Mode... 
            }
            else if (status == "FIXED")
            {
                set_Scope_Center_Fixed_Mode[7] = 0x01; // FIXED MODE..
            }
            else if (status == "SCROLL")
            {
                set_Scope_Center_Fixed_Mode[7] = 0x02; // SCROLL MODE..
            }

            lock (_lock)
            {
                // SendData sits outside the try here and in several methods below. An exception
                // from sending therefore reaches the caller; only reading and checking the reply
                // becomes a failure string.
                SendData(set_Scope_Center_Fixed_Mode, 0, set_Scope_Center_Fixed_Mode.Length);

                try
                {
                    commandBuffer = GetData(set_Scope_Center_Fixed_Mode, set_Scope_Center_Fixed_Mode_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Fills and sends the same set_Scope_Averaging frame as Set_Scope_Averaging, with the same
        /// mapping. It returns only "OK" or a failure string, not a reading from the radio.
        /// </summary>
        public static string Get_Scope_Averaging(string average)
        {
            if (average == "OFF")
            {
                set_Scope_Averaging[8] = 0x00;
            }
            else if (average == "2")
            {
                set_Scope_Averaging[8] = 0x01;
            }
            else if (average == "3")
            {
                set_Scope_Averaging[8] = 0x02;
            }
            else
            {
                set_Scope_Averaging[8] = 0x03;
            }

            lock (_lock)
            {
                SendData(set_Scope_Averaging, 0, set_Scope_Averaging.Length);

                try
                {
                    commandBuffer = GetData(set_Scope_Averaging, set_Scope_Averaging_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Byte 8 maps "OFF" to 0x00, "2" to 0x01 and "3" to 0x02. Any other text, including null,
        /// selects 0x03.
        /// </summary>
        public static string Set_Scope_Averaging(string average)
        {
            if (average == "OFF")
            {
                set_Scope_Averaging[8] = 0x00;
            }
            else if (average == "2")
            {
                set_Scope_Averaging[8] = 0x01;
            }
            else if (average == "3")
            {
                set_Scope_Averaging[8] = 0x02;
            }
            else
            {
                set_Scope_Averaging[8] = 0x03;
            }

            lock (_lock)
            {
                SendData(set_Scope_Averaging, 0, set_Scope_Averaging.Length);

                try
                {
                    commandBuffer = GetData(set_Scope_Averaging, set_Scope_Averaging_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Sends the template frame exactly as stored; no bytes are set first.
        /// </summary>
        public static string Set_Scope_Carrier()
        {
            lock (_lock)
            {
                SendData(set_Scope_Carrier, 0, set_Scope_Carrier.Length);

                try
                {
                    commandBuffer = GetData(set_Scope_Carrier, set_Scope_Carrier_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Byte 6 selects the VFO. The result is reply byte 7 as a plain decimal number, for
        /// example 0x03 gives "3", without BCDtoInt decoding.
        /// </summary>
        public static string Get_Scope_Edge(string vfo)
        {
            lock (_lock)
            {
                string returnValue = "";

                if (vfo == "A")
                {
                    get_Scope_Edge[6] = 0x00;
                }
                else
                {
                    get_Scope_Edge[6] = 0x01;
                }

                try
                {
                    SendData(get_Scope_Edge, 0, get_Scope_Edge.Length);

                    commandBuffer = GetData(get_Scope_Edge, get_Scope_Edge_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    returnValue = Convert.ToString(Convert.ToInt32(commandBuffer[7]));

                    return returnValue;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// The edge text is parsed as a decimal number into byte 7. Non-numeric text or a value
        /// outside 0 to 255 throws before the try, so the exception reaches the caller with the
        /// lock released.
        /// </summary>
        public static string Set_Scope_Edge(string vfo, string edge)
        {
            lock (_lock)
            {
                if (vfo == "A")
                {
                    set_Scope_Edge[6] = 0x00;
                }
                else
                {
                    set_Scope_Edge[6] = 0x01;
                }

                set_Scope_Edge[7] = Convert.ToByte(Convert.ToInt32(edge));

                try
                {
                    SendData(set_Scope_Edge, 0, set_Scope_Edge.Length);

                    commandBuffer = GetData(set_Scope_Edge, set_Scope_Edge_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Appends the received frame to spectrumQueue2; the helper below does the same for
        /// spectrumQueueVfoB.
        /// </summary>
        private static void FillSpectrumQueue(byte[] buffer)
        {
            spectrumQueue2.Add(buffer);
        }

        private static void FillSpectrumQueueVfoB(byte[] buffer)
        {
            spectrumQueueVfoB.Add(buffer);
        }

        /// <summary>
        /// Maps a band label to a code for byte 6 and writes the caller's stack position to byte 7.
        /// It then decodes five reply bytes as a digit string.
        /// </summary>
        public static string Set_Band_Stack(string band, byte stackNumber)
        {
            string txValue = "";
            // Starts at 0x01, so an unrecognised band, including null, is sent with the same code
            // as "160".
            byte bandStackValue = 0x01;

            switch (band)
            {
                case "160":
                    {
                        bandStackValue = 0x01;
                        break;
                    }
                case "80":
                    {
                        bandStackValue = 0x02;
                        break;
                    }
                case "40":
                    {
                        bandStackValue = 0x03;
                        break;
                    }
                case "30":
                    {
                        bandStackValue = 0x04;
                        break;
                    }
                case "20":
                    {
                        bandStackValue = 0x05;
                        break;
                    }
                case "17":
                    {
                        bandStackValue = 0x06;
                        break;
                    }
                case "15":
                    {
                        bandStackValue = 0x07;
                        break;
                    }
                case "12":
                    {
                        bandStackValue = 0x08;
                        break;
                    }
                case "10":
                    {
                        bandStackValue = 0x09;
                        break;
                    }
                // The codes run 0x01 to 0x09 and then continue at 0x10 to 0x13 for the remaining
                // labels.
                case "6":
                    {
                        bandStackValue = 0x10;
                        break;
                    }
                case "2":
                    {
                        bandStackValue = 0x11;
                        break;
                    }
                case "70":
                    {
                        bandStackValue = 0x12;
                        break;
                    }
                case "GENE":
                    {
                        bandStackValue = 0x13;
                        break;
                    }
            }

            set_Band_Stack[6] = bandStackValue; // 01 - 160M... 02 - 80M... 03 - 40M... 04 - 30M... 
                                                // 05 - 20M... 06 - 17M... 07 - 15M... 09 - 10M
            set_Band_Stack[7] = stackNumber;    // number in the stack...

            lock (_lock)
            {
                SendData(set_Band_Stack, 0, set_Band_Stack.Length);

                try
                {
                    commandBuffer = GetData(set_Band_Stack, set_Band_Stack_Response_length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    // Offset 24 is reply byte 8, so bytes 8 to 12 are taken and rejoined last byte
                    // first, as in Get_Scope_Span. Example: bytes 00 00 25 01 00 give "0001250000"
                    // and then "1250000".
                    string fString = BitConverter.ToString(commandBuffer);
                    fString = fString.Substring(24, 14);

                    txValue = fString.Substring(12, 2) + fString.Substring(9, 2) + fString.Substring(6, 2)
                        + fString.Substring(3, 2) + fString.Substring(0, 2);

                    txValue = txValue.TrimStart(new Char[] { '0' });

                    return txValue;
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// The number is parsed as decimal into byte 6 before the lock, so non-numeric text or a
        /// value above 255 throws to the caller. The reply is always read as 78 bytes.
        /// </summary>
        public static string Get_Keyer_Memory(string memoryNumber)
        {
            get_Keyer_Memory[6] = Convert.ToByte(memoryNumber);

            lock (_lock)
            {
                SendData(get_Keyer_Memory, 0, get_Keyer_Memory.Length);

                try
                {
                    commandBuffer = GetData(get_Keyer_Memory, 78);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    // ASCII decoding maps each byte to one character, so character index equals
                    // byte index. Substring(7, 70) returns bytes 7 to 76 untrimmed, leaving out
                    // the header and the final byte.
                    string aString = System.Text.Encoding.ASCII.GetString(commandBuffer);
                    aString = aString.Substring(7, 70);

                    return aString;
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// The frame is built fresh at 8 + data length: six header bytes from the template, the
        /// channel at 6, the text from 7, then 0xFD.
        /// </summary>
        public static string Set_Keyer_Memory(string channel, string data)
        {
            lock (_lock)
            {
                // ASCII encoding yields one byte per character (non-ASCII characters become '?'),
                // so cwValue.Length equals data.Length. The copy and the 0xFD position therefore
                // line up; for example "CQ" gives a 10-byte frame with 0xFD at byte 9.
                byte[] cwValue = System.Text.Encoding.ASCII.GetBytes(data);
                byte[] runtimeArrayCW = new byte[8 + data.Length];

                // The channel is stored before the header copy, which fills only bytes 0 to 5, so
                // it survives. A channel that does not parse or fit a byte throws inside the lock
                // but before the try, so the caller gets the exception.
                runtimeArrayCW[6] = Convert.ToByte(Convert.ToInt32(channel));
                System.Array.Copy(set_Keyer_Memory, runtimeArrayCW, 6);
                System.Array.Copy(cwValue, 0, runtimeArrayCW, 7, data.Length);
                runtimeArrayCW[7 + data.Length] = 0xFD;

                SendData(runtimeArrayCW, 0, runtimeArrayCW.Length);

                try
                {
                    // The reply length is fixed at 6, whatever the text length.
                    commandBuffer = GetData(runtimeArrayCW, 6);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Builds a frame of 6 + data.Length bytes: five template bytes, the text from byte 5, then
        /// 0xFD. For example "TEST" gives 10 bytes with 0xFD at byte 9.
        /// </summary>
        public static string Send_CW_Data(string data)
        {
            lock (_lock)
            {
                byte[] cwValue = System.Text.Encoding.ASCII.GetBytes(data);
                byte[] runtimeArrayCW = new byte[6 + data.Length];

                // The exact text "FF" is not sent as two letters: byte 5 becomes 255 and 0xFD
                // follows at byte 6.
                if (data == "FF")
                {
                    System.Array.Copy(send_CW_Data, runtimeArrayCW, 5);
                    runtimeArrayCW[5] = Convert.ToByte(255);
                    runtimeArrayCW[6] = 0xFD;
                }
                else
                {
                    System.Array.Copy(send_CW_Data, runtimeArrayCW, 5);
                    System.Array.Copy(cwValue, 0, runtimeArrayCW, 5, data.Length);
                    runtimeArrayCW[5 + data.Length] = 0xFD;
                }

                SendData(runtimeArrayCW, 0, runtimeArrayCW.Length);

                try
                {
                    commandBuffer = GetData(runtimeArrayCW, 6);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// The memory number is parsed into byte 6 outside both the lock and the try. Bad text
        /// throws to the caller and nothing is sent.
        /// </summary>
        public static string Send_Voice(string memoryNumber)
        {
            send_Voice[6] = Convert.ToByte(memoryNumber);

            lock (_lock)
            {
                SendData(send_Voice, 0, send_Voice.Length);

                try
                {
                    commandBuffer = GetData(send_Voice, send_Voice_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "Failed";
                }
            }
        }

        /// <summary>
        /// Reply byte 8 values 0 to 3 map to the same names that Set_Keyer_Number_Style accepts.
        /// Any other value leaves the try without returning and reaches the final "FAILED".
        /// </summary>
        public static string Get_Keyer_Number_Style()
        {
            string txValue = "";

            lock (_lock)
            {
                SendData(get_Keyer_Number_Style, 0, get_Keyer_Number_Style.Length);

                try
                {
                    commandBuffer = GetData(get_Keyer_Number_Style, get_Keyer_Number_Style_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    int txDecoded = Convert.ToInt32(commandBuffer[8]);
                    txValue = Convert.ToString(txDecoded);

                    if (txValue == "0")
                        return "NORMAL";

                    if (txValue == "1")
                        return "190-ANO";

                    if (txValue == "2")
                        return "190-ANT";

                    if (txValue == "3")
                        return "90-NO";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }

                return "FAILED";
            }
        }

        /// <summary>
        /// An unknown style returns "FAILED" without sending, so the frame keeps its previous byte
        /// 8.
        /// </summary>
        public static string Set_Keyer_Number_Style(string style)
        {
            lock (_lock)
            {
                if (style == "NORMAL")
                    set_Keyer_Number_Style[8] = 0x00;
                else if (style == "190-ANO")
                    set_Keyer_Number_Style[8] = 0x01;
                else if (style == "190-ANT")
                    set_Keyer_Number_Style[8] = 0x02;
                else if (style == "90-NO")
                    set_Keyer_Number_Style[8] = 0x03;
                else
                    return "FAILED";

                SendData(set_Keyer_Number_Style, 0, set_Keyer_Number_Style.Length);

                try
                {
                    commandBuffer = GetData(set_Keyer_Number_Style, set_Keyer_Number_Style_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Returns reply byte 8 as a plain decimal string, for example 0x05 gives "5".
        /// </summary>
        public static string Get_Keyer_Count_Trigger()
        {
            lock (_lock)
            {
                SendData(get_Keyer_Count_Trigger, 0, get_Keyer_Count_Trigger.Length);

                try
                {
                    commandBuffer = GetData(get_Keyer_Count_Trigger, get_Keyer_Count_Trigger_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    int txDecoded = Convert.ToInt32(commandBuffer[8]);

                    string txValue = Convert.ToString(Convert.ToInt32(txDecoded));

                    return txValue;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// The message text is parsed into byte 8 outside the lock and the try. Non-numeric text or
        /// a value outside 0 to 255 throws to the caller.
        /// </summary>
        public static string Set_Keyer_Count_Trigger(string message)
        {
            set_Keyer_Count_Trigger[8] = Convert.ToByte(Convert.ToInt32(message));

            lock (_lock)
            {
                SendData(set_Keyer_Count_Trigger, 0, set_Keyer_Count_Trigger.Length);

                try
                {
                    commandBuffer = GetData(set_Keyer_Count_Trigger, set_Keyer_Count_Trigger_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Decodes reply bytes 8 and 9, in that order, through BCDtoInt into a decimal string.
        /// </summary>
        public static string Get_Keyer_Number()
        {
            string txValue;
            byte[] txDecoded = new byte[2];

            lock (_lock)
            {
                SendData(get_Keyer_Number, 0, get_Keyer_Number.Length);

                try
                {
                    commandBuffer = GetData(get_Keyer_Number, get_Keyer_Number_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    txDecoded[0] = commandBuffer[8];
                    txDecoded[1] = commandBuffer[9];

                    txValue = Convert.ToString(BCDtoInt(txDecoded));

                    return txValue;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Element 3 of IntToBCD's result goes to byte 8 and element 4 to byte 9. These are the
        /// same two positions that Get_Keyer_Number decodes from its reply.
        /// </summary>
        public static string Set_Keyer_Number(int number)
        {
            lock (_lock)
            {
                byte[] icomOp = IntToBCD(number);
                set_Keyer_Number[9] = icomOp[4];
                set_Keyer_Number[8] = icomOp[3];

                SendData(set_Keyer_Number, 0, set_Keyer_Number.Length);

                try
                {
                    commandBuffer = GetData(set_Keyer_Number, set_Keyer_Number_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Returns the raw reply bytes instead of a string, and element 0 of the result also serves
        /// as a status marker. The channel is parsed before the lock, so bad text throws to the
        /// caller.
        /// </summary>
        public static byte[] Get_Frequency_Memory(string channel)
        {
            int arrayPointer = Convert.ToInt32(channel);
            byte[] frequencyArray = new byte[34];

            // Element 3 of IntToBCD's result goes to byte 6 and element 4 to byte 7.
            byte[] icomValue = IntToBCD(arrayPointer);
            get_Frequency_Memory[7] = icomValue[4];
            get_Frequency_Memory[6] = icomValue[3];

            lock (_lock)
            {
                SendData(get_Frequency_Memory, 0, get_Frequency_Memory.Length);

                try
                {
                    commandBuffer = GetData(get_Frequency_Memory, get_Frequency_Memory_Response_Length);

                    // On a zero first byte, the result is a fresh all-zero 34-byte array, the same
                    // shape as a success. Callers therefore have to test element 0.
                    if (commandBuffer[0] == 0x00)
                    {
                        frequencyArray[0] = 0x00;
                        return frequencyArray;
                    }

                    if (commandBuffer[0] == 0x00)
                    {
                        frequencyArray[0] = 0x00;
                        return frequencyArray;
                    }

                    // Copies the first 34 reply bytes. A shorter reply makes Array.Copy throw,
                    // which leads to the marker array built in the catch.
                    Array.Copy(commandBuffer, 0, frequencyArray, 0, 34);

                    return frequencyArray;
                }
                catch (Exception ex)
                {
                    // In the catch, element 0 is set to 0xff when commandBuffer byte 17 is 0xff,
                    // and to 0x00 otherwise; the other 33 elements stay zero.
                    if (commandBuffer[17] == 0xff)
                    {
                        frequencyArray[0] = 0xff;
                    }
                    else
                    {
                        frequencyArray[0] = 0x00;
                    }

                    return frequencyArray;
                }
            }
        }

        /// <summary>
        /// Element 4 of IntToBCD's result goes to byte 6 and element 3 to byte 5. Only "OK" or
        /// "FAILED" is returned; no reply data is passed back.
        /// </summary>
        public static string Get_Memory(string channel)
        {
            int arrayPointer = Convert.ToInt32(channel);
            byte[] icomValue = IntToBCD(arrayPointer);
            get_Memory[6] = icomValue[4];
            get_Memory[5] = icomValue[3];
            byte[] txDecoded = new byte[2];

            lock (_lock)
            {
                SendData(get_Memory, 0, get_Memory.Length);

                try
                {
                    commandBuffer = GetData(get_Memory, get_Memory_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// The bank byte is written unchanged to byte 6 inside the lock, and no range check is made
        /// here.
        /// </summary>
        public static string Set_Memory_Bank(byte bank)
        {
            lock (_lock)
            {
                set_Memory_Bank[6] = bank;

                SendData(set_Memory_Bank, 0, set_Memory_Bank.Length);

                try
                {
                    commandBuffer = GetData(set_Memory_Bank, set_Memory_Bank_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Element 3 of IntToBCD's result goes to byte 5 and element 4 to byte 6, the same
        /// positions Get_Memory uses.
        /// </summary>
        public static string Set_Memory_Channel(int channel)
        {
            byte[] txCData = new byte[2];

            txCData = IntToBCD(Convert.ToInt32(channel));

            set_Memory_Channel[5] = txCData[3];
            set_Memory_Channel[6] = txCData[4];

            lock (_lock)
            {
                SendData(set_Memory_Channel, 0, set_Memory_Channel.Length);

                try
                {
                    commandBuffer = GetData(set_Memory_Channel, set_Memory_Channel_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends the template frame as stored and reports only whether the reply's first byte is
        /// non-zero.
        /// </summary>
        public static string Copy_Memory_To_VFO()
        {
            lock (_lock)
            {
                SendData(copy_Memory_To_VFO, 0, copy_Memory_To_VFO.Length);
  
                try
                {
                    commandBuffer = GetData(copy_Memory_To_VFO, copy_Memory_To_VFO_Response_Length);

                    if (commandBuffer[0] == 0x00)
                        return "FAILED";

                    return "OK";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
    }
}
