/*
 * Sends fixed command frames to a radio over a shared link and turns each reply into a display
 * string: the transmit frequency, power and transceive or transceiver state, and six meter
 * readings. Most methods follow the same path under syncLock: optionally set one byte of a shared
 * frame, Send it, pass the frame and an expected length to ReadResponse, keep the reply in the
 * shared lastResponse field, then pick fixed bytes out of it. A reply whose first byte is zero, or
 * any exception while reading or decoding, yields the StringTable 5825 string, while exceptions
 * from Send reach the caller. Write methods report success as string 5820. SendPreamble sends runs
 * of 0xFE bytes, chosen by baud rate and lastCommand, and then calls SetMode to enable.
 */
using System;
using System.Threading;

namespace RadioControl
{
    public static partial class DeviceCommands
    {
        #region Public Methods
        //--------------------------------------------------------------------------------------------------
        //Public methods


        public static string ReadTransmitFrequency()
        {
            // Holding syncLock across Send and ReadResponse stops another locked command from
            // sending between them, which keeps lastResponse tied to this request.
            lock (syncLock)
            {


                string result = "";
                // Send sits outside the try, so an exception it throws reaches the caller instead
                // of becoming 5825.
                Send(DataBlock026, 0, DataBlock026.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock026, DataBlockLength022);
                    // A zero first byte is the failure marker that every method here checks before
                    // decoding.
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    // BitConverter.ToString writes each byte as two hex digits plus a dash, so
                    // byte n starts at character 3n and Substring(18, 14) takes bytes 6 through
                    // 10.
                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 14);
                    // The five digit pairs are joined from byte 10 down to byte 6. Example: bytes
                    // 6..10 = 00 50 14 07 00 give "00-50-14-07-00", which becomes "0007145000".
                    result = result.Substring(12, 2) + result.Substring(9, 2) + result.Substring(6, 2) + result.Substring(3, 2) + result.Substring(0, 2);
                    // Leading zeros are removed, so the example returns "7145000"; if all ten
                    // digits are zero the result is an empty string.
                    result = result.TrimStart('0');

                    return result;
                }
                catch (Exception)
                {
                    // Any exception in ReadResponse or the Substring calls ends here, for example
                    // a reply shorter than eleven bytes, whose hex string is too short for
                    // Substring(18, 14).
                    return StringTable.Get(5825);
                }
            }
        }

        /// <summary>
        /// Reads the power state from byte 6 of the DataBlock008 reply: 0 maps to string 18922, 1
        /// to 18840, and a failed read to 5825.
        /// </summary>
        public static string ReadPowerOn()
        {
            lock (syncLock)
            {

                Send(DataBlock008, 0, DataBlock008.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock008, DataBlockLength008);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18922);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18840);
                    }

                    // A byte 6 value other than 0 or 1 is reported the same way as a failed read.
                    return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Accepts only string 18632 or 18625, which is stored in byte 5 of the shared DataBlock009
        /// before the frame is sent; any other input returns 5825 without sending anything.
        /// </summary>
        public static string SetMode(string mode)
        {
            // On the enable path the lock is held through the 6 second sleep, so any other caller
            // waiting on syncLock waits at least that long.
            lock (syncLock)
            {

                if (mode == StringTable.Get(18632))
                {
                    DataBlock009[5] = 1;	//Enable
                }
                else if (mode == StringTable.Get(18625))
                {
                    // The disable path sends and returns 18625 at once, without the delay and
                    // without reading a reply.
                    DataBlock009[5] = 0;   //Disable
                    Send(DataBlock009, 0, DataBlock009.Length);
                    return StringTable.Get(18625);
                }
                else
                {
                    return StringTable.Get(5825);
                }

                //Send command
                Send(DataBlock009, 0, DataBlock009.Length);

                //Delay 6s
                Thread.Sleep(6000);

                //Process response
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock009, DataBlockLength009);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    // Success here means only that the first reply byte was non-zero; no other
                    // byte is checked.
                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Runs without syncLock, so the 0xFE bytes are sent outside the lock; only the closing
        /// SetMode call takes it. The method returns 5820 whatever SetMode reports, after SetMode's
        /// 6 second wait.
        /// </summary>
        public static string SendPreamble(int baudRate)
        {

            // At 115200 baud, when lastCommand is none of 42260, 38069 or 38393, 180 bytes of 0xFE
            // go out. Otherwise only a lastCommand of 42260 or 38069 gets the 25-byte burst; 38393
            // at any baud, or any other command below 115200, sends no 0xFE bytes.
            if ((baudRate == 115200) && ((lastCommand != StringTable.Get(42260)) && (lastCommand != StringTable.Get(38069)) && (lastCommand != StringTable.Get(38393))))
            {
                byte[] switchByte = new byte[1];
                switchByte[0] = 0xFE;

                // Each iteration calls Send for a single byte, giving 180 Send calls rather than
                // one 180-byte write.
                for (int i = 0; i < 180; i++)
                    Send(switchByte, 0, 1);
            }
            else if (((lastCommand == StringTable.Get(42260)) || (lastCommand == StringTable.Get(38069))))
            {
                //Transmit 25 - 0xFE to Serial Buffer
                byte[] switchBytes = { 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE, 0xFE };
                switchBytes[0] = 0xFE;

                // All 25 bytes go out in one Send.
                Send(switchBytes, 0, 25);
            }

            //Set mode to enabled
            string result = SetMode(StringTable.Get(18632));

            //Return status
            return StringTable.Get(5820);
        }


        /// <summary>
        /// Reads byte 8 of the TransceiveReadFrame reply: 0 gives 18625 and 1 gives 18632, the same
        /// strings WriteTransceiveStatus accepts, so the result can be passed back to it; other
        /// values give 5825.
        /// </summary>
        public static string ReadTransceiveStatus()
        {
            lock (syncLock)
            {

                Send(TransceiveReadFrame, 0, TransceiveReadFrame.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(TransceiveReadFrame, DataBlockLength010);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    if (lastResponse[8] == 0)
                    {
                        return StringTable.Get(18625);
                    }
                    if (lastResponse[8] == 1)
                    {
                        return StringTable.Get(18632);
                    }

                    return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        public static string WriteTransceiveStatus(string state)
        {

            lock (syncLock)
            {
                // Byte 8 of the shared TransceiveWriteFrame carries the state. An unknown state
                // returns before anything is sent.
                if (state == StringTable.Get(18632))
                {
                    TransceiveWriteFrame[8] = 1;
                }
                else if (state == StringTable.Get(18625))
                {
                    TransceiveWriteFrame[8] = 0;
                }
                else
                    return StringTable.Get(5825);

                // The frame is sent only after byte 8 is set, and the lock keeps another caller
                // from changing that byte in between.
                Send(TransceiveWriteFrame, 0, TransceiveWriteFrame.Length);

                try
                {
                    //Process response
                    lastResponse = ReadResponse(TransceiveWriteFrame, DataBlockLength011);
                    // Only the first reply byte is checked; a non-zero value is reported as 5820.
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Decodes byte 6 of the DataBlock063 reply with the same 0 to 18922 and 1 to 18840 mapping
        /// as ReadPowerOn, but from a different frame and expected length.
        /// </summary>
        public static string ReadTransceiverStatus()
        {
            lock (syncLock)
            {


                Send(DataBlock063, 0, DataBlock063.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock063, DataBlockLength054);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    if (lastResponse[6] == 0)
                    {
                        return StringTable.Get(18922);
                    }
                    if (lastResponse[6] == 1)
                    {
                        return StringTable.Get(18840);
                    }

                    return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        public static string WriteTransceiverStatus(string state)
        {

            lock (syncLock)
            {
                // Only 18922 and 18840 are accepted; anything else returns 5825 before the audio
                // flag or the frame is touched.
                if (state == StringTable.Get(18922))
                {
                    // PreferFreshAudio changes only when ConnectionMode equals string 46649, and
                    // it is set before the frame is sent, so it keeps the new value even if Send
                    // throws or the reply fails.
                    if (ConnectionMode == StringTable.Get(46649))
                    {
                        IcomStreamClient.PreferFreshAudio = false;
                    }

                    // Byte 6 of DataBlock064 carries the requested relay state: 0 for 18922 and 1
                    // for 18840. These match the values ReadTransceiverStatus decodes.
                    DataBlock064[6] = 0;
                }
                else if (state == StringTable.Get(18840))
                {
                    if (ConnectionMode == StringTable.Get(46649))
                    {
                        IcomStreamClient.PreferFreshAudio = true;
                    }

                    DataBlock064[6] = 1;
                }
                else
                    return StringTable.Get(5825);

                Send(DataBlock064, 0, DataBlock064.Length);

                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock064, DataBlockLength055);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }
                    return StringTable.Get(5820);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Returns bytes 6 and 7 of the DataBlock045 reply as four hex digits. Example: bytes 6 =
        /// 01 and 7 = 28 give "01-28" from Substring(18, 5), and then "0128".
        /// </summary>
        public static string ReadSMeterVfoA(string module)
        {
            lock (syncLock)
            {

                string result = "";
                Send(DataBlock045, 0, DataBlock045.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock045, DataBlockLength041);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    // Only the dash is dropped. Unlike ReadTransmitFrequency, leading zeros stay,
                    // so a successful read always returns four characters.
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Uses the same decoding as ReadSMeterVfoA, on the DataBlock047 frame with the expected
        /// length DataBlockLength042.
        /// </summary>
        public static string ReadPoMeterReading()
        {
            lock (syncLock)
            {

                string result = "";
                Send(DataBlock047, 0, DataBlock047.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock047, DataBlockLength042);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Decodes bytes 6 and 7 of the DataBlock049 reply. A reply shorter than eight bytes makes
        /// a hex string shorter than 23 characters, so Substring(18, 5) throws and the result is
        /// 5825.
        /// </summary>
        public static string ReadSwrMeterReading()
        {
            lock (syncLock)
            {
                string result = "";
                Send(DataBlock049, 0, DataBlock049.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock049, DataBlockLength043);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Reads the DataBlock050 frame. The digit pairs keep their reply order, byte 6 then byte
        /// 7, unlike the reversed frequency bytes.
        /// </summary>
        public static string ReadAlcMeterReading()
        {
            lock (syncLock)
            {

                string result = "";
                Send(DataBlock050, 0, DataBlock050.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock050, DataBlockLength044);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Uses DataBlock051 with DataBlockLength045. A zero first byte returns 5825 before
        /// decoding, so "0000" means the reply carried zeros in bytes 6 and 7.
        /// </summary>
        public static string ReadCompMeterReading()
        {
            lock (syncLock)
            {

                string result = "";
                Send(DataBlock051, 0, DataBlock051.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock051, DataBlockLength045);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// Sends DataBlock053 and expects DataBlockLength046. The result is raw hex text, so a
        /// caller that needs a number must parse it; for example, "0128" is 0x0128, which is 296.
        /// </summary>
        public static string ReadVddMeterReading()
        {
            lock (syncLock)
            {

                string result = "";
                Send(DataBlock053, 0, DataBlock053.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock053, DataBlockLength046);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }


        /// <summary>
        /// The last meter reader: DataBlock057 with DataBlockLength049, decoded by the same
        /// Substring(18, 5) and dash removal.
        /// </summary>
        public static string ReadIdMeterReading()
        {
            lock (syncLock)
            {

                string result = "";
                Send(DataBlock057, 0, DataBlock057.Length);
                try
                {
                    //Process response
                    lastResponse = ReadResponse(DataBlock057, DataBlockLength049);
                    if (lastResponse[0] == 0)
                    {
                        return StringTable.Get(5825);
                    }

                    result = BitConverter.ToString(lastResponse);
                    result = result.Substring(18, 5);
                    result = result.Substring(0, 2) + result.Substring(3, 2);

                    return result;
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }

        //--------------------------------------------------------------------------------------------------
        #endregion


    }
}
