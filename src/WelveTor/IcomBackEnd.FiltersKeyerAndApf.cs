/*
 * Each public method drives one transceiver setting through a fixed request and reply exchange. It
 * patches one or two data bytes of a prebuilt command array that the partial class shares, sends
 * it with SendData, reads the reply into the shared commandBuffer with GetData, and maps the reply
 * back to a string. Every exchange runs under _lock, so one method's request and reply never
 * overlap another method's here. A reply whose first byte is zero, or an exception while reading
 * or parsing it, yields "FAILED". Getters turn fixed reply bytes into words such as "ON" or
 * "SHARP", or into decimal text through BCDtoInt. Setters take the same words, or an int packed by
 * IntToBCD, and leave the written byte in the command array until the next call overwrites it.
 */
namespace WelveTor
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Mitov.SignalLab;
    using Mitov.PlotLab;
    using Mitov.BasicLab;
    using System.IO.Ports;
    using Mitov.InstrumentLab;
    using Mitov.InstrumentLabDigital;
    using Mitov.AudioLab;
    using ZeroMQ;
    using System.Security.Cryptography;
    using Newtonsoft.Json;

    public static partial class IcomBackEnd
    {
        // CI-V Input and Output methods

        /*
         * VOX VOICE-DELAY
         * Sets the Vox Voice Delay
         */
        public static string Set_VOX_Voice_Delay(string level)
        {
            // This setter takes _lock before it chooses byte 8, so the command array and
            // commandBuffer stay untouched by any other method here until the reply is handled.
            // The word setters further down check their input before taking the lock.
            lock (_lock)
            {
                // Byte 8 of set_VOX_Voice_Delay carries the choice: OFF is 0x00, SHORT 0x01, MID
                // 0x02 and LONG 0x03. Any other string matches no branch, so byte 8 keeps whatever
                // the previous call stored, and the command is still sent.
                if (level == "OFF")
                {
                    set_VOX_Voice_Delay[8] = 0x00;
                }
                else if (level == "SHORT")
                {
                    set_VOX_Voice_Delay[8] = 0x01;
                }
                else if (level == "MID")
                {
                    set_VOX_Voice_Delay[8] = 0x02;
                }
                else if (level == "LONG")
                {
                    set_VOX_Voice_Delay[8] = 0x03;
                }


                // Only the first nine bytes, indexes 0 through 8, are sent, instead of the array's
                // full Length that the other methods pass. SendData sits outside the try, so an
                // exception it throws reaches the caller rather than becoming "FAILED". The lock
                // statement still releases _lock when that happens.
                SendData(set_VOX_Voice_Delay, 0, 9);

                try
                {
                    // GetData gets the request array and the expected reply length, and its result
                    // replaces the shared commandBuffer. A first byte of 0x00 is treated as a
                    // rejection. An empty reply throws on the index, and the catch below reports
                    // that as "FAILED" too.
                    commandBuffer = GetData(set_VOX_Voice_Delay, set_VOX_Voice_Delay_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /******************************/

        /*
         * VOX-DELAY
         * Queries the Vox Delay
         */
        public static string Get_VOX_Delay()
        {
            // The two-byte buffer for BCDtoInt keeps slot 0 at zero and puts the single delay byte
            // in slot 1, so only one reply byte contributes to the number.
            byte[] delayBuffer = new byte[2];
            string result;
            lock (_lock)
            {

                SendData(get_VOX_Delay, 0, get_VOX_Delay.Length);

                try
                {
                    commandBuffer = GetData(get_VOX_Delay, get_VOX_Delay_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    delayBuffer[0] = 0x00;
                    // The delay is read from reply byte 8, not from byte 6 as in most level
                    // getters in this class. A reply too short to have byte 8 throws, and the
                    // catch returns "FAILED".
                    delayBuffer[1] = commandBuffer[8];


                    // BCDtoInt turns the buffer into an int, which is returned as decimal text.
                    // Callers get either a number string or "FAILED".
                    result = Convert.ToString(BCDtoInt(delayBuffer));

                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * VOX-DELAY
         * Sets the Vox Delay
         */
        public static string Set_VOX_Delay(int level)
        {
            lock (_lock)
            {

                // IntToBCD's result is indexed at 4, so it must be at least five bytes long. Only
                // that last byte is copied into command byte 8, and anything IntToBCD puts in
                // earlier bytes is dropped.
                byte[] multiBuffer3 = IntToBCD(level);
                set_VOX_Delay[8] = multiBuffer3[4];


                // Byte 8 stays in set_VOX_Delay after the call. The next Set_VOX_Delay overwrites
                // it before sending again.
                SendData(set_VOX_Delay, 0, set_VOX_Delay.Length);

                try
                {
                    commandBuffer = GetData(set_VOX_Delay, set_VOX_Delay_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /**********************************/

        /*
         * Digi Sel
         * Queries the transceiver's Digi Sel setting.
         * Selectable data: ON,OFF
         */
        public static string Get_Digi_Sel()
        {
            lock (_lock)
            {

                SendData(get_Digi_Sel, 0, get_Digi_Sel.Length);

                try
                {
                    commandBuffer = GetData(get_Digi_Sel, get_Digi_Sel_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The setting is a two-state flag in reply byte 6, where 0x00 means OFF and
                    // 0x01 means ON.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // A byte 6 value outside 0x00 and 0x01 is reported as "FAILED", even though
                    // the transceiver answered with a nonzero first byte.
                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * Digi Sel
         */
        public static string Set_Digi_Sel(string status)
        {
            // The word is checked before the lock is taken. An unknown word returns "FAILED"
            // without sending anything, so the port is only used for OFF or ON.
            if (status == "OFF")
            {
                set_Digi_Sel[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_Digi_Sel[6] = 0x01;
            }
            else return "FAILED";


            lock (_lock)
            {

                SendData(set_Digi_Sel, 0, set_Digi_Sel.Length);

                try
                {
                    commandBuffer = GetData(set_Digi_Sel, set_Digi_Sel_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * Digi Sel Level
         */
        public static string Get_Digi_Sel_Level()
        {

            string result = "";
            // Reply bytes 6 and 7 are copied in order into this buffer, and BCDtoInt reads the
            // pair as one number.
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {

                SendData(get_Digi_Sel_Level, 0, get_Digi_Sel_Level.Length);

                try
                {

                    commandBuffer = GetData(get_Digi_Sel_Level, get_Digi_Sel_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    // The level goes back as decimal text, which is the same kind of value
                    // Set_Digi_Sel_Level expects as its int argument.
                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * Digi Sel Level
         */
        public static string Set_Digi_Sel_Level(int level)
        {

            lock (_lock)
            {
                string result = "";

                // IntToBCD's result must have at least five bytes, because indexes 3 and 4 are
                // read below.
                byte[] multiBuffer3 = IntToBCD(level);

                // Index 4 goes to command byte 7 and index 3 to byte 6, which is the order
                // Get_Digi_Sel_Level reads back from reply bytes 6 and 7.
                set_Digi_Sel_Level[7] = multiBuffer3[4];
                set_Digi_Sel_Level[6] = multiBuffer3[3];

                SendData(set_Digi_Sel_Level, 0, set_Digi_Sel_Level.Length);

                try
                {

                    commandBuffer = GetData(set_Digi_Sel_Level, set_Digi_Sel_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    // On success this returns the empty result string, not "OK". A caller can only
                    // tell success from failure by checking for "FAILED".
                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * Automatic Antenna Tuner Status
         * Queries the transceiver's automatic antenna tuner status.
         * Selectable data: OFF, ON, TUNING.
         */
        public static string Get_Tuner_Status()
        {
            lock (_lock)
            {
                SendData(get_Tuner_Status, 0, get_Tuner_Status.Length);

                try
                {
                    commandBuffer = GetData(get_Tuner_Status, get_Tuner_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Byte 6 has three known states: 0x00 OFF, 0x01 ON and 0x02 TUNING. Any other
                    // value falls through to "FAILED".
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    if (commandBuffer[6] == 0x02)
                    {
                        return "TUNING";
                    }
                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// This setter accepts exactly the three words Get_Tuner_Status returns, so a value that
        /// was read can be written back unchanged. TUNING sends 0x02 in byte 6.
        /// </summary>
        public static string Set_Tuner_Status(string status)
        {
            if (status == "OFF")
            {
                set_Tuner_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_Tuner_Status[6] = 0x01;
            }
            else if (status == "TUNING")
            {
                set_Tuner_Status[6] = 0x02;
            }
            else return "FAILED";


            // The lock is taken only after validation, so a rejected word never waits on another
            // exchange that is running.
            lock (_lock)
            {
                
                
                SendData(set_Tuner_Status, 0, set_Tuner_Status.Length);

                try
                {
                    commandBuffer = GetData(set_Tuner_Status, set_Tuner_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    
                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * RF Gain Level
         * Queries the transceiver's RF gain level, returned as BCD.
         */
        public static string Get_RFGain()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {
                
                
                SendData(get_RFGain, 0, get_RFGain.Length);

                try
                {

                    commandBuffer = GetData(get_RFGain, get_RFGain_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // The RF gain arrives in reply bytes 6 and 7 and is decoded the same way as
                    // the other two-byte levels.
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_RFGain(int level)
        {
            lock (_lock)
            {
                string result = "";

                // The level must pass through IntToBCD first. Its indexes 3 and 4 become command
                // bytes 6 and 7, the pair that Get_RFGain decodes.
                byte[] multiBuffer3 = IntToBCD(level);

                set_RFGain[7] = multiBuffer3[4];
                set_RFGain[6] = multiBuffer3[3];



                SendData(set_RFGain, 0, set_RFGain.Length);

                try
                {

                    commandBuffer = GetData(set_RFGain, set_RFGain_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    // Success returns the empty string, so a caller that waits for "OK" will not
                    // see one from this setter.
                    return result;
                
                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * SQUELCH
         */
        public static string Get_Squelch()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {
                SendData(get_Squelch, 0, get_Squelch.Length);



                try
                {

                    commandBuffer = GetData(get_Squelch, get_Squelch_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Squelch uses the same layout as the RF gain reply, with its two level bytes
                    // at positions 6 and 7.
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_Squelch(int level)
        {

            lock (_lock)
            {
                byte[] multiBuffer3 = IntToBCD(level);

                string result = "";

                // Index 4 goes to byte 7 and index 3 to byte 6, in the same order Get_Squelch
                // reads them.
                set_Squelch[7] = multiBuffer3[4];
                set_Squelch[6] = multiBuffer3[3];


                

                SendData(set_Squelch, 0, set_Squelch.Length);

                try
                {

                    commandBuffer = GetData(set_Squelch, set_Squelch_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }



                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * IP Status
         */
        public static string Get_IP_Status()
        {
            lock (_lock)
            {
                
                
                SendData(get_IP_Status, 0, get_IP_Status.Length);

                try
                {
                    commandBuffer = GetData(get_IP_Status, get_IP_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Byte 6 holds the flag, where 0x00 is OFF and 0x01 is ON. Other values give
                    // "FAILED".
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * IP Status
         */
        public static string Set_IP_Status(string status)
        {
            // Only OFF and ON are accepted. An unknown word returns before the lock is taken, so
            // nothing is sent.
            if (status == "OFF")
            {
                set_IP_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_IP_Status[6] = 0x01;
            }
            else return "FAILED";


            lock (_lock)
            {

                
                SendData(set_IP_Status, 0, set_IP_Status.Length);

                try
                {
                    commandBuffer = GetData(set_IP_Status, set_IP_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         *  RIT
         */
        public static string Get_RIT_Status()
        {
            lock (_lock)
            {
                SendData(get_RIT_Status, 0, get_RIT_Status.Length);

                try
                {
                    commandBuffer = GetData(get_RIT_Status, get_RIT_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The RIT state is read from reply byte 6 as a plain 0x00 or 0x01 flag, not
                    // through BCDtoInt.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    return "FAILED";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * RIT
         */
        public static string Set_RIT_Status(string status)
        {
            // These words match the strings Get_RIT_Status returns, and they set byte 6 to 0x00 or
            // 0x01.
            if (status == "OFF")
            {
                set_RIT_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_RIT_Status[6] = 0x01;
            }
            else return "FAILED";
           
           
            lock (_lock)
            {
                SendData(set_RIT_Status, 0, set_RIT_Status.Length);

                try
                {
                    commandBuffer = GetData(set_RIT_Status, set_RIT_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         *  XIT
         */
        public static string Get_XIT_Status()
        {
            lock (_lock) 
            {
                SendData(get_XIT_Status, 0, get_XIT_Status.Length);

                try
                {
                    commandBuffer = GetData(get_XIT_Status, get_XIT_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // XIT uses the same one-byte flag layout as RIT, at reply byte 6.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    return "FAILED";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * XIT
         */
        public static string Set_XIT_Status(string status)
        {
            // An unknown word returns "FAILED" without touching the port. OFF writes 0x00 and ON
            // writes 0x01 into byte 6.
            if (status == "OFF")
            {
                set_XIT_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_XIT_Status[6] = 0x01;
            }
            else return "FAILED";
            
            
            lock (_lock)
            {
                SendData(set_XIT_Status, 0, set_XIT_Status.Length);

                try
                {
                    commandBuffer = GetData(set_XIT_Status, set_XIT_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * IT Frequency
         */
        public static string Get_IT_Frequency()
        {
            // The offset comes back as a signed text string such as "+1250", built from hex text
            // rather than from BCDtoInt.
            string result = "";


            lock (_lock)
            {
                SendData(get_IT_Frequency, 0, get_IT_Frequency.Length);

                try
                {
                    commandBuffer = GetData(get_IT_Frequency, get_IT_Frequency_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    // BitConverter.ToString writes each reply byte as two uppercase hex digits
                    // joined by dashes, so byte n starts at character 3n.
                    string test = BitConverter.ToString(commandBuffer);

                    // Starting at character 18, which is byte 6, and taking eight characters keeps
                    // bytes 6, 7 and 8 as text in the form "b6-b7-b8". A reply shorter than nine
                    // bytes makes Substring throw, and the catch turns that into "FAILED".
                    test = test.Substring(18, 8);


                    // Byte 7's two digits come first, then byte 6's. For example, bytes 6, 7 and 8
                    // of 0x50, 0x12 and 0x00 give "50-12-00", so result is "1250". The hex text is
                    // used as it stands, so a nibble above 9 would show up as a letter.
                    result = test.Substring(3, 2) + test.Substring(0, 2);

                    // Byte 8 is the sign. Only "00" gives a plus sign, and any other value is
                    // shown as a minus. The example above therefore returns "+1250".
                    string polar = test.Substring(6, 2);
                    if (polar == "00")
                    {
                        polar = "+";
                    }
                    else
                    {
                        polar = "-";
                    }
                    result = polar + result;


                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /// <summary>
        /// This takes the signed text that Get_IT_Frequency produces. Parsing happens inside the
        /// outer try, so null or non-numeric input returns "FAILED" rather than throwing.
        /// </summary>
        public static string Set_IT_Frequency(string frequency)
        {

            lock (_lock)
            {

                try
                {
                    // A minus anywhere sets sign byte 8 to 0x01 and removes the first character
                    // before parsing. Without a minus, byte 8 is 0x00, and a leading plus like the
                    // one the getter emits is still accepted by Convert.ToInt32.
                    if (frequency.Contains("-"))
                    {
                        set_IT_Frequency[8] = 0x01;
                        frequency = frequency.Remove(0, 1);

                    }
                    else
                    {
                        set_IT_Frequency[8] = 0x00;
                    }

                    byte[] multiBuffer = new byte[5];
                    int freq = Convert.ToInt32(frequency);
                    multiBuffer = IntToBCD(freq);
                    // Index 4 of IntToBCD's result goes to byte 6 and index 3 to byte 7. That is
                    // the reverse of the level setters, and it matches Get_IT_Frequency printing
                    // byte 7 before byte 6.
                    set_IT_Frequency[6] = multiBuffer[4];
                    set_IT_Frequency[7] = multiBuffer[3];


                    try
                    {


                        // In this method SendData is inside the inner try, so a send error also
                        // becomes "FAILED", unlike every other method in this file.
                        SendData(set_IT_Frequency, 0, set_IT_Frequency.Length);

                        commandBuffer = GetData(set_IT_Frequency, set_IT_Frequency_Response_Length);
                        if (commandBuffer[0] == 0x00)
                        {
                            return "FAILED";
                        }


                        return "OK";
                    }
                    catch (Exception)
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



        /*
         * Swap VFOS
         */
        public static string Set_Swap_VFO()
        {
            lock (_lock)
            {
                // The command array is sent as it is, with no data byte to patch. The reply only
                // decides between success and failure.
                SendData(set_Swap_VFO, 0, set_Swap_VFO.Length);

                try
                {
                    commandBuffer = GetData(set_Swap_VFO, set_Swap_VFO_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "Failed";
                }
            }
        }


        /*
         * Copy VFOs
         */
        public static string Set_Copy_VFO()
        {
            lock (_lock)
            {
                // Like Set_Swap_VFO, this method sends a fixed array with no parameter, and a
                // nonzero first reply byte counts as success.
                SendData(set_Copy_VFO, 0, set_Copy_VFO.Length);

                try
                {
                    commandBuffer = GetData(set_Copy_VFO, set_Copy_VFO_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";


                }
                catch (Exception)
                {

                    return "Failed";
                }
            }
        }



        /*
         * SPLIT
         */
        public static string Get_Split()
        {
            lock (_lock)
            {
                
                
                SendData(get_Split, 0, get_Split.Length);

                try
                {
                    commandBuffer = GetData(get_Split, get_Split_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Unlike the other status getters, the split state is read from reply byte 5.
                    // Besides OFF and ON, it reports 0x11 as "DUP-" and 0x12 as "DUP+".
                    if (commandBuffer[5] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[5] == 0x01)
                    {
                        return "ON";
                    }
                    if (commandBuffer[5] == 0x11)
                    {
                        return "DUP-";
                    }
                    if (commandBuffer[5] == 0x12)
                    {
                        return "DUP+";
                    }
                    return "FAILED";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }


        /*
         * SPLIT
         */
        public static string Set_Split(string status)
        {
            // Only OFF and ON are accepted. The DUP- and DUP+ values that Get_Split can report
            // cannot be written back here and return "FAILED". The value goes into byte 5, where
            // Get_Split reads it.
            if (status == "OFF")
            {
                set_Split[5] = 0x00;
            }
            else if (status == "ON")
            {
                set_Split[5] = 0x01;
            }
            else return "FAILED";
            
            
            lock (_lock)
            {
                SendData(set_Split, 0, set_Split.Length);

                try
                {
                    commandBuffer = GetData(set_Split, set_Split_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * IF FILTER WIDTH
         */
        public static string Get_IF_Filter_Width()
        {
            byte[] multiBuffer = new byte[2];
            // result starts as "0", but every path below returns either the converted value or
            // "FAILED", so that starting value is never returned.
            string result = "0";

            lock (_lock)
            {

                
                SendData(get_IF_Filter_Width, 0, get_IF_Filter_Width.Length);

                try
                {
                    commandBuffer = GetData(get_IF_Filter_Width, get_IF_Filter_Width_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Only reply byte 6 is used. It goes into the second slot while the first
                    // stays zero, so BCDtoInt sees one byte with a zero high byte.
                    multiBuffer[1] = commandBuffer[6];

                    int final = BCDtoInt(multiBuffer);
                    result = Convert.ToString(final);

                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_IF_Filter_Width(int level)
        {
            lock (_lock)
            {
                string result = "";

                byte[] multiBuffer3 = IntToBCD(level);

                // Only IntToBCD's last byte is sent, in byte 6, which is the single byte
                // Get_IF_Filter_Width reads back.
                set_IF_Filter_Width[6] = multiBuffer3[4];

                SendData(set_IF_Filter_Width, 0, set_IF_Filter_Width.Length);

                try
                {
                    commandBuffer = GetData(set_IF_Filter_Width, set_IF_Filter_Width_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Success is the empty result string, the same convention the other level
                    // setters use.
                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * IF FILTER TYPE
         */
        public static string Get_IF_Filter_Type()
        {
            lock (_lock)
            {

                
                SendData(get_IF_Filter_Type, 0, get_IF_Filter_Type.Length);

                try
                {

                    commandBuffer = GetData(get_IF_Filter_Type, get_IF_Filter_Type_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Reply byte 6 selects the filter shape: 0x00 is SHARP and 0x01 is SOFT. Any
                    // other value gives "FAILED".
                    if (commandBuffer[6] == 0x00)
                    {
                        return "SHARP";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "SOFT";
                    }

                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// This setter accepts only the two words Get_IF_Filter_Type returns, and it rejects others
        /// before the lock is taken.
        /// </summary>
        public static string Set_IF_Filter_Type(string type)
        {
            if (type == "SHARP")
            {
                set_IF_Filter_Type[6] = 0x00;
            }
            else if (type == "SOFT")
            {
                set_IF_Filter_Type[6] = 0x01;
            }
            else return "FAILED";
            
            
            lock (_lock)
            {

                
                SendData(set_IF_Filter_Type, 0, set_IF_Filter_Type.Length);

                try
                {
                    commandBuffer = GetData(set_IF_Filter_Type, set_IF_Filter_Type_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return "OK";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * TX BANDWIDTH
         */
        public static string Get_TX_BW()
        {
            lock (_lock)
            {

                
                SendData(get_TX_BW, 0, get_TX_BW.Length);

                try
                {
                    commandBuffer = GetData(get_TX_BW, get_TX_BW_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The bandwidth is in byte 6, where 0x00 is WIDE, 0x01 MID and 0x02 NAR. The
                    // same words map to different bytes in Get_APF_Status.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "WIDE";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "MID";
                    }
                    if (commandBuffer[6] == 0x02)
                    {
                        return "NAR";
                    }
                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }
        /// <summary>
        /// These are the same three words with the same byte values as Get_TX_BW, so a round trip
        /// keeps the setting.
        /// </summary>
        public static string Set_TX_BW(string width)
        {
            if (width == "WIDE")
            {
                set_TX_BW[6] = 0x00;
            }
            else if (width == "MID")
            {
                set_TX_BW[6] = 0x01;
            }
            else if (width == "NAR")
            {
                set_TX_BW[6] = 0x02;
            }
            else return "FAILED";
            
            lock (_lock)
            {

                
                SendData(set_TX_BW, 0, set_TX_BW.Length);

                try
                {
                    commandBuffer = GetData(set_TX_BW, set_TX_BW_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * TWIN PEAK FILTER
         */
        public static string Get_Twin_Peak()
        {
            lock (_lock)
            {

                
                SendData(get_Twin_Peak, 0, get_Twin_Peak.Length);

                try
                {
                    commandBuffer = GetData(get_Twin_Peak, get_Twin_Peak_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The twin peak state is a 0x00 or 0x01 flag in reply byte 6.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /*
         * TWIN PEAK FILTER
         */
        public static string Set_Twin_Peak(string status)
        {
            // An unknown word returns "FAILED" before any send. OFF and ON write 0x00 and 0x01
            // into byte 6.
            if (status == "OFF")
            {
                set_Twin_Peak[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_Twin_Peak[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                
                
                SendData(set_Twin_Peak, 0, set_Twin_Peak.Length);

                try
                {
                    commandBuffer = GetData(set_Twin_Peak, set_Twin_Peak_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Operation was successful; return OK
                    return "OK";
                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * CW SPEED
         */
        public static string Get_CW_Speed()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {
                SendData(get_CW_Speed, 0, get_CW_Speed.Length);

                try
                {

                    commandBuffer = GetData(get_CW_Speed, get_CW_Speed_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // The keying speed is the two-byte value at reply bytes 6 and 7, decoded by
                    // BCDtoInt.
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_CW_Speed(int level)
        {
            lock (_lock)
            {
                string result = "";

                byte[] multiBuffer3 = IntToBCD(level);

                // Indexes 4 and 3 of IntToBCD's result fill bytes 7 and 6, the pair that
                // Get_CW_Speed decodes.
                set_CW_Speed[7] = multiBuffer3[4];
                set_CW_Speed[6] = multiBuffer3[3];



                SendData(set_CW_Speed, 0, set_CW_Speed.Length);

                try
                {

                    commandBuffer = GetData(set_CW_Speed, set_CW_Speed_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * CW PITCH
         */
        public static string Get_CW_Pitch()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {
                SendData(get_CW_Pitch, 0, get_CW_Pitch.Length);

                try
                {

                    commandBuffer = GetData(get_CW_Pitch, get_CW_Pitch_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // The pitch uses the same two-byte reply layout as the CW speed.
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_CW_Pitch(int level)
        {
            lock (_lock)
            {
                string result = "";

                byte[] multiBuffer3 = IntToBCD(level);

                // The byte order matches Get_CW_Pitch, with index 3 going to byte 6 and index 4 to
                // byte 7. Success returns an empty string.
                set_CW_Pitch[7] = multiBuffer3[4];
                set_CW_Pitch[6] = multiBuffer3[3];



                SendData(set_CW_Pitch, 0, set_CW_Pitch.Length);

                try
                {

                    commandBuffer = GetData(set_CW_Pitch, set_CW_Pitch_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * KEYER TYPE
         */
        public static string Get_Keyer_Type()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {

                SendData(get_Keyer_Type, 0, get_Keyer_Type.Length);

                try
                {

                    commandBuffer = GetData(get_Keyer_Type, get_Keyer_Type_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The keyer type is read from reply byte 8, like the VOX delay and APF type:
                    // 0x00 is STR, 0x01 BUG and 0x02 PDL.
                    if (commandBuffer[8] == 0x00)
                    {
                        return "STR";
                    }
                    if (commandBuffer[8] == 0x01)
                    {
                        return "BUG";
                    }
                    if (commandBuffer[8] == 0x02)
                    {
                        return "PDL";
                    }


                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_Keyer_Type(string type)
        {
            lock (_lock)
            {
                // Unlike the other word setters, this one checks the word inside the lock. An
                // unknown word still returns "FAILED" before anything is sent, and the lock is
                // released on return.
                if (type == "STR")
                {
                    set_Keyer_Type[8] = 0x00;
                }
                else if (type == "BUG")
                {
                    set_Keyer_Type[8] = 0x01;
                }
                else if (type == "PDL")
                {
                    set_Keyer_Type[8] = 0x02;
                }
                else
                {
                    return "FAILED";
                }


                // Byte 8 was set above, so the full array carries the chosen type.
                SendData(set_Keyer_Type, 0, set_Keyer_Type.Length);

                try
                {

                    commandBuffer = GetData(set_Keyer_Type, set_Keyer_Type_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    return "OK";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * BREAK IN
         */
        public static string Get_Break_In()
        {
            lock (_lock)
            {
                SendData(get_Break_In, 0, get_Break_In.Length);

                try
                {

                    commandBuffer = GetData(get_Break_In, get_Break_In_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Reply byte 6 has three states: 0x00 OFF, 0x01 SEMI and 0x02 FULL.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "SEMI";
                    }
                    if (commandBuffer[6] == 0x02)
                    {
                        return "FULL";
                    }

                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// These three words match Get_Break_In's results, and anything else is rejected before the
        /// lock is taken.
        /// </summary>
        public static string Set_Break_In(string status)
        {
            if (status == "OFF")
            {
                set_Break_In[6] = 0x00;
            }
            else if (status == "SEMI")
            {
                set_Break_In[6] = 0x01;
            }
            else if (status == "FULL")
            {
                set_Break_In[6] = 0x02;
            }
            else return "FAILED";
            
            
            lock (_lock)
            {
                SendData(set_Break_In, 0, set_Break_In.Length);

                try
                {
                    commandBuffer = GetData(set_Break_In, set_Break_In_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    return "OK";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * BREAK IN DELAY
         */
        public static string Get_Break_In_Delay()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {
                SendData(get_Break_In_Delay, 0, get_Break_In_Delay.Length);

                try
                {

                    commandBuffer = GetData(get_Break_In_Delay, get_Break_In_Delay_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // The delay is decoded from reply bytes 6 and 7, like the other two-byte
                    // levels.
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_Break_In_Delay(int level)
        {
            lock (_lock)
            {
                string result = "";

                byte[] multiBuffer3 = IntToBCD(level);

                // IntToBCD must return at least five bytes. Indexes 4 and 3 become bytes 7 and 6.
                set_Break_In_Delay[7] = multiBuffer3[4];
                set_Break_In_Delay[6] = multiBuffer3[3];

                SendData(set_Break_In_Delay, 0, set_Break_In_Delay.Length);

                try
                {

                    commandBuffer = GetData(set_Break_In_Delay, set_Break_In_Delay_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * AUDIO PEAK FILTER
         */
        public static string Get_APF_Status()
        {
            lock (_lock)
            {
                
                
                SendData(get_APF_Status, 0, get_APF_Status.Length);

                try
                {
                    commandBuffer = GetData(get_APF_Status, get_APF_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Byte 6 has four states: 0x00 OFF, 0x01 WIDE, 0x02 MID and 0x03 NAR. WIDE
                    // here is 0x01, while in the TX bandwidth command WIDE is 0x00.
                    if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    if (commandBuffer[6] == 0x01)
                    {
                        return "WIDE";
                    }
                    if (commandBuffer[6] == 0x02)
                    {
                        return "MID";
                    }
                    if (commandBuffer[6] == 0x03)
                    {
                        return "NAR";
                    }
                    return "FAILED";

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// This uses the same four words and byte values as Get_APF_Status, so OFF is the only
        /// choice that sends 0x00.
        /// </summary>
        public static string Set_APF_Status(string apf)
        {
            if (apf == "OFF")
            {
                set_APF_Status[6] = 0x00;
            }
            else if (apf == "WIDE")
            {
                set_APF_Status[6] = 0x01;
            }
            else if (apf == "MID")
            {
                set_APF_Status[6] = 0x02;
            }
            else if (apf == "NAR")
            {
                set_APF_Status[6] = 0x03;
            }
            else return "FAILED";
            
            
            lock (_lock)
            {

                
                SendData(set_APF_Status, 0, set_APF_Status.Length);

                try
                {
                    commandBuffer = GetData(set_APF_Status, set_APF_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * AUDIO PEAK FILTER TYPE
         */
        public static string Get_APF_Type()
        {
            lock (_lock)
            {
                SendData(get_APF_Type, 0, get_APF_Type.Length);

                try
                {
                    commandBuffer = GetData(get_APF_Type, get_APF_Type_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The APF type is read from reply byte 8, not byte 6: 0x00 is SHARP and 0x01
                    // is SOFT.
                    if (commandBuffer[8] == 0x00)
                    {
                        return "SHARP";
                    }
                    if (commandBuffer[8] == 0x01)
                    {
                        return "SOFT";
                    }

                    return "FAILED";
                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }        
        }

        public static string Set_APF_Type(string type)
        {
            // The word is written into byte 8, the same position Get_APF_Type reads.
            if (type == "SHARP")
            {
                set_APF_Type[8] = 0x00;
            }
            else if (type == "SOFT")
            {
                set_APF_Type[8] = 0x01;
            }
            else return "FAILED";
            
            lock (_lock)
            {
                
                
                SendData(set_APF_Type, 0, set_APF_Type.Length);

                try
                {
                    commandBuffer = GetData(set_APF_Type, set_APF_Type_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * AUDIO PEAK FILTER LEVEL
         */
        public static string Get_APF_Level()
        {
            lock (_lock)
            {
                
                
                SendData(get_APF_Level, 0, get_APF_Level.Length);

                try
                {
                    commandBuffer = GetData(get_APF_Level, get_APF_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // The level byte is converted directly rather than through BCDtoInt. For
                    // example, 0x12 in byte 8 yields "18".
                    string result = Convert.ToString(commandBuffer[8]);
                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_APF_Level(string level)
        {
            // Convert.ToByte runs before the lock and outside any try. Non-numeric text throws
            // FormatException, and a value outside 0–255 throws OverflowException, so either one
            // reaches the caller. The byte is stored as plain binary, which matches how
            // Get_APF_Level reads it back.
            set_APF_Level[8] = Convert.ToByte(level); 

            lock (_lock)
            {                                 
                
                SendData(set_APF_Level, 0, set_APF_Type.Length);

                try
                {
                    commandBuffer = GetData(set_APF_Level, set_APF_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return "OK";


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * APF FREQUENCY
         */
        public static string Get_APF_Position()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];
            lock (_lock)
            {
                SendData(get_APF_Position, 0, get_APF_Position.Length);

                try
                {
                    commandBuffer = GetData(get_APF_Position, get_APF_Position_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // The APF position is a two-byte value at reply bytes 6 and 7, decoded by
                    // BCDtoInt into decimal text.
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));


                    return result;


                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }

        public static string Set_APF_Position(int level)
        {
            lock (_lock)
            {
                string result = "";

                byte[] multiBuffer3 = IntToBCD(level);

                // Index 4 of IntToBCD's result goes to byte 7 and index 3 to byte 6, the order
                // Get_APF_Position reads. Success returns the empty string.
                set_APF_Position[7] = multiBuffer3[4];
                set_APF_Position[6] = multiBuffer3[3];

                SendData(set_APF_Position, 0, set_APF_Position.Length);

                try
                {

                    commandBuffer = GetData(set_APF_Position, set_APF_Position_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }


                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }



        /*
         * PT OUTER
         */
        public static string Get_PT_Outer()
        {

            string result = "";
            byte[] multiBuffer = new byte[2];

            lock (_lock)
            {
                SendData(get_PT_Outer, 0, get_PT_Outer.Length);

                try
                {
                    commandBuffer = GetData(get_PT_Outer, get_PT_Outer_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }

                    // Bytes 6 and 7 of the reply hold the value. As in the other getters, a short
                    // reply throws here, and the catch returns "FAILED".
                    multiBuffer[0] = commandBuffer[6];
                    multiBuffer[1] = commandBuffer[7];

                    result = Convert.ToString(BCDtoInt(multiBuffer));

                    return result;

                }
                catch (Exception)
                {

                    return "FAILED";
                }
            }
        }
    }
}
