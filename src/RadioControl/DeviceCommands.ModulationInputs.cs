/*
 * Reads and writes device settings by sending fixed command buffers and checking each reply. Three
 * pairs of methods exchange a model selection encoded as one byte at offset 8. Further methods
 * read or write a two-byte code held at offsets 8 and 9. Every exchange takes the shared syncLock,
 * sends a whole DataBlock buffer, then stores the reply in the shared lastResponse field through
 * ReadResponse. A zero first reply byte, or an exception thrown after the send, is reported as
 * "ErrorOpen". Writes report success as "Yes", and reads return the decoded value as a string.
 */
using System;

namespace RadioControl
{
    static public partial class DeviceCommands
    {
        /// <summary>
        /// Sends DataBlock231 and maps reply byte 8 to a model string. Bytes 0x00 through 0x09 map
        /// in order from "IC7000" to "IC9700", and 0x10 maps to "IC705". A reply byte such as 0x0A
        /// or 0xFF matches nothing and falls through to "ErrorOpen".
        /// </summary>
        static public string ReadStatus5()
        {
            // Holding the lock across both the send and the read keeps any other method here that
            // locks syncLock from interleaving its bytes or overwriting lastResponse between them.
            lock (syncLock)
            {
                // Send sits outside the try, so an exception it throws is not turned into
                // "ErrorOpen" and reaches the caller instead; the lock is still released as the
                // exception leaves the lock block.
                Send(DataBlock231, 0, DataBlock231.Length);

                try
                {
                    // A reply with no byte 8, or a null reply, throws on indexing; the catch below
                    // reports that as "ErrorOpen", the same as a failed read.
                    lastResponse = ReadResponse(DataBlock231, DataBlockLength222);

                    // A zero first reply byte counts as a failed exchange before any payload byte
                    // is examined.
                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    if (lastResponse[8] == 0x00)
                        return "IC7000";

                    if (lastResponse[8] == 0x01)
                        return "IC7100";

                    if (lastResponse[8] == 0x02)
                        return "IC7200";

                    if (lastResponse[8] == 0x03)
                        return "IC7300";

                    if (lastResponse[8] == 0x04)
                        return "IC7410";

                    if (lastResponse[8] == 0x05)
                        return "IC7600";

                    if (lastResponse[8] == 0x06)
                        return "IC7610";

                    if (lastResponse[8] == 0x07)
                        return "IC7700";

                    if (lastResponse[8] == 0x08)
                        return "IC7800";

                    if (lastResponse[8] == 0x09)
                        return "IC9700";

                    // The recognized codes jump from 0x09 to 0x10, so the values between them
                    // return "ErrorOpen".
                    if (lastResponse[8] == 0x10)
                        return "IC705";

                    return "ErrorOpen";
                }
                catch (Exception )
                {
                    // The catch takes every exception type, so a caller sees only "ErrorOpen" and
                    // never the cause.
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Stores the model's code at byte 8 of DataBlock232, using the same table as ReadStatus5,
        /// then sends the buffer. The comparison is ordinal and case-sensitive, so "ic7300" is
        /// rejected. An unknown string, or null, returns "ErrorOpen" before the lock is taken or
        /// anything is sent.
        /// </summary>
        static public string WriteStatus(string radioModel)
        {
            if (radioModel == "IC7000")
                DataBlock232[8] = 0x00;
            else if (radioModel == "IC7100")
                DataBlock232[8] = 0x01;
            else if (radioModel == "IC7200")
                DataBlock232[8] = 0x02;
            else if (radioModel == "IC7300")
                DataBlock232[8] = 0x03;
            else if (radioModel == "IC7410")
                DataBlock232[8] = 0x04;
            else if (radioModel == "IC7600")
                DataBlock232[8] = 0x05;
            else if (radioModel == "IC7610")
                DataBlock232[8] = 0x06;
            else if (radioModel == "IC7700")
                DataBlock232[8] = 0x07;
            else if (radioModel == "IC7800")
                DataBlock232[8] = 0x08;
            else if (radioModel == "IC9700")
                DataBlock232[8] = 0x09;
            else if (radioModel == "IC705")
                DataBlock232[8] = 0x10;
            else
                return "ErrorOpen";

            lock (syncLock)
            {
                Send(DataBlock232, 0, DataBlock232.Length);

                try
                {
                    // Success depends only on the first reply byte being nonzero; nothing in the
                    // reply is compared with the model that was sent.
                    lastResponse = ReadResponse(DataBlock232, DataBlockLength223);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    return "Yes";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Uses the same exchange and byte-8 table as ReadStatus5, but sends DataBlock233 and reads
        /// with DataBlockLength224.
        /// </summary>
        static public string ReadSecondaryStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock233, 0, DataBlock233.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock233, DataBlockLength224);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    if (lastResponse[8] == 0x00)
                        return "IC7000";

                    if (lastResponse[8] == 0x01)
                        return "IC7100";

                    if (lastResponse[8] == 0x02)
                        return "IC7200";

                    if (lastResponse[8] == 0x03)
                        return "IC7300";

                    if (lastResponse[8] == 0x04)
                        return "IC7410";

                    if (lastResponse[8] == 0x05)
                        return "IC7600";

                    if (lastResponse[8] == 0x06)
                        return "IC7610";

                    if (lastResponse[8] == 0x07)
                        return "IC7700";

                    if (lastResponse[8] == 0x08)
                        return "IC7800";

                    if (lastResponse[8] == 0x09)
                        return "IC9700";

                    if (lastResponse[8] == 0x10)
                        return "IC705";

                    return "ErrorOpen";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Works like WriteStatus, but on DataBlock234: the same model table at byte 8, the same
        /// early "ErrorOpen" for an unknown string, and "Yes" once the first reply byte is nonzero.
        /// </summary>
        static public string WriteSecondaryStatus(string radioModel)
        {
            if (radioModel == "IC7000")
                DataBlock234[8] = 0x00;
            else if (radioModel == "IC7100")
                DataBlock234[8] = 0x01;
            else if (radioModel == "IC7200")
                DataBlock234[8] = 0x02;
            else if (radioModel == "IC7300")
                DataBlock234[8] = 0x03;
            else if (radioModel == "IC7410")
                DataBlock234[8] = 0x04;
            else if (radioModel == "IC7600")
                DataBlock234[8] = 0x05;
            else if (radioModel == "IC7610")
                DataBlock234[8] = 0x06;
            else if (radioModel == "IC7700")
                DataBlock234[8] = 0x07;
            else if (radioModel == "IC7800")
                DataBlock234[8] = 0x08;
            else if (radioModel == "IC9700")
                DataBlock234[8] = 0x09;
            else if (radioModel == "IC705")
                DataBlock234[8] = 0x10;
            else
                return "ErrorOpen";

            lock (syncLock)
            {
                Send(DataBlock234, 0, DataBlock234.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock234, DataBlockLength225);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    return "Yes";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Uses the same exchange and byte-8 table as ReadStatus5, but sends DataBlock235 and reads
        /// with DataBlockLength226.
        /// </summary>
        static public string ReadTertiaryStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock235, 0, DataBlock235.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock235, DataBlockLength226);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    if (lastResponse[8] == 0x00)
                        return "IC7000";

                    if (lastResponse[8] == 0x01)
                        return "IC7100";

                    if (lastResponse[8] == 0x02)
                        return "IC7200";

                    if (lastResponse[8] == 0x03)
                        return "IC7300";

                    if (lastResponse[8] == 0x04)
                        return "IC7410";

                    if (lastResponse[8] == 0x05)
                        return "IC7600";

                    if (lastResponse[8] == 0x06)
                        return "IC7610";

                    if (lastResponse[8] == 0x07)
                        return "IC7700";

                    if (lastResponse[8] == 0x08)
                        return "IC7800";

                    if (lastResponse[8] == 0x09)
                        return "IC9700";

                    if (lastResponse[8] == 0x10)
                        return "IC705";

                    return "ErrorOpen";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Works like WriteStatus, but on DataBlock236, checked with DataBlockLength227.
        /// </summary>
        static public string WriteTertiaryStatus(string radioModel)
        {
            if (radioModel == "IC7000")
                DataBlock236[8] = 0x00;
            else if (radioModel == "IC7100")
                DataBlock236[8] = 0x01;
            else if (radioModel == "IC7200")
                DataBlock236[8] = 0x02;
            else if (radioModel == "IC7300")
                DataBlock236[8] = 0x03;
            else if (radioModel == "IC7410")
                DataBlock236[8] = 0x04;
            else if (radioModel == "IC7600")
                DataBlock236[8] = 0x05;
            else if (radioModel == "IC7610")
                DataBlock236[8] = 0x06;
            else if (radioModel == "IC7700")
                DataBlock236[8] = 0x07;
            else if (radioModel == "IC7800")
                DataBlock236[8] = 0x08;
            else if (radioModel == "IC9700")
                DataBlock236[8] = 0x09;
            else if (radioModel == "IC705")
                DataBlock236[8] = 0x10;
            else
                return "ErrorOpen";

            lock (syncLock)
            {
                Send(DataBlock236, 0, DataBlock236.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock236, DataBlockLength227);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    return "Yes";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Passes reply bytes 8 and 9, in that order, as the two-byte input to DecodeBcd and
        /// returns the result as a string. WriteSummaryCode fills the same two offsets of its own
        /// buffer, so the byte layout matches in both directions.
        /// </summary>
        static public string ReadSummaryCode()
        {
            // This empty initial value is never returned: each path either assigns the decoded
            // text or returns "ErrorOpen".
            string result = "";
            byte[] bcdBytes = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock237, 0, DataBlock237.Length);
                try
                {
                    // The reply must hold at least ten bytes for byte 9 to be read; a shorter
                    // reply throws inside the try and becomes "ErrorOpen".
                    lastResponse = ReadResponse(DataBlock237, DataBlockLength228);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    bcdBytes[0] = lastResponse[8];
                    bcdBytes[1] = lastResponse[9];
                    result = System.Convert.ToString(DecodeBcd(bcdBytes));

                    return result;
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Encodes value with EncodeBcd and copies only elements 3 and 4 of the result into bytes 8
        /// and 9 of DataBlock238. The returned array must therefore have at least five elements,
        /// and anything EncodeBcd places in elements 0 to 2 is not sent.
        /// </summary>
        static public string WriteSummaryCode(int value)
        {
            lock (syncLock)
            {
                // Unlike the model writes, the encoding and the buffer update happen inside the
                // lock. EncodeBcd is called before the try, so an exception it throws is not
                // caught and reaches the caller.
                byte[] encoded = EncodeBcd(value);

                // Element 4 goes to byte 9 and element 3 to byte 8, matching the order in which
                // the read methods pass bytes 8 and 9 to DecodeBcd.
                DataBlock238[9] = encoded[4];
                DataBlock238[8] = encoded[3];

                Send(DataBlock238, 0, DataBlock238.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock238, DataBlockLength229);

                    // As with the model writes, a nonzero first reply byte alone counts as
                    // success.
                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";


                    return "Yes";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }

        /// <summary>
        /// Uses the same two-byte read as ReadSummaryCode, but sends DataBlock241 and reads with
        /// DataBlockLength232. WriteDetailCode fills bytes 8 and 9 of DataBlock242 in the same
        /// order.
        /// </summary>
        static public string ReadDetailCode()
        {
            string result = "";
            byte[] bcdBytes = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock241, 0, DataBlock241.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock241, DataBlockLength232);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    bcdBytes[0] = lastResponse[8];
                    bcdBytes[1] = lastResponse[9];
                    result = System.Convert.ToString(DecodeBcd(bcdBytes));

                    return result;
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }
        }
        /// <summary>
        /// Uses the same encoding and byte placement as WriteSummaryCode, applied to DataBlock242
        /// and checked with DataBlockLength233.
        /// </summary>
        static public string WriteDetailCode(int value)
        {

            lock (syncLock)
            {
                byte[] encoded = EncodeBcd(value);

                DataBlock242[9] = encoded[4];
                DataBlock242[8] = encoded[3];

                Send(DataBlock242, 0, DataBlock242.Length);

                try
                {
                    lastResponse = ReadResponse(DataBlock242, DataBlockLength233);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";


                    return "Yes";
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }

        }
        /// <summary>
        /// Uses the same two-byte read as ReadSummaryCode, but sends DataBlock239 and reads with
        /// DataBlockLength230. No method here modifies DataBlock239, so it is sent exactly as it
        /// stands.
        /// </summary>
        static public string ReadQuaternaryCode()
        {
            string result = "";
            byte[] bcdBytes = new byte[2];
            lock (syncLock)
            {
                Send(DataBlock239, 0, DataBlock239.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock239, DataBlockLength230);

                    if (lastResponse[0] == 0x00)
                        return "ErrorOpen";

                    bcdBytes[0] = lastResponse[8];
                    bcdBytes[1] = lastResponse[9];
                    result = System.Convert.ToString(DecodeBcd(bcdBytes));

                    return result;
                }
                catch (Exception )
                {
                    return "ErrorOpen";
                }
            }
        }

    }
}
