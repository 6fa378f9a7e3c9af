/*
 * Sends fixed command byte blocks to a radio and turns each reply into a text from StringTable.
 * Every method holds syncLock across its send and read and stores the reply in the shared
 * lastResponse field, which the next exchange overwrites. A reply whose byte 0 is zero counts as a
 * failure. Otherwise one byte at offset 6, 7 or 8 is mapped to a text, and unknown values or any
 * exception inside the try give the fail text 5825. Write methods first turn their text argument
 * into a byte of a shared static command block, using the same texts their matching read method
 * returns where one exists here. An acknowledged write returns 5820.
 */
using System;

namespace RadioControl
{
public static partial class DeviceCommands
{
    /// <summary>
    /// Reports only whether the radio answered ActivationBlob. A reply byte 0 of zero, or any
    /// exception from ReadResponse, gives the fail text 5825; any other first byte gives 5820. No
    /// further reply byte is examined.
    /// </summary>
    public static string CheckActivation()
    {
        // The lock pairs each send with its read, so another method here that takes syncLock can't
        // slip its own exchange in between or replace lastResponse while it is being checked.
        lock (syncLock)
        {
            // Send sits outside the try, so an exception it throws is not turned into the fail
            // text. It leaves the method, and the lock statement still releases syncLock on the
            // way out.
            Send(ActivationBlob, 0, ActivationBlob.Length);
            try
            {
                lastResponse = ReadResponse(ActivationBlob, ActivationOffset);
                if (lastResponse[0] == 0)
                    return StringTable.GetString(5825); /* radio fail */
                else
                    return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Maps reply byte 6: 0 gives the OFF text 18625, 1 gives the ON text 18632, and any other
    /// value, e.g. 2, gives the fail text. A caller therefore can't tell an unknown flag from a
    /// failed exchange.
    /// </summary>
    public static string ReadSquelchStatus()
    {
        lock (syncLock)
        {
            Send(DataBlock044, 0, DataBlock044.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock044, DataBlockLength040);
                if (lastResponse[0] == 0)
                    return StringTable.GetString(5825); /* radio fail */
                // If the reply is shorter than seven bytes, reading byte 6 throws
                // IndexOutOfRangeException, and the catch below turns that into the fail text as
                // well.
                switch (lastResponse[6])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    public static string ReadTrialState()
    {
        lock (syncLock)
        {
            Send(TrialBlob, 0, TrialBlob.Length);
            try
            {
                lastResponse = ReadResponse(TrialBlob, DataBlockLength313);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                // For this command the flag is in byte 8, two bytes later than in
                // ReadSquelchStatus and ReadBetaState.
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Follows the same exchange as ReadTrialState, but with DataBlock326 and DataBlockLength315.
    /// The flag sits in reply byte 8, so a reply of fewer than nine bytes ends in the catch and the
    /// fail text.
    /// </summary>
    public static string ReadSubscriptionState()
    {
        lock (syncLock)
        {
            Send(DataBlock326, 0, DataBlock326.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock326, DataBlockLength315);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Sends the unmodified DataBlock001 and reads the OFF/ON flag from reply byte 8. A zero byte
    /// 0, an unknown flag value or a short reply all give the fail text.
    /// </summary>
    public static string ReadUpgradeState()
    {
        lock (syncLock)
        {
            Send(DataBlock001, 0, DataBlock001.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock001, DataBlockLength001);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Sends DataBlock328 and maps reply byte 8 exactly as ReadUpgradeState does.
    /// </summary>
    public static string ReadSupportState()
    {
        lock (syncLock)
        {
            Send(DataBlock328, 0, DataBlock328.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock328, DataBlockLength317);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Unlike the other readers, this one edits its request before sending. state sets byte 6 of
    /// the shared DataBlock184 to 0 for the text 21223 and to 1 for any other string, null
    /// included. The edit happens inside the lock, so no other locked exchange can send the block
    /// between the edit and Send.
    /// </summary>
    public static string ReadScopeSpeed(string state)
    {
        lock (syncLock)
        {
            if (state == StringTable.GetString(21223)) {
                DataBlock184[6] = 0;
            } else {
                DataBlock184[6] = 1;
            }
            Send(DataBlock184, 0, DataBlock184.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock184, DataBlockLength175);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                // Reply byte 7 maps to three texts, and every value other than 0 and 1, e.g. 2 or
                // 200, gives 39791 rather than the fail text. WriteScopeSpeed sends 2 for any
                // txMode matching neither 37986 nor 39784, so a value read here can be passed back
                // to it.
                switch (lastResponse[7])
                {
                    case 0: return StringTable.GetString(37986);
                    case 1: return StringTable.GetString(39784);
                    default: return StringTable.GetString(39791);
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Scope speed goes out in two bytes of DataBlock185: byte 6 holds the band chosen by state,
    /// and byte 7 holds the speed chosen by txMode.
    /// </summary>
    public static string WriteScopeSpeed(string state, string txMode)
    {
        if (state == StringTable.GetString(21223))
        {
            DataBlock185[6] = 0;
        }
        else
        {
            DataBlock185[6] = 1;
        }

        // txMode 37986 gives 0, 39784 gives 1, and any other text, null included, gives 2. This
        // writer therefore never rejects its input the way the OFF/ON writers do.
        if (txMode == StringTable.GetString(37986))
        {
            DataBlock185[7] = 0;
        }
        else if (txMode == StringTable.GetString(39784))
        {
            DataBlock185[7] = 1;
        }
        else
        {
            DataBlock185[7] = 2;
        }

        lock (syncLock)
        {
            // Here Send is inside the try, unlike in the other methods, so a failed send also
            // comes back as the fail text instead of an exception.
            try
            {
                Send(DataBlock185, 0, DataBlock185.Length);
                lastResponse = ReadResponse(DataBlock185, DataBlockLength176);
                // Success is judged only by reply byte 0; the reply is not compared with the two
                // bytes just written.
                if (lastResponse[0] == 0)
                    return StringTable.GetString(5825); /* radio fail */
                else
                    return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Sends the fixed DataBlock003 with no argument and no edit. It returns 5820 whenever reply
    /// byte 0 is nonzero and reads no other reply byte.
    /// </summary>
    public static string SetSpeechOut()
    {
        lock (syncLock)
        {
            Send(DataBlock003, 0, DataBlock003.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock003, DataBlockLength003);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Same reply layout as ReadSquelchStatus: the flag is in byte 6.
    /// </summary>
    public static string ReadBetaState()
    {
        lock (syncLock)
        {
            Send(OvrReadBlock, 0, OvrReadBlock.Length);
            try
            {
                // Reads with OvrReadLength instead of a numbered DataBlockLength, but the reply is
                // checked just as in the other OFF/ON readers.
                lastResponse = ReadResponse(OvrReadBlock, OvrReadLength);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[6])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    public static string WriteTransverterOutput(string value)
    {
        // Only the OFF text 18625 and the ON text 18632 are accepted, becoming 0 or 1 in byte 8 of
        // DataBlock005. Any other value returns the fail text before anything is sent, and byte 8
        // keeps what the last accepted call wrote, since the array is static.
        if (value == StringTable.GetString(18625))
        {
            DataBlock005[8] = 0;
        }
        else if (value == StringTable.GetString(18632))
        {
            DataBlock005[8] = 1;
        }
        else return StringTable.GetString(5825); /* radio fail */


        // Once byte 8 is set, the exchange matches SetSpeechOut: reply byte 0 alone decides
        // between 5825 and 5820.
        lock (syncLock)
        {
            Send(DataBlock005, 0, DataBlock005.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock005, DataBlockLength005);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Reply byte 8 maps to 75604 for 0 and 58734 for 1 instead of the OFF/ON texts. Any other
    /// value, or a reply shorter than nine bytes, gives the fail text.
    /// </summary>
    public static string ReadUsbOutSelect()
    {
        lock (syncLock)
        {
            Send(DataBlock310, 0, DataBlock310.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock310, DataBlockLength299);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(75604);
                    case 1: return StringTable.GetString(58734);
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Accepts only the two texts that ReadUsbOutSelect returns (75604 for 0, 58734 for 1), so a
    /// value read back can be written again unchanged.
    /// </summary>
    public static string WriteUsbOutSelect(string value)
    {
        // An unmatched value, null included, returns the fail text without contacting the radio.
        // Byte 8 of DataBlock311 keeps whatever the last accepted call wrote.
        if (value == StringTable.GetString(75604))
        {
            DataBlock311[8] = 0;
        }
        else if (value == StringTable.GetString(58734))
        {
            DataBlock311[8] = 1;
        }
        else return StringTable.GetString(5825); /* Error */


        lock (syncLock)
        {
            Send(DataBlock311, 0, DataBlock311.Length);
            try
            {
                // The acknowledgement is judged only by reply byte 0; the selection is not read
                // back to confirm it took effect.
                lastResponse = ReadResponse(DataBlock311, DataBlockLength300);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Reads byte 8 and maps it to the same pair of texts as ReadUsbOutSelect.
    /// </summary>
    public static string ReadAccOutSelect()
    {
        lock (syncLock)
        {
            // Uses DataBlock312 with DataBlockLength301. A reply shorter than nine bytes throws
            // when byte 8 is read and yields the fail text.
            Send(DataBlock312, 0, DataBlock312.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock312, DataBlockLength301);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(75604);
                    case 1: return StringTable.GetString(58734);
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Uses the same pair of texts as ReadAccOutSelect, so the values read and written match.
    /// </summary>
    public static string WriteAccOutSelect(string value)
    {
        // Writes 0 or 1 into byte 8 of the shared DataBlock313. A rejected value returns before
        // this block is touched or sent.
        if (value == StringTable.GetString(75604))
        {
            DataBlock313[8] = 0;
        }
        else if (value == StringTable.GetString(58734))
        {
            DataBlock313[8] = 1;
        }
        else return StringTable.GetString(5825); /* radio fail */


        lock (syncLock)
        {
            Send(DataBlock313, 0, DataBlock313.Length);
            try
            {
                // As in the other writers, a zero reply byte 0 gives 5825 and anything else gives
                // 5820, whatever the remaining reply bytes hold.
                lastResponse = ReadResponse(DataBlock313, DataBlockLength302);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Same OFF/ON mapping as ReadSquelchStatus, but on reply byte 8, so its two success texts are
    /// exactly the ones WriteKioskState accepts.
    /// </summary>
    public static string ReadKioskState()
    {
        lock (syncLock)
        {
            Send(DataBlock334, 0, DataBlock334.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock334, DataBlockLength323);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    public static string WriteKioskState(string value)
    {
        // Accepts only the OFF and ON texts that ReadKioskState returns, writing 0 or 1 into byte
        // 8 of DataBlock335. Any other string returns the fail text without sending.
        if (value == StringTable.GetString(18625))
        {
            DataBlock335[8] = 0;
        }
        else if (value == StringTable.GetString(18632))
        {
            DataBlock335[8] = 1;
        }
        else
            return StringTable.GetString(5825); /* radio fail */

        lock (syncLock)
        {
            Send(DataBlock335, 0, DataBlock335.Length);
            try
            {
                // The reply is read with DataBlockLength324; an exception here or a zero byte 0
                // both produce the fail text.
                lastResponse = ReadResponse(DataBlock335, DataBlockLength324);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                return StringTable.GetString(5820); /* yes positive */
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }

    /// <summary>
    /// Although its name resembles the USB and ACC selectors, it maps byte 8 to the OFF/ON texts
    /// 18625 and 18632 rather than to 75604 and 58734.
    /// </summary>
    public static string ReadUsbAfBeepOutSelect()
    {
        lock (syncLock)
        {
            Send(DataBlock320, 0, DataBlock320.Length);
            try
            {
                lastResponse = ReadResponse(DataBlock320, DataBlockLength309);
                if (lastResponse[0] == 0)
                {
                    return StringTable.GetString(5825); /* radio fail */
                }
                // Values other than 0 and 1 fall to the default and give the fail text, matching
                // the other OFF/ON readers.
                switch (lastResponse[8])
                {
                    case 0: return StringTable.GetString(18625); /* radio OFF */
                    case 1: return StringTable.GetString(18632); /* radio ON */
                    default: return StringTable.GetString(5825); /* radio fail */
                }
            }
            catch (Exception) { return StringTable.GetString(5825); } /* radio fail */
        }
    }
}
}
