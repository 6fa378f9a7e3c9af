/*
 * Sends one request and reads one reply per call to the radio for scope speed, audio output
 * routing and levels, noise settings, satellite mode, VFO frequency, mode and filter, band
 * selection and digital voice data, turning each reply into a short status string. Each method
 * takes _lock, patches bytes in a static command template or builds a local command, then calls
 * SendData and GetData. The reply lands in the shared commandBuffer, where a zero first byte means
 * failure. Levels pass through IntToBCD and BCDtoInt, while frequencies and modes are read from
 * the hex text of reply bytes. The two satellite methods chain several exchanges under one lock.
 */
using System;
using System.ServiceProcess;
using Microsoft.Win32;



using System.Text;


namespace WelveTor
{
    public static partial class IcomBackEnd
    {

        /// <summary>
        /// Reads the scope speed for one VFO. Byte 6 of the shared get_Scope_Speed template picks
        /// the VFO, and byte 7 of the reply is decoded. Unlike the other getters here, any value
        /// other than 0 or 1 maps to SLOW rather than FAILED. FAILED comes back only when the
        /// reply's first byte is zero or when GetData or the indexing throws.
        /// </summary>
        public static string Get_Scope_Speed(string vfo)
        {

            // The lock keeps the template edit, the send and its matching read together, so
            // another thread cannot rewrite the template or overwrite the shared commandBuffer
            // between them.
            lock (_lock)
            {

                // Only the exact string "A" selects 0. "B", null, lower-case "a" and any other
                // text all fall through to 1.
                if (vfo == "A")
                {

                    get_Scope_Speed[6] = 0;

                }
                else
                {

                    get_Scope_Speed[6] = 1;

                }

                // SendData sits outside the try, so an exception it throws is not turned into
                // FAILED and reaches the caller. The lock is still released as the lock statement
                // unwinds.
                SendData(get_Scope_Speed, 0, get_Scope_Speed.Length);


                try
                {
                    // GetData is given the sent command and the expected reply length. Every
                    // method in this class treats a zero in the first byte of its result as a
                    // failed exchange.
                    commandBuffer = GetData(get_Scope_Speed, get_Scope_Speed_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Example: a reply with 1 at byte 7 yields MID, while 2 or 5 there both
                        // yield SLOW. A reply shorter than 8 bytes throws here and ends in the
                        // catch.
                        byte numBuffer = commandBuffer[7];
                        if (numBuffer == 0)
                        {
                            return "FAST";
                        }
                        else if (numBuffer == 1)
                        {
                            return "MID";
                        }
                        else return "SLOW";

                    }


                }
                catch (Exception exception)
                {

                    // The exception object is not used. Failures from GetData and from indexing a
                    // short reply are indistinguishable to the caller.
                    return "FAILED";
                }

            }

        }

        /// <summary>
        /// Writes the VFO choice into byte 6 and the speed into byte 7 of set_Scope_Speed, then
        /// sends it. The VFO rule is the same as in Get_Scope_Speed. Success means only that the
        /// reply's first byte is nonzero.
        /// </summary>
        public static string Set_Scope_Speed(string vfo, string speed)
        {

            if (vfo == "A")
            {

                set_Scope_Speed[6] = 0;

            }
            else
            {

                set_Scope_Speed[6] = 1;

            }

            // Speed text is matched exactly. "FAST" writes 0, "MID" writes 1, and "SLOW", null,
            // lower-case "fast" or any other text writes 2. This makes the values round-trip with
            // Get_Scope_Speed's strings.
            if (speed == "FAST")
            {

                set_Scope_Speed[7] = 0;

            }
            else
                if (speed == "MID")
            {

                set_Scope_Speed[7] = 1;

            }
            else
            {

                set_Scope_Speed[7] = 2;

            }

            lock (_lock)
            {

                try
                {
                    
                    // Here SendData is inside the try, so a send exception is also reported as
                    // FAILED, unlike the getters that send before entering the try.
                    SendData(set_Scope_Speed, 0, set_Scope_Speed.Length);

                    // Nothing past the reply's first byte is inspected. A nonzero first byte is
                    // enough for OK.
                    commandBuffer = GetData(set_Scope_Speed, set_Scope_Speed_Response_Length);


                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }

            }

        }



        /// <summary>
        /// Sends set_Speech_Out exactly as the template holds it, since there are no parameters to
        /// patch. It reports OK or FAILED from the first byte of the reply.
        /// </summary>
        public static string Set_Speech_Out()
        {

            lock (_lock)
            {

                SendData(set_Speech_Out, 0, set_Speech_Out.Length);

                try
                {
                    commandBuffer = GetData(set_Speech_Out, set_Speech_Out_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {
              
                    return "FAILED";
                }
            }

        }


        
/// <summary>
/// Decodes reply byte 6 as 0 for OFF and 1 for ON. Any other value is reported as FAILED even
/// though the exchange itself succeeded, so FAILED here can mean either a failed exchange or an
/// unrecognised value.
/// </summary>
public static string Get_OVR()
{

            lock (_lock)
            {
                SendData(get_OVR, 0, get_OVR.Length);


                try
                {
                    commandBuffer = GetData(get_OVR, get_OVR_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[6];
                        if (numBuffer == 0)
                        {
                            return "OFF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "ON";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Only "OFF" and "ON" are accepted, writing 0 or 1 into byte 8 of set_XVTOutput. Any other
        /// text, including null, returns FAILED at once, before the lock is taken and before
        /// anything is sent.
        /// </summary>
        public static string Set_XVTOutput(string value)
        {

            if (value == "OFF")
            {

                set_XVTOutput[8] = 0;

            }
            else if (value == "ON")
            {

                set_XVTOutput[8] = 1;

            }
            else return "FAILED";

            lock (_lock)
            {


                SendData(set_XVTOutput, 0, set_XVTOutput.Length);

                try
                {
                    commandBuffer = GetData(set_XVTOutput, set_XVTOutput_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }



/// <summary>
/// Decodes reply byte 8 as 0 for AF and 1 for IF, with other values giving FAILED.
/// Set_Usb_Out_Select writes the same byte position with the same mapping, so a result read here
/// can be passed straight back to it.
/// </summary>
public static string Get_Usb_Out_Select()
{

            lock (_lock)
            {
                SendData(get_usb_out_select, 0, get_usb_out_select.Length);


                try
                {
                    commandBuffer = GetData(get_usb_out_select, get_usb_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[8];
                        if (numBuffer == 0)
                        {
                            return "AF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "IF";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Accepts only "AF" or "IF", writing 0 or 1 into byte 8 to match the decoding in
        /// Get_Usb_Out_Select. Other text returns FAILED without any exchange.
        /// </summary>
        public static string Set_Usb_Out_Select(string value)
        {

            if (value == "AF")
            {

                set_usb_out_select[8] = 0;

            }
            else if (value == "IF")
            {

                set_usb_out_select[8] = 1;

            }
            else return "FAILED";

            lock (_lock)
            {

                SendData(set_usb_out_select, 0, set_usb_out_select.Length);

                try
                {
                    commandBuffer = GetData(set_usb_out_select, set_usb_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }



/// <summary>
/// Same layout as Get_Usb_Out_Select but on the get_acc_out_select template. Reply byte 8 gives 0
/// for AF and 1 for IF, and anything else gives FAILED.
/// </summary>
public static string Get_Acc_Out_Select()
{

            lock (_lock)
            {
                SendData(get_acc_out_select, 0, get_acc_out_select.Length);


                try
                {
                    commandBuffer = GetData(get_acc_out_select, get_acc_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[8];
                        if (numBuffer == 0)
                        {
                            return "AF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "IF";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Mirrors Set_Usb_Out_Select on set_acc_out_select. AF or IF becomes 0 or 1 at byte 8, and
        /// any other text is rejected before the lock.
        /// </summary>
        public static string Set_Acc_Out_Select(string value)
        {

            if (value == "AF")
            {

                set_acc_out_select[8] = 0;

            }
            else if (value == "IF")
            {

                set_acc_out_select[8] = 1;

            }
            else return "FAILED";


            lock (_lock)
            {
                SendData(set_acc_out_select, 0, set_acc_out_select.Length);

                try
                {
                    commandBuffer = GetData(set_acc_out_select, set_acc_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Decodes reply byte 8 as 0 for OFF and 1 for ON, with other values giving FAILED.
        /// Set_Usb_Af_Beep_Out_Select writes the same byte.
        /// </summary>
        public static string Get_Usb_Af_Beep_Out_Select()
        {


            lock (_lock)
            {
                SendData(get_usb_af_beep_out_select, 0, get_usb_af_beep_out_select.Length);


                try
                {
                    commandBuffer = GetData(get_usb_af_beep_out_select, get_usb_af_beep_out_select_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[8];
                        if (numBuffer == 0)
                        {
                            return "OFF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "ON";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Accepts exactly "OFF" or "ON", case-sensitive, and writes 0 or 1 into byte 8 of
        /// set_usb_af_beep_out_select. Other text returns FAILED without sending.
        /// </summary>
        public static string Set_Usb_Af_Beep_Out_Select(string value)
        {


            if (value == "OFF")
            {

                set_usb_af_beep_out_select[8] = 0;

            }
            else if (value == "ON")
            {

                set_usb_af_beep_out_select[8] = 1;

            }
            else return "FAILED";


            lock (_lock)
            {

                SendData(set_usb_af_beep_out_select, 0, set_usb_af_beep_out_select.Length);

                try
                {
                    commandBuffer = GetData(set_usb_af_beep_out_select, set_usb_af_beep_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }


            /// <summary>
            /// Reads a level from reply bytes 8 and 9, passes them to BCDtoInt and returns the
            /// integer as decimal text. Only commandBuffer and the template are shared, because
            /// bcdValue is allocated per call.
            /// </summary>
            public static string Get_Usb_If_Output_Level()
        {
            string level = "";
            // The two-element array fixes the order handed to BCDtoInt. Element 0 is reply byte 8
            // and element 1 is reply byte 9, the same positions Set_Usb_If_Output_Level writes.
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_usb_if_out_level, 0, get_usb_if_out_level.Length);


                try
                {
                    commandBuffer = GetData(get_usb_if_out_level, get_usb_if_out_level_Response_Length);

                    // return the level.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];

                        // The result is plain decimal text with no padding, so a level of 128
                        // comes back as "128". Callers must check for FAILED before parsing it.
                        level = Convert.ToString(BCDtoInt(bcdValue));

                        return level;
                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }



        /// <summary>
        /// Converts level with IntToBCD and keeps only its last two elements, element 4 for byte 9
        /// and element 3 for byte 8. The other elements are discarded, so only the part of the
        /// number they hold is sent. The method makes no range check on level.
        /// </summary>
        public static string Set_Usb_If_Output_Level(int level)
        {


            lock (_lock)
            {
                // IntToBCD and the SendData below run inside the lock but before the try. An
                // exception from either is not turned into FAILED and reaches the caller.
                byte[] bcdValue = IntToBCD(level);


                // Element 4 goes to byte 9 and element 3 to byte 8. Byte 8 therefore holds the
                // element the getter later reads back as bcdValue[0].
                set_usb_if_out_level[9] = bcdValue[4];
                set_usb_if_out_level[8] = bcdValue[3];

                SendData(set_usb_if_out_level, 0, set_usb_if_out_level.Length);


                try
                {
                    commandBuffer = GetData(set_usb_if_out_level, set_usb_if_out_level_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }


        /// <summary>
        /// Same decoding as Get_Usb_If_Output_Level on the get_acc_if_out_level template. Bytes 8
        /// and 9 of the reply, in that order, go to BCDtoInt and are returned as decimal text.
        /// </summary>
        public static string Get_Acc_If_Output_Level()
        {
            string level = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_acc_if_out_level, 0, get_acc_if_out_level.Length);

                try
                {
                    commandBuffer = GetData(get_acc_if_out_level, get_acc_if_out_level_Response_Length);

                    // return result
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];

                        level = Convert.ToString(BCDtoInt(bcdValue));

                        return level;
                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }



        /// <summary>
        /// Same encoding as Set_Usb_If_Output_Level on set_acc_if_out_level. IntToBCD element 3
        /// goes to byte 8, element 4 to byte 9, and the other elements are dropped.
        /// </summary>
        public static string Set_Acc_If_Output_Level(int level)
        {


            lock (_lock)
            {

                byte[] bcdValue = IntToBCD(level);


                set_acc_if_out_level[9] = bcdValue[4];
                set_acc_if_out_level[8] = bcdValue[3];

                SendData(set_acc_if_out_level, 0, set_acc_if_out_level.Length);


                try
                {
                    commandBuffer = GetData(set_acc_if_out_level, set_acc_if_out_level_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }


        /// <summary>
        /// Reads reply byte 8 of get_acc_usb_out_select as 0 for AF and 1 for IF. Any other value
        /// is reported as FAILED.
        /// </summary>
        public static string Get_Acc_Usb_Out_Select()
        {

            lock (_lock)
            {
                SendData(get_acc_usb_out_select, 0, get_acc_usb_out_select.Length);


                try
                {
                    commandBuffer = GetData(get_acc_usb_out_select, get_acc_usb_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[8];
                        if (numBuffer == 0)
                        {
                            return "AF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "IF";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Writes 0 for "AF" or 1 for "IF" into byte 8 of set_acc_usb_out_select. Other text
        /// returns FAILED before the lock, and nothing is sent.
        /// </summary>
        public static string Set_Acc_Usb_Out_Select(string value)
        {

            if (value == "AF")
            {

                set_acc_usb_out_select[8] = 0;

            }
            else if (value == "IF")
            {

                set_acc_usb_out_select[8] = 1;

            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_acc_usb_out_select, 0, set_acc_usb_out_select.Length);

                try
                {
                    commandBuffer = GetData(set_acc_usb_out_select, set_acc_usb_out_select_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Reads the level from reply bytes 8 and 9 of get_acc_usb_if_out_level through BCDtoInt
        /// and returns it as decimal text. It follows the same byte order as the other level
        /// getters.
        /// </summary>
        public static string Get_Acc_Usb_If_Output_Level()
        {
            string level = "";
            byte[] bcdValue = new byte[2];

            lock (_lock)
            {
                SendData(get_acc_usb_if_out_level, 0, get_acc_usb_if_out_level.Length);

                try
                {
                    commandBuffer = GetData(get_acc_usb_if_out_level, get_acc_usb_if_out_level_Response_Length);

                    // return the level.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];

                        level = Convert.ToString(BCDtoInt(bcdValue));

                        return level;
                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Encodes level with IntToBCD into bytes 8 and 9 of set_acc_usb_if_out_level, using
        /// element 3 then element 4, and sends it. Success is a nonzero first reply byte.
        /// </summary>
        public static string Set_Acc_Usb_If_Output_Level(int level)
        {


            lock (_lock)
            {
                byte[] bcdValue = IntToBCD(level);


                set_acc_usb_if_out_level[9] = bcdValue[4];
                set_acc_usb_if_out_level[8] = bcdValue[3];

                SendData(set_acc_usb_if_out_level, 0, set_acc_usb_if_out_level.Length);


                try
                {
                    commandBuffer = GetData(set_acc_usb_if_out_level, set_acc_usb_if_out_level_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }


        /// <summary>
        /// Decodes the side tone level from reply bytes 8 and 9, byte 8 first, via BCDtoInt. This
        /// is the same layout the other two-byte level getters use.
        /// </summary>
        public static string Get_Side_Tone_Level()
        {
            string level = "";
            byte[] bcdValue = new byte[2];


            lock (_lock)
            {

                SendData(get_side_tone_level, 0, get_side_tone_level.Length);


                try
                {
                    commandBuffer = GetData(get_side_tone_level, get_side_tone_level_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        bcdValue[0] = commandBuffer[8];
                        bcdValue[1] = commandBuffer[9];

                        level = Convert.ToString(BCDtoInt(bcdValue));

                        return level;
                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }


        /// <summary>
        /// Puts IntToBCD(level) elements 3 and 4 into bytes 8 and 9 of set_side_tone_level. The
        /// byte order matches Get_Side_Tone_Level, so a value read there can be written back
        /// unchanged.
        /// </summary>
        public static string Set_Side_Tone_Level(int level)
        {


            lock (_lock)
            {
                byte[] bcdValue = IntToBCD(level);

                set_side_tone_level[9] = bcdValue[4];
                set_side_tone_level[8] = bcdValue[3];

                SendData(set_side_tone_level, 0, set_side_tone_level.Length);


                try
                {
                    commandBuffer = GetData(set_side_tone_level, set_side_tone_level_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }




        /// <summary>
        /// Decodes reply byte 6 as 0 for MAIN and 1 for SUB, with other values giving FAILED. The
        /// two satellite methods below send the same request inline and stop when that byte is 1.
        /// </summary>
        public static string Get_Selected_Radio()
        {


            lock (_lock)
            {
                SendData(get_Selected_Radio, 0, get_Selected_Radio.Length);


                try
                {
                    commandBuffer = GetData(get_Selected_Radio, get_Selected_Radio_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[6];
                        if (numBuffer == 0)
                        {
                            return "MAIN";
                        }
                        else if (numBuffer == 1)
                        {
                            return "SUB";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }



        /// <summary>
        /// Runs four exchanges under one lock: confirm the main band is selected, select the sub
        /// band, write vfoBfrequency as the VFO frequency, then select the main band again. Holding
        /// the lock for the whole sequence keeps other calls from sending commands between the
        /// steps. Success returns an empty string rather than OK, and the first failing step
        /// returns FAILED.
        /// </summary>
        public static string UpdateFrequencyVfoBSatMode(string vfoBfrequency)
        {
            lock (_lock)
            {
                string freqReturned = "";

                // Make sure VFO B is selected
                try
                {
                    // Byte 6 of this reply has the same 0/1 meaning as in Get_Selected_Radio. Only
                    // the value 1 stops the sequence, so 0 or any unexpected value lets it
                    // continue.
                    SendData(get_Selected_Radio, 0, get_Selected_Radio.Length);
                    commandBuffer = GetData(get_Selected_Radio, get_Selected_Radio_Response_Length);

                    // return result - fails if the sub band is already selected
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else

                        if(commandBuffer[6]== 1) 
                    {
                        return "FAILED";


                    }

                    // Make sure Vfo B is the selected VFO

                    SendData(select_Sub_Band, 0, select_Sub_Band.Length);

                    // The band selection replies here are read with a fixed expected length of 6
                    // rather than a named response length field.
                    commandBuffer = GetData(select_Sub_Band, 6);


                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    // set frequency

                    byte[] tempArray = new byte[5];

                    // Convert.ToInt32 throws FormatException for text that is not an integer and
                    // OverflowException above 2147483647. Both are caught by the outer catch and
                    // give FAILED.
                    Int32 tempVar = Convert.ToInt32(vfoBfrequency);

                    tempArray = IntToBCD(tempVar);

                    // The IntToBCD elements are written in reverse, element 4 into byte 5 through
                    // element 0 into byte 9. The frequency reader treats byte 9 as its leading
                    // digit pair, so element 0 becomes the leading digits when read back.
                    set_Basic_VFO_Frequency[5] = tempArray[4];
                    set_Basic_VFO_Frequency[6] = tempArray[3];
                    set_Basic_VFO_Frequency[7] = tempArray[2];
                    set_Basic_VFO_Frequency[8] = tempArray[1];
                    set_Basic_VFO_Frequency[9] = tempArray[0];


                    // This uses the same template and byte layout as SetBasicVFOAFrequency. What
                    // differs is only that it is sent after select_Sub_Band.
                    SendData(set_Basic_VFO_Frequency, 0, set_Basic_VFO_Frequency.Length);


                    commandBuffer = GetData(set_Basic_VFO_Frequency, set_Basic_VFO_Frequency_Response_Length);


                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }

                    // Reselect Vfo A as a precaution

                    SendData(select_Main_Band, 0, select_Main_Band.Length);

                    // Reselecting the main band is the last step. If this exchange fails, the
                    // frequency has already been written, yet FAILED is returned.
                    commandBuffer = GetData(select_Main_Band, 6);


                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }

                    // freqReturned is never assigned in this method, so success yields an empty
                    // string. Callers must test for FAILED rather than for OK.
                    return freqReturned;
                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }


        /// <summary>
        /// Uses the same guard and band switching as UpdateFrequencyVfoBSatMode, but reads the
        /// frequency while the sub band is selected. It decodes the frequency the way
        /// GetBasicVfoFrequency does, reselects the main band and returns the digits.
        /// </summary>
        public static string UpdateVfoBSatMode()
        {
            lock (_lock)
            {


                string freqReturned = "";

                // Make sure VFO B is selected
                try
                {
                    SendData(get_Selected_Radio, 0, get_Selected_Radio.Length);
                    commandBuffer = GetData(get_Selected_Radio, get_Selected_Radio_Response_Length);

                    // return result - fails if the sub band is already selected
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else

                    if (commandBuffer[6] == 1)
                    {
                        return "FAILED";


                    }

                    // Make sure Vfo B is the selected VFO

                    SendData(select_Sub_Band, 0, select_Sub_Band.Length);

                    commandBuffer = GetData(select_Sub_Band, 6);


                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    // read frequency

                    SendData(get_Basic_VFO_Frequency, 0, get_Basic_VFO_Frequency.Length);


                    // The inner try covers only the read and decode. An exception there returns
                    // FAILED from the inner catch before the main band step below runs.
                    try
                    {
                        commandBuffer = GetData(get_Basic_VFO_Frequency, get_Basic_VFO_Frequency_Response_Length);

                        // decode the frequency.
                        if (commandBuffer[0] == 0)
                        {
                            return "FAILED";
                        }
                        else
                        {


                            // BitConverter.ToString renders each byte as two uppercase hex digits
                            // joined by dashes, so byte n starts at character 3n. Substring(15,
                            // 14) therefore takes bytes 5 to 9 as "b5-b6-b7-b8-b9".
                            string tmp = BitConverter.ToString(commandBuffer);

                            tmp = tmp.Substring(15, 14);

                            // The digit pairs are joined from byte 9 down to byte 5. For example,
                            // bytes 5 to 9 of 00 50 14 45 01 give "00-50-14-45-01", which joins as
                            // "0145145000". A reply shorter than 10 bytes makes Substring throw,
                            // which ends in FAILED.
                            freqReturned = tmp.Substring(12, 2) + tmp.Substring(9, 2) + tmp.Substring(6, 2) + tmp.Substring(3, 2) + tmp.Substring(0, 2);

                            // TrimStart turns "0145145000" into "145145000". An all-zero reading
                            // trims to an empty string, which is then returned like any other
                            // reading.
                            freqReturned = freqReturned.TrimStart('0');
                        }
                    }
                    catch (Exception exception)
                    {

                        return "FAILED";
                    }


                    // Reselect Vfo A as a precaution

                    SendData(select_Main_Band, 0, select_Main_Band.Length);

                    commandBuffer = GetData(select_Main_Band, 6);


                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }


                    return freqReturned;
                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }



        /// <summary>
        /// Builds a fresh 9-byte command instead of using a shared template, with civAddress at
        /// byte 2 and byte 7 chosen from band. It expects a 10-byte reply and converts reply byte 8
        /// with BCDtoInt as the second element of a two-element array whose first element is zero.
        /// </summary>
        public static string Get_9700_Noise_Depth_Level(string band)
        {

            lock (_lock)
            {
                string nDLevel = "";

                byte[] noiseLevel = new byte[2];

                byte[] command = new byte[9]
                { 0xFE, 0xFE, civAddress, 0xF4, 0x1a, 0x05, 0x03, 0x22, 0xfd };



                Int32 commandBufferLength = 10;

                // Only "2", "70" and "23" are matched. Any other band, including null, keeps the
                // initial 0x22, the same value "2" selects, so an unknown band silently reads the
                // "2" setting.
                switch (band)
                {
                    case "2":
                        command[7] = 0x22;
                        break;
                    case "70":
                        command[7] = 0x25;
                        break;
                    case "23":
                        command[7] = 0x28;
                        break;
                }



                SendData(command, 0, command.Length);


                try
                {
                    commandBuffer = GetData(command, commandBufferLength);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    // Only one reply byte carries this level. Element 0 is forced to zero so the
                    // byte fits the two-element form the other level getters pass to BCDtoInt.
                    noiseLevel[1] = commandBuffer[8];
                    noiseLevel[0] = 0;

                    nDLevel = Convert.ToString(BCDtoInt(noiseLevel));

                    return nDLevel;

                }
                catch (Exception exception)
                {

                    return "FAILED";
                }

             


            }

        }


        /// <summary>
        /// Builds a 10-byte command with the same band choices as Get_9700_Noise_Depth_Level and
        /// one value byte at index 8. That byte holds element 4 of IntToBCD(level), and the other
        /// elements are dropped. The method expects a 6-byte reply and returns an empty string on
        /// success.
        /// </summary>
        public static string Set_9700_Noise_Depth_Level(string band, int level)
        {
            lock (_lock)
            {
                byte[] command = new byte[10]
                { 0xFE, 0xFE, civAddress, 0xF4, 0x1a, 0x05, 0x03, 0x22, 0x00, 0xfd };



                Int32 commandBufferLength = 6;


                // As in the getter, an unmatched band keeps the initial 0x22, which is the value
                // "2" selects.
                switch (band)
                {
                    case "2":
                        command[7] = 0x22;
                        break;
                    case "70":
                        command[7] = 0x25;
                        break;
                    case "23":
                        command[7] = 0x28;
                        break;
                }

                string nOLevel = "";

                // IntToBCD runs inside the lock but before the try, so an exception from it is not
                // caught here and reaches the caller.
                byte[] bcdValue = IntToBCD(level);

                command[8] = bcdValue[4];

                SendData(command, 0, command.Length);


                try
                {
                    commandBuffer = GetData(command, commandBufferLength);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    // nOLevel is never changed, so a successful write returns "" rather than OK.
                    return nOLevel;
                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }


        /// <summary>
        /// Follows the same shape as the depth getter, with band bytes 0x23, 0x26 and 0x29 and an
        /// expected 11-byte reply. Reply bytes 8 and 9 form the level, byte 8 as element 0, and go
        /// to BCDtoInt.
        /// </summary>
        public static string Get_9700_Noise_Width_Level(string band)
        {

            lock (_lock)
            {
                string nDLevel = "";

                byte[] noiseLevel = new byte[2];

                byte[] command = new byte[9]
                { 0xFE, 0xFE, civAddress, 0xF4, 0x1a, 0x05, 0x03, 0x23, 0xfd };



                Int32 commandBufferLength = 11;

                // An unmatched band keeps the initial 0x23, which is the value "2" selects.
                switch (band)
                {
                    case "2":
                        command[7] = 0x23;
                        break;
                    case "70":
                        command[7] = 0x26;
                        break;
                    case "23":
                        command[7] = 0x29;
                        break;
                }



                SendData(command, 0, command.Length);


                try
                {
                    commandBuffer = GetData(command, commandBufferLength);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
            
                    // The element order matches the other two-byte level getters: the earlier
                    // reply byte becomes element 0.
                    noiseLevel[1] = commandBuffer[9];
                    noiseLevel[0] = commandBuffer[8];

  
                    nDLevel = Convert.ToString(BCDtoInt(noiseLevel));

                    return nDLevel;

                }
                catch (Exception exception)
                {

                    return "FAILED";
                }

              


            }

        }


        /// <summary>
        /// Builds an 11-byte command with two value bytes: element 3 of IntToBCD(level) at index 8
        /// and element 4 at index 9. This is the order Get_9700_Noise_Width_Level reads back. An
        /// unmatched band keeps 0x23, and success returns "".
        /// </summary>
        public static string Set_9700_Noise_Width_Level(string band, int level)
        {
            lock (_lock)
            {
                byte[] command = new byte[11]
                { 0xFE, 0xFE, civAddress, 0xF4, 0x1a, 0x05, 0x03, 0x23, 0x00, 0x00, 0xfd };



                Int32 commandBufferLength = 6;


                switch (band)
                {
                    case "2":
                        command[7] = 0x23;
                        break;
                    case "70":
                        command[7] = 0x26;
                        break;
                    case "23":
                        command[7] = 0x29;
                        break;
                }

                string nOLevel = "";

                byte[] bcdValue = IntToBCD(level);

                command[9] = bcdValue[4];
                command[8] = bcdValue[3];

                SendData(command, 0, command.Length);


                try
                {
                    commandBuffer = GetData(command, commandBufferLength);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    return nOLevel;
                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }


        /// <summary>
        /// Decodes reply byte 6 of get_AFC as 0 for OFF and 1 for ON. Any other value gives FAILED.
        /// </summary>
        public static string Get_AFC()
        {


            lock (_lock)
            {
                SendData(get_AFC, 0, get_AFC.Length);


                try
                {
                    commandBuffer = GetData(get_AFC, get_AFC_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[6];
                        if (numBuffer == 0)
                        {
                            return "OFF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "ON";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }

        }

        /// <summary>
        /// Accepts exactly "ON" or "OFF", writing 0x01 or 0x00 into byte 6 of set_AFC. Any other
        /// text returns FAILED before the lock is taken, and nothing is sent.
        /// </summary>
        public static string Set_AFC(string status)
        {

            if (status == "ON")
            {

                set_AFC[6] = 0x01;

            }
            else if (status == "OFF")
            {

                set_AFC[6] = 0x00;

            }
            else return "FAILED";

            lock (_lock)
            {

                SendData(set_AFC, 0, set_AFC.Length);

                try
                {
                    commandBuffer = GetData(set_AFC, set_AFC_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }

            }

        }

        /// <summary>
        /// Writes 0x01 for "ON" or 0x00 for "OFF" into byte 6 of set_Satellite_Mode.
        /// Get_Satellite_Mode_Status decodes the same byte position with the same values, and other
        /// text is rejected before sending.
        /// </summary>
        public static string Set_Satellite_Mode(string status)
        {

            if (status == "ON")
            {

                set_Satellite_Mode[6] = 0x01;

            }
            else if (status == "OFF")
            {

                set_Satellite_Mode[6] = 0x00;

            }
            else return "FAILED";

            lock (_lock)
            {

                SendData(set_Satellite_Mode, 0, set_Satellite_Mode.Length);

                try
                {
                    commandBuffer = GetData(set_Satellite_Mode, set_Satellite_Mode_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }

            }

        }


        /// <summary>
        /// Returns a two-element array: element 0 is the mode name and element 1 is the filter,
        /// given as the two hex characters of reply byte 6. On failure only element 0 is set, to
        /// FAILED, and element 1 stays null.
        /// </summary>
        public static string[] Get_Basic_Mode_Filter()
        {



            lock (_lock)
            {
                string ModeString = "";

                string[] SettingsArray = new string[2];


                SendData(get_Basic_Mode_Filter, 0, get_Basic_Mode_Filter.Length);

                try
                {
                    commandBuffer = GetData(get_Basic_Mode_Filter, get_Basic_Mode_Filter_Response_Length);

                    // return the operating mode.
                    if (commandBuffer[0] == 0)
                    {
                        SettingsArray[0] = "FAILED";
                        return SettingsArray;
                    }
                    else
                    {


                        string tmp = BitConverter.ToString(commandBuffer);

                        // Substring(15, 5) takes bytes 5 and 6 as "MM-FF", so mode is characters 0
                        // to 1 and filter is characters 3 to 4. For example, bytes 05 02 give mode
                        // "05", which maps to FM, and filter "02".
                        tmp = tmp.Substring(15, 5);

                        string mode = tmp.Substring(0, 2);

                        string filter = tmp.Substring(3, 2);



                        // Codes are compared as hex text, so "11" matches the byte 0x11 that
                        // Set_Basic_Mode_Filter writes for S-AM. A code missing from the list
                        // leaves ModeString empty, and the array then carries "" alongside the
                        // filter.
                        switch (mode)
                        {
                            case "00":
                                ModeString = "LSB";
                                break;
                            case "01":
                                ModeString = "USB";
                                break;
                            case "02":
                                ModeString = "AM";
                                break;
                            case "03":
                                ModeString = "CW";
                                break;
                            case "04":
                                ModeString = "RTTY";
                                break;
                            case "05":
                                ModeString = "FM";
                                break;
                            case "06":
                                ModeString = "WFM";
                                break;
                            case "07":
                                ModeString = "CW-R";
                                break;
                            case "08":
                                ModeString = "RTTY-R";
                                break;
                            case "11":
                                ModeString = "S-AM";
                                break;
                            case "12":
                                ModeString = "PSK";
                                break;
                            case "13":
                                ModeString = "PSK-R";
                                break;
                            case "17":
                                ModeString = "DV";
                                break;
                            case "22":
                                ModeString = "DD";
                                break;
                        }

                        SettingsArray[0] = ModeString;
                        SettingsArray[1] = filter;

                        return SettingsArray;
                    }
                }
                catch (Exception exception)
                {
                    SettingsArray[0] = "FAILED";
                    return SettingsArray;
                }



            }

        }

        /// <summary>
        /// Writes the mode into byte 5 and the filter into byte 6 of the shared
        /// set_Basic_Mode_Filter template, then sends it. The mode names and codes mirror the
        /// decoding in Get_Basic_Mode_Filter.
        /// </summary>
        public static string Set_Basic_Mode_Filter(string mode, string filter)
        {


            lock (_lock)
            {
                byte[] tmp = new byte[1];

                // A mode not listed here, including null, leaves byte 5 as it was, so the mode
                // from the previous call or the template's initial value is sent.
                switch (mode)
                {
                    case "LSB":
                        set_Basic_Mode_Filter[5] = 0x00;
                        break;
                    case "USB":
                        set_Basic_Mode_Filter[5] = 0x01;
                        break;
                    case "AM":
                        set_Basic_Mode_Filter[5] = 0x02;
                        break;
                    case "CW":
                        set_Basic_Mode_Filter[5] = 0x03;
                        break;
                    case "RTTY":
                        set_Basic_Mode_Filter[5] = 0x04;
                        break;
                    case "FM":
                        set_Basic_Mode_Filter[5] = 0x05;
                        break;
                    case "WFM":
                        set_Basic_Mode_Filter[5] = 0x06;
                        break;
                    case "CW-R":
                        set_Basic_Mode_Filter[5] = 0x07;
                        break;
                    case "RTTY-R":
                        set_Basic_Mode_Filter[5] = 0x08;
                        break;
                    case "S-AM":
                        set_Basic_Mode_Filter[5] = 0x11;
                        break;
                    case "PSK":
                        set_Basic_Mode_Filter[5] = 0x12;
                        break;
                    case "PSK-R":
                        set_Basic_Mode_Filter[5] = 0x13;
                        break;
                    case "DV":
                        set_Basic_Mode_Filter[5] = 0x17;
                        break;
                    case "DD":
                        set_Basic_Mode_Filter[5] = 0x22;
                        break;
                }


                // Filter text is matched exactly, with "01" to "03" mapping to 1 to 3. Anything
                // else, including "1" without the leading zero or null, writes 0. The getter
                // returns strings such as "02", which this switch accepts directly.
                switch (filter)
                {
                    case "01":
                        set_Basic_Mode_Filter[6] = 0x01;
                        break;
                    case "02":
                        set_Basic_Mode_Filter[6] = 0x02;
                        break;
                    case "03":
                        set_Basic_Mode_Filter[6] = 0x03;
                        break;
                    default:
                        set_Basic_Mode_Filter[6] = 0x00;
                        break;
                }


                // Both the send and the read are inside the try here, so a send exception also
                // gives FAILED.
                try
                {
                    SendData(set_Basic_Mode_Filter, 0, set_Basic_Mode_Filter.Length);

                    commandBuffer = GetData(set_Basic_Mode_Filter, set_Basic_Mode_Filter_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }


            }

        }



        /// <summary>
        /// Decodes reply byte 6 of get_Satellite_Mode_Status as 0 for OFF and 1 for ON, with other
        /// values giving FAILED. The strings match what Set_Satellite_Mode accepts.
        /// </summary>
        public static string Get_Satellite_Mode_Status()
        {


            lock (_lock)
            {
                SendData(get_Satellite_Mode_Status, 0, get_Satellite_Mode_Status.Length);

                try
                {
                    commandBuffer = GetData(get_Satellite_Mode_Status, get_Satellite_Mode_Status_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        byte numBuffer = commandBuffer[6];
                        if (numBuffer == 0)
                        {
                            return "OFF";
                        }
                        else if (numBuffer == 1)
                        {
                            return "ON";
                        }
                        else return "FAILED";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }

            }
        }


        /// <summary>
        /// Reads the frequency in a single exchange with no band switching. It decodes reply bytes
        /// 5 to 9 as in UpdateVfoBSatMode, from byte 9 down, and trims leading zeros, so an
        /// all-zero reading returns "".
        /// </summary>
        public static string GetBasicVfoFrequency()
        {

            lock (_lock)
            {
                string freqReturned = "";

                SendData(get_Basic_VFO_Frequency, 0, get_Basic_VFO_Frequency.Length);

                try
                {
                    commandBuffer = GetData(get_Basic_VFO_Frequency, get_Basic_VFO_Frequency_Response_Length);

                    // return the frequency.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {


                        string tmp = BitConverter.ToString(commandBuffer);

                        tmp = tmp.Substring(15, 14);

                        freqReturned = tmp.Substring(12, 2) + tmp.Substring(9, 2) + tmp.Substring(6, 2) + tmp.Substring(3, 2) + tmp.Substring(0, 2);

                        freqReturned = freqReturned.TrimStart('0');

                        return freqReturned;
                    }
                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Parses frequency with Convert.ToInt32, writes IntToBCD elements 4 down to 0 into bytes 5
        /// to 9 and sends the result, with no band selection. The outer catch handles parse,
        /// overflow and IntToBCD exceptions, and the inner one covers the exchange. Both return
        /// FAILED.
        /// </summary>
        public static string SetBasicVFOAFrequency(string frequency)
        {

            lock (_lock)
            {

                try
                {

                    byte[] tempArray = new byte[5];

                    Int32 tempVar = Convert.ToInt32(frequency);

                    tempArray = IntToBCD(tempVar);

                    set_Basic_VFO_Frequency[5] = tempArray[4];
                    set_Basic_VFO_Frequency[6] = tempArray[3];
                    set_Basic_VFO_Frequency[7] = tempArray[2];
                    set_Basic_VFO_Frequency[8] = tempArray[1];
                    set_Basic_VFO_Frequency[9] = tempArray[0];


                    try
                    {
                        SendData(set_Basic_VFO_Frequency, 0, set_Basic_VFO_Frequency.Length);

                        commandBuffer = GetData(set_Basic_VFO_Frequency, set_Basic_VFO_Frequency_Response_Length);

                        // return result.
                        if (commandBuffer[0] == 0)
                        {
                            return "FAILED";
                        }
                        else
                        {
                            return "OK";

                        }


                    }
                    catch (Exception exception)
                    {

                        return "FAILED";
                    }
                }
                catch
                {

                    return "FAILED";
                }
            }
        }


        /// <summary>
        /// Sends set_Main_Band unchanged and reads its reply with set_Main_Band_Response_Length. A
        /// nonzero first reply byte gives OK.
        /// </summary>
        public static string Set_Main_Band()
        {


            lock (_lock)
            {
                SendData(set_Main_Band, 0, set_Main_Band.Length);


                try
                {
                    commandBuffer = GetData(set_Main_Band, set_Main_Band_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends set_Sub_Band unchanged, with no check of the current selection. A nonzero first
        /// reply byte gives OK.
        /// </summary>
        public static string Set_Sub_Band()
        {


            lock (_lock)
            {
                SendData(set_Sub_Band, 0, set_Sub_Band.Length);


                try
                {
                    commandBuffer = GetData(set_Sub_Band, set_Sub_Band_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends exchange_Main_Sub unchanged and reports OK or FAILED from the first reply byte.
        /// Nothing in the reply is decoded.
        /// </summary>
        public static string Exchange_Main_Sub()
        {


            lock (_lock)
            {
                SendData(exchange_Main_Sub, 0, exchange_Main_Sub.Length);


                try
                {
                    commandBuffer = GetData(exchange_Main_Sub, exchange_Main_Sub_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Decodes 32 reply bytes starting at index 7 as ASCII and returns them as they are,
        /// padding included. Bytes above 0x7F become '?'. A reply shorter than 39 bytes makes
        /// GetString throw, which gives FAILED.
        /// </summary>
        public static string Get_DVRX_Message()
        {
            lock (_lock)
            {
                SendData(get_DVRX_Message, 0, get_DVRX_Message.Length);


                try
                {
                    commandBuffer = GetData(get_DVRX_Message, get_DVRX_Message_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else

                    {
                        string tmp = System.Text.Encoding.ASCII.GetString(commandBuffer, 7, 32);

                        return tmp;

                    }



                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }


        /// <summary>
        /// Returns 36 reply bytes starting at index 9 as one ASCII string, without splitting it
        /// into separate callsigns. The reply must hold at least 45 bytes, or GetString throws and
        /// FAILED is returned.
        /// </summary>
        public static string Get_DVRX_Callsigns()
        {
            lock (_lock)
            {
                SendData(get_DVRX_Callsigns, 0, get_DVRX_Callsigns.Length);


                try
                {
                    commandBuffer = GetData(get_DVRX_Callsigns, get_DVRX_Callsigns_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else

                    {
                        string tmp = System.Text.Encoding.ASCII.GetString(commandBuffer, 9, 36);
                        return tmp;

                    }



                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_Your_Callsign(string ur, string r1, string r2)
        {

            // Each callsign goes into an 8-byte slot. Shorter text is padded with spaces to 8
            // characters, and longer text is cut to 8.
            byte[] tmp = System.Text.Encoding.ASCII.GetBytes(ur.PadRight(8));

            // The slots start at bytes 6, 14 and 22, so the three names fill bytes 6 through 29
            // back to back. A null argument throws at PadRight before any try, so that exception
            // reaches the caller. Characters outside ASCII are encoded as '?'.
            Array.Copy(tmp, 0, set_Your_Callsign, 6, 8);


            tmp = System.Text.Encoding.ASCII.GetBytes(r1.PadRight(8));

            Array.Copy(tmp, 0, set_Your_Callsign, 14, 8);


            tmp = System.Text.Encoding.ASCII.GetBytes(r2.PadRight(8));

            Array.Copy(tmp, 0, set_Your_Callsign, 22, 8);

            lock (_lock)
            {
                SendData(set_Your_Callsign, 0, set_Your_Callsign.Length);

                try
                {
                    commandBuffer = GetData(set_Your_Callsign, set_Your_Callsign_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";

                    }


                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Converts a single reply byte, index 6, with BCDtoInt through a one-element array, so the
        /// code is derived from that byte alone. It is returned as decimal text, or FAILED on a
        /// zero first byte or an exception.
        /// </summary>
        public static string Get_Digital_Code_Squelch()
        {
            string DCSCode;
            byte[] bcdArray = new byte[1];

            lock (_lock)
            {
                SendData(get_Digital_Code_Squelch, 0, get_Digital_Code_Squelch.Length);


                try
                {
                    commandBuffer = GetData(get_Digital_Code_Squelch, get_Digital_Code_Squelch_Response_Length);

                    // return result.
                    if (commandBuffer[0] == 0)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        bcdArray[0] = commandBuffer[6];
                        DCSCode = Convert.ToString(BCDtoInt(bcdArray));
                        return DCSCode;
                    }



                }
                catch (Exception exception)
                {

                    return "FAILED";
                }
            }
        }
    }
}
