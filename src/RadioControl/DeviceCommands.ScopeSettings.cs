/*
 * Builds and sends the scope-related commands of a radio. Most public methods fill a few bytes of
 * a shared static command array from their string arguments and send the whole array. They then
 * read a reply of a fixed expected length into lastResponse and turn the outcome into a
 * StringTable entry: 5820 when the exchange completes, and 5825 or 75663 when the first reply byte
 * is zero or something throws. Exchanges run under syncLock, so one send/read pair finishes before
 * another starts. The arrays are reused across calls, so any byte a method does not overwrite
 * keeps the value from the previous call.
 */
using System;
using System.Linq;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Picks one of eight fixed five-byte patterns for bytes 7 to 11 from Cmd, then sends
        /// DataBlock172. It returns entry 5820 whenever the send and read finish without throwing,
        /// and it does not look at the first reply byte as most methods here do. If Cmd matches
        /// none of the eight entries, bytes 7 to 11 keep whatever the last call wrote, so that
        /// earlier pattern is sent again.
        /// </summary>
        public static String WriteScopeSpan(String CIVADDR, String Cmd)
        {
            lock (syncLock)
            {
                try
                {
                    // Byte 6 selects the target: 0x00 when CIVADDR equals entry 21223, 0x01 for
                    // any other value, including null.
                    if (CIVADDR == StringTable.Get(21223))
                    {
                        DataBlock172[6] = 0x00;
                    }
                    else
                    {
                        DataBlock172[6] = 0x01;
                    }

                    if (Cmd == StringTable.Get(75676))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x00;
                        DataBlock172[9] = 0x50;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(75683))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x00;
                        DataBlock172[9] = 0x25;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(44179))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x00;
                        DataBlock172[9] = 0x10;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(48269))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x00;
                        DataBlock172[9] = 0x05;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(48380))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x50;
                        DataBlock172[9] = 0x02;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(18440))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x00;
                        DataBlock172[9] = 0x01;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(40033))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x50;
                        DataBlock172[9] = 0x00;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }
                    else if (Cmd == StringTable.Get(75690))
                    {
                        DataBlock172[7] = 0x00;
                        DataBlock172[8] = 0x25;
                        DataBlock172[9] = 0x00;
                        DataBlock172[10] = 0x00;
                        DataBlock172[11] = 0x00;
                    }

                    Send(DataBlock172, 0, DataBlock172.Length);
                    // ReadResponse gets the block just sent and the reply length expected for it,
                    // and the shared lastResponse holds the reply until the next exchange replaces
                    // it.
                    lastResponse = ReadResponse(DataBlock172, DataBlockLength163);
                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(5825));
                }
            }
        }

        /// <summary>
        /// Reads the level as signed text with one decimal place, decoded from the hex digits of
        /// reply bytes 7 to 9. A zero first reply byte, or any parse failure, yields entry 5825
        /// instead of a number.
        /// </summary>
        public static String ReadScopeReferenceLevel(String CIVADDR)
        {
            lock (syncLock)
            {
                String strFREQ;
                try
                {
                    if (CIVADDR == StringTable.Get(21223))
                    {
                        DataBlock173[6] = 0x00;
                    }
                    else
                    {
                        DataBlock173[6] = 0x01;
                    }

                    Send(DataBlock173, 0, DataBlock173.Length);
                    lastResponse = ReadResponse(DataBlock173, DataBlockLength164);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }
                    // BitConverter.ToString writes each byte as two hex digits followed by a
                    // hyphen, so byte i starts at offset 3*i. Offsets 21, 24 and 27 therefore pick
                    // bytes 7, 8 and 9, and joining them gives six digits.
                    string rstr = BitConverter.ToString(lastResponse);
                    strFREQ = rstr.Substring(21, 2) + rstr.Substring(24, 2) + rstr.Substring(27, 2);

                    // Digits 0, 1 and 2 weigh 10, 1 and 0.1. For example, bytes 0x12, 0x50, 0x01
                    // give "125001", which becomes 1*10 + 2*1 + 5*0.1 = 12.5.
                    var FREQ = (Convert.ToDouble(strFREQ.Substring(0, 1))) * 10 + (Convert.ToDouble(strFREQ.Substring(1, 1))) * 1 + (Convert.ToDouble(strFREQ.Substring(2, 1))) * .1;
                    var SIGN = Convert.ToDouble(strFREQ.Substring(5, 1));
                    if (SIGN == 1)
                    {
                        FREQ = FREQ * -1;
                    }

                    // Convert.ToString formats with the current culture, so the decimal separator
                    // can be a comma.
                    return (Convert.ToString(FREQ));
                }
                catch (Exception)
                {
                    return (StringTable.Get(5825));
                }
            }
        }

        /// <summary>
        /// Writes a signed level: the sign goes to byte 9, and two bytes of the encoded magnitude
        /// go to bytes 7 and 8. It returns 5825 if the reply's first byte is zero, or if MODE is
        /// null or does not parse.
        /// </summary>
        public static String WriteScopeReferenceLevel(String CIVADDR, String MODE)
        {
            lock (syncLock)
            {
                try
                {
                    if (CIVADDR == StringTable.Get(21223))
                    {
                        DataBlock174[6] = 0x00;
                    }
                    else
                    {
                        DataBlock174[6] = 0x01;
                    }

                    // Any '-' anywhere in MODE sets the sign flag in byte 9 to 1; otherwise byte 9
                    // is 0.
                    if (MODE.Contains('-'))
                    {
                        DataBlock174[9] = 1;
                    }
                    else
                    {
                        DataBlock174[9] = 0;
                    }

                    // Entry 37948 is stripped before parsing. If what remains is not an integer,
                    // Convert.ToInt32 throws and the catch returns 5825.
                    MODE = MODE.Replace(StringTable.Get(37948), "");
                    // Only elements 3 and 4 of EncodeBcd's result are copied, so the array it
                    // returns must have at least five elements or the indexing throws.
                    byte[] MODEBITS = EncodeBcd(Convert.ToInt32(MODE));
                    DataBlock174[7] = MODEBITS[3];
                    DataBlock174[8] = MODEBITS[4];

                    Send(DataBlock174, 0, DataBlock174.Length);
                    lastResponse = ReadResponse(DataBlock174, DataBlockLength165);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(5825));
                }
            }
        }

        /// <summary>
        /// A cmd equal to entry 18632 sets byte 6 to 0x01 and IsActive to true; any other value
        /// sets 0x00 and false. IsActive changes before anything is sent, and it keeps the new
        /// value even when the reply is rejected or the exchange throws.
        /// </summary>
        public static String SetEnabled(String cmd)
        {
            try
            {
                if (cmd == StringTable.Get(18632))
                {
                    DataBlock167[6] = 0x01;
                    IsActive = true;
                }
                else
                {
                    DataBlock167[6] = 0x00;
                    IsActive = false;
                }
            }
            catch (Exception)
            {
                return (StringTable.Get(5825));
            }
            // Only the send/read exchange runs under syncLock; the byte and flag above are set
            // before the lock is taken.
            lock (syncLock)
            {
                try
                {
                    Send(DataBlock167, 0, DataBlock167.Length);
                    lastResponse = ReadResponse(DataBlock167, DataBlockLength158);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(5825));
                }
            }
        }

        /// <summary>
        /// Always sends byte 6 as 0x01 and sets IsActive before the exchange. A thrown exception
        /// returns entry 75663 rather than 5825, so callers can tell a failed exchange from a reply
        /// whose first byte is zero.
        /// </summary>
        public static String WriteScopeOn()
        {
            DataBlock166[6] = 0x01;
            IsActive = true;
            lock (syncLock)
            {
                try
                {
                    Send(DataBlock166, 0, DataBlock166.Length);
                    lastResponse = ReadResponse(DataBlock166, DataBlockLength157);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(75663));
                }
            }
        }

        public static String WriteScopeSingleDualOutput(String cmd)
        {
            // A cmd equal to entry 50676 puts 0x00 in byte 6; any other value, including null,
            // puts 0x01.
            if (cmd == StringTable.Get(50676))
            {
                DataBlock168[6] = 0x00;
            }
            else
            {
                DataBlock168[6] = 0x01;
            }
            lock (syncLock)
            {
                try
                {
                    Send(DataBlock168, 0, DataBlock168.Length);
                    lastResponse = ReadResponse(DataBlock168, DataBlockLength159);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(75663));
                }
            }
        }

        public static String WriteScopeMainSub(String cmd)
        {
            // When lastCommand equals entry 38378, nothing is sent and the method returns 5820,
            // the same result as a completed exchange.
            if (lastCommand != StringTable.Get(38378))
            {
                if (cmd == StringTable.Get(50570))
                {
                    DataBlock169[6] = 0x00;
                }
                else
                {
                    DataBlock169[6] = 0x01;
                }
                lock (syncLock)
                {
                    try
                    {
                        Send(DataBlock169, 0, DataBlock169.Length);
                        lastResponse = ReadResponse(DataBlock169, DataBlockLength160);
                        if (lastResponse[0] == 0x00)
                        {
                            return (StringTable.Get(5825));
                        }

                        return (StringTable.Get(5820));
                    }
                    catch (Exception)
                    {
                        return (StringTable.Get(75663));
                    }
                }
            }
            return (StringTable.Get(5820));
        }

        /// <summary>
        /// Byte 7 takes 0x00 to 0x03 for the four recognised Cmd entries. Any other Cmd leaves byte
        /// 7 as the previous call set it.
        /// </summary>
        public static String WriteScopeCenterFixedMode(String CIVADDR, String Cmd)
        {
            lock (syncLock)
            {
                if (CIVADDR == StringTable.Get(21223))
                {
                    DataBlock170[6] = 0x00;
                }
                else
                {
                    DataBlock170[6] = 0x01;
                }

                if (Cmd == StringTable.Get(50546))
                {
                    DataBlock170[7] = 0x00;
                }
                else if (Cmd == StringTable.Get(50559))
                {
                    DataBlock170[7] = 0x01;
                }
                else if (Cmd == StringTable.Get(75697))
                {
                    DataBlock170[7] = 0x02;
                }
                else if (Cmd == StringTable.Get(75712))
                {
                    DataBlock170[7] = 0x03;
                }

                // Send sits outside the try, so an exception it throws reaches the caller (the
                // lock statement still releases syncLock). Only failures in ReadResponse become
                // 75663.
                Send(DataBlock170, 0, DataBlock170.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock170, DataBlockLength161);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(75663));
                }
            }
        }

        /// <summary>
        /// Maps cmd to byte 8 of DataBlock182: entries 18625, 18448 and 18474 give 0x00 to 0x02,
        /// and anything else, including null, gives 0x03. No target byte is chosen here, so byte 6
        /// keeps its prior value.
        /// </summary>
        public static String SetLevel2(String cmd)
        {
            if (cmd == StringTable.Get(18625))
            {
                DataBlock182[8] = 0x00;
            }
            else if (cmd == StringTable.Get(18448))
            {
                DataBlock182[8] = 0x01;
            }
            else if (cmd == StringTable.Get(18474))
            {
                DataBlock182[8] = 0x02;
            }
            else
            {
                DataBlock182[8] = 0x03;
            }
            lock (syncLock)
            {
                Send(DataBlock182, 0, DataBlock182.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock182, DataBlockLength173);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(75663));
                }
            }
        }

        /// <summary>
        /// Uses the same mapping, block and reply length as SetLevel2, so either call leaves
        /// DataBlock182 and lastResponse in the same state for the same cmd.
        /// </summary>
        public static String ApplyLevel(String cmd)
        {
            if (cmd == StringTable.Get(18625))
            {
                DataBlock182[8] = 0x00;
            }
            else if (cmd == StringTable.Get(18448))
            {
                DataBlock182[8] = 0x01;
            }
            else if (cmd == StringTable.Get(18474))
            {
                DataBlock182[8] = 0x02;
            }
            else
            {
                DataBlock182[8] = 0x03;
            }
            lock (syncLock)
            {
                Send(DataBlock182, 0, DataBlock182.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock182, DataBlockLength173);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(75663));
                }
            }
        }

        /// <summary>
        /// Sends DataBlock183 exactly as it stands; no byte is changed here, so whatever earlier
        /// code put in the array is sent.
        /// </summary>
        public static String WriteScopeCarrier()
        {
            lock (syncLock)
            {
                Send(DataBlock183, 0, DataBlock183.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock183, DataBlockLength174);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(75663));
                }
            }
        }

        /// <summary>
        /// Returns reply byte 7 as decimal text, so 0x03 gives "3" and 0x0A gives "10". A zero
        /// first reply byte, or any thrown exception, gives 5825.
        /// </summary>
        public static String ReadScopeEdge(String CIVADDR)
        {
            lock (syncLock)
            {
                String strMODE;
                if (CIVADDR == StringTable.Get(21223))
                {
                    DataBlock179[6] = 0x00;
                }
                else
                {
                    DataBlock179[6] = 0x01;
                }
                try
                {
                    Send(DataBlock179, 0, DataBlock179.Length);
                    lastResponse = ReadResponse(DataBlock179, DataBlockLength170);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }
                    strMODE = Convert.ToString(Convert.ToInt32(lastResponse[7]));
                    return strMODE;
                }
                catch (Exception)
                {
                    return (StringTable.Get(5825));
                }
            }
        }

        public static String WriteScopeEdge(String CIVADDR, String Freq)
        {
            lock (syncLock)
            {
                if (CIVADDR == StringTable.Get(21223))
                {
                    DataBlock180[6] = 0x00;
                }
                else
                {
                    DataBlock180[6] = 0x01;
                }
                // This parse runs outside the try. Text that is not an integer, or a value outside
                // 0 to 255 such as "300", makes Convert throw FormatException or OverflowException
                // to the caller. Nothing is sent in that case, although byte 6 has already been
                // changed.
                DataBlock180[7] = Convert.ToByte((Convert.ToInt32(Freq)));

                try
                {
                    Send(DataBlock180, 0, DataBlock180.Length);
                    lastResponse = ReadResponse(DataBlock180, DataBlockLength171);
                    if (lastResponse[0] == 0x00)
                    {
                        return (StringTable.Get(5825));
                    }

                    return (StringTable.Get(5820));
                }
                catch (Exception)
                {
                    return (StringTable.Get(5825));
                }
            }
        }

        /// <summary>
        /// Adds the packet to OutboundQueue without taking syncLock.
        /// </summary>
        private static void EnqueueOutbound(byte[] packet)
        {
            OutboundQueue.Add(packet);
        }

        /// <summary>
        /// Adds the packet to InboundQueue without taking syncLock.
        /// </summary>
        private static void EnqueueInbound(byte[] packet)
        {
            InboundQueue.Add(packet);
        }
    }
}
