/*
 * Each public method here runs one command/reply exchange with the radio over the serial link and
 * turns the reply into a string or string array. The usual path is to take _lock, patch a few
 * bytes of a shared, pre-built command template for the call's arguments, send it with SendData,
 * and read the reply into the shared commandBuffer with GetData. A zero first byte in that reply,
 * or any caught exception, is reported as "FAILED"; otherwise values are decoded from fixed reply
 * offsets. The templates keep whatever bytes an earlier call wrote, and commandBuffer is
 * overwritten by every call, so the lock keeps one exchange from mixing with another.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Linq;


namespace WelveTor
{

    public static partial class IcomBackEnd
    {

        #region Functions

        /// <summary>
        /// Returns "OK" when the reply's first byte is non-zero, and "FAILED" on a zero first byte
        /// or on any exception raised while reading or checking the reply.
        /// </summary>
        public static string Set_SPDIF_Mod_Level(int level)
        {
            lock (_lock)
            {
                // Only two elements of the IntToBCD result are used, so only the part of level
                // held in those two BCD bytes reaches the radio.
                byte[] modLevel = IntToBCD(level);

                // The bytes are placed in reverse order relative to the IntToBCD array, with
                // element 4 at byte 9 and element 3 at byte 8. The frequency setters below use the
                // same reversal.
                set_SPDIF_Mod_Level[9] = modLevel[4];
                set_SPDIF_Mod_Level[8] = modLevel[3];

                // The template is sent as a whole, so bytes that no call patches go out exactly as
                // the template was built.
                SendData(set_SPDIF_Mod_Level, 0, set_SPDIF_Mod_Level.Length);
                try
                {
                    commandBuffer = GetData(set_SPDIF_Mod_Level, set_SPDIF_Mod_Level_Response_Length);
                    // Every exchange in this file treats a zero first byte of the GetData result
                    // as a failed exchange, and the check comes before any fixed offset in the
                    // reply is read.
                    if (commandBuffer[0] == 0)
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
        /// Byte 6 of the reply holds the answer. 0x00 gives "A", 0x01 gives "B", and any other
        /// value gives "FAILED", so callers only ever see these three strings.
        /// </summary>
        public static string Get_Active_VFO()
        {
            lock (_lock)
            {
                SendData(get_Active_VFO, 0, get_Active_VFO.Length);
                try // just in case
                {
                    commandBuffer = GetData(get_Active_VFO, get_Active_VFO_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    byte temp = commandBuffer[6];

                    if (temp == 0x00)
                        return "A";
                    if (temp == 0x01)
                        return "B";
                    else
                        return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends a fixed command with no patched bytes. Here SendData is inside the try, so an
        /// exception while sending also becomes "FAILED".
        /// </summary>
        public static string Select_VFO_A()
        {
            lock (_lock)
            {
                try     //  just in case
                {
                    // Sending and reading use the same template, so GetData is given the command
                    // that matches the reply it expects.
                    SendData(set_VFO_A, 0, set_VFO_A.Length);
                    commandBuffer = GetData(set_VFO_A, set_VFO_A_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    if (commandBuffer[0] == 0)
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
        /// This is the VFO B counterpart of Select_VFO_A. SendData runs before the try here, so
        /// only GetData and the reply check are covered by the catch.
        /// </summary>
        public static string Select_VFO_B()
        {
            lock (_lock)
            {
                SendData(set_VFO_B, 0, set_VFO_B.Length);
                try   // just in case
                {
                    commandBuffer = GetData(set_VFO_B, set_VFO_B_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    if (commandBuffer[0] == 0)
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
        /// Dual watch state is read from byte 6 of the reply. 0x00 gives "OFF", 0x01 gives "ON",
        /// and anything else gives "FAILED".
        /// </summary>
        public static string Get_Dual_Watch()
        {
            lock (_lock)
            {
                SendData(get_Dual_Watch, 0, get_Dual_Watch.Length);
                try
                {
                    commandBuffer = GetData(get_Dual_Watch, get_Dual_Watch_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    byte temp = commandBuffer[6];

                    if (temp == 0x00)
                        return "OFF";
                    if (temp == 0x01)
                        return "ON";
                    else
                        return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// The VFO choice is written into byte 6 of set_Active_VFO before sending. A zero reply
        /// byte returns "FAILED", but a caught exception returns "Failed" in mixed case, so a
        /// case-sensitive check against "FAILED" does not match the exception result.
        /// </summary>
        public static string Set_Active_VFO(string vfo)
        {
            lock (_lock)
            {
                if (icomModel != "IC-7100" || icomModel != "IC-9700")
                {
                    // Only the exact string "A" selects 0x00. Any other value, including "B",
                    // lower-case "a" or null, selects 0x01.
                    if (vfo == "A")
                        set_Active_VFO[6] = 0x00;
                    else
                        set_Active_VFO[6] = 0x01;

                    SendData(set_Active_VFO, 0, set_Active_VFO.Length);
                    try
                    {
                        commandBuffer = GetData(set_Active_VFO, set_Active_VFO_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        return "OK";

                    }
                    catch (Exception ex)
                    {
                        // This mixed-case "Failed" is returned only from the exception path.
                        return "Failed";
                    }
                }
                else
                {
                    if (vfo == "A")
                        set_Active_VFO[6] = 0x00;
                    else
                        set_Active_VFO[6] = 0x01;

                    SendData(set_Active_VFO, 0, set_Active_VFO.Length);
                    try
                    {
                        commandBuffer = GetData(set_Active_VFO, set_Active_VFO_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        return "OK";
                    }
                    catch (Exception ex)
                    {
                        return "Failed";
                    }
                }
            }
        }

        /// <summary>
        /// Any status other than the exact string "OFF" turns dual watch on. As in Set_Active_VFO,
        /// an exception returns "Failed" while a zero reply byte returns "FAILED".
        /// </summary>
        public static string Set_DualWatch(string status)
        {
            lock (_lock)
            {
                // For models other than IC-7600, the on/off value goes into byte 6 as 0x00 or
                // 0x01, and byte 5 is sent as the template holds it.
                if (icomModel != "IC-7600")
                {
                    if (status == "OFF")
                        set_Dual_Watch[6] = 0x00;
                    else
                        set_Dual_Watch[6] = 0x01;

                    SendData(set_Dual_Watch, 0, set_Dual_Watch.Length);
                    try
                    {
                        commandBuffer = GetData(set_Dual_Watch, set_Dual_Watch_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        return "OK";
                    }
                    catch (Exception ex)
                    {
                        return "Failed";
                    }
                }
                else
                {
                    // For IC-7600, on/off is carried in byte 5 as 0xC0 or 0xC1 instead. Byte 6 is
                    // not written on this path, so it keeps whatever the template already holds.
                    if (status == "OFF")
                        set_Dual_Watch[5] = 0xC0;
                    else
                        set_Dual_Watch[5] = 0xC1;

                    SendData(set_Dual_Watch, 0, set_Dual_Watch.Length);
                    try
                    {
                        commandBuffer = GetData(set_Dual_Watch, set_Dual_Watch_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        return "OK";
                    }
                    catch (Exception ex)
                    {
                        return "Failed";
                    }
                }
            }
        }

        /// <summary>
        /// Sends a fixed command with no patched bytes, so repeated calls send identical data.
        /// Exceptions return "Failed" in mixed case.
        /// </summary>
        public static string Set_VFO_Mode()
        {
            lock (_lock)
            {
                SendData(set_VFO_Mode, 0, set_VFO_Mode.Length);
                try
                {
                    commandBuffer = GetData(set_VFO_Mode, set_VFO_Mode_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Sends the fixed memory-mode command and follows the same reply check and return strings
        /// as Set_VFO_Mode.
        /// </summary>
        public static string Set_Memory_Mode()
        {
            lock (_lock)
            {
                SendData(set_Memory_Mode, 0, set_Memory_Mode.Length);
                try
                {
                    commandBuffer = GetData(set_Memory_Mode, set_Memory_Mode_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Returns the VFO frequency as a string of decimal digits with leading zeros removed, or
        /// "FAILED". The exact string "A" selects VFO A and any other value selects VFO B.
        /// </summary>
        public static string GetVfoFrequency(string vfo)
        {
            lock (_lock)
            {
                string frequency = "";

                // The VFO choice is tested twice, once here for sending and once in the try for
                // reading. Both tests must pick the same template so GetData is matched to the
                // command that was sent.
                if (vfo == "A")
                    SendData(get_VFO_A_Frequency, 0, get_VFO_A_Frequency.Length);
                else
                    SendData(get_VFO_B_Frequency, 0, get_VFO_B_Frequency.Length);

                try             // just in case
                {
                    if (vfo == "A")
                        commandBuffer = GetData(get_VFO_A_Frequency, get_VFO_A_Frequency_Response_Length);
                    else
                        commandBuffer = GetData(get_VFO_B_Frequency, get_VFO_B_Frequency_Response_Length);

                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    // BitConverter.ToString writes each byte as two hex characters joined by '-',
                    // so byte n starts at character 3n.
                    string replyHex = BitConverter.ToString(commandBuffer);
                    // Starting at character 18 (byte 6) and taking 14 characters covers five
                    // bytes, 6 through 10, as "b6-b7-b8-b9-b10". A reply shorter than 11 bytes
                    // makes Substring throw, which the catch reports as "FAILED".
                    replyHex = replyHex.Substring(18, 14);

                    // The five byte pairs are joined from last to first, so byte 10 supplies the
                    // leading digits. For example, bytes 00 50 07 14 00 give "00-50-07-14-00",
                    // which is rejoined as "0014075000". Because the hex text of a BCD byte reads
                    // as its two decimal digits, no numeric conversion is needed.
                    frequency = replyHex.Substring(12, 2) + replyHex.Substring(9, 2) + replyHex.Substring(6, 2) + replyHex.Substring(3, 2) + replyHex.Substring(0, 2);
                    // Continuing the example, "0014075000" becomes "14075000". If every digit is
                    // zero, trimming leaves an empty string rather than "0".
                    frequency = frequency.TrimStart(new char[] { '0' });     // lose leading 00's - set in Format Frequency

                    return frequency;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Returns "OK" or "FAILED". Convert.ToInt32 throws on non-numeric text or values outside
        /// the Int32 range, and the outer catch turns that into "FAILED" before anything is sent. A
        /// null string converts to 0.
        /// </summary>
        public static string SetVFOAFrequency(string frequency)
        {
            lock (_lock)
            {
                // The outer try covers only the conversion and encoding steps. The inner try
                // covers the serial exchange.
                try         // ensure only valid strings
                {
                    byte[] bfrequency = new byte[5];

                    // Int32 tops out at 2,147,483,647, which bounds the frequencies this method
                    // can express.
                    int numericFrequency = Convert.ToInt32(frequency);

                    // IntToBCD replaces the five-byte array allocated above, and only elements 0
                    // to 4 of its result are used.
                    bfrequency = IntToBCD(numericFrequency);

                    // The copy is reversed, so element 4 lands in byte 6 and element 0 in byte 10.
                    // This matches the order in which GetVfoFrequency reassembles bytes 6 to 10
                    // when reading a frequency.
                    set_VFO_A_Frequency[6] = bfrequency[4];
                    set_VFO_A_Frequency[7] = bfrequency[3];
                    set_VFO_A_Frequency[8] = bfrequency[2];
                    set_VFO_A_Frequency[9] = bfrequency[1];
                    set_VFO_A_Frequency[10] = bfrequency[0];

                    try
                    {
                        // The patched template stays in the shared array after this call, so a
                        // later send without patching would repeat this frequency.
                        SendData(set_VFO_A_Frequency, 0, set_VFO_A_Frequency.Length);

                        commandBuffer = GetData(set_VFO_A_Frequency, set_VFO_A_Frequency_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        return "OK";
                    }
                    catch (Exception ex)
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
        /// Sets VFO A and, when trackingOn is set, moves VFO B by the same amount that VFO A moved
        /// since previousA. With mode "POS" B moves in the same direction as A, and with any other
        /// mode it moves the opposite way. For example, A = 14075000, previousA = 14074000, B =
        /// 435000000 and POS give B = 435001000. With another mode, B becomes 434999000.
        /// </summary>
        public static string SetVFOATracking(string frequencyA, string frequencyB, string previousA, string mode)
        {
            lock (_lock)
            {

                #region tracking

                // All three frequency strings are converted inside this try before anything is
                // sent. A bad B or previous value therefore fails the whole call, and neither VFO
                // is changed.
                try         // ensure only valid strings
                {
                    byte[] bfrequency = new byte[5];

                    int numericFrequency = Convert.ToInt32(frequencyA);

                    bfrequency = IntToBCD(numericFrequency);

                    set_VFO_A_Frequency[6] = bfrequency[4];
                    set_VFO_A_Frequency[7] = bfrequency[3];
                    set_VFO_A_Frequency[8] = bfrequency[2];
                    set_VFO_A_Frequency[9] = bfrequency[1];
                    set_VFO_A_Frequency[10] = bfrequency[0];



                    // These two values are used only to compute the new VFO B frequency and are
                    // not sent directly.
                    int intFreqB = Convert.ToInt32(frequencyB);
                    int intAPrevious = Convert.ToInt32(previousA);

                    // The offset is computed in int arithmetic and only then stored as a double.
                    double intNewBFrequency;

                    // The change in A is numericFrequency minus intAPrevious. If A did not move, B
                    // is left at frequencyB.
                    if (mode == "POS")
                        intNewBFrequency = (intFreqB + (numericFrequency - intAPrevious));
                    else
                        intNewBFrequency = (intFreqB - (numericFrequency - intAPrevious));

                    // For whole-number values in the Int32 range, Convert.ToString on the double
                    // gives plain digits, which SetVFOBFrequency can convert back with
                    // Convert.ToInt32.
                    string newBFrequency = Convert.ToString(intNewBFrequency);

                    try
                    {
                        SendData(set_VFO_A_Frequency, 0, set_VFO_A_Frequency.Length);

                        commandBuffer = GetData(set_VFO_A_Frequency, set_VFO_A_Frequency_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        // SetVFOBFrequency takes _lock again. C# locks can be re-entered by the
                        // thread that holds them, so this nested call does not block. Its result
                        // is not checked, and it overwrites commandBuffer.
                        if (trackingOn)
                        {
                            SetVFOBFrequency(newBFrequency);
                        }

                        // "OK" here reflects only the VFO A reply, whether or not tracking also
                        // updated VFO B.
                        return "OK";
                    }
                    catch (Exception ex)
                    {
                        return "FAILED";
                    }
                    #endregion
                }
                catch
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// This is the same flow as SetVFOATracking but has no mode parameter. The change in VFO A
        /// is always added to VFO B.
        /// </summary>
        public static string SetVFOATrackingSatellite(string frequencyA, string frequencyB, string previousA)
        {
            lock (_lock)
            {

                #region tracking

                try         // ensure only valid strings
                {
                    byte[] bfrequency = new byte[5];

                    int numericFrequency = Convert.ToInt32(frequencyA);

                    bfrequency = IntToBCD(numericFrequency);

                    set_VFO_A_Frequency[6] = bfrequency[4];
                    set_VFO_A_Frequency[7] = bfrequency[3];
                    set_VFO_A_Frequency[8] = bfrequency[2];
                    set_VFO_A_Frequency[9] = bfrequency[1];
                    set_VFO_A_Frequency[10] = bfrequency[0];



                    int intFreqB = Convert.ToInt32(frequencyB);
                    int intAPrevious = Convert.ToInt32(previousA);

                    // Unlike SetVFOATracking, the new B value is kept as an int, so
                    // Convert.ToString gives its decimal digits directly.
                    int intNewBFrequency;

                    // For example, A = 145900000, previousA = 145899000 and B = 435800000 give
                    // 435801000.
                    intNewBFrequency = (intFreqB + (numericFrequency - intAPrevious));

                    string newBFrequency = Convert.ToString(intNewBFrequency);

                    try
                    {
                        SendData(set_VFO_A_Frequency, 0, set_VFO_A_Frequency.Length);

                        commandBuffer = GetData(set_VFO_A_Frequency, set_VFO_A_Frequency_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        if (trackingOn)
                        {
                            // This runs only when trackingOn is set, under the lock this method
                            // already holds, and its result is ignored.
                            SetVFOBFrequency(newBFrequency);
                        }

                        return "OK";
                    }
                    catch (Exception ex)
                    {
                        return "FAILED";
                    }
                    #endregion
                }
                catch
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// This mirrors SetVFOAFrequency for VFO B and is also the path the tracking methods use to
        /// move VFO B. A conversion failure returns "FAILED" before sending.
        /// </summary>
        public static string SetVFOBFrequency(string frequency)
        {
            lock (_lock)
            {
                try         // ensure only valid strings
                {
                    byte[] bfrequency = new byte[5];

                    // The same Int32 bound and null-to-zero conversion as SetVFOAFrequency apply
                    // here.
                    int numericFrequency = Convert.ToInt32(frequency);

                    bfrequency = IntToBCD(numericFrequency);

                    // The same reversed copy as for VFO A puts IntToBCD element 4 in byte 6 and
                    // element 0 in byte 10.
                    set_VFO_B_Frequency[6] = bfrequency[4];
                    set_VFO_B_Frequency[7] = bfrequency[3];
                    set_VFO_B_Frequency[8] = bfrequency[2];
                    set_VFO_B_Frequency[9] = bfrequency[1];
                    set_VFO_B_Frequency[10] = bfrequency[0];

                    try   // just in case
                    {
                        SendData(set_VFO_B_Frequency, 0, set_VFO_B_Frequency.Length);

                        commandBuffer = GetData(set_VFO_B_Frequency, set_VFO_B_Frequency_Response_Length);
                        if (commandBuffer[0] == 0)
                            return "FAILED";

                        return "OK";
                    }
                    catch (Exception ex)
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
        /// Uses the same reply layout and decoding as GetVfoFrequency: bytes 6 to 10, read from
        /// last to first, with leading zeros trimmed.
        /// </summary>
        public static string Get_Transmit_Frequency()
        {
            lock (_lock)
            {

                string frequency = "";
                SendData(get_Transmit_Frequency, 0, get_Transmit_Frequency.Length);
                try                 // just in case
                {
                    commandBuffer = GetData(get_Transmit_Frequency, get_Transmit_Frequency_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string replyHex = BitConverter.ToString(commandBuffer);
                    // The start is character 18 (byte 6) and the length is 14 characters (five
                    // bytes with four separators).
                    replyHex = replyHex.Substring(18, 14);
                    // For example, bytes 00 00 14 44 00 give "0044140000" here and "44140000"
                    // after trimming.
                    frequency = replyHex.Substring(12, 2) + replyHex.Substring(9, 2) + replyHex.Substring(6, 2) + replyHex.Substring(3, 2) + replyHex.Substring(0, 2);
                    frequency = frequency.TrimStart(new char[] { '0' });     // lose leading 00's - set in Format Frequency
                    return frequency;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>
        /// Byte 6 of the reply gives "RX" for 0x00 and "TX" for 0x01. Any other value, or a zero
        /// first byte, gives "FAILED".
        /// </summary>
        public static string Get_Power_On()
        {
            lock (_lock)
            {
                SendData(get_Power_On, 0, get_Power_On.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_Power_On, get_Power_On_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    if (commandBuffer[6] == 0x00)
                        return "RX";
                    if (commandBuffer[6] == 0x01)
                        return "TX";
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// when PowerOn is false, just sets Power Off - no return ("OFF");
        /// when it's True, ON is set, and we wait for a returned value
        /// 
        /// ...this is used for Program Startup, without taking the power off !!
        /// </summary>
        /// <param name="command"></param>
        /// <returns></returns>
        public static string Set_Power_On(string command)
        {
            // The lock is held through the six-second sleep below, so every other method in this
            // file waits at least that long while a power-on is in progress.
            lock (_lock)
            {
                // Only the exact strings "ON" and "OFF" are accepted. Anything else returns
                // "FAILED" without sending.
                if (command == "ON")
                {
                    set_Power_On[5] = 0x01;
                    // PowerOn will take a while to get back a reply
                }
                else
                    if (command == "OFF")
                {
                    // Byte 5 carries the power state. The OFF path sends and returns at once,
                    // without calling GetData.
                    set_Power_On[5] = 0x00;
                    SendData(set_Power_On, 0, set_Power_On.Length);
                    return "OFF";   // POwer is turned off, there will be no response
                }
                else
                {
                    return "FAILED";
                }

                // This point is reached only on the "ON" path, with byte 5 already set to 0x01.
                SendData(set_Power_On, 0, set_Power_On.Length);

                // The reply is read only after the delay, so GetData runs once the radio has had
                // time to respond.
                System.Threading.Thread.Sleep(6000);            // wait for Power to sort itself out

                try             // just in case
                {
                    // "OK" depends only on a non-zero first byte in the reply, not on its content.
                    commandBuffer = GetData(set_Power_On, set_Power_On_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Power On - take rig from standby (off) to on
        /// ...allow for various baud rates, 
        /// need to repeat FE 39.....x255 (0xFE) on 115kB
        /// No datalen is returned for a good on - we need to use
        /// Get_PowerOn, which does return something for a good value
        /// </summary>
        public static string PowerOn(int baudrate)                     // quite alot of bytes needed to switch from Automatic to Manual there's no flow on!
        {
            // The wake-up preamble depends on both baud rate and model. At 115200 baud, models
            // other than IC-7100 and IC-7800 get 180 separate one-byte 0xFE sends. IC-7100 and
            // IC-7800 get a single 25-byte block of 0xFE at any baud rate. Every other combination
            // gets no preamble. This method does not take _lock, so the preamble is sent outside
            // it.
            if ((baudrate == 115200) && icomModel != "IC-7100" && icomModel != "IC-7800")
            {
                byte[] standbyWakeupBuffer = new byte[1];
                standbyWakeupBuffer[0] = 0xFE;

                // Each iteration is its own SendData call, which writes one 0xFE byte.
                for (int i = 0; i < 180; i++)
                    SendData(standbyWakeupBuffer, 0, 1);
            }
            else
                if (icomModel == "IC-7100" || icomModel == "IC-7800")
            {
                // Every element of this buffer is 0xFE, and it is sent in one call.
                byte[] standbyWakeupBufferIC7100 = new byte[25] { 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE,
        0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE,
        0xFE, 0xFE, 0xFE, 0xFE, 0xFE };

                standbyWakeupBufferIC7100[0] = 0xFE;

                SendData(standbyWakeupBufferIC7100, 0, 25);
            }

            // Set_Power_On takes the lock, sends ON and sleeps for six seconds before reading. Its
            // result string is discarded here.
            Set_Power_On("ON");           // the ON repetition above takes the rig from standby to ON, without it, it stays on standby widout repercussions

            // "OK" is returned whatever Set_Power_On reported.
            return "OK";            // no bytes are returned, as if there was no command
        }

        /// <summary>
        /// Unlike most readers here, this one reads byte 8 of the reply, the same offset that
        /// Set_Transceive_Status writes in its template. 0x00 gives "OFF", 0x01 gives "ON", and
        /// anything else gives "FAILED".
        /// </summary>
        public static string Get_Transceive_Status()
        {
            lock (_lock)
            {
                SendData(get_Transceive_Status, 0, get_Transceive_Status.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_Transceive_Status, get_Transceive_Status_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    if (commandBuffer[8] == 0x00)
                        return "OFF";
                    if (commandBuffer[8] == 0x01)
                        return "ON";
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Only the exact strings "ON" and "OFF" are accepted, and anything else returns "FAILED"
        /// before the lock is taken or anything is sent.
        /// </summary>
        public static string Set_Transceive_Status(string status)
        {
            // Byte 8 is written here, before the lock is entered, unlike most setters in this
            // file.
            if (status == "ON")
                set_Transceive_Status[8] = 0x01;
            else
            if (status == "OFF")
                set_Transceive_Status[8] = 0x00;
            else
                return "FAILED";

            // Once the lock is held, this follows the same send, read and first-byte check as the
            // other setters.
            lock (_lock)
            {
                SendData(set_Transceive_Status, 0, set_Transceive_Status.Length);

                try             // just in case
                {
                    commandBuffer = GetData(set_Transceive_Status, set_Transceive_Status_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Decodes byte 6 of the reply the same way as Get_Power_On, but uses the
        /// transceiver-status template.
        /// </summary>
        public static string Get_Transceiver_Status()
        {
            lock (_lock)
            {
                SendData(get_Transceiver_Status, 0, get_Transceiver_Status.Length);
                try                 // just in case
                {
                    commandBuffer = GetData(get_Transceiver_Status, get_Transceiver_Status_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    if (commandBuffer[6] == 0x00)
                        return "RX";
                    if (commandBuffer[6] == 0x01)
                        return "TX";
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// "RX" writes 0x00 and "TX" writes 0x01 into byte 6. Any other string returns "FAILED"
        /// without sending.
        /// </summary>
        public static string Set_Transceiver_Status(string status)
        {
            lock (_lock)
            {
                if (status == "RX")
                {
                    set_Transceiver_Status[6] = 0x00;
                }
                else
                    if (status == "TX")
                {
                    set_Transceiver_Status[6] = 0x01;
                }
                else
                    return "FAILED";

                // After the return above, only a validated RX or TX command reaches this send.
                SendData(set_Transceiver_Status, 0, set_Transceiver_Status.Length);

                try                 // just in case
                {
                    commandBuffer = GetData(set_Transceiver_Status, set_Transceiver_Status_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Returns the reading as four hex characters taken from reply bytes 6 and 7, with leading
        /// zeros kept, or "FAILED". The request is always built from get_S_Meter_VFO_A.
        /// </summary>
        public static string GetSMeter(string vfo)
        {
            lock (_lock)
            {
                string sMeter = "";
                // The meter readers below share this pattern and differ only in the template and
                // reply length they use.
                SendData(get_S_Meter_VFO_A, 0, get_S_Meter_VFO_A.Length);
                try
                {
                    commandBuffer = GetData(get_S_Meter_VFO_A, get_S_Meter_VFO_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string data = BitConverter.ToString(commandBuffer);
                    // Starting at character 18 (byte 6) and taking five characters gives "b6-b7".
                    sMeter = data.Substring(18, 5);
                    // The two byte pairs are joined without the separator. For example, bytes 01
                    // and 28 give "01-28" and then "0128".
                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 

                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Decodes the reply like GetSMeter, from bytes 6 and 7 joined as four hex characters, but
        /// uses the get_PO_Meter_Reading template.
        /// </summary>
        public static string Get_PO_Meter_Reading()
        {
            lock (_lock)
            {
                string sMeter = "";
                SendData(get_PO_Meter_Reading, 0, get_PO_Meter_Reading.Length);
                try
                {
                    commandBuffer = GetData(get_PO_Meter_Reading, get_PO_Meter_Reading_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string data = BitConverter.ToString(commandBuffer);
                    // A reply shorter than eight bytes makes Substring throw, which the catch
                    // reports as "FAILED".
                    sMeter = data.Substring(18, 5);

                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 

                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends the SWR meter template and returns bytes 6 and 7 of the reply as four characters,
        /// such as "0045" for bytes 00 and 45.
        /// </summary>
        public static string Get_SWR_Meter_Reading()
        {
            lock (_lock)
            {
                string sMeter = "";
                SendData(get_SWR_Meter_Reading, 0, get_SWR_Meter_Reading.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_SWR_Meter_Reading, get_SWR_Meter_Reading_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";
                    string data = BitConverter.ToString(commandBuffer);

                    // The same five-character slice as the other meter readers is taken, covering
                    // bytes 6 and 7 and the '-' between them.
                    sMeter = data.Substring(18, 5);

                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 

                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends the ALC meter template. The decoding is the same as GetSMeter, and a zero first
        /// byte or any exception gives "FAILED".
        /// </summary>
        public static string Get_ALC_Meter_Reading()
        {
            lock (_lock)
            {
                string sMeter = "";
                SendData(get_ALC_Meter_Reading, 0, get_ALC_Meter_Reading.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_ALC_Meter_Reading, get_ALC_Meter_Reading_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string data = BitConverter.ToString(commandBuffer);
                    sMeter = data.Substring(18, 5);

                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 

                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        /// <summary>
        /// Sends the compression meter template and returns the same four-character form taken from
        /// reply bytes 6 and 7.
        /// </summary>
        public static string Get_Comp_Meter_Reading()
        {
            lock (_lock)
            {
                string sMeter = "";
                SendData(get_Comp_Meter_Reading, 0, get_Comp_Meter_Reading.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_Comp_Meter_Reading, get_Comp_Meter_Reading_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string data = BitConverter.ToString(commandBuffer);
                    sMeter = data.Substring(18, 5);

                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 
                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends the VDD meter template. The raw BCD/hex text of bytes 6 and 7 is returned without
        /// conversion to a voltage.
        /// </summary>
        public static string Get_VDD_Meter_Reading()
        {
            lock (_lock)
            {
                string sMeter = "";
                SendData(get_VDD_Meter_Reading, 0, get_VDD_Meter_Reading.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_VDD_Meter_Reading, get_VDD_Meter_Reading_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string data = BitConverter.ToString(commandBuffer);
                    sMeter = data.Substring(18, 5);

                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 
                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Sends the ID meter template, decodes the reply like the other meter readers, and returns
        /// the two bytes as text.
        /// </summary>
        public static string Get_ID_Meter_Reading()
        {
            lock (_lock)
            {
                string sMeter = "";
                SendData(get_ID_Meter_Reading, 0, get_ID_Meter_Reading.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_ID_Meter_Reading, get_ID_Meter_Reading_ResponseLength);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    string data = BitConverter.ToString(commandBuffer);
                    sMeter = data.Substring(18, 5);

                    sMeter = sMeter.Substring(0, 2) + sMeter.Substring(3, 2);       // take off the ';' 
                    return sMeter;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// called with VFO A, or VFO B
        /// </summary>
        /// <returns></returns>
        public static string[] Get_Mode_Filter(string vfo)
        {
            // Returns a three-element array holding the mode name, the data-mode byte and the
            // filter byte, the last two as two-character hex strings. On failure only element 0 is
            // set, to "FAILED", and elements 1 and 2 stay null.
            lock (_lock)
            {
                string returnString = "";
                // Callers should check element 0 for "FAILED" before reading elements 1 and 2.
                string[] returnFilter = new string[3];       // number of parameters returned

                // Byte 5 selects the VFO. The exact string "A" gives 0x00 and any other value
                // gives 0x01.
                if (vfo == "A")
                    get_Mode_Filter[5] = 0x00;
                else
                    get_Mode_Filter[5] = 0x01;

                SendData(get_Mode_Filter, 0, get_Mode_Filter.Length);

                try             // just in case
                {
                    commandBuffer = GetData(get_Mode_Filter, get_Mode_Filter_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        returnFilter[0] = "FAILED";
                        return returnFilter;
                    }

                    string data = BitConverter.ToString(commandBuffer);
                    // Starting at character 18 and taking eight characters covers bytes 6, 7 and 8
                    // as "mm-dd-ff".
                    data = data.Substring(18, 8);       // that's 7 bytes:06:15:02:00:97:00;

                    // These are the positions of bytes 6, 7 and 8 within that slice, at offsets 0,
                    // 3 and 6.
                    string mode = data.Substring(0, 2);
                    string data_mode = data.Substring(3, 2);
                    string filter = data.Substring(6, 2);

                    // The switch compares hex text, so byte 0x11 reads as "11" and maps to S-AM. A
                    // code not listed leaves returnString empty, so element 0 becomes "" rather
                    // than "FAILED". For example, bytes 03 00 01 return {"CW", "00", "01"}.
                    switch (mode)
                    {
                        case "00":
                            returnString = "LSB";
                            break;
                        case "01":
                            returnString = "USB";
                            break;
                        case "02":
                            returnString = "AM";
                            break;
                        case "03":
                            returnString = "CW";
                            break;
                        case "04":
                            returnString = "RTTY";
                            break;
                        case "05":
                            returnString = "FM";
                            break;
                        case "06":
                            returnString = "WFM";
                            break;
                        case "07":
                            returnString = "CW-R";
                            break;
                        case "08":
                            returnString = "RTTY-R";
                            break;
                        case "11":
                            returnString = "S-AM";
                            break;
                        case "12":
                            returnString = "PSK";
                            break;
                        case "13":
                            returnString = "PSK-R";
                            break;
                        case "17":
                            returnString = "DV";
                            break;
                        case "22":
                            returnString = "DD";
                            break;
                    }
                    // Trim has no effect on these fixed two-character slices or on the listed mode
                    // names.
                    returnFilter[0] = returnString.Trim();
                    returnFilter[1] = data_mode.Trim();
                    returnFilter[2] = filter.Trim();
                    return returnFilter;
                }
                catch (Exception ex)
                {
                    returnFilter[0] = "FAILED";
                    return returnFilter;
                }
            }
        }

        /// <summary>
        /// sets the desired Mode 
        /// - this is followed by a Get_Mode to ensure rig got the message
        /// - SSB / AM / FM always Filter 02  - but leave nominal selection for user                                
        ///   so rigs of different ages can cope with new SSB filter ranges   
        /// </summary>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static string Set_Mode_Filter(string vfo, string mode, string data, string filter)
        {

            // Writes the VFO into byte 5, the mode into byte 6, the data setting into byte 7 and
            // the filter into byte 8, then sends. The mode table is the inverse of the one in
            // Get_Mode_Filter, so a name read there can be passed back here.
            lock (_lock)
            {
                byte[] bytearray = new byte[1];

                #region mode_data_filter

                //  set  data and caller's filter - to use later

                if (vfo == "A")
                    set_Mode_Filter[5] = 0x00;
                else
                    set_Mode_Filter[5] = 0x01;

                // A mode string not listed here leaves byte 6 at whatever value an earlier call
                // wrote into the shared template.
                switch (mode)
                {
                    case "LSB":
                        set_Mode_Filter[6] = 0x00;
                        break;
                    case "USB":
                        set_Mode_Filter[6] = 0x01;
                        break;
                    case "AM":
                        set_Mode_Filter[6] = 0x02;
                        break;
                    case "CW":
                        set_Mode_Filter[6] = 0x03;
                        break;
                    case "RTTY":
                        set_Mode_Filter[6] = 0x04;
                        break;
                    case "FM":
                        set_Mode_Filter[6] = 0x05;
                        break;
                    case "WFM":
                        set_Mode_Filter[6] = 0x06;
                        break;
                    case "CW-R":
                        set_Mode_Filter[6] = 0x07;
                        break;
                    case "RTTY-R":
                        set_Mode_Filter[6] = 0x08;
                        break;
                    case "S-AM":
                        set_Mode_Filter[6] = 0x11;
                        break;
                    case "PSK":
                        set_Mode_Filter[6] = 0x12;
                        break;
                    case "PSK-R":
                        set_Mode_Filter[6] = 0x13;
                        break;
                    case "DV":
                        set_Mode_Filter[6] = 0x17;
                        break;
                    case "DD":
                        set_Mode_Filter[6] = 0x22;
                        break;
                }

                // The same applies to data: a value other than "00" to "03" keeps the previous
                // byte 7.
                switch (data)
                {
                    case "00":                      // only for IC-7600, as filter00 is fixed, or IC-9700 which needs 3rd filter setting ?
                        set_Mode_Filter[7] = 0x00;
                        break;
                    case "01":
                        set_Mode_Filter[7] = 0x01;
                        break;
                    case "02":
                        set_Mode_Filter[7] = 0x02;
                        break;
                    case "03":
                        set_Mode_Filter[7] = 0x03;
                        break;
                }
                // Unlike mode and data, the filter always gets a value, because unlisted strings
                // fall through to default.
                switch (filter)
                {
                    case "01":
                        set_Mode_Filter[8] = 0x01;
                        break;
                    case "02":
                        set_Mode_Filter[8] = 0x02;
                        break;
                    case "03":
                        set_Mode_Filter[8] = 0x03;
                        break;
                    // The default also catches null and "00", so any filter other than "01", "02"
                    // or "03" is sent as 0x00.
                    default:
                        set_Mode_Filter[8] = 0x00;      // For IC-7600 which doesn't have a 3rd filter !
                        break;
                }

                #endregion

                // The try also covers SendData, so a send exception returns "FAILED" as well.
                try             // just in case
                {
                    SendData(set_Mode_Filter, 0, set_Mode_Filter.Length);
                    commandBuffer = GetData(set_Mode_Filter, set_Mode_Filter_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Gets the set Datamode filter
        /// </summary>
        /// <returns></returns>
        public static string[] Get_Data_Mode_Filter()
        {
            // Returns a three-element array. Element 0 is "OK" or "FAILED", element 1 comes from
            // reply byte 6 and element 2 from byte 7. Each byte maps 0 to "OFF" and 1 to 3 to
            // "01"–"03", and any other value leaves its element null.
            lock (_lock)
            {
                string returnString = "";
                string[] returnFilter = new string[3];       // number of parameters returned

                SendData(get_Data_Mode_Filter, 0, get_Data_Mode_Filter.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_Data_Mode_Filter, get_Data_Mode_Filter_Response_Length);
                    // Unlike the other readers, a zero first byte does not return early. Bytes 6
                    // and 7 are still decoded, so elements 1 and 2 may carry values even when
                    // element 0 is "FAILED".
                    if (commandBuffer[0] == 0)
                        returnFilter[0] = "FAILED";
                    else
                        returnFilter[0] = "OK";

                    // For example, bytes 6 and 7 of 01 and 02 give {"OK", "01", "02"}.
                    if (commandBuffer[6] == 0)
                        returnFilter[1] = "OFF";
                    else
                        if (commandBuffer[6] == 1)
                        returnFilter[1] = "01";
                    else
                            if (commandBuffer[6] == 2)
                        returnFilter[1] = "02";
                    else
                                if (commandBuffer[6] == 3)
                        returnFilter[1] = "03";

                    // Byte 7 is mapped with the same table as byte 6.
                    if (commandBuffer[7] == 0)
                        returnFilter[2] = "OFF";
                    else
                        if (commandBuffer[7] == 1)
                        returnFilter[2] = "01";
                    else
                            if (commandBuffer[7] == 2)
                        returnFilter[2] = "02";
                    else
                                if (commandBuffer[7] == 3)
                        returnFilter[2] = "03";

                    return returnFilter;

                }
                catch (Exception ex)
                {
                    returnFilter[0] = "FAILED";
                    return returnFilter;
                }
            }
        }

        /// <summary>
        /// sets the desired Datamode (0, 1 or 2) and filter 
        /// - this is followed by a Get_Mode to insure the message is read 
        /// - IC-9700 extends data mode 0 filters to 3 (01)
        /// </summary>
        /// <returns></returns>
        public static string Set_Data_Mode_Filter(string data, string filter)
        {
            // Data "00" to "03" sets byte 6, and filter "OFF" or "01" to "03" sets byte 7. Strings
            // outside these sets leave that byte at whatever value an earlier call put in the
            // shared template.
            lock (_lock)
            {
                // Get_Data_Mode_Filter reports a zero data byte as "OFF", but this switch accepts
                // "00" for that value, so its output cannot be passed back here unchanged.
                switch (data)
                {
                    case "00":
                        set_Data_Mode_Filter[6] = 0x00;
                        break;
                    case "01":
                        set_Data_Mode_Filter[6] = 0x01;
                        break;
                    case "02":
                        set_Data_Mode_Filter[6] = 0x02;
                        break;
                    case "03":
                        set_Data_Mode_Filter[6] = 0x03;
                        break;
                }
                // The filter accepts "OFF" for 0x00.
                switch (filter)
                {
                    case "OFF":
                        set_Data_Mode_Filter[7] = 0x00;
                        break;
                    case "01":
                        set_Data_Mode_Filter[7] = 0x01;
                        break;
                    case "02":
                        set_Data_Mode_Filter[7] = 0x02;
                        break;
                    case "03":
                        set_Data_Mode_Filter[7] = 0x03;
                        break;
                }

                try             // just in case
                {
                    SendData(set_Data_Mode_Filter, 0, set_Data_Mode_Filter.Length);
                    commandBuffer = GetData(set_Data_Mode_Filter, set_Data_Mode_Filter_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// - actual antenna selection is independent of receiver selection
        /// - receive is Main only (in diversity), can't select how it's used
        /// - TX  is used regardless of what you set here, caller has to tidy up
        /// - as it's independent of what's displayed under mouser right-click
        /// </summary>
        /// <returns></returns>
        public static string[] Get_Antenna()
        {
            // Returns a two-element array holding the antenna number and the RX setting. On
            // failure only element 0 is set, to "FAILED".
            byte temp3 = 0;
            string[] antennaString = new string[2];              // to pass back as a return array

            lock (_lock)
            {

                SendData(get_Antenna, 0, get_Antenna.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_Antenna, get_Antenna_Response_Length);
                    if (commandBuffer[0] == 0)
                    {
                        antennaString[0] = "FAILED";
                        return antennaString;
                    }

                    // Byte 5 holds the antenna: 0x00 to 0x02 give "1" to "3", and any other value
                    // gives "4".
                    temp3 = commandBuffer[5];
                    if (temp3 == 0x00)
                        antennaString[0] = "1";
                    else
                        if (temp3 == 0x01)
                        antennaString[0] = "2";
                    else
                            if (temp3 == 0x02)
                        antennaString[0] = "3";
                    else
                        antennaString[0] = "4";

                    // Byte 6 holds the RX setting: zero gives "OFF" and any non-zero value gives
                    // "ON".
                    temp3 = commandBuffer[6];
                    if (temp3 == 0x00)
                        antennaString[1] = "OFF";
                    else
                        antennaString[1] = "ON";

                    return antennaString;
                }
                catch (Exception ex)
                {
                    antennaString[0] = "FAILED";
                    return antennaString;
                }
            }
        }

        /// <summary>
        /// The template is patched before the lock is taken. An antenna string other than "1" to
        /// "4" leaves byte 5 at its previous value, and any rx value other than the exact string
        /// "OFF" sends 0x01.
        /// </summary>
        public static string Set_Antenna(string antenna, string rx)
        {
            // These values are the inverse of the Get_Antenna mapping, with "1" giving 0x00 up to
            // "4" giving 0x03.
            if (antenna == "1")
                set_Antenna[5] = 0x00;
            else
                if (antenna == "2")
                set_Antenna[5] = 0x01;
            else
                    if (antenna == "3")
                set_Antenna[5] = 0x02;
            else
                        if (antenna == "4")
                set_Antenna[5] = 0x03;

            // Byte 6 carries the RX setting read back by Get_Antenna.
            if (rx == "OFF")
                set_Antenna[6] = 0x00;
            else
                set_Antenna[6] = 0x01;

            lock (_lock)
            {
                SendData(set_Antenna, 0, set_Antenna.Length);

                try             // just in case
                {
                    commandBuffer = GetData(set_Antenna, set_Antenna_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// 
        /// ...status is coded into get_RX_Antenna[18]
        /// 
        /// </summary>
        /// <returns></returns>
        public static string Get_RX_Antenna(string antenna)
        {
            // Returns "ON" or "OFF" from reply byte 18, or "FAILED".
            byte temp3 = 0;

            // Antenna "1" writes 0x00 into byte 5, and any other value writes 0x01. This is done
            // before the lock is taken.
            if (antenna == "1")
            {
                get_RX_Antenna[5] = 0x00;
            }
            else
            {
                get_RX_Antenna[5] = 0x01;
            }

            lock (_lock)
            {
                SendData(get_RX_Antenna, 0, get_RX_Antenna.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_RX_Antenna, get_RX_Antenna_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    // A zero in byte 18 gives "OFF", and any other value gives "ON". A reply
                    // shorter than 19 bytes throws here and is reported as "FAILED".
                    temp3 = commandBuffer[18];
                    if (temp3 == 0x00)
                        return "OFF";
                    else
                        return "ON";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// Attenuator - this one doesn't need repetition of the ON part of OFF/ON
        /// ...when there's a value set for Attenuator - ON is implied ! 
        /// </summary>
        /// <returns></returns>
        public static string Get_Attenuator()
        {
            // Reads the single byte at reply index 5 and returns BCDtoInt's value for it as a
            // decimal string, or "FAILED".
            byte[] dbString = new byte[1];
            string db;


            lock (_lock)
            {
                SendData(get_Attenuator, 0, get_Attenuator.Length);

                try             // just in case
                {
                    commandBuffer = GetData(get_Attenuator, get_Attenuator_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    // Only this one byte is passed to BCDtoInt.
                    dbString[0] = commandBuffer[5];
                    db = Convert.ToString(BCDtoInt(dbString));

                    return db;
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }

        /// <summary>
        /// "OFF" writes 0x00 into byte 5. Any other string is converted with Convert.ToInt32 before
        /// the lock and outside any try, so non-numeric text throws to the caller instead of
        /// returning "FAILED".
        /// </summary>
        public static string Set_Attenuator(string attenuator)
        {
            byte[] attString = new byte[1];

            if (attenuator == "OFF")
            {
                set_Attenuator[5] = 0x00;
            }
            else
            {
                // A null string converts to 0.
                int db = Convert.ToInt32(attenuator);
                attString = IntToBCD(db);
                // Only the last element of the IntToBCD result is sent, the same element the
                // frequency setters place in the lowest-offset byte.
                set_Attenuator[5] = attString[4];
            }

            lock (_lock)
            {
                SendData(set_Attenuator, 0, set_Attenuator.Length);

                try             // just in case
                {
                    commandBuffer = GetData(set_Attenuator, set_Attenuator_Response_Length);
                    if (commandBuffer[0] == 0)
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
        /// Decodes byte 6 of the reply: 0 gives "OFF", 1 to 3 give "1" to "3", and any other value
        /// gives "FAILED".
        /// </summary>
        public static string Get_Preamp()
        {
            byte[] dbString = new byte[1];

            lock (_lock)
            {
                SendData(get_Preamp, 0, get_Preamp.Length);
                try             // just in case
                {
                    commandBuffer = GetData(get_Preamp, get_Preamp_Response_Length);
                    if (commandBuffer[0] == 0)
                        return "FAILED";

                    // For example, a byte 6 of 0x02 returns "2".
                    if (commandBuffer[6] == 0)
                        return "OFF";
                    else
                        if (commandBuffer[6] == 1)
                        return "1";
                    else
                            if (commandBuffer[6] == 2)
                        return "2";
                    else
                                if (commandBuffer[6] == 3)
                        return "3";

                    // This is reached only when byte 6 holds a value above 3.
                    return "FAILED";
                }
                catch (Exception ex)
                {
                    return "FAILED";
                }
            }
        }
        #endregion
    }
}
