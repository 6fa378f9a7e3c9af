using System;
using System.CodeDom.Compiler;
using System.Diagnostics;
using WelveTor.Properties;
using System.Data;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Mitov.BasicLab;
using Mitov.SignalLab;

namespace WelveTor
{
    public partial class IcomFrequencyMemories : Form
    {
        /// <summary>
        /// Reads memory channels from the connected radio and adds one row per channel to
        /// memoryTable, using the byte layout of the model named in icomModel. Each reply buffer is
        /// turned into text with BitConverter.ToString, which writes every byte as two hex digits
        /// followed by a dash ("0A-1B-..."). Byte n of the reply therefore starts at character 3*n,
        /// and every Substring offset below is a byte index times three. A model not listed here
        /// adds no rows.
        /// </summary>
        private void GetMemories()
        {
            //READ 24 Bytes From 7610
            //0 85 FE FE 98 E0 1A 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX FD ####### LINE BREAK Legend: 0-5 Preamble, 5-11 CI-V Header, 11-13 Memory Channel, 13-15 Info, 15-25 Frequency, 25 CI-V EOM
            //0 85 FE FE 98 E0 1A 00 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX FD NO MEMORY PAGE
            //0 85 FE FE 98 E0 1A 00 XX 00 00 00 00 00 00 00 00 XX XX XX XX 00 # ## XX FD NO MEMORY EVER SET

            string Characters;
            string Frequency;
            string Mode;
            string XREPEATER_TONE_A;
            string XTSQL_TONE_A;
            string XREPEATER_TONE_B;
            string XTSQL_TONE_B;
            string XVFOBFREQUENCY;
            string XVFOBMODE;
            string XVFOBFILTER;
            string XYOURCALL;
            string XRPT1CALL;
            string XRPT2CALL;

            // These five models share one reply layout: frequency in bytes 9-13, mode in byte 14,
            // filter in byte 15, a data/tone byte at 16, tones in bytes 17-19 and 20-22, and a
            // 10-byte label from byte 23.
            if (icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7600" || icomModel == "IC-7800")
            {
                // This buffer is replaced by the array Get_Frequency_Memory returns, so the
                // declared length does not limit the reply. Every fixed offset below assumes the
                // reply reaches at least byte 32.
                byte[] mem = new byte[33];

                // Any exception, such as a reply shorter than an offset used below, ends the loop
                // at once. It is dropped without a log entry, so the table keeps only the channels
                // read before the failure.
                try
                {
                    // Channels are requested as "01" to "99". Channel 00 is not read for these
                    // models.
                    for (int i4 = 1; i4 < 100; i4++)
                    {
                        // The row is created first and is added after the if/else, so empty
                        // channels still appear with only CHANNEL and RADIOCHANNEL filled.
                        var dr = memoryTable.NewRow();
                        // Pads to two digits so single-digit channels are sent and shown as "01"
                        // to "09". The same string goes into both channel columns.
                        Characters = Convert.ToString(i4).PadLeft(2, '0');   // append a zero to the left side if only one character
                        mem = IcomBackEnd.Get_Frequency_Memory(Characters);   // read bytes
                        dr["CHANNEL"] = Characters;
                        dr["RADIOCHANNEL"] = Characters;

                        // red empty rows - not used
                        int green = Convert.ToInt32(mem[0]);
                        // A first byte of 0xFF or 0x00 marks a channel with nothing to decode.
                        // Both branches are empty, so that row keeps only its channel number.
                        if (Convert.ToInt32(mem[0]) == 255)
                        {
                        }
                        else if (Convert.ToInt32(mem[0]) == 0)
                        {
                        }
                        else
                        {
                            // Example with frequency bytes 00 50 07 14 00 at byte 9: the slice
                            // gives "00-50-07-14-00". The five pairs are then joined in reverse
                            // order as "0014075000", so the last byte in the buffer becomes the
                            // most significant digits.
                            Frequency = BitConverter.ToString(mem);     // Convert to hex values to a string                          
                            // Characters 27-40 are bytes 9-13. The 14 characters are five hex
                            // pairs with four dashes between them.
                            Frequency = Frequency.Substring(27, 14);  // parse out the frequency
                            // Characters 12, 9, 6, 3 and 0 are the five pairs, last byte first.
                            // Each byte holds two decimal digits, so the hex text reads directly
                            // as the decimal frequency.
                            Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                            Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                            // If all five bytes are zero, trimming leaves an empty string. That
                            // length matches no case below, so the column gets "".
                            Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                            // Adds dots between groups of three digits counted from the right.
                            // Example: "14075000" (length 8) becomes "14.075.000". Any length
                            // outside 5-9 is stored with no dots.
                            switch (Convert.ToString(Frequency.Length))
                            {
                                // Five digits give two groups, e.g. "50500" becomes "50.500".
                                case "5":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                    break;
                                case "6":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                    break;
                                case "7":
                                    Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                    break;
                                case "8":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                    break;
                                case "9":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                    break;
                            }
                            dr["VFO A FREQUENCY"] = Frequency;

                            // do MODE magic here
                            Mode = BitConverter.ToString(mem).Substring(42, 5);  // slice out Mode that gave us 05 into String mode
                            Mode = Mode.Substring(0, 2);  //then slice out first 2 bytes to get MODE
                            // The mode checks below compare GetMode's text with "FM" and "DV"
                            // exactly. If GetMode's labels change, the tone, split and offset
                            // blocks stop running.
                            Mode = GetMode(Mode);  // Convert Mode block int to text
                            dr["VFO A MODE"] = Mode;

                            // do FILTER magic here
                            string FilterType = BitConverter.ToString(mem).Substring(45, 2);    // slice out Filter that gave us 05 into String FilterType
                            // Only 01-03 are turned into labels. Any other byte value goes into
                            // the grid as its raw two-digit hex text.
                            switch (FilterType)
                            {
                                case "01":
                                    FilterType = "FIL 1";
                                    break;
                                case "02":
                                    FilterType = "FIL 2";
                                    break;
                                case "03":
                                    FilterType = "FIL 3";
                                    break;
                            }
                            dr["VFO A FILTER"] = FilterType;   // put filter type into grid

                            // do Label Name magic here
                            string Label = Encoding.ASCII.GetString(mem, 23, 10);  // get Comment from block, positon 24 10 characters
                            // Only trailing spaces are removed. Other padding bytes stay in the
                            // label.
                            Label = Label.TrimEnd(new Char[] { ' ' });
                            dr["LABEL"] = Label;

                            // do DataMode A magic here
                            switch (BitConverter.ToString(mem).Substring(48, 2))
                            {
                                case "00":
                                    dr["DATA_MODE_A"] = "OFF";
                                    break;
                                case "01":
                                    dr["DATA_MODE_A"] = "OFF";
                                    break;
                                case "02":
                                    dr["DATA_MODE_A"] = "OFF";
                                    break;
                                case "10":
                                    dr["DATA_MODE_A"] = "D1";
                                    break;
                                case "11":
                                    dr["DATA_MODE_A"] = "D1";
                                    break;
                                case "12":
                                    dr["DATA_MODE_A"] = "D1";
                                    break;
                                case "20":
                                    dr["DATA_MODE_A"] = "D2";
                                    break;
                                case "21":
                                    dr["DATA_MODE_A"] = "D2";
                                    break;
                                case "22":
                                    dr["DATA_MODE_A"] = "D2";
                                    break;
                                case "30":
                                    dr["DATA_MODE_A"] = "D3";
                                    break;
                                case "31":
                                    dr["DATA_MODE_A"] = "D3";
                                    break;
                                case "32":
                                    dr["DATA_MODE_A"] = "D3";
                                    break;
                            }

                            // FM specific functions
                            if (Mode == "FM")
                            {
                                // do FM TONE MODE A magic here
                                switch (BitConverter.ToString(mem).Substring(48, 2))
                                {
                                    case "00":
                                        dr["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "01":
                                        dr["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "02":
                                        dr["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "10":
                                        dr["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "11":
                                        dr["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "12":
                                        dr["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "20":
                                        dr["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "21":
                                        dr["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "22":
                                        dr["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "30":
                                        dr["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "31":
                                        dr["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "32":
                                        dr["MODE_TONE_A"] = "TSQL";
                                        break;
                                }

                                // do REPEATER TONE magic here
                                XREPEATER_TONE_A = BitConverter.ToString(mem);
                                // Characters 51-58 cover bytes 17-19. The pairs at 0, 3 and 6 are
                                // joined in buffer order, not reversed.
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(51, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_A
                                // Example: bytes 00 08 85 give "000885".
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(0, 2) + XREPEATER_TONE_A.Substring(3, 2) + XREPEATER_TONE_A.Substring(6, 2);
                                XREPEATER_TONE_A = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_A) / 10);  // Insert decimal in right place for STRING
                                dr["REPEATER_TONE_A"] = XREPEATER_TONE_A;

                                // do TSQL TONE magic here
                                XTSQL_TONE_A = BitConverter.ToString(mem);
                                // Characters 60-67 cover bytes 20-22. They are decoded the same
                                // way as the repeater tone above.
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(60, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_A
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(0, 2) + XTSQL_TONE_A.Substring(3, 2) + XTSQL_TONE_A.Substring(6, 2);
                                XTSQL_TONE_A = Convert.ToString(Convert.ToDouble(XTSQL_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr["TSQL_TONE_A"] = XTSQL_TONE_A;
                            }
                        }
                        // Runs for every channel, whether or not it was decoded.
                        memoryTable.Rows.Add(dr);
                    }
                }
                catch (Exception) { }  // catch to see if problem
            }
            else if (icomModel == "IC-7300" || icomModel == "IC-7700")
            {
                // READ 28 Bytes From 7300 
                //0 85 FE FE 94 E0 1B 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX FD ####### LINE BREAK Legend: 0-5 Preamble, 5-11 CI-V Header, 11-13 Memory Channel, 13-15 Info, 15-25 Frequency, 25 CI-V EOM
                //0 85 FE FE 94 E0 1B 00 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX 00 FD NO MEMORY PAGE
                //0 85 FE FE 94 E0 1B 00 XX 00 00 00 00 00 00 00 00 XX XX XX XX 00 # ## XX 00 FD NO MEMORY EVER SET

                byte[] mem7300 = new byte[47];  // store data OR 46 on 7300

                // Unlike the first branch, an exception here is appended to
                // WelveTor-Errors.log in the common application data folder. Rows added
                // before the failure stay in the table.
                try
                {
                    for (int i5 = 1; i5 < 100; i5++)
                    {
                        var dr7300 = memoryTable.NewRow();

                        Characters = Convert.ToString(i5).PadLeft(2, '0');   // append a zero to the left side if only one character
                        // Every offset below assumes the returned array reaches at least byte 46.
                        mem7300 = IcomBackEnd.Get_7300_Frequency_Memory(Characters);   // read 7300 46 bytes

                        dr7300["CHANNEL"] = Characters;
                        dr7300["RADIOCHANNEL"] = Characters;

                        // red empty rows - not used
                        int red = Convert.ToInt32(mem7300[0]);
                        if (Convert.ToInt32(mem7300[0]) == 255)
                        {
                        }
                        else if (Convert.ToInt32(mem7300[0]) == 0)
                        {
                        }
                        else
                        {
                            Frequency = BitConverter.ToString(mem7300);     // Convert to hex values to a string
                            // This local is not used further in this block.
                            string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                            // Bytes 9-13 hold the VFO A frequency, decoded exactly as in the first
                            // branch.
                            Frequency = Frequency.Substring(27, 14);  // parse out the frequency
                            Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                            Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                            Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                            switch (Convert.ToString(Frequency.Length))
                            {
                                case "5":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                    break;
                                case "6":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                    break;
                                case "7":
                                    Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                    break;
                                case "8":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                    break;
                                case "9":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                    break;
                            }
                            dr7300["VFO A FREQUENCY"] = Frequency;  // Put freq in spread

                            // do MODE magic here
                            Mode = BitConverter.ToString(mem7300).Substring(42, 5);    // slice out Mode that gave us 05 into String mode
                            Mode = Mode.Substring(0, 2);  //then slice out first 2 bytes to get MODE

                            Mode = GetMode(Mode);  // Convert Mode block int to text
                            dr7300["VFO A MODE"] = Mode;  // Put Mode in spread

                            // do FILTER magic here
                            string FilterType = BitConverter.ToString(mem7300).Substring(45, 2);    // slice out Filter that gave us 05 into String FilterType
                            switch (FilterType)
                            {
                                case "01":
                                    FilterType = "FIL 1";
                                    break;
                                case "02":
                                    FilterType = "FIL 2";
                                    break;
                                case "03":
                                    FilterType = "FIL 3";
                                    break;
                            }
                            dr7300["VFO A FILTER"] = FilterType;   // put filter type into grid

                            // do DataMode A magic here
                            switch (BitConverter.ToString(mem7300).Substring(48, 2))
                            {
                                case "00":
                                    dr7300["DATA_MODE_A"] = "OFF";
                                    break;
                                case "01":
                                    dr7300["DATA_MODE_A"] = "OFF";
                                    break;
                                case "02":
                                    dr7300["DATA_MODE_A"] = "OFF";
                                    break;
                                case "10":
                                    dr7300["DATA_MODE_A"] = "D1";
                                    break;
                                case "11":
                                    dr7300["DATA_MODE_A"] = "D1";
                                    break;
                                case "12":
                                    dr7300["DATA_MODE_A"] = "D1";
                                    break;
                            }

                            var Split = BitConverter.ToString(mem7300);
                            // Character 24 is the first hex digit of byte 8. Any digit other than
                            // "0" counts as split ON.
                            var MySplit = Split.Substring(24, 1);   // slice out SPLIT flag
                            if (MySplit == "0")
                            {
                                dr7300["SPLIT"] = "OFF";
                            }
                            else
                            {
                                dr7300["SPLIT"] = "ON";
                            }


                            // do FM TONE MODE A magic here
                            if (Mode == "FM")
                            {
                                // do FM TONE MODE A magic here
                                switch (BitConverter.ToString(mem7300).Substring(48, 2))
                                {
                                    case "00":
                                        dr7300["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "01":
                                        dr7300["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "02":
                                        dr7300["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "10":
                                        dr7300["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "11":
                                        dr7300["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "12":
                                        dr7300["MODE_TONE_A"] = "TSQL";
                                        break;
                                }

                                // do REPEATER TONE magic here
                                XREPEATER_TONE_A = BitConverter.ToString(mem7300);
                                // Characters 51-58 are bytes 17-19, joined in buffer order and
                                // divided by ten. For example "000885" becomes 88.5.
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(51, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_A
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(0, 2) + XREPEATER_TONE_A.Substring(3, 2) + XREPEATER_TONE_A.Substring(6, 2);
                                XREPEATER_TONE_A = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr7300["REPEATER_TONE_A"] = XREPEATER_TONE_A;

                                // do TSQL TONE magic here
                                XTSQL_TONE_A = BitConverter.ToString(mem7300);
                                // Characters 60-67 are bytes 20-22.
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(60, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_A
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(0, 2) + XTSQL_TONE_A.Substring(3, 2) + XTSQL_TONE_A.Substring(6, 2);
                                XTSQL_TONE_A = Convert.ToString(Convert.ToDouble(XTSQL_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr7300["TSQL_TONE_A"] = XTSQL_TONE_A;
                            }
                            // do FREQUENCY magic here
                            Frequency = BitConverter.ToString(mem7300);
                            // Characters 69-82 are bytes 23-27, reversed and grouped like VFO A.
                            Frequency = Frequency.Substring(69, 14);  // parse out the frequency
                            Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                            Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                            Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                            switch (Convert.ToString(Frequency.Length))
                            {
                                case "5":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                    break;
                                case "6":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                    break;
                                case "7":
                                    Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                    break;
                                case "8":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                    break;
                                case "9":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                    break;
                            }
                            dr7300["VFO B FREQUENCY"] = Frequency;

                            // do MODE magic here
                            XVFOBMODE = BitConverter.ToString(mem7300).Substring(84, 5);    // slice out Mode that gave us 05 into String mode
                            XVFOBMODE = XVFOBMODE.Substring(0, 2);  //then slice out first 2 bytes to get MODE
                            XVFOBMODE = GetMode(XVFOBMODE);  // Convert Mode block int to text
                            dr7300["VFO B MODE"] = XVFOBMODE;

                            // do FILTER magic here
                            XVFOBFILTER = BitConverter.ToString(mem7300).Substring(87, 2);    // slice out Filter that gave us 05 into String FilterType
                            switch (XVFOBFILTER)
                            {
                                case "01":
                                    XVFOBFILTER = "FIL 1";
                                    break;
                                case "02":
                                    XVFOBFILTER = "FIL 2";
                                    break;
                                case "03":
                                    XVFOBFILTER = "FIL 3";
                                    break;
                            }
                            dr7300["VFO B FILTER"] = XVFOBFILTER;   // put filter type into grid

                            // do DataMode B magic here
                            switch (BitConverter.ToString(mem7300).Substring(90, 2))
                            {
                                case "00":
                                    dr7300["DATA_MODE_B"] = "OFF";
                                    break;
                                case "01":
                                    dr7300["DATA_MODE_B"] = "OFF";
                                    break;
                                case "02":
                                    dr7300["DATA_MODE_B"] = "OFF";
                                    break;
                                case "10":
                                    dr7300["DATA_MODE_B"] = "D1";
                                    break;
                                case "11":
                                    dr7300["DATA_MODE_B"] = "D1";
                                    break;
                                case "12":
                                    dr7300["DATA_MODE_B"] = "D1";
                                    break;
                            }

                            // do FM TONE MODE B magic here
                            if (XVFOBMODE == "FM")
                            {
                                // Same byte 30 as above. Here the second digit gives OFF, TONE or
                                // TSQL.
                                switch (BitConverter.ToString(mem7300).Substring(90, 2))
                                {
                                    case "00":
                                        dr7300["MODE_TONE_B"] = "OFF";
                                        break;
                                    case "01":
                                        dr7300["MODE_TONE_B"] = "TONE";
                                        break;
                                    case "02":
                                        dr7300["MODE_TONE_B"] = "TSQL";
                                        break;
                                    case "10":
                                        dr7300["MODE_TONE_B"] = "OFF";
                                        break;
                                    case "11":
                                        dr7300["MODE_TONE_B"] = "TONE";
                                        break;
                                    case "12":
                                        dr7300["MODE_TONE_B"] = "TSQL";
                                        break;
                                }

                                // do REPEATER TONE magic here
                                XREPEATER_TONE_B = BitConverter.ToString(mem7300);
                                // Characters 93-100 are bytes 31-33.
                                XREPEATER_TONE_B = XREPEATER_TONE_B.Substring(93, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_B
                                XREPEATER_TONE_B = XREPEATER_TONE_B.Substring(0, 2) + XREPEATER_TONE_B.Substring(3, 2) + XREPEATER_TONE_B.Substring(6, 2);
                                XREPEATER_TONE_B = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_B) / 10);  // Insert decimal in rigjt place for STRING
                                dr7300["REPEATER_TONE_B"] = XREPEATER_TONE_B;

                                // do TSQL TONE magic here
                                XTSQL_TONE_B = BitConverter.ToString(mem7300);
                                // Characters 102-109 are bytes 34-36.
                                XTSQL_TONE_B = XTSQL_TONE_B.Substring(102, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_B
                                XTSQL_TONE_B = XTSQL_TONE_B.Substring(0, 2) + XTSQL_TONE_B.Substring(3, 2) + XTSQL_TONE_B.Substring(6, 2);
                                XTSQL_TONE_B = Convert.ToString(Convert.ToDouble(XTSQL_TONE_B) / 10);  // Insert decimal in rigjt place for STRING
                                dr7300["TSQL_TONE_B"] = XTSQL_TONE_B;
                            }

                            // do Label Name magic here
                            string Label = Encoding.ASCII.GetString(mem7300, 37, 10);  // get Comment from block, positon 38 10 characters
                            Label = Label.TrimEnd(new Char[] { ' ' });

                            dr7300["LABEL"] = Label;
                        }
                        memoryTable.Rows.Add(dr7300);
                    }
                }
                catch (Exception ex) {
                    string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // FileMode.Append creates the log if it does not exist and writes at its end.
                    // If the folder or file cannot be opened, this throws out of GetMemories.
                    using (FileStream fs = File.Open(ApplicationDataFolder + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        // Closing the writer flushes it and also closes fs. The using block then
                        // disposes fs a second time, which has no further effect.
                        StreamWriter sw = new StreamWriter(fs);
                            sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        sw.Close();
                    } // catch to see if problem
                }

            }
            else if (icomModel == "IC-7100")
            {
                // READ 120 BYTES: 0 85 FE FE 88 E0 1C 00 XX XX XX XX XX XX XX XX XX XX XX XX FD ####### LINE BREAK Legend: 0-5 Preamble, 5-11 CI-V Header, 11-13 Memory Channel, 13-15 Info, 15-25 Frequency, 25 CI-V EOM
                //READ NO MEMORY: 0 85 FE FE 88 E0 1C 00 XX 00 00 00 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX EF XX XX XX XX XX XX XX FF 00 FD NO MEMORY PAGE
                // FIRST GET THE MEMORY NAME
                byte[] mem7100 = new byte[121];  //120

                // An exception is logged and ends the read. Rows already added remain.
                try
                {
                    // Channels "01" to "99" are read from the bank held in the field bank. That
                    // value is not refreshed inside this loop.
                    for (int i5 = 1; i5 < 100; i5++)
                    {
                        var dr7100 = memoryTable.NewRow();

                        Characters = Convert.ToString(i5).PadLeft(2, '0');   // append a zero to the left side if only one character
                        // Every offset below assumes the reply reaches at least byte 119.
                        mem7100 = IcomBackEnd.Get_7100_Frequency_Memory(bank, Characters);   // read 7100 bytes

                        dr7100["CHANNEL"] = Characters;
                        dr7100["RADIOCHANNEL"] = Characters;

                        // red empty rows - not used
                        int red = Convert.ToInt32(mem7100[0]);
                        if (Convert.ToInt32(mem7100[0]) == 255)
                        {
                        }
                        else if (Convert.ToInt32(mem7100[0]) == 0)
                        {
                        }
                        else
                        {
                            Frequency = BitConverter.ToString(mem7100);     // Convert to hex values to a string
                            string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                            // Characters 30-43 are bytes 10-14.
                            Frequency = Frequency.Substring(30, 14);  // parse out the frequency
                            Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                            Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                            Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                            switch (Convert.ToString(Frequency.Length))
                            {
                                case "5":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                    break;
                                case "6":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                    break;
                                case "7":
                                    Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                    break;
                                case "8":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                    break;
                                case "9":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                    break;
                            }
                            dr7100["VFO A FREQUENCY"] = Frequency;  // Put freq in spread

                            // do MODE magic here
                            Mode = BitConverter.ToString(mem7100).Substring(45, 5);    // slice out Mode that gave us 05 into String mode
                            Mode = Mode.Substring(0, 2);  //then slice out first 2 bytes to get MODE

                            Mode = GetMode(Mode);  // Convert Mode block int to text
                            dr7100["VFO A MODE"] = Mode;  // Put Mode in spread

                            // do FILTER magic here
                            string FilterType = BitConverter.ToString(mem7100).Substring(48, 2);    // slice out Filter that gave us 05 into String FilterType
                            switch (FilterType)
                            {
                                case "01":
                                    FilterType = "FIL 1";
                                    break;
                                case "02":
                                    FilterType = "FIL 2";
                                    break;
                                case "03":
                                    FilterType = "FIL 3";
                                    break;
                            }
                            dr7100["VFO A FILTER"] = FilterType;   // put filter type into grid

                            // do DataMode A magic here
                            switch (BitConverter.ToString(mem7100).Substring(51, 2))
                            {
                                case "00":
                                    dr7100["DATA_MODE_A"] = "OFF";
                                    break;
                                case "01":
                                    dr7100["DATA_MODE_A"] = "D1";
                                    break;
                            }

                            // data tag SPLIT magic for what should be mem mode and dv mode
                            if (Mode != "FM" && Mode != "DV")
                            {
                                var Split = BitConverter.ToString(mem7100);
                                // Character 27 is the first digit of byte 9. Any digit but "0"
                                // reads as ON.
                                var MySplit = Split.Substring(27, 1);   // slice out SPLIT flag
                                if (MySplit == "0")
                                {
                                    dr7100["SPLIT"] = "OFF";
                                }
                                else
                                {
                                    dr7100["SPLIT"] = "ON";
                                }
                            }

                            // data offset magic for FM & DV Mode            
                            if (Mode == "FM" || Mode == "DV")
                            {
                                var Offset = BitConverter.ToString(mem7100);
                                // Characters 90-97 are bytes 30-32.
                                var MyOffset = Offset.Substring(90, 8);  // slice out OFFSET

                                // Unlike the tones, the three pairs are reversed (byte 32 first).
                                // Example: bytes 00 60 00 give "006000", which divided by ten is
                                // 600.
                                Offset = MyOffset.Substring(6, 2) + MyOffset.Substring(3, 2) + MyOffset.Substring(0, 2);
                                Offset = Convert.ToString(Convert.ToDouble(Offset) / 10);  // Insert decimal in right place for STRING
                                dr7100["OFFSET"] = Offset;

                                // data tag DUPLEX magic for FM & DV Mode          
                                switch (BitConverter.ToString(mem7100).Substring(54, 1))
                                {
                                    case "0":
                                        dr7100["DUPLEX"] = "OFF";
                                        break;
                                    case "1":
                                        dr7100["DUPLEX"] = "DUP-";
                                        break;
                                    case "2":
                                        dr7100["DUPLEX"] = "DUP+";
                                        break;
                                }
                            }

                            // do FM TONE MODE A magic here for FM
                            if (Mode == "FM")
                            {
                                // Character 55 is the second digit of byte 18, the same byte as
                                // duplex. 3 maps to DTCS on this model.
                                switch (BitConverter.ToString(mem7100).Substring(55, 1))
                                {
                                    case "0":
                                        dr7100["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "1":
                                        dr7100["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "2":
                                        dr7100["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "3":
                                        dr7100["MODE_TONE_A"] = "DTCS";
                                        break;
                                }
                                // do FM TONE RPT magic here
                                XREPEATER_TONE_A = BitConverter.ToString(mem7100);
                                // Characters 60-67 are bytes 20-22, in buffer order, divided by
                                // ten.
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(60, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_A
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(0, 2) + XREPEATER_TONE_A.Substring(3, 2) + XREPEATER_TONE_A.Substring(6, 2);
                                XREPEATER_TONE_A = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr7100["REPEATER_TONE_A"] = XREPEATER_TONE_A;

                                // do FM TONE TSQL magic here
                                XTSQL_TONE_A = BitConverter.ToString(mem7100);
                                // Characters 69-76 are bytes 23-25.
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(69, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_A
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(0, 2) + XTSQL_TONE_A.Substring(3, 2) + XTSQL_TONE_A.Substring(6, 2);
                                XTSQL_TONE_A = Convert.ToString(Convert.ToDouble(XTSQL_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr7100["TSQL_TONE_A"] = XTSQL_TONE_A;
                            }

                   
                            // do DV MODE A magic here for DV
                            if (Mode == "DV")
                            {
                                // do YOURCALL GROUP TAG magic here

                                XYOURCALL = Encoding.ASCII.GetString(mem7100, 33, 8);

                                dr7100["YOURCALL"] = XYOURCALL;

                                // do RPT1CALL GROUP TAG magic here
                                XRPT1CALL = Encoding.ASCII.GetString(mem7100, 41, 8);

                                dr7100["RPT1"] = XRPT1CALL;

                                // do RPT2CALL GROUP TAG magic here
                                XRPT2CALL = Encoding.ASCII.GetString(mem7100, 49, 8);

                                dr7100["RPT2"] = XRPT2CALL;
                            }

                            // do FREQUENCY magic here for second Frequency skip for DV in case it sends erroroneous data back
                            if (Mode != "DV")
                            {
                                XVFOBFREQUENCY = BitConverter.ToString(mem7100);     // Convert to hex values to a string
                                Frequency = XVFOBFREQUENCY;
                                // Characters 171-184 are bytes 57-61, decoded like the VFO A
                                // frequency.
                                Frequency = Frequency.Substring(171, 14);  // parse out the frequency
                                Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                                Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                                Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                                switch (Convert.ToString(Frequency.Length))
                                {
                                    case "5":
                                        Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                        break;
                                    case "6":
                                        Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                        break;
                                    case "7":
                                        Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                        break;
                                    case "8":
                                        Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                        break;
                                    case "9":
                                        Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                        break;
                                }
                                dr7100["VFO B FREQUENCY"] = Frequency;

                                // do MODE magic here
                                XVFOBMODE = BitConverter.ToString(mem7100).Substring(186, 5);    // slice out Mode that gave us 05 into String mode
                                XVFOBMODE = XVFOBMODE.Substring(0, 2);  //then slice out first 2 bytes to get MODE
                                XVFOBMODE = GetMode(XVFOBMODE);  // Convert Mode block int to text
                                dr7100["VFO B MODE"] = XVFOBMODE;

                                // do FILTER magic here
                                XVFOBFILTER = BitConverter.ToString(mem7100).Substring(189, 2);    // slice out Filter that gave us 05 into String FilterType
                                switch (XVFOBFILTER)
                                {
                                    case "01":
                                        XVFOBFILTER = "FIL 1";
                                        break;
                                    case "02":
                                        XVFOBFILTER = "FIL 2";
                                        break;
                                    case "03":
                                        XVFOBFILTER = "FIL 3";
                                        break;
                                }
                                dr7100["VFO B FILTER"] = XVFOBFILTER;   // put filter type into grid                            
                                // do DataMode B magic here
                                switch (BitConverter.ToString(mem7100).Substring(192, 2))
                                {
                                    case "00":
                                        dr7100["DATA_MODE_B"] = "OFF";
                                        break;
                                    case "01":
                                        dr7100["DATA_MODE_B"] = "D1";
                                        break;
                                }

                                // do FM TONE magic here for FM
                                if (XVFOBMODE == "FM")
                                {
                                    // Character 196 is the second digit of byte 65. The first
                                    // digit of that byte is not read.
                                    switch (BitConverter.ToString(mem7100).Substring(196, 1))
                                    {
                                        case "0":
                                            dr7100["MODE_TONE_B"] = "OFF";
                                            break;
                                        case "1":
                                            dr7100["MODE_TONE_B"] = "TONE";
                                            break;
                                        case "2":
                                            dr7100["MODE_TONE_B"] = "TSQL";
                                            break;
                                        case "3":
                                            dr7100["MODE_TONE_B"] = "DTCS";
                                            break;
                                    }
                                    // do FM TONE RPT  magic here
                                    XREPEATER_TONE_B = BitConverter.ToString(mem7100);
                                    // Characters 201-208 are bytes 67-69.
                                    XREPEATER_TONE_B = XREPEATER_TONE_B.Substring(201, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_B
                                    XREPEATER_TONE_B = XREPEATER_TONE_B.Substring(0, 2) + XREPEATER_TONE_B.Substring(3, 2) + XREPEATER_TONE_B.Substring(6, 2);
                                    XREPEATER_TONE_B = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_B) / 10);  // Insert decimal in rigjt place for STRING
                                    dr7100["REPEATER_TONE_B"] = XREPEATER_TONE_B;

                                    // do FM TONE TSQL magic here
                                    XTSQL_TONE_B = BitConverter.ToString(mem7100);
                                    // Characters 210-217 are bytes 70-72.
                                    XTSQL_TONE_B = XTSQL_TONE_B.Substring(210, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_B
                                    XTSQL_TONE_B = XTSQL_TONE_B.Substring(0, 2) + XTSQL_TONE_B.Substring(3, 2) + XTSQL_TONE_B.Substring(6, 2);
                                    XTSQL_TONE_B = Convert.ToString(Convert.ToDouble(XTSQL_TONE_B) / 10);  // Insert decimal in rigjt place for STRING
                                    dr7100["TSQL_TONE_B"] = XTSQL_TONE_B;
                                }
                            }
                            // do Label Name magic here
                            string Label = Encoding.ASCII.GetString(mem7100, 104, 16);  // get Comment from block, positon 104 16 characters
                            Label = Label.TrimEnd(new Char[] { ' ' });
                            dr7100["LABEL"] = Label;
                        }
                        memoryTable.Rows.Add(dr7100);
                    }
                }
                catch (Exception ex) {
                    string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // Appends to the same log file as the other branches. It is created if it is
                    // missing.
                    using (FileStream fs = File.Open(ApplicationDataFolder + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        StreamWriter sw = new StreamWriter(fs);
                        sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        sw.Close();
                    } // catch to see if problem
                }
            }
            else if (icomModel == "IC-705")
            {
                // READ 120 BYTES: 0 85 FE FE 58 E0 1C 00 XX XX XX XX XX XX XX XX XX XX XX XX FD ####### LINE BREAK Legend: 0-5 Preamble, 5-11 CI-V Header, 11-13 Memory Channel, 13-15 Info, 15-25 Frequency, 25 CI-V EOM
                //READ NO MEMORY: 0 85 FE FE 88 E0 1C 00 XX 00 00 00 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX XX EF XX XX XX XX XX XX XX FF 00 FD NO MEMORY PAGE
                // FIRST GET THE MEMORY NAME
                byte[] mem705 = new byte[121];  // Am bumping to 120 as most reads are 120, not sure what the extra is for in the read beyond the sum checksum of this structure

                // An exception is logged and ends the read. Rows already added remain.
                try
                {
                    // Unlike the other models, this loop starts at channel "00" and reads 100
                    // channels.
                    for (int i6 = 0; i6 < 100; i6++)
                    {
                        var dr705 = memoryTable.NewRow();
                        Characters = Convert.ToString(i6).PadLeft(2, '0');   // append a zero to the left side if only one character
                        // The bank is read from bankNUPD before every request and stored in the
                        // field bank. Changing the control during the read changes the bank used
                        // for later channels. Convert.ToByte throws if the control's value is
                        // above 255.
                        bank = Convert.ToByte(bankNUPD.Value);
                        mem705 = IcomBackEnd.Get_705_Frequency_Memory(bank, Characters);   // read 705 bytes

                        dr705["CHANNEL"] = Characters;
                        dr705["RADIOCHANNEL"] = Characters;

                          // red empty rows - not used
                        int red = Convert.ToInt32(mem705[0]);
                        if (Convert.ToInt32(mem705[0]) == 255)
                        {
                        }
                        else if (Convert.ToInt32(mem705[0]) == 0)
                        {
                        }
                        else
                        {
                            Frequency = BitConverter.ToString(mem705);     // Convert to hex values to a string
                            string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                            // Characters 33-46 are bytes 11-15.
                            Frequency = Frequency.Substring(33, 14);  // parse out the frequency
                            Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                            Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                            Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                            switch (Convert.ToString(Frequency.Length))
                            {
                                case "5":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                    break;
                                case "6":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                    break;
                                case "7":
                                    Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                    break;
                                case "8":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                    break;
                                case "9":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                    break;
                            }
                            dr705["VFO A FREQUENCY"] = Frequency;  // Put freq in spread

                            // do MODE magic here
                            Mode = BitConverter.ToString(mem705).Substring(48, 5);    // slice out Mode that gave us 05 into String mode
                            Mode = Mode.Substring(0, 2);  //then slice out first 2 bytes to get MODE

                            Mode = GetMode(Mode);  // Convert Mode block int to text
                            dr705["VFO A MODE"] = Mode;  // Put Mode in spread

                            // do FILTER magic here
                            string FilterType = BitConverter.ToString(mem705).Substring(51, 2);    // slice out Filter that gave us 05 into String FilterType
                            switch (FilterType)
                            {
                                case "01":
                                    FilterType = "FIL 1";
                                    break;
                                case "02":
                                    FilterType = "FIL 2";
                                    break;
                                case "03":
                                    FilterType = "FIL 3";
                                    break;
                            }
                            dr705["VFO A FILTER"] = FilterType;   // put filter type into grid

                            // do DataMode A magic here
                            switch (BitConverter.ToString(mem705).Substring(54, 2))
                            {
                                case "00":
                                    dr705["DATA_MODE_A"] = "OFF";
                                    break;
                                case "01":
                                    dr705["DATA_MODE_A"] = "D1";
                                    break;
                            }
                            // data tag SPLIT magic for what should be mem mode and dv mode
                            if (Mode != "FM" && Mode != "DV")
                            {
                                var Split = BitConverter.ToString(mem705);
                                // Character 30 is the first digit of byte 10.
                                var MySplit = Split.Substring(30, 1);   // slice out SPLIT flag
                                if (MySplit == "0")
                                {
                                    dr705["SPLIT"] = "OFF";
                                }
                                else
                                {
                                    dr705["SPLIT"] = "ON";
                                }
                            }

                            // data offset magic for FM & DV Mode            
                            if (Mode == "FM" || Mode == "DV")
                            {
                                var Offset = BitConverter.ToString(mem705);
                                // Characters 93-100 are bytes 31-33, reversed like the 7100
                                // offset.
                                var MyOffset = Offset.Substring(93, 8);  // slice out OFFSET

                                Offset = MyOffset.Substring(6, 2) + MyOffset.Substring(3, 2) + MyOffset.Substring(0, 2);
                                Offset = Convert.ToString(Convert.ToDouble(Offset) / 10);  // Insert decimal in right place for STRING
                                dr705["OFFSET"] = Offset;

                                // data tag DUPLEX magic for FM & DV Mode          
                                switch (BitConverter.ToString(mem705).Substring(57, 1))
                                {
                                    case "0":
                                        dr705["DUPLEX"] = "OFF";
                                        break;
                                    case "1":
                                        dr705["DUPLEX"] = "DUP-";
                                        break;
                                    case "2":
                                        dr705["DUPLEX"] = "DUP+";
                                        break;
                                }
                            }

                            // do FM TONE MODE A magic here for FM
                            if (Mode == "FM")
                            {
                                // Character 58 is the second digit of byte 19.
                                switch (BitConverter.ToString(mem705).Substring(58, 1))
                                {
                                    case "0":
                                        dr705["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "1":
                                        dr705["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "2":
                                        dr705["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "3":
                                        dr705["MODE_TONE_A"] = "DTCS";
                                        break;
                                }

                                // do FM TONE RPT magic here
                                XREPEATER_TONE_A = BitConverter.ToString(mem705);
                                // Characters 63-70 are bytes 21-23.
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(63, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_A
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(0, 2) + XREPEATER_TONE_A.Substring(3, 2) + XREPEATER_TONE_A.Substring(6, 2);
                                XREPEATER_TONE_A = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr705["REPEATER_TONE_A"] = XREPEATER_TONE_A;

                                // do FM TONE TSQL magic here
                                XTSQL_TONE_A = BitConverter.ToString(mem705);
                                // Characters 72-79 are bytes 24-26.
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(72, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_A
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(0, 2) + XTSQL_TONE_A.Substring(3, 2) + XTSQL_TONE_A.Substring(6, 2);
                                XTSQL_TONE_A = Convert.ToString(Convert.ToDouble(XTSQL_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr705["TSQL_TONE_A"] = XTSQL_TONE_A;
                            }                    

                            // do DV MODE A magic here for DV
                            if (Mode == "DV")
                            {                                // do YOURCALL GROUP TAG magic here

                                // Call signs sit at bytes 34-41, 42-49 and 50-57. That is one byte
                                // later than on the 7100.
                                XYOURCALL = Encoding.ASCII.GetString(mem705, 34, 8);

                                dr705["YOURCALL"] = XYOURCALL;

                                // do RPT1CALL GROUP TAG magic here
                                XRPT1CALL = Encoding.ASCII.GetString(mem705, 42, 8);

                                dr705["RPT1"] = XRPT1CALL;

                                // do RPT2CALL GROUP TAG magic here
                                XRPT2CALL = Encoding.ASCII.GetString(mem705, 50, 8);

                                dr705["RPT2"] = XRPT2CALL;
                            }

                            // do FREQUENCY magic here for second Frequency skip for DV in case it sends erroroneous data back
                            if (Mode != "DV")
                            {
                                XVFOBFREQUENCY = BitConverter.ToString(mem705);     // Convert to hex values to a string
                                Frequency = XVFOBFREQUENCY;
                                // Characters 174-187 are bytes 58-62.
                                Frequency = Frequency.Substring(174, 14);  // parse out the frequency
                                Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                                Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                                Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                                switch (Convert.ToString(Frequency.Length))
                                {
                                    case "5":
                                        Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                        break;
                                    case "6":
                                        Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                        break;
                                    case "7":
                                        Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                        break;
                                    case "8":
                                        Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                        break;
                                    case "9":
                                        Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                        break;
                                }
                                dr705["VFO B FREQUENCY"] = Frequency;

                                // do MODE magic here
                                XVFOBMODE = BitConverter.ToString(mem705).Substring(189, 5);    // slice out Mode that gave us 05 into String mode
                                XVFOBMODE = XVFOBMODE.Substring(0, 2);  //then slice out first 2 bytes to get MODE
                                XVFOBMODE = GetMode(XVFOBMODE);  // Convert Mode block int to text
                                dr705["VFO B MODE"] = XVFOBMODE;

                                // do FILTER magic here
                                XVFOBFILTER = BitConverter.ToString(mem705).Substring(192, 2);    // slice out Filter that gave us 05 into String FilterType
                                switch (XVFOBFILTER)
                                {
                                    case "01":
                                        XVFOBFILTER = "FIL 1";
                                        break;
                                    case "02":
                                        XVFOBFILTER = "FIL 2";
                                        break;
                                    case "03":
                                        XVFOBFILTER = "FIL 3";
                                        break;
                                }
                                dr705["VFO B FILTER"] = XVFOBFILTER;   // put filter type into grid                            

                                // do DataMode B magic here
                                switch (BitConverter.ToString(mem705).Substring(195, 2))
                                {
                                    case "00":
                                        dr705["DATA_MODE_B"] = "OFF";
                                        break;
                                    case "01":
                                        dr705["DATA_MODE_B"] = "D1";
                                        break;
                                }
                                // do FM TONE magic here for FM
                                if (XVFOBMODE == "FM")
                                {
                                    // Character 199 is the second digit of byte 66.
                                    switch (BitConverter.ToString(mem705).Substring(199, 1))
                                    {
                                        case "0":
                                            dr705["MODE_TONE_B"] = "OFF";
                                            break;
                                        case "1":
                                            dr705["MODE_TONE_B"] = "TONE";
                                            break;
                                        case "2":
                                            dr705["MODE_TONE_B"] = "TSQL";
                                            break;
                                        case "3":
                                            dr705["MODE_TONE_B"] = "DTCS";
                                            break;
                                    }
                                    // do FM TONE RPT  magic here
                                    XREPEATER_TONE_B = BitConverter.ToString(mem705);
                                    // Characters 204-211 are bytes 68-70.
                                    XREPEATER_TONE_B = XREPEATER_TONE_B.Substring(204, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_B
                                    XREPEATER_TONE_B = XREPEATER_TONE_B.Substring(0, 2) + XREPEATER_TONE_B.Substring(3, 2) + XREPEATER_TONE_B.Substring(6, 2);
                                    XREPEATER_TONE_B = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_B) / 10);  // Insert decimal in rigjt place for STRING
                                    dr705["REPEATER_TONE_B"] = XREPEATER_TONE_B;

                                    // do FM TONE TSQL magic here
                                    XTSQL_TONE_B = BitConverter.ToString(mem705);
                                    // Characters 213-220 are bytes 71-73.
                                    XTSQL_TONE_B = XTSQL_TONE_B.Substring(213, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_B
                                    XTSQL_TONE_B = XTSQL_TONE_B.Substring(0, 2) + XTSQL_TONE_B.Substring(3, 2) + XTSQL_TONE_B.Substring(6, 2);
                                    XTSQL_TONE_B = Convert.ToString(Convert.ToDouble(XTSQL_TONE_B) / 10);  // Insert decimal in rigjt place for STRING
                                    dr705["TSQL_TONE_B"] = XTSQL_TONE_B;
                                }
                            }
                            // do Label Name magic here
                            string Label = Encoding.ASCII.GetString(mem705, 105, 16);  // get Comment from block, positon 105 16 characters
                            Label = Label.TrimEnd(new Char[] { ' ' });
                            dr705["LABEL"] = Label;
                        }
                        memoryTable.Rows.Add(dr705);
                    }
                }
                catch (Exception ex) {
                    string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // Appends to the shared error log, creating it if needed.
                    using (FileStream fs = File.Open(ApplicationDataFolder + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        StreamWriter sw = new StreamWriter(fs);
                        sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        sw.Close();
                    } // catch to see if problem
                }
            }
            else if (icomModel == "IC-9700")
            {
                // READ 120 BYTES: 0 85 FE FE A2 E0 1C 00 XX XX XX XX XX XX XX XX XX XX XX XX FD ####### LINE BREAK Legend: 0-5 Preamble, 5-11 CI-V Header, 11-13 Memory Channel, 13-15 Info, 15-25 Frequency, 25 CI-V EOM
                // READ NO MEMORY: 0 85 FE FE A2 E0 1C 00 XX 00 00 00 00 XX XX XX XX XX XX XX XX XX XX XX XX XX XX FF FD NO MEMORY PAGE
                // FIRST GET THE MEMORY NAME
                byte[] mem9700 = new byte[121];  //120

                // An exception is logged and ends the read. Rows already added remain.
                try
                {
                    // Channels "01" to "99" are read using the current value of the field bank.
                    for (int i7 = 1; i7 < 100; i7++)
                    {
                        var dr9700 = memoryTable.NewRow();

                        Characters = Convert.ToString(i7).PadLeft(2, '0');   // append a zero to the left side if only one character
                        // Because the 7100 routine is reused, any change to that routine also
                        // changes what this model reads.
                        mem9700 = IcomBackEnd.Get_7100_Frequency_Memory(bank, Characters);   // read memory channel bytes

                        dr9700["CHANNEL"] = Characters;
                        dr9700["RADIOCHANNEL"] = Characters;

                        // red empty rows - not used
                        int red = Convert.ToInt32(mem9700[0]);
                        if (Convert.ToInt32(mem9700[0]) == 255)
                        {
                        }
                        else if (Convert.ToInt32(mem9700[0]) == 0)
                        {
                        }
                        else
                        {
                            Frequency = BitConverter.ToString(mem9700);     // Convert to hex values to a string
                            string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                            // Characters 30-43 are bytes 10-14, the same as on the 7100.
                            Frequency = Frequency.Substring(30, 14);  // parse out the frequency
                            Frequency = Frequency.Substring(12, 2) + Frequency.Substring(9, 2) + Frequency.Substring(6, 2) +  // Do Frequency magic here
                            Frequency.Substring(3, 2) + Frequency.Substring(0, 2);
                            Frequency = Frequency.TrimStart(new Char[] { '0' });  // Trim Leading Zeros
                            switch (Convert.ToString(Frequency.Length))
                            {
                                case "5":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3);
                                    break;
                                case "6":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3);
                                    break;
                                case "7":
                                    Frequency = Frequency.Substring(0, 1) + "." + Frequency.Substring(1, 3) + "." + Frequency.Substring(4, 3);
                                    break;
                                case "8":
                                    Frequency = Frequency.Substring(0, 2) + "." + Frequency.Substring(2, 3) + "." + Frequency.Substring(5, 3);
                                    break;
                                case "9":
                                    Frequency = Frequency.Substring(0, 3) + "." + Frequency.Substring(3, 3) + "." + Frequency.Substring(6, 3);
                                    break;
                            }
                            dr9700["VFO A FREQUENCY"] = Frequency;  // Put freq in spread

                            // do MODE magic here
                            Mode = BitConverter.ToString(mem9700).Substring(45, 5);    // slice out Mode that gave us 05 into String mode
                            Mode = Mode.Substring(0, 2);  //then slice out first 2 bytes to get MODE

                            Mode = GetMode(Mode);  // Convert Mode block int to text
                            dr9700["VFO A MODE"] = Mode;  // Put Mode in spread

                            // do FILTER magic here
                            string FilterType = BitConverter.ToString(mem9700).Substring(48, 2);    // slice out Filter that gave us 05 into String FilterType
                            switch (FilterType)
                            {
                                case "01":
                                    FilterType = "FIL 1";
                                    break;
                                case "02":
                                    FilterType = "FIL 2";
                                    break;
                                case "03":
                                    FilterType = "FIL 3";
                                    break;
                            }
                            dr9700["VFO A FILTER"] = FilterType;   // put filter type into grid

                            // do DataMode A magic here
                            switch (BitConverter.ToString(mem9700).Substring(51, 2))
                            {
                                case "00":
                                    dr9700["DATA_MODE_A"] = "OFF";
                                    break;
                                case "01":
                                    dr9700["DATA_MODE_A"] = "D1";
                                    break;
                            }

                            // data tag SPLIT magic for what should be mem mode and dv mode
                            if (Mode != "FM" && Mode != "DV")
                            {
                                var Split = BitConverter.ToString(mem9700);
                                // Character 27 is the first digit of byte 9.
                                var MySplit = Split.Substring(27, 1);   // slice out SPLIT flag
                                if (MySplit == "0")
                                {
                                    dr9700["SPLIT"] = "OFF";
                                }
                                else
                                {
                                    dr9700["SPLIT"] = "ON";
                                }
                            }

                            // data offset magic for FM & DV Mode            
                            if (Mode == "FM" || Mode == "DV")
                            {
                                var Offset = BitConverter.ToString(mem9700);
                                // Characters 90-97 are bytes 30-32, reversed before the divide by
                                // ten.
                                var MyOffset = Offset.Substring(90, 8);  // slice out OFFSET

                                Offset = MyOffset.Substring(6, 2) + MyOffset.Substring(3, 2) + MyOffset.Substring(0, 2);
                                Offset = Convert.ToString(Convert.ToDouble(Offset) / 10);  // Insert decimal in right place for STRING
                                dr9700["OFFSET"] = Offset;

                                // data tag DUPLEX magic for FM & DV Mode          
                                switch (BitConverter.ToString(mem9700).Substring(54, 1))
                                {
                                    case "0":
                                        dr9700["DUPLEX"] = "OFF";
                                        break;
                                    case "1":
                                        dr9700["DUPLEX"] = "DUP-";
                                        break;
                                    case "2":
                                        dr9700["DUPLEX"] = "DUP+";
                                        break;
                                }
                            }

                            // do FM TONE MODE A magic here for FM
                            if (Mode == "FM")
                            {
                                // Character 55 is the second digit of byte 18.
                                switch (BitConverter.ToString(mem9700).Substring(55, 1))
                                {
                                    case "0":
                                        dr9700["MODE_TONE_A"] = "OFF";
                                        break;
                                    case "1":
                                        dr9700["MODE_TONE_A"] = "TONE";
                                        break;
                                    case "2":
                                        dr9700["MODE_TONE_A"] = "TSQL";
                                        break;
                                    case "3":
                                        dr9700["MODE_TONE_A"] = "DTCS";
                                        break;
                                }
                                // do FM TONE RPT magic here
                                XREPEATER_TONE_A = BitConverter.ToString(mem9700);
                                // Characters 60-67 are bytes 20-22.
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(60, 8);   // slice out REPEATER TONE that gave us 12 44 02 00 into XREPEATER_TONE_A
                                XREPEATER_TONE_A = XREPEATER_TONE_A.Substring(0, 2) + XREPEATER_TONE_A.Substring(3, 2) + XREPEATER_TONE_A.Substring(6, 2);
                                XREPEATER_TONE_A = Convert.ToString(Convert.ToDouble(XREPEATER_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr9700["REPEATER_TONE_A"] = XREPEATER_TONE_A;

                                // do FM TONE TSQL magic here
                                XTSQL_TONE_A = BitConverter.ToString(mem9700);
                                // Characters 69-76 are bytes 23-25.
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(69, 8);   // slice out TSQL TONE that gave us 12 44 02 00 into XTSQL_TONE_A
                                XTSQL_TONE_A = XTSQL_TONE_A.Substring(0, 2) + XTSQL_TONE_A.Substring(3, 2) + XTSQL_TONE_A.Substring(6, 2);
                                XTSQL_TONE_A = Convert.ToString(Convert.ToDouble(XTSQL_TONE_A) / 10);  // Insert decimal in rigjt place for STRING
                                dr9700["TSQL_TONE_A"] = XTSQL_TONE_A;
                            }



                            // do DV MODE A magic here for DV
                            if (Mode == "DV")
                            {
                                // do YOURCALL GROUP TAG magic here

                                XYOURCALL = Encoding.ASCII.GetString(mem9700, 33, 8);

                                dr9700["YOURCALL"] = XYOURCALL;

                                // do RPT1CALL GROUP TAG magic here
                                XRPT1CALL = Encoding.ASCII.GetString(mem9700, 41, 8);

                                dr9700["RPT1"] = XRPT1CALL;

                                // do RPT2CALL GROUP TAG magic here
                                XRPT2CALL = Encoding.ASCII.GetString(mem9700, 49, 8);

                                dr9700["RPT2"] = XRPT2CALL;
                            }

                            // do Label Name magic here
                            string Label = Encoding.ASCII.GetString(mem9700, 57, 16);  // get Comment from block, positon 57 16 characters
                            Label = Label.TrimEnd(new Char[] { ' ' });

                            dr9700["LABEL"] = Label;
                        }
                        memoryTable.Rows.Add(dr9700);
                    }
                }
                catch (Exception ex) {
                    string ApplicationDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                    // Appends to the shared error log, creating it if needed.
                    using (FileStream fs = File.Open(ApplicationDataFolder + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        StreamWriter sw = new StreamWriter(fs);
                        sw.WriteLine("\r\n\r\n" + Convert.ToString(DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        sw.Close();
                    } // catch to see if problem
                }
            }
        }
    }
}
