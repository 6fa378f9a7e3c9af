/*
 * Reads and sets receiver front-end settings on an attached device: receive antenna, attenuator,
 * preamp, automatic and manual notch, overflow status, dial lock and noise reduction. Each method
 * sends a fixed request block with Send and reads the reply with ReadResponse. The reply's byte 0
 * is checked first, and a zero there gives the shared 5825 text. Otherwise one or two reply bytes
 * are mapped to a StringTable text or a number. Write methods first store the chosen code in their
 * own request block, then send it. All traffic and the shared lastResponse field are serialized
 * through syncLock, so one request and its reply never interleave with another caller's.
 */
using System;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Returns the 18632 text when byte 5 of the reply is nonzero and the 18625 text when it is
        /// zero. The value argument is not read.
        /// </summary>
        public static string ReadRxAntenna(string value)
        {
            byte b = 0;
            // Every method in this class locks this same object, so only one request and reply
            // pair is on the wire at a time.
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // Send is called before the try, so an exception it throws reaches the caller
                // instead of becoming the 5825 text.
                Send(DataBlock035, 0, DataBlock035.Length);
                try
                {
                    // The reply is kept in the shared lastResponse field, which is written here
                    // while the lock is held. Each request block is paired with its own length
                    // constant.
                    lastResponse = ReadResponse(DataBlock035, DataBlockLength031);
                    // A zero in byte 0 of the reply is treated as a failed exchange. Returning
                    // from inside the lock statement still releases the lock.
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    b = lastResponse[5];
                    string text;
                    // Unlike the other readers, which accept only 0 or 1, any nonzero byte here
                    // maps to the 18632 text. For example, 0x02 gives 18632, not the 5825 text.
                    if (b != 0)
                    {
                        text = StringTable.GetString(18632);
                    }
                    else
                    {
                        text = StringTable.GetString(18625);
                    }
                    result = text;
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Returns byte 5 of the reply as a decimal string: it wraps the byte in a one-element
        /// array, passes it to DecodeBcd and converts the result with Convert.ToString.
        /// </summary>
        public static string ReadAttenuator()
        {
            byte[] array = new byte[1];
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock038, 0, DataBlock038.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock038, DataBlockLength034);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    // This is the same byte position that WriteAttenuator fills in DataBlock039,
                    // so a value read here can be written back through that method.
                    array[0] = lastResponse[5];
                    result = Convert.ToString(DecodeBcd(array));
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets byte 5 of DataBlock039 from channel and sends the block. It returns the 5820 text
        /// on success and the 5825 text on a failed or throwing read.
        /// </summary>
        public static string WriteAttenuator(string channel)
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // The 18625 text is checked first and maps directly to 0, so that text never
                // reaches Convert.ToInt32.
                if (channel == StringTable.GetString(18625))
                {
                    DataBlock039[5] = 0;
                }
                else
                {
                    // Convert.ToInt32 runs outside the try, so text that is not a number throws to
                    // the caller instead of returning the 5825 error text. A null channel gives 0
                    // here and does not throw.
                    int num = Convert.ToInt32(channel);
                    byte[] array = EncodeBcd(num);
                    // Only element [4] of the EncodeBcd result is sent, so just one byte of the
                    // channel number reaches the device.
                    DataBlock039[5] = array[4];
                }
                // DataBlock039 is a shared array changed in place, so the byte set above stays in
                // it after this call. It is sent only after the byte is set.
                Send(DataBlock039, 0, DataBlock039.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock039, DataBlockLength035);
                    // The reply carries no value back. Only byte 0 decides between the failure
                    // text and the success text.
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps byte 6 of the reply to one of four texts. For example, 0 gives 18625, 1 gives
        /// 18471, 2 gives 18448 and 3 gives 18474.
        /// </summary>
        public static string ReadPreamp()
        {
            byte[] array = new byte[1];
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock040, 0, DataBlock040.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock040, DataBlockLength036);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    // Each check returns at once, so the first match wins. The order only matters
                    // if two checks test the same value.
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(18625);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(18471);
                    }
                    if (lastResponse[6] == 2)
                    {
                        return StringTable.GetString(18448);
                    }
                    if (lastResponse[6] == 3)
                    {
                        return StringTable.GetString(18474);
                    }
                    // Reached when byte 6 is 4 or higher, so an unknown preamp code reads the same
                    // as a failed exchange.
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the 0 to 3 preamp code into byte 6 of DataBlock041 and sends it. It returns 5820
        /// on success and 5825 otherwise.
        /// </summary>
        public static string WritePreamp(string mode)
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // The mode text is matched to the same 0 to 3 values that ReadPreamp decodes, so
                // both methods must change together. Text that matches none of them returns the
                // error text before anything is sent.
                if (mode == StringTable.GetString(18625))
                {
                    DataBlock041[6] = 0;
                }
                else if (mode == StringTable.GetString(18471))
                {
                    DataBlock041[6] = 1;
                }
                else if (mode == StringTable.GetString(18448))
                {
                    DataBlock041[6] = 2;
                }
                else
                {
                    if (!(mode == StringTable.GetString(18474)))
                    {
                        return StringTable.GetString(5825);
                    }
                    DataBlock041[6] = 3;
                }
                // When this line runs, byte 6 already holds one of the four codes, because unknown
                // text returned earlier without sending.
                Send(DataBlock041, 0, DataBlock041.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock041, DataBlockLength037);
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Accepts only 0 and 1 in byte 6 of the reply. For example, 0 gives 18625, 1 gives 18632
        /// and 2 gives the 5825 text.
        /// </summary>
        public static string ReadAutoNotch()
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock081, 0, DataBlock081.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock081, DataBlockLength072);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(18625);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(18632);
                    }
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets byte 6 of DataBlock082 to 0 or 1 from state and sends it. Text other than 18625 or
        /// 18632 returns 5825 and nothing is sent.
        /// </summary>
        public static string WriteAutoNotch(string state)
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // The on/off texts 18625 and 18632 must match those returned by ReadAutoNotch, so a
                // read result can be written straight back.
                if (state == StringTable.GetString(18625))
                {
                    DataBlock082[6] = 0;
                }
                else
                {
                    if (!(state == StringTable.GetString(18632)))
                    {
                        return StringTable.GetString(5825);
                    }
                    // State is known to be the 18632 text here, because the negated check above
                    // already returned for anything else.
                    DataBlock082[6] = 1;
                }
                Send(DataBlock082, 0, DataBlock082.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock082, DataBlockLength073);
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the manual notch on/off state from byte 6 of the reply, with the same 0 to 18625
        /// and 1 to 18632 mapping as ReadAutoNotch.
        /// </summary>
        public static string ReadManualNotch()
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock127, 0, DataBlock127.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock127, DataBlockLength118);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(18625);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(18632);
                    }
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes byte 6 of DataBlock128 from state and sends it. The accepted texts are those
        /// ReadManualNotch returns.
        /// </summary>
        public static string WriteManualNotch(string state)
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // An input other than the two on/off texts, including null, returns 5825 before
                // the device is contacted.
                if (state == StringTable.GetString(18625))
                {
                    DataBlock128[6] = 0;
                }
                else
                {
                    if (!(state == StringTable.GetString(18632)))
                    {
                        return StringTable.GetString(5825);
                    }
                    DataBlock128[6] = 1;
                }
                Send(DataBlock128, 0, DataBlock128.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock128, DataBlockLength119);
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Maps byte 6 of the reply to the 42901, 39784 or 42910 text for codes 0, 1 and 2. Any
        /// other code gives the 5825 text.
        /// </summary>
        public static string ReadManualNotchWidth()
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock131, 0, DataBlock131.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock131, DataBlockLength122);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(42901);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(39784);
                    }
                    if (lastResponse[6] == 2)
                    {
                        return StringTable.GetString(42910);
                    }
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Stores the 0 to 2 width code in byte 6 of DataBlock132, sends it and reports 5820 or
        /// 5825 from reply byte 0.
        /// </summary>
        public static string WriteManualNotchWidth(string mode)
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // The order of these checks sets the 0 to 2 code, which must match
                // ReadManualNotchWidth.
                if (mode == StringTable.GetString(42901))
                {
                    DataBlock132[6] = 0;
                }
                else if (mode == StringTable.GetString(39784))
                {
                    DataBlock132[6] = 1;
                }
                else
                {
                    if (!(mode == StringTable.GetString(42910)))
                    {
                        return StringTable.GetString(5825);
                    }
                    DataBlock132[6] = 2;
                }
                // An unmatched mode has already returned, so the block sent here always carries a
                // code from 0 to 2.
                Send(DataBlock132, 0, DataBlock132.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock132, DataBlockLength123);
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Copies reply bytes 6 and 7, in that order, into a two-element array and returns
        /// DecodeBcd of it as a decimal string.
        /// </summary>
        public static string ReadManualNotchLevel()
        {
            // Holds the decoded value and is returned after the lock is released. The failure
            // paths return their own text directly.
            string result = "";
            byte[] array = new byte[2];
            object obj = syncLock;
            string result2;
            lock (obj)
            {
                Send(DataBlock129, 0, DataBlock129.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock129, DataBlockLength120);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    // Byte 6 goes first and byte 7 second. WriteManualNotchLevel fills those two
                    // bytes from elements [3] and [4] of EncodeBcd, so the read-back array is
                    // [element 3, element 4].
                    array[0] = lastResponse[6];
                    array[1] = lastResponse[7];
                    result = Convert.ToString(DecodeBcd(array));
                }
                catch (Exception)
                {
                    // The catch returns directly instead of falling through to the final return,
                    // so result keeps its empty initial value only on paths that do not reach
                    // here.
                    result2 = StringTable.GetString(5825);
                    return result2;
                }
            }
            return result;
        }

        /// <summary>
        /// Encodes address with EncodeBcd and sends it in bytes 6 and 7 of DataBlock130. It returns
        /// the 5825 text if reply byte 0 is zero or the read throws.
        /// </summary>
        public static string WriteManualNotchLevel(int address)
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // This empty string is the success result. Unlike the other writers, this method
                // does not return the 5820 text when the write succeeds.
                string text = "";
                // Elements [3] and [4] of the EncodeBcd result go to bytes 7 and 6 of the block.
                // This encoding happens inside the lock, so two probes cannot interleave their
                // writes to DataBlock130.
                byte[] array = EncodeBcd(address);
                DataBlock130[7] = array[4];
                DataBlock130[6] = array[3];
                // Both level bytes are already in place when the block is sent. Because the block
                // is shared, they stay in it after the call.
                Send(DataBlock130, 0, DataBlock130.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock130, DataBlockLength121);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    result = text;
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads byte 6 of the reply and maps 0 to 18625 and 1 to 18632. Other codes, a zero byte 0
        /// or an exception give the 5825 text.
        /// </summary>
        public static string ReadOverflowStatus()
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock055, 0, DataBlock055.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock055, DataBlockLength047);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(18625);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(18632);
                    }
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Writes the overflow on/off code into byte 6 of DataBlock056 and sends the block. It
        /// reports 5820 on success and 5825 otherwise.
        /// </summary>
        public static string WriteOverflowStatus(string state)
        {
            // The code byte is chosen and stored before the lock is taken. Only the send and the
            // reply read happen under syncLock.
            if (state == StringTable.GetString(18625))
            {
                DataBlock056[6] = 0;
            }
            else
            {
                if (!(state == StringTable.GetString(18632)))
                {
                    // Unmatched text returns here without taking the lock or sending anything.
                    return StringTable.GetString(5825);
                }
                DataBlock056[6] = 1;
            }
            object obj = syncLock;
            string result;
            lock (obj)
            {
                // Send is again outside the try, so a send failure is thrown to the caller, not
                // mapped to 5825.
                Send(DataBlock056, 0, DataBlock056.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock056, DataBlockLength048);
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the dial lock state from byte 6 of the reply. 0 gives 18625, 1 gives 18632, and
        /// anything else or a failed exchange gives the 5825 text.
        /// </summary>
        public static string ReadDialLock()
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock155, 0, DataBlock155.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock155, DataBlockLength146);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(18625);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(18632);
                    }
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Sets byte 6 of DataBlock156 to 0 or 1 from state outside the lock, then sends the block
        /// and checks reply byte 0 while holding syncLock.
        /// </summary>
        public static string WriteDialLock(string state)
        {
            if (state == StringTable.GetString(18625))
            {
                DataBlock156[6] = 0;
            }
            else
            {
                if (!(state == StringTable.GetString(18632)))
                {
                    return StringTable.GetString(5825);
                }
                DataBlock156[6] = 1;
            }
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock156, 0, DataBlock156.Length);
                try
                {
                    // Only byte 0 of the reply is checked. A nonzero value counts as success
                    // whatever the other bytes hold.
                    lastResponse = ReadResponse(DataBlock156, DataBlockLength147);
                    if (lastResponse[0] == 0)
                    {
                        result = StringTable.GetString(5825);
                    }
                    else
                    {
                        result = StringTable.GetString(5820);
                    }
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }

        /// <summary>
        /// Reads the noise reduction on/off state with the same 0 to 18625 and 1 to 18632 mapping
        /// used by the other on/off readers in this class.
        /// </summary>
        public static string ReadNoiseReduction()
        {
            object obj = syncLock;
            string result;
            lock (obj)
            {
                Send(DataBlock077, 0, DataBlock077.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock077, DataBlockLength068);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.GetString(5825);
                    }
                    // For example, a reply with byte 0 nonzero and byte 6 equal to 1 returns the
                    // 18632 text. A byte 6 of 5 falls through to the 5825 text.
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.GetString(18625);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.GetString(18632);
                    }
                    result = StringTable.GetString(5825);
                }
                catch (Exception)
                {
                    result = StringTable.GetString(5825);
                }
            }
            return result;
        }
    }
}
