/*
 * Reads and changes the transceiver's preamp, notch, noise reduction, noise blanker, overflow,
 * dial lock, AGC, volume, power, gain, monitor, compression and VOX settings. Each method sends
 * one prebuilt static command frame with SendData while holding the shared _lock, then reads the
 * reply into the shared commandBuffer with GetData. A zero first reply byte is treated as failure.
 * Setters first put a payload byte into the frame, either from a fixed string-to-code table or
 * from IntToBCD. Getters decode bytes 6 onward of the reply, either through a code-to-string table
 * or through BCDtoInt. Results are strings ("OK", an empty string, a decoded value or "FAILED"),
 * except Get_AGC_TC, which returns an int and uses 99 for failure.
 */
using System;

namespace WelveTor
{
    public static partial class IcomBackEnd
    {

        /// <summary>Set the status of preamp.</summary>
        public static string Set_Preamp(string preamp)
        {
            // The comparisons are ordinal and case-sensitive, so only exactly "OFF", "1", "2" or
            // "3" are accepted, and they map to bytes 0x00 to 0x03 at frame index 6; for example
            // "2" stores 0x02. Any other input, including null or "off", returns "FAILED" before
            // the lock is taken, so nothing is sent.
            if (preamp == "OFF")
            { set_Preamp[6] = 0x00; }
            else if (preamp == "1")
            { set_Preamp[6] = 0x01; }
            else if (preamp == "2")
            { set_Preamp[6] = 0x02; }
            else if (preamp == "3")
            { set_Preamp[6] = 0x03; }
            else return "FAILED";

            // The lock is held across both the send and the read so that this reply is paired with
            // this command; commandBuffer and every command array are static and shared by all
            // methods here.
            lock (_lock)
            {
                // SendData sits outside the try, so an exception it throws is not turned into
                // "FAILED" and reaches the caller; the lock is still released as the exception
                // leaves the lock block.
                SendData(set_Preamp, 0, set_Preamp.Length);
                try
                {
                    // GetData is given the frame that was just sent and the reply length expected
                    // for it, and the reply replaces the contents of the shared commandBuffer; the
                    // next call overwrites it again.
                    commandBuffer = GetData(set_Preamp, set_Preamp_Response_Length);
                    // A zero first reply byte is the failure marker used throughout this file. Any
                    // non-zero first byte counts as acceptance, and no further bytes are checked
                    // for a set command.
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised by GetData or by indexing the reply, such as a reply
                    // shorter than seven bytes, is reported as "FAILED" instead of being thrown.
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the state of the automatic notch filter function.</summary>
        /// <returns>The state of the automatic notch filter.</returns>
        public static string Get_Auto_Notch()
        {
            // Getters have no input to check, so they take the lock at once and send their fixed
            // query frame unchanged.
            lock (_lock)
            {
                SendData(get_Auto_Notch, 0, get_Auto_Notch.Length);
                try
                {
                    commandBuffer = GetData(get_Auto_Notch, get_Auto_Notch_Response_Length);
                    // The first-byte check runs before byte 6 is read, so a rejected reply yields
                    // "FAILED" even if byte 6 happens to hold 0x00 or 0x01. Otherwise byte 6
                    // carries the state: 0x00 means off and 0x01 means on.
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Any byte 6 value other than 0x00 or 0x01 also yields "FAILED", so the caller
                    // cannot tell an unexpected state from a failed exchange.
                    return "FAILED";
                }
                catch (Exception)
                {
                    // An exception from GetData or from reading byte 6 of a short reply ends up
                    // here.
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the status of the automatic notch filter function</summary>
        /// <param name="autoNotch">The desired automatic notch filter status.</param>
        /// <returns>Returns "OK" or "FAILED" for the operation.</returns>
        public static string Set_Auto_Notch(string autoNotch)
        {
            // Only "OFF" and "ON" in exactly that case are accepted, and they store 0x00 or 0x01
            // at frame byte 6. The static frame keeps that byte after the call, so it always holds
            // the last accepted value.
            if (autoNotch == "OFF")
            {
                set_Auto_Notch[6] = 0x00;
            }
            else if (autoNotch == "ON")
            {
                set_Auto_Notch[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Auto_Notch, 0, set_Auto_Notch.Length);
                try
                {
                    // The reply is read into commandBuffer, but only its first byte is used to
                    // decide the result.
                    commandBuffer = GetData(set_Auto_Notch, set_Auto_Notch_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else




                    {
                        // "OK" only means the transceiver did not reject the command; the state is
                        // not read back, so Get_Auto_Notch has to be called to confirm it.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    // A failed or short read after the frame was already sent is reported as
                    // "FAILED", even though the transceiver may have applied the change.
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the state of the manual notch filter function</summary>
        /// <returns>Tthe state of the manual notch filter.</returns>
        public static string Get_Manual_Notch()
        {
            // Same query-and-decode sequence as Get_Auto_Notch, but using the manual notch frame
            // and its reply length.
            lock (_lock)
            {
                SendData(get_Manual_Notch, 0, get_Manual_Notch.Length);
                try
                {
                    commandBuffer = GetData(get_Manual_Notch, get_Manual_Notch_Response_Length);
                    // Reply byte 0 must be non-zero, and then byte 6 is mapped as 0x00 to "OFF"
                    // and 0x01 to "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Values of byte 6 outside 0x00 and 0x01 are reported as "FAILED".
                    return "FAILED";
                }
                catch (Exception)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the status of the manaul notch filter function</summary>
        /// <param name="status">The desired manaul notch status.</param>
        /// <returns>Returns "OK" or "FAILED" for the operation.</returns>
        public static string Set_Manual_Notch(string status)
        {
            // The input must be exactly "OFF" or "ON"; the matching code (0x00 or 0x01) is written
            // into the shared set_Manual_Notch frame before the lock is taken, and any other
            // string returns early without sending.
            if (status == "OFF")
            {
                set_Manual_Notch[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_Manual_Notch[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Manual_Notch, 0, set_Manual_Notch.Length);
                try
                {
                    // Only the first reply byte matters for this setter.
                    commandBuffer = GetData(set_Manual_Notch, set_Manual_Notch_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Success is reported without reading the notch state back.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the status of the manual notch width</summary>
        /// <returns>Return status of the manaul notch with filter. Also can return "FAILED" for the operation.</returns>
        public static string Get_Manual_Notch_Width()
        {
            // Takes the lock and sends the width query; the reply byte at index 6 holds a
            // three-way code.
            lock (_lock)
            {
                SendData(get_Manual_Notch_Width, 0, get_Manual_Notch_Width.Length);
                try
                {
                    commandBuffer = GetData(get_Manual_Notch_Width, get_Manual_Notch_Width_Response_Length);
                    // After the first-byte check, byte 6 is mapped as 0x00 to "WIDE", 0x01 to
                    // "MID" and 0x02 to "NAR".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "WIDE";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "MID";
                    }
                    else if (commandBuffer[6] == 0x02)
                    {
                        return "NAR";
                    }
                    // Any other width code, such as 0x03, returns "FAILED".
                    return "FAILED";
                }
                catch (Exception)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the status of the manual notch width</summary>
        /// <returns>Return "OK" or "FAILED" for the operation.</returns>
        public static string Set_Manual_Notch_Width(string status)
        {
            // This is the reverse of the Get_Manual_Notch_Width table: "WIDE" is 0x00, "MID" is
            // 0x01 and "NAR" is 0x02. The same word "MID" is 0x02 in Set_AGC, so the tables must
            // not be shared between settings.
            if (status == "WIDE")
            {
                set_Manual_Notch_Width[6] = 0x00;
            }
            else if (status == "MID")
            {
                set_Manual_Notch_Width[6] = 0x01;
            }
            else if (status == "NAR")
            {
                set_Manual_Notch_Width[6] = 0x02;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Manual_Notch_Width, 0, set_Manual_Notch_Width.Length);
                try
                {
                    // The reply length passed to GetData is specific to this command.
                    commandBuffer = GetData(set_Manual_Notch_Width, set_Manual_Notch_Width_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Only a non-zero first reply byte is needed for "OK".
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the current manual notch filtering level</summary>
        /// <returns>The current manual notch filtering level.</returns>
        public static string Get_Manual_Notch_Level()
        {
            // The result string and the two-byte scratch array are created fresh on each call, so
            // only commandBuffer carries anything from one call to the next.
            string result = "";
            byte[] _result = new byte[2];

            lock (_lock)
            {
                SendData(get_Manual_Notch_Level, 0, get_Manual_Notch_Level.Length);
                try
                {
                    // The reply must reach at least index 7, because two payload bytes are read
                    // below; a shorter reply throws inside the try and is reported as "FAILED".
                    commandBuffer = GetData(get_Manual_Notch_Level, get_Manual_Notch_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Reply bytes 6 and 7 are copied in that order into the scratch array and
                        // handed to BCDtoInt. The integer it returns is formatted with
                        // Convert.ToString, so success gives a decimal string and never "OK".
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // An exception from BCDtoInt is also caught here and reported as "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the level for the manual notch filter. It's minimum 0 and the maximum is 255</summary>
        /// <param name="level">The desired level.</param>
        /// <returns>Returns an empty string on success or "FAILED".</returns>
        public static string Set_Manual_Notch_Level(int level)
        {
            // This level setter does no range check of its own: the int goes straight to IntToBCD
            // inside the lock. Because that call is outside the try, any exception IntToBCD throws
            // reaches the caller, and the lock is released as it leaves.
            lock (_lock)
            {
                string result = "";
                byte[] _level = IntToBCD(level);
                // Element 4 of the IntToBCD result goes to frame byte 7 and element 3 to byte 6,
                // the same two positions Get_Manual_Notch_Level reads back. The returned array
                // must therefore have at least five elements, or an IndexOutOfRangeException
                // escapes before anything is sent.
                set_Manual_Notch_Level[7] = _level[4];
                set_Manual_Notch_Level[6] = _level[3];
                SendData(set_Manual_Notch_Level, 0, set_Manual_Notch_Level.Length);
                try
                {
                    commandBuffer = GetData(set_Manual_Notch_Level, set_Manual_Notch_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // On success this returns the empty string set above, not "OK", so callers
                        // must test for "FAILED" rather than for "OK".
                        return result;
                    }
                }
                catch (Exception ex)
                {
                    // A failed read after sending also returns "FAILED", although the level may
                    // already have been applied.
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the overflow status of the transceiver.</summary>
        /// <returns>Return "OFF", "ON" or "FAILED"</returns>
        public static string Get_Overflow_Status()
        {
            // Overflow status is queried the same way as the other on/off getters, with the state
            // in reply byte 6.
            lock (_lock)
            {
                SendData(get_Overflow_Status, 0, get_Overflow_Status.Length);
                try
                {
                    commandBuffer = GetData(get_Overflow_Status, get_Overflow_Status_Response_Length);
                    // A zero first byte means the command was rejected; after that, 0x00 maps to
                    // "OFF" and 0x01 to "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Byte 6 values other than 0x00 and 0x01 yield "FAILED".
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the overflow status of the transceiver.</summary>
        /// <param name="overflow">On or off.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_Overflow_Status(string overflow)
        {
            // Only exact "OFF" and "ON" are accepted, writing 0x00 or 0x01 into byte 6 of the
            // shared set_Overflow_Status frame.
            if (overflow == "OFF")
            {
                set_Overflow_Status[6] = 0x00;
            }
            else if (overflow == "ON")
            {
                set_Overflow_Status[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Overflow_Status, 0, set_Overflow_Status.Length);
                try
                {
                    // The reply is checked only at byte 0.
                    commandBuffer = GetData(set_Overflow_Status, set_Overflow_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // "OK" is returned without confirming the new overflow state.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the dial lock status of the transceiver.</summary>
        /// <returns>Return "OFF", "ON" or "FAILED"</returns>
        public static string Get_Dial_Lock()
        {
            // Dial lock state is read from reply byte 6 once the first byte shows success.
            lock (_lock)
            {
                SendData(get_Dial_Lock, 0, get_Dial_Lock.Length);
                try
                {
                    commandBuffer = GetData(get_Dial_Lock, get_Dial_Lock_Response_Length);
                    // 0x00 in byte 6 reads as "OFF" and 0x01 as "ON"; a zero first byte
                    // short-circuits to "FAILED" before byte 6 is looked at.
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Any other byte 6 value is reported as "FAILED".
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the dial lock status of the transceiver.</summary>
        /// <param name="overflow">On or off.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_Dial_Lock(string overflow)
        {
            // The argument is matched against exactly "OFF" or "ON" and stored as 0x00 or 0x01 at
            // byte 6 of set_Dial_Lock; other strings return "FAILED" without sending.
            if (overflow == "OFF")
            {
                set_Dial_Lock[6] = 0x00;
            }
            else if (overflow == "ON")
            {
                set_Dial_Lock[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Dial_Lock, 0, set_Dial_Lock.Length);
                try
                {
                    // A non-zero first reply byte is all that is needed for "OK".
                    commandBuffer = GetData(set_Dial_Lock, set_Dial_Lock_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // The dial lock state is not read back after setting.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }



        /// <summary>Get the state of the noise reduction function</summary>
        /// <returns>Return The state of the noise reduction function.</returns>
        public static string Get_Noise_Reduction()
        {
            // Same on/off query pattern, here for noise reduction, decoding reply byte 6.
            lock (_lock)
            {
                SendData(get_Noise_Reduction, 0, get_Noise_Reduction.Length);
                try
                {
                    commandBuffer = GetData(get_Noise_Reduction, get_Noise_Reduction_Response_Length);
                    // After a non-zero first byte, 0x00 maps to "OFF" and 0x01 to "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Unexpected byte 6 values give "FAILED".
                    return "FAILED";
                }
                catch (Exception)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the status of the noise reduction function</summary>
        /// <param name="noiseReduction">The desired noise reduction status.</param>
        /// <returns>Return "OK" or "FAILED" for the operation.</returns>
        public static string Set_Noise_Reduction(string noiseReduction)
        {
            // Exactly "OFF" or "ON" selects 0x00 or 0x01 for byte 6; the byte remains in the
            // static frame until the next accepted call.
            if (noiseReduction == "OFF")
            {
                set_Noise_Reduction[6] = 0x00;
            }
            else if (noiseReduction == "ON")
            {
                set_Noise_Reduction[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Noise_Reduction, 0, set_Noise_Reduction.Length);
                try
                {
                    // Only the first byte of the reply is checked.
                    commandBuffer = GetData(set_Noise_Reduction, set_Noise_Reduction_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // This reports acceptance, not the resulting state.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the current noise reduction level</summary>
        /// <returns>The current noise reduction level.</returns>
        public static string Get_Noise_Reduction_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // The two-byte level is read under the lock, like every exchange here.
            lock (_lock)
            {
                SendData(get_Noise_Reduction_Level, 0, get_Noise_Reduction_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Noise_Reduction_Level, get_Noise_Reduction_Level_Response_Length);
                    // This getter has no else branch, but the flow matches Get_Manual_Notch_Level:
                    // a rejected reply returns early, and otherwise execution falls through to
                    // decoding.
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Bytes 6 and 7 of the reply are passed to BCDtoInt, and its integer is
                    // returned as a decimal string.
                    _result[0] = commandBuffer[6];
                    _result[1] = commandBuffer[7];
                    result = Convert.ToString(BCDtoInt(_result));
                    return result;
                }
                catch (Exception)
                {
                    // A short reply or a decoding exception becomes "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the level for the noise reduction function. It's minvalue 0 and max is 255</summary>
        /// <param name="level">The desired noise reduction level.</param>
        /// <returns>Returns an empty string on success or "FAILED".</returns>
        public static string Set_Noise_Reduction_Level(int level)
        {
            // No range check is done here; the level is encoded by IntToBCD inside the lock, and
            // an exception from it is not caught.
            lock (_lock)
            {
                string result = "";
                // Elements 4 and 3 of the encoded array go to frame bytes 7 and 6, the positions
                // Get_Noise_Reduction_Level decodes.
                byte[] _level = IntToBCD(level);
                set_Noise_Reduction_Level[7] = _level[4];
                set_Noise_Reduction_Level[6] = _level[3];
                SendData(set_Noise_Reduction_Level, 0, set_Noise_Reduction_Level.Length);
                try
                {
                    commandBuffer = GetData(set_Noise_Reduction_Level, set_Noise_Reduction_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Success returns the empty string, not "OK".
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }



        /// <summary>Get the state of the noise blanker function</summary>
        /// <returns>The state of the noise blanker.</returns>
        public static string Get_Noise_Blanker()
        {
            // Noise blanker on/off is queried with its own frame and reply length, decoding byte
            // 6.
            lock (_lock)
            {
                SendData(get_Noise_Blanker, 0, get_Noise_Blanker.Length);
                try
                {
                    commandBuffer = GetData(get_Noise_Blanker, get_Noise_Blanker_Response_Length);
                    // After a non-zero first byte, 0x00 is "OFF" and 0x01 is "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Other values of byte 6 yield "FAILED".
                    return "FAILED";
                }
                catch (Exception)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the status of the noise blanker function</summary>
        /// <param name="noiseBlanker">The desired noise blanker status.</param>
        /// <returns>Returns "OK" or "FAILED" for the operation.</returns>
        public static string Set_Noise_Blanker(string noiseBlanker)
        {
            // Only exact "OFF" or "ON" are accepted, giving 0x00 or 0x01 at byte 6 of
            // set_Noise_Blanker.
            if (noiseBlanker == "OFF")
            {
                set_Noise_Blanker[6] = 0x00;
            }
            else if (noiseBlanker == "ON")
            {
                set_Noise_Blanker[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Noise_Blanker, 0, set_Noise_Blanker.Length);
                try
                {
                    // The reply only needs a non-zero first byte.
                    commandBuffer = GetData(set_Noise_Blanker, set_Noise_Blanker_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // No read-back of the blanker state is done.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the current noise blanker level.</summary>
        /// <returns>The current noise blanker level.</returns>
        public static string Get_Noise_Blanker_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // Same two-byte level read as the other level getters, for the noise blanker.
            lock (_lock)
            {
                SendData(get_Noise_Blanker_Level, 0, get_Noise_Blanker_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Noise_Blanker_Level, get_Noise_Blanker_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Reply bytes 6 and 7 are decoded by BCDtoInt and returned as a decimal
                        // string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Any exception during the read or decode yields "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the level for the noise blanker function. It's minimum 0 and max is 255.</summary>
        /// <param name="level">The desired noise blanker level.</param>
        /// <returns>Returns an empty string on success or "FAILED".</returns>
        public static string Set_Noise_Blanker_Level(int level)
        {
            // Same encode-and-send sequence as the other level setters; IntToBCD exceptions are
            // not caught.
            lock (_lock)
            {
                string result = "";
                byte[] _level = IntToBCD(level);
                // Element 4 goes to byte 7 and element 3 to byte 6, matching what
                // Get_Noise_Blanker_Level reads.
                set_Noise_Blanker_Level[7] = _level[4];
                set_Noise_Blanker_Level[6] = _level[3];
                SendData(set_Noise_Blanker_Level, 0, set_Noise_Blanker_Level.Length);
                try
                {
                    commandBuffer = GetData(set_Noise_Blanker_Level, set_Noise_Blanker_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The empty string signals success here.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the current noise depth level.</summary>
        /// <returns>The current noise depth level. Can return "FAILED" if the operation didn't success</returns>
        public static string Get_Noise_Depth_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // Unlike most level getters, the depth value sits at reply byte 8, not 6, so the reply
            // must be at least nine bytes long.
            lock (_lock)
            {
                SendData(get_Noise_Depth_Level, 0, get_Noise_Depth_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Noise_Depth_Level, get_Noise_Depth_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Only reply byte 8 is used. It goes into the second slot of the scratch
                        // array, and the first slot stays zero, so the decoded value comes from
                        // that one byte alone.
                        _result[1] = commandBuffer[8];
                        _result[0] = 0x00;
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // A reply too short to hold byte 8 throws inside the try and is reported as
                    // "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the level for the noise depth function. It's minimum 0 and max is 255.</summary>
        /// <param name="level">The desired noise depth level.</param>
        /// <returns>Returns an empty string on success or "FAILED".</returns>
        public static string Set_Noise_Depth_Level(int level)
        {
            // The depth setter encodes the level with IntToBCD inside the lock; nothing here
            // limits its range.
            lock (_lock)
            {
                string result = "";
                byte[] _level = IntToBCD(level);
                // Only element 4 of the encoded array is used, placed at frame byte 8, the same
                // position Get_Noise_Depth_Level reads. Element 3 is dropped, so only the part of
                // the level held in element 4 reaches the transceiver.
                set_Noise_Depth_Level[8] = _level[4];
                SendData(set_Noise_Depth_Level, 0, set_Noise_Depth_Level.Length);
                try
                {
                    commandBuffer = GetData(set_Noise_Depth_Level, set_Noise_Depth_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Success returns the empty string.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the current noise width level.</summary>
        /// <returns>The current noise width level. Can return "FAILED" if the operation didn't success</returns>
        public static string Get_Noise_Width_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // Noise width is also offset by two from the usual layout: its two level bytes are at
            // reply indices 8 and 9.
            lock (_lock)
            {
                SendData(get_Noise_Width_Level, 0, get_Noise_Width_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Noise_Width_Level, get_Noise_Width_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Byte 8 fills the first slot and byte 9 the second, so BCDtoInt sees them
                        // in reply order, as the other two-byte getters do with bytes 6 and 7.
                        _result[1] = commandBuffer[9];
                        _result[0] = commandBuffer[8];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // A reply shorter than ten bytes throws and is reported as "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the level for the noise width function. It's minimum 0 and max is 255.</summary>
        /// <param name="level">The desired noise width level.</param>
        /// <returns>Returns an empty string on success or "FAILED".</returns>
        public static string Set_Noise_Width_Level(int level)
        {
            // The width level is encoded like the other two-byte setters, but into different frame
            // positions.
            lock (_lock)
            {
                string result = "";
                byte[] _level = IntToBCD(level);
                // Element 4 goes to frame byte 9 and element 3 to byte 8, matching the positions
                // Get_Noise_Width_Level decodes.
                set_Noise_Width_Level[9] = _level[4];
                set_Noise_Width_Level[8] = _level[3];
                SendData(set_Noise_Width_Level, 0, set_Noise_Width_Level.Length);
                try
                {
                    commandBuffer = GetData(set_Noise_Width_Level, set_Noise_Width_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Success is signalled by the empty string.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }




        /// <summary>Get the AGC of the transceiver.</summary>
        /// <returns>Return "FAST", "MID", "SLOW" or "FAILED"</returns>
        public static string Get_AGC()
        {
            byte[] result = new byte[1];
            // AGC mode is read from reply byte 6 under the lock.
            lock (_lock)
            {
                SendData(get_AGC, 0, get_AGC.Length);
                try
                {
                    commandBuffer = GetData(get_AGC, get_AGC_Response_Length);
                    // After a non-zero first byte, byte 6 is mapped as 0x01 to "FAST", 0x02 to
                    // "MID" and 0x03 to "SLOW"; these codes start at 1, unlike the on/off
                    // settings.
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "FAST";
                    }
                    else if (commandBuffer[6] == 0x02)
                    {
                        return "MID";
                    }
                    else if (commandBuffer[6] == 0x03)
                    {
                        return "SLOW";
                    }
                    // A byte 6 of 0x00, or any value above 0x03, is not a known mode and gives
                    // "FAILED".
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the AGC of the transceiver.</summary>
        /// <param name="agc">Use FAST, MID or SLOW string.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_AGC(string agc)
        {
            // The strings must be exactly "FAST", "MID" or "SLOW", which map to 0x01, 0x02 and
            // 0x03; for example "SLOW" stores 0x03 at byte 6. Anything else returns "FAILED"
            // without sending.
            if (agc == "FAST")
            {
                set_AGC[6] = 0x01;
            }
            else if (agc == "MID")
            {
                set_AGC[6] = 0x02;
            }
            else if (agc == "SLOW")
            {
                set_AGC[6] = 0x03;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_AGC, 0, set_AGC.Length);
                try
                {
                    // Only the first reply byte is checked.
                    commandBuffer = GetData(set_AGC, set_AGC_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // The new AGC mode is not read back.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the AGC time constant of the transceiver.</summary>
        /// <returns>Return the AGC time constant of the transceiver, or 99 on failure.</returns>
        public static int Get_AGC_TC()
        {
            byte[] result = new byte[1];
            // Unlike the string getters, this one returns an int.
            lock (_lock)
            {
                SendData(get_AGC_TC, 0, get_AGC_TC.Length);
                try
                {
                    commandBuffer = GetData(get_AGC_TC, get_AGC_TC_Response_Length);

                    // Because the return type is int, failure is signalled with 99 instead of
                    // "FAILED", and callers must check for 99 before using the value.
                    if (commandBuffer[0] == 0x00)
                    {
                        return 99;
                    }
                    // Only reply byte 6 is decoded, through a one-element array, so the time
                    // constant comes from a single byte, unlike the two-byte level getters.
                    result[0] = commandBuffer[6];
                    return BCDtoInt(result);
                }
                catch (Exception ex)
                {
                    // Any exception during the read or decode also returns 99.
                    return 99;
                }
            }
        }
        /// <summary>Set the ACG time constant of the transceiver.</summary>
        /// <param name="agc">The time constant level.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_AGC_TC(int agc)
        {
            // The time constant is encoded with IntToBCD inside the lock; an exception from that
            // call is not caught.
            lock (_lock)
            {
                byte[] level = IntToBCD(agc);
                // Only element 4 of the encoded array is sent, at frame byte 6, the single byte
                // Get_AGC_TC decodes.
                set_AGC_TC[6] = level[4];
                SendData(set_AGC_TC, 0, set_AGC_TC.Length);
                try
                {
                    commandBuffer = GetData(set_AGC_TC, set_AGC_TC_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // This setter reports "OK" on success, unlike the level setters that
                        // return an empty string.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }


        /// <summary>Get the VFO Volume level of the transceiver.</summary>
        /// <returns>Return the VFO volume level or "FAILED"</returns>
        public static string Get_VFO_Volume(string VFO, int level)
        {

            string result = "";
            byte[] _result = new byte[2];

            // The query always uses the get_VFO_A_Volume frame and its reply length.
            lock (_lock)
            {
                SendData(get_VFO_A_Volume, 0, get_VFO_A_Volume.Length);
                try
                {
                    commandBuffer = GetData(get_VFO_A_Volume, get_VFO_A_Volume_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Reply bytes 6 and 7 are decoded by BCDtoInt and returned as a decimal
                        // string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // A failed read or decode gives "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the VFO Volume level of the transceiver.</summary>
        /// <param name="level">The desired volume level.</param>
        /// <returns>Return an empty string on success or "FAILED"</returns>
        public static string Set_VFO_Volume(string VFO, int level)
        {
            // The level is always written into the set_VFO_A_Volume frame.
            lock (_lock)
            {
                string result = "";
                byte[] _level = IntToBCD(level);
                // Element 4 of the encoded level goes to byte 7 and element 3 to byte 6, the
                // positions Get_VFO_Volume reads.
                set_VFO_A_Volume[7] = _level[4];
                set_VFO_A_Volume[6] = _level[3];
                SendData(set_VFO_A_Volume, 0, set_VFO_A_Volume.Length);
                try
                {
                    commandBuffer = GetData(set_VFO_A_Volume, set_VFO_A_Volume_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // An empty string means the volume command was accepted.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }


        /// <summary>Get the RF Power level of the transceiver.</summary>
        /// <returns>Return the RF power level or "FAILED"</returns>
        public static string Get_RF_Power()
        {
            string result = "";
            byte[] _result = new byte[2];

            // RF power is read as a two-byte level, like the other level getters.
            lock (_lock)
            {
                SendData(get_RF_Power, 0, get_RF_Power.Length);
                try
                {
                    commandBuffer = GetData(get_RF_Power, get_RF_Power_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Bytes 6 and 7 of the reply are decoded by BCDtoInt into the returned
                        // decimal string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Any exception becomes "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the RF Power level of the transceiver.</summary>
        /// <param name="level">The desired RF Power level.</param>
        /// <returns>Return an empty string on success or "FAILED"</returns>
        public static string Set_RF_Power(int level)
        {
            lock (_lock)
            {
                string result = "";
                // The power level goes through IntToBCD with no range check here, and elements 4
                // and 3 fill frame bytes 7 and 6.
                byte[] _level = IntToBCD(level);
                set_RF_Power[7] = _level[4];
                set_RF_Power[6] = _level[3];
                // A fixed count of nine bytes is sent from offset 0 instead of the frame's Length,
                // so any bytes past index 8 in set_RF_Power are not transmitted.
                SendData(set_RF_Power, 0, 9);
                try
                {
                    commandBuffer = GetData(set_RF_Power, set_RF_Power_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Success returns the empty string.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the Transmit Drive Gain level of the transceiver.</summary>
        /// <returns>Return the Transmit Drive Gain level or "FAILED"</returns>
        public static string Get_Drive_Gain()
        {

            string result = "";
            byte[] _result = new byte[2];

            // Drive gain is read as a two-byte level with the same layout as RF power.
            lock (_lock)
            {
                SendData(get_Drive_Gain, 0, get_Drive_Gain.Length);
                try
                {
                    commandBuffer = GetData(get_Drive_Gain, get_Drive_Gain_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Reply bytes 6 and 7 go through BCDtoInt, and the integer is returned as
                        // text.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Failures in the read or decode return "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the Transmit Drive Gain level of the transceiver.</summary>
        /// <param name="level">The desired Transmit Drive Gain level.</param>
        /// <returns>Return an empty string on success or "FAILED"</returns>
        public static string Set_Drive_Gain(int level)
        {
            lock (_lock)
            {
                string result = "";
                // Elements 4 and 3 of the encoded level land in bytes 7 and 6, the positions
                // Get_Drive_Gain reads.
                byte[] _level = IntToBCD(level);
                set_Drive_Gain[7] = _level[4];
                set_Drive_Gain[6] = _level[3];
                // This setter sends the frame's full Length, unlike the RF power, mic gain,
                // monitor, compression and VOX level setters, which send a fixed nine bytes.
                SendData(set_Drive_Gain, 0, set_Drive_Gain.Length);
                try
                {
                    commandBuffer = GetData(set_Drive_Gain, set_Drive_Gain_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // An empty string means success.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the MIC Gain level of the transceiver.</summary>
        /// <returns>Return the Transmit MIC Gain level or "FAILED"</returns>
        public static string Get_Mic_Gain()
        {

            string result = "";
            byte[] _result = new byte[2];

            // Mic gain uses the same two-byte read at reply bytes 6 and 7.
            lock (_lock)
            {
                SendData(get_Mic_Gain, 0, get_Mic_Gain.Length);
                try
                {
                    commandBuffer = GetData(get_Mic_Gain, get_Mic_Gain_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // The two bytes are decoded by BCDtoInt and the integer is returned as a
                        // decimal string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // An exception here gives "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the MIC Gain level of the transceiver.</summary>
        /// <param name="level">The desired MIC Gain level.</param>
        /// <returns>Return an empty string on success or "FAILED"</returns>
        public static string Set_Mic_Gain(int level)
        {
            lock (_lock)
            {
                string result = "";
                // The mic gain is encoded with IntToBCD, and elements 4 and 3 go into bytes 7 and
                // 6 of the frame.
                byte[] _level = IntToBCD(level);
                set_Mic_Gain[7] = _level[4];
                set_Mic_Gain[6] = _level[3];
                // Exactly nine bytes from offset 0 are sent, regardless of the frame's Length.
                SendData(set_Mic_Gain, 0, 9);
                try
                {
                    commandBuffer = GetData(set_Mic_Gain, set_Mic_Gain_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The empty string reports success.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the Monitor level of the transceiver.</summary>
        /// <returns>Return the Monitor level or "FAILED"</returns>
        public static string Get_Monitor_Level()
        {

            string result = "";
            byte[] _result = new byte[2];

            // The monitor level is read as a two-byte value from reply bytes 6 and 7.
            lock (_lock)
            {
                SendData(get_Monitor_Level, 0, get_Monitor_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Monitor_Level, get_Monitor_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // The bytes are handed to BCDtoInt in reply order, and the result is
                        // returned as a decimal string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Read or decode failures give "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the Monitor level of the transceiver.</summary>
        /// <param name="level">The desired Monitor level.</param>
        /// <returns>Return an empty string on success or "FAILED"</returns>
        public static string Set_Monitor_Level(int level)
        {
            lock (_lock)
            {
                string result = "";
                // The level is encoded by IntToBCD, and elements 4 and 3 fill frame bytes 7 and 6.
                byte[] _level = IntToBCD(level);
                set_Monitor_Level[7] = _level[4];
                set_Monitor_Level[6] = _level[3];
                // A fixed nine bytes are sent, as in the RF power and mic gain setters.
                SendData(set_Monitor_Level, 0, 9);
                try
                {
                    commandBuffer = GetData(set_Monitor_Level, set_Monitor_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // Success returns an empty string, not "OK".
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Get the status of monitor on/off of the transceiver</summary>
        /// <returns>Return "OFF", "ON" or "FAILED"</returns>
        public static string Get_Monitor_Status()
        {
            // Monitor on/off is queried separately from the monitor level, with its own frame.
            lock (_lock)
            {
                SendData(get_Monitor_Status, 0, get_Monitor_Status.Length);
                try
                {
                    commandBuffer = GetData(get_Monitor_Status, get_Monitor_Status_Response_Length);
                    // After a non-zero first byte, byte 6 0x00 maps to "OFF" and 0x01 to "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Other byte 6 values give "FAILED".
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Set the status of monitor on/off of the transceiver</summary>
        /// <param name="status">On or off.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_Monitor_Status(string status)
        {
            // Only exact "OFF" or "ON" are accepted, written as 0x00 or 0x01 into byte 6 of
            // set_Monitor_Status.
            if (status == "OFF")
            {
                set_Monitor_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_Monitor_Status[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Monitor_Status, 0, set_Monitor_Status.Length);
                try
                {
                    // Only the first reply byte is checked.
                    commandBuffer = GetData(set_Monitor_Status, set_Monitor_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Acceptance only; the monitor state is not re-read.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the Compression level of the transceiver.</summary>
        /// <returns>Return the Compression level or "FAILED"</returns>
        public static string Get_Compression_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // The compression level is read as two bytes at reply indices 6 and 7.
            lock (_lock)
            {
                SendData(get_Compression_Level, 0, get_Compression_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Compression_Level, get_Compression_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // BCDtoInt turns the two bytes into an integer, which is returned as a
                        // decimal string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Exceptions map to "FAILED".
                    return "FAILED";
                }
            }
        }
        /// <summary>Set the Compression level of the transceiver.</summary>
        /// <param name="level">The desired Compression level.</param>
        /// <returns>Return an empty string on success or "FAILED"</returns>
        public static string Set_Compression_Level(int level)
        {
            lock (_lock)
            {
                string result = "";
                // Elements 4 and 3 of the encoded level go to frame bytes 7 and 6.
                byte[] _level = IntToBCD(level);
                set_Compression_Level[7] = _level[4];
                set_Compression_Level[6] = _level[3];
                // Nine bytes are sent as a fixed count rather than the frame's Length.
                SendData(set_Compression_Level, 0, 9);
                try
                {
                    commandBuffer = GetData(set_Compression_Level, set_Compression_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    // The empty string signals success.
                    return result;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>Get the status of compression on/off of the transceiver</summary>
        /// <returns>Return "OFF", "ON" or "FAILED"</returns>
        public static string Get_Compression_Status()
        {
            // Compression on/off is a separate setting from the compression level and is decoded
            // from byte 6.
            lock (_lock)
            {
                SendData(get_Compression_Status, 0, get_Compression_Status.Length);
                try
                {
                    commandBuffer = GetData(get_Compression_Status, get_Compression_Status_Response_Length);
                    // After a non-zero first byte, 0x00 is "OFF" and 0x01 is "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Values outside 0x00 and 0x01 yield "FAILED".
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Set the status of compression on/off of the transceiver</summary>
        /// <param name="status">On or off.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_Compression_Status(string status)
        {
            // Exact "OFF" or "ON" give 0x00 or 0x01 at byte 6; other strings return "FAILED"
            // without sending.
            if (status == "OFF")
            {
                set_Compression_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_Compression_Status[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_Compression_Status, 0, set_Compression_Status.Length);
                try
                {
                    // The result depends only on the first reply byte.
                    commandBuffer = GetData(set_Compression_Status, set_Compression_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // The compression state is not confirmed by a read-back.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the status of VOX of the transceiver</summary>
        /// <returns>Return "OFF", "ON" or "FAILED"</returns>
        public static string Get_VOX_Status()
        {
            // The VOX on/off query follows the same byte 6 decoding as the other switches.
            lock (_lock)
            {
                SendData(get_VOX_Status, 0, get_VOX_Status.Length);
                try
                {
                    commandBuffer = GetData(get_VOX_Status, get_VOX_Status_Response_Length);
                    // After a non-zero first byte, 0x00 means "OFF" and 0x01 means "ON".
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[6] == 0x00)
                    {
                        return "OFF";
                    }
                    else if (commandBuffer[6] == 0x01)
                    {
                        return "ON";
                    }
                    // Any other byte 6 value gives "FAILED".
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Set the status of vox on/off of the transceiver</summary>
        /// <param name="status">On or off.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_VOX_Status(string status)
        {
            // Only exact "OFF" or "ON" are accepted, stored as 0x00 or 0x01 in byte 6 of
            // set_VOX_Status.
            if (status == "OFF")
            {
                set_VOX_Status[6] = 0x00;
            }
            else if (status == "ON")
            {
                set_VOX_Status[6] = 0x01;
            }
            else return "FAILED";

            lock (_lock)
            {
                SendData(set_VOX_Status, 0, set_VOX_Status.Length);
                try
                {
                    // The reply is checked only at byte 0.
                    commandBuffer = GetData(set_VOX_Status, set_VOX_Status_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // "OK" is returned without reading the VOX state back.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the VOX level of the transceiver.</summary>
        /// <returns>Return the VOX level or "FAILED"</returns>
        public static string Get_VOX_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // The VOX level is read as two bytes at reply indices 6 and 7.
            lock (_lock)
            {
                SendData(get_VOX_Level, 0, get_VOX_Level.Length);
                try
                {
                    commandBuffer = GetData(get_VOX_Level, get_VOX_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // The bytes are passed to BCDtoInt in reply order, and the integer is
                        // returned as text.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Exceptions during the read or decode give "FAILED".
                    return "FAILED";
                }
            }
        }

        /// <summary>Set the VOX level of the transceiver.</summary>
        /// <param name="level">The desired VOX level.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_VOX_Level(int level)
        {
            lock (_lock)
            {
                // Elements 4 and 3 of the IntToBCD result go to frame bytes 7 and 6; there is no
                // range check before encoding.
                byte[] _level = IntToBCD(level);
                set_VOX_Level[7] = _level[4];
                set_VOX_Level[6] = _level[3];
                // Nine bytes are sent as a fixed count.
                SendData(set_VOX_Level, 0, 9);
                try
                {
                    commandBuffer = GetData(set_VOX_Level, set_VOX_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // This level setter returns "OK" on success, whereas most other level
                        // setters in this file return an empty string; callers checking only for
                        // "FAILED" handle both.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the Anti VOX level of the transceiver.</summary>
        /// <returns>Return the Anti VOX level or "FAILED"</returns>
        public static string Get_Anti_VOX_Level()
        {
            string result = "";
            byte[] _result = new byte[2];

            // The anti-VOX level is read from reply bytes 6 and 7, like the VOX level.
            lock (_lock)
            {
                SendData(get_Anti_VOX_Level, 0, get_Anti_VOX_Level.Length);
                try
                {
                    commandBuffer = GetData(get_Anti_VOX_Level, get_Anti_VOX_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // BCDtoInt decodes the two bytes, and the result is returned as a decimal
                        // string.
                        _result[0] = commandBuffer[6];
                        _result[1] = commandBuffer[7];
                        result = Convert.ToString(BCDtoInt(_result));
                        return result;
                    }
                }
                catch (Exception)
                {
                    // Any exception gives "FAILED".
                    return "FAILED";
                }
            }
        }

        /// <summary>Set the Anti VOX level of the transceiver.</summary>
        /// <param name="level">The desired Anti VOX level.</param>
        /// <returns>Return "OK" or "FAILED"</returns>
        public static string Set_Anti_VOX_Level(int level)
        {
            lock (_lock)
            {
                // The level is encoded by IntToBCD inside the lock, and elements 4 and 3 go into
                // bytes 7 and 6.
                byte[] _level = IntToBCD(level);
                set_Anti_VOX_Level[7] = _level[4];
                set_Anti_VOX_Level[6] = _level[3];
                // A fixed nine bytes of the frame are sent.
                SendData(set_Anti_VOX_Level, 0, 9);
                try
                {
                    commandBuffer = GetData(set_Anti_VOX_Level, set_Anti_VOX_Level_Response_Length);
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else
                    {
                        // Like Set_VOX_Level, this returns "OK" rather than an empty string.
                        return "OK";
                    }
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>Get the VOX Voice Dalay of the transceiver.</summary>
        /// <returns>Return "OFF", "SHORT", "MID", "LONG" or "FAILED"</returns>
        public static string Get_VOX_Voice_Delay()
        {
            // result starts as the empty string and is replaced only when byte 8 matches one of
            // four codes, so an unrecognised code returns "" instead of "FAILED".
            string result = "";

            lock (_lock)
            {
                SendData(get_VOX_Voice_Delay, 0, get_VOX_Voice_Delay.Length);
                try
                {
                    commandBuffer = GetData(get_VOX_Voice_Delay, get_VOX_Voice_Delay_Response_Length);
                    // The delay code is at reply byte 8, not 6. It is mapped as 0x00 to "OFF",
                    // 0x01 to "SHORT", 0x02 to "MID" and 0x03 to "LONG", and only after the
                    // first-byte check passes.
                    if (commandBuffer[0] == 0x00)
                    {
                        return "FAILED";
                    }
                    else if (commandBuffer[8] == 0x00)
                    {
                        result = "OFF";
                    }
                    else if (commandBuffer[8] == 0x01)
                    {
                        result = "SHORT";
                    }
                    else if (commandBuffer[8] == 0x02)
                    {
                        result = "MID";
                    }
                    else if (commandBuffer[8] == 0x03)
                    {
                        result = "LONG";
                    }
                    // Returning from inside the lock and try releases the lock as the method
                    // exits.
                    return result;
                }
                catch (Exception)
                {
                    // A reply too short to reach byte 8 throws and is reported as "FAILED".
                    return "FAILED";
                }
            }
        }
    }
}
