/*
 * Sends fixed request frames to a radio over a shared link and turns its replies into display
 * strings, one static method per setting. Every method takes syncLock, calls Send with a frame,
 * then calls ReadResponse with that frame and a length or limit, and stores the reply in the
 * shared lastResponse field. A reply whose first byte is zero, or a caught exception, yields the
 * StringTable.Get(5825) failure text. Most writers patch bytes of shared static DataBlock frames
 * before sending and return StringTable.Get(5820) on success. Settings travel as byte codes that
 * are matched against StringTable entries in both directions.
 */
using System;

namespace RadioControl
{

    public static partial class DeviceCommands
    {

        #region Commands

        #region ReadDeviceValue
        /// <summary>
        /// Builds a fresh local frame on each call, so no shared frame is patched. Byte 7 is chosen
        /// by matching model against three StringTable entries, and an unmatched model keeps the
        /// default 0x23, which is the same as the first entry. The frame has nine bytes, while 11
        /// is passed to ReadResponse as commandsize.
        /// </summary>
        public static string ReadDeviceValue(string model)
        {
            lock (syncLock)
            {
                string checker = ""; byte[] tempbyte = new byte[2]; byte[] command = { 0xfe, 0xfe, DeviceAddress, 0xf4, 0x1a, 0x05, 0x03, 0x23, 0xfd }; int commandsize = 11; string state = model;
                if (state == StringTable.Get(18448))
                {
                    command[7] = 0x23;
                }
                else if (state == StringTable.Get(46798))
                {
                    command[7] = 0x26;
                }
                else if (state == StringTable.Get(46812))
                {
                    command[7] = 0x29;
                }
                // Send runs outside the try, so an exception from it leaves the method instead of
                // becoming the failure text.
                Send(command, 0, command.Length);
                try
                {
                    lastResponse = ReadResponse(command, commandsize);
                    if (lastResponse[0] != 0)
                    {
                        // Reply bytes 8 and 9 go to DecodeBcd with byte 8 first, and the result is
                        // returned as decimal text through Convert.ToString.
                        tempbyte[1] = lastResponse[9];
                        tempbyte[0] = lastResponse[8];
                        checker = Convert.ToString(DecodeBcd(tempbyte));
                        return checker;
                    }
                    else return StringTable.Get(5825);
                }
                catch (Exception)
                {
                    return StringTable.Get(5825);
                }
            }
        }
        #endregion

        #region WriteDeviceValue
        /// <summary>
        /// Selects byte 7 by model in the same way as ReadDeviceValue, then puts EncodeBcd element
        /// 3 into byte 8 and element 4 into byte 9. On success it returns the empty checker string
        /// rather than the StringTable.Get(5820) text the other writers return, so only the failure
        /// text marks an error here.
        /// </summary>
        public static string WriteDeviceValue(string model, int value)
        {
            lock (syncLock)
            {
                byte[] command = { 0xfe, 0xfe, DeviceAddress, 0xf4, 0x1a, 0x05, 0x03, 0x23, 0, 0, 0xfd }; int commandsize = 6; string state = model;
                if (state == StringTable.Get(18448))
                {
                    command[7] = 0x23;
                }
                else if (state == StringTable.Get(46798))
                {
                    command[7] = 0x26;
                }
                else if (state == StringTable.Get(46812))
                {
                    command[7] = 0x29;
                }
                string checker = "";
                byte[] tobytevalue = EncodeBcd(value);
                command[9] = tobytevalue[4];
                command[8] = tobytevalue[3];
                Send(command, 0, command.Length);
                try
                {
                    lastResponse = ReadResponse(command, commandsize);
                    if (lastResponse[0] != 0)
                    {
                        return checker;
                    }
                    else return StringTable.Get(5825);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region ReadAfc
        /// <summary>
        /// Reply byte 6 holds the state. A 0 maps to StringTable.Get(18625), a 1 maps to
        /// StringTable.Get(18632), and any other value gives the failure text. These are the two
        /// strings WriteAfc accepts, so a value read here can be written back.
        /// </summary>
        public static string ReadAfc()
        {
            lock (syncLock)
            {
                Send(DataBlock283, 0, DataBlock283.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock283, retryLimit);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    switch (lastResponse[6])
                    {
                        case 0: return StringTable.Get(18625);
                        case 1: return StringTable.Get(18632);
                        default: return StringTable.Get(5825);
                    }
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region WriteAfc
        /// <summary>
        /// An unknown state returns the failure text without taking syncLock or sending anything. A
        /// known state leaves its byte in DataBlock284 for later calls.
        /// </summary>
        public static string WriteAfc(string state)
        {
            if (state == StringTable.Get(18632)) { DataBlock284[6] = 0x01; } else if (state == StringTable.Get(18625)) { DataBlock284[6] = 0x00; } else return StringTable.Get(5825);
            lock (syncLock)
            {
                Send(DataBlock284, 0, DataBlock284.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock284, frameLength);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return StringTable.Get(5820);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region WriteSatelliteMode
        public static string WriteSatelliteMode(string state)
        {
            lock (syncLock)
            {
                // The valid state strings and their byte 6 codes are the same as in WriteAfc, but
                // this method sends a different frame.
                if (state == StringTable.Get(18632)) { DataBlock278[6] = 0x01; } else if (state == StringTable.Get(18625)) { DataBlock278[6] = 0x00; } else return StringTable.Get(5825);
                Send(DataBlock278, 0, DataBlock278.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock278, DataBlockLength269);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return StringTable.Get(5820);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region ReadBasicModeFilter
        /// <summary>
        /// Returns a two-element array. Element 0 is the mode text and element 1 is reply byte 6 as
        /// two hex digits. On failure only element 0 is set, to the failure text, and element 1
        /// stays null.
        /// </summary>
        public static string[] ReadBasicModeFilter()
        {
            lock (syncLock)
            {
                string nothing = ""; string[] returner = new string[2];
                Send(DataBlock279, 0, DataBlock279.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock279, DataBlockLength270);
                    if (lastResponse[0] == 0) { returner[0] = StringTable.Get(5825); return returner; }
                    // BitConverter.ToString writes each byte as two hex digits plus a dash, so
                    // byte n starts at character 3n, and offset 15 with length 5 takes bytes 5 and
                    // 6. For example, bytes 0x03 and 0x02 give "03-02", so filterd is "03" and
                    // attenstate is "02". A reply shorter than seven bytes makes Substring throw,
                    // and the catch turns that into the failure array.
                    string specs = System.BitConverter.ToString(lastResponse);
                    specs = specs.Substring(15, 5);
                    string filterd = specs.Substring(0, 2);
                    string attenstate = specs.Substring(3, 2);
                    // The reply code is matched against the same mode list that WriteBasicModeFilter encodes,
                    // so a value read here can be written back. An unmatched code leaves the mode
                    // text empty.
                    if (filterd == StringTable.Get(21362)) nothing = StringTable.Get(7205);
                    else if (filterd == StringTable.Get(21367)) nothing = StringTable.Get(7439);
                    else if (filterd == StringTable.Get(37679)) nothing = StringTable.Get(8365);
                    else if (filterd == StringTable.Get(39598)) nothing = StringTable.Get(7230);
                    else if (filterd == StringTable.Get(50679)) nothing = StringTable.Get(7260);
                    else if (filterd == StringTable.Get(50684)) nothing = StringTable.Get(8370);
                    else if (filterd == StringTable.Get(50689)) nothing = StringTable.Get(42783);
                    else if (filterd == StringTable.Get(50694)) nothing = StringTable.Get(11235);
                    else if (filterd == StringTable.Get(50699)) nothing = StringTable.Get(11244);
                    else if (filterd == StringTable.Get(75625)) nothing = StringTable.Get(42790);
                    else if (filterd == StringTable.Get(18435)) nothing = StringTable.Get(7253);
                    else if (filterd == StringTable.Get(75630)) nothing = StringTable.Get(11257);
                    else if (filterd == StringTable.Get(18425)) nothing = StringTable.Get(21357);
                    else if (filterd == StringTable.Get(75635)) nothing = StringTable.Get(44273);
                    returner[0] = nothing; returner[1] = attenstate; return returner;
                }
                catch (Exception) { returner[0] = StringTable.Get(5825); return returner; }
            }
        }
        #endregion

        #region WriteBasicModeFilter
        /// <summary>
        /// Mode byte 5 is looked up from the same fourteen StringTable texts that
        /// ReadBasicModeFilter produces. An unmatched mode leaves byte 5 as an earlier call set it,
        /// so the frame is still sent with that old code. Filter byte 6 is 1, 2 or 3 for three
        /// known texts and 0 for anything else.
        /// </summary>
        public static string WriteBasicModeFilter(string mode, string filter)
        {
            lock (syncLock)
            {
                string state = mode;
                if (state == StringTable.Get(7205)) DataBlock280[5] = 0;
                else if (state == StringTable.Get(7439)) DataBlock280[5] = 1;
                else if (state == StringTable.Get(8365)) DataBlock280[5] = 2;
                else if (state == StringTable.Get(7230)) DataBlock280[5] = 3;
                else if (state == StringTable.Get(7260)) DataBlock280[5] = 4;
                else if (state == StringTable.Get(8370)) DataBlock280[5] = 5;
                else if (state == StringTable.Get(42783)) DataBlock280[5] = 6;
                else if (state == StringTable.Get(11235)) DataBlock280[5] = 7;
                else if (state == StringTable.Get(11244)) DataBlock280[5] = 8;
                else if (state == StringTable.Get(42790)) DataBlock280[5] = 17;
                else if (state == StringTable.Get(7253)) DataBlock280[5] = 18;
                else if (state == StringTable.Get(11257)) DataBlock280[5] = 19;
                else if (state == StringTable.Get(21357)) DataBlock280[5] = 23;
                else if (state == StringTable.Get(44273)) DataBlock280[5] = 34;
                string filterstate = filter;
                if (filterstate == StringTable.Get(21367)) DataBlock280[6] = 1;
                else if (filterstate == StringTable.Get(37679)) DataBlock280[6] = 2;
                else if (filterstate == StringTable.Get(39598)) DataBlock280[6] = 3;
                else DataBlock280[6] = 0;
                // Unlike most methods here, Send sits inside the try, so an exception from sending
                // also returns the failure text.
                try
                {
                    Send(DataBlock280, 0, DataBlock280.Length);
                    lastResponse = ReadResponse(DataBlock280, DataBlockLength271);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    return StringTable.Get(5820);
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region ReadSatelliteModeStatus
        public static string ReadSatelliteModeStatus()
        {
            lock (syncLock)
            {
                Send(DataBlock277, 0, DataBlock277.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock277, DataBlockLength268);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    // Decoded the same way as ReadAfc, but from a different request frame.
                    switch (lastResponse[6])
                    {
                        case 0: return StringTable.Get(18625);
                        case 1: return StringTable.Get(18632);
                        default: return StringTable.Get(5825);
                    }
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region ReadBasicVfoFrequency
        /// <summary>
        /// Takes reply bytes 5 through 9 as hex text, joins them with byte 9 first, and strips the
        /// leading zeros.
        /// </summary>
        public static string ReadBasicVfoFrequency()
        {
            lock (syncLock)
            {
                string checker = "";
                Send(DataBlock275, 0, DataBlock275.Length);
                try
                {
                    lastResponse = ReadResponse(DataBlock275, DataBlockLength266);
                    if (lastResponse[0] == 0) return StringTable.Get(5825);
                    string specs = System.BitConverter.ToString(lastResponse);
                    // Offset 15 with length 14 spans five bytes and their four dashes. For
                    // example, bytes 5 to 9 of 00 50 12 14 00 give "00-50-12-14-00", which is
                    // rebuilt as "0014125000" and trimmed to "14125000".
                    specs = specs.Substring(15, 14);
                    checker = specs.Substring(12, 2) + specs.Substring(9, 2) + specs.Substring(6, 2) + specs.Substring(3, 2) + specs.Substring(0, 2);
                    // A reply whose five bytes are all zero trims to an empty string, not "0".
                    checker = checker.TrimStart('0');
                    return checker;
                }
                catch (Exception) { return StringTable.Get(5825); }
            }
        }
        #endregion

        #region WriteBasicVfoFrequency
        /// <summary>
        /// Writes the encoded value into frame bytes 5 to 9, the same range that
        /// ReadBasicVfoFrequency reads back in reverse byte order.
        /// </summary>
        public static string WriteBasicVfoFrequency(string value)
        {
            lock (syncLock)
            {
                try
                {
                    byte[] tobytevalue = new byte[5];
                    // Non-numeric text or a number beyond the int range throws here, and the outer
                    // catch returns the failure text. A null value parses as 0 and is sent as
                    // zero.
                    int intvalue = Convert.ToInt32(value);
                    tobytevalue = EncodeBcd(intvalue);
                    // Elements go in reverse, from element 4 into frame byte 5 through element 0
                    // into byte 9.
                    DataBlock276[5] = tobytevalue[4];
                    DataBlock276[6] = tobytevalue[3];
                    DataBlock276[7] = tobytevalue[2];
                    DataBlock276[8] = tobytevalue[1];
                    DataBlock276[9] = tobytevalue[0];
                    try
                    {
                        // Send and ReadResponse failures are caught by this inner handler, while
                        // parsing and encoding failures fall to the outer one. Both return the
                        // same failure text.
                        Send(DataBlock276, 0, DataBlock276.Length);
                        lastResponse = ReadResponse(DataBlock276, DataBlockLength267);
                        if (lastResponse[0] == 0) return StringTable.Get(5825);
                        return StringTable.Get(5820);
                    }
                    catch (Exception) { return StringTable.Get(5825); }
                }
                catch { return StringTable.Get(5825); }
            }
        }
        #endregion

        #endregion
    }
}
