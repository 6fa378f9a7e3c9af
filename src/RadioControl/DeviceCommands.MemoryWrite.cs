/*
 * Builds a command frame from a string array and sends it, picking one of three shared buffers by
 * comparing lastCommand with three string-table entries: DataBlock191 when it matches none of
 * them, DataBlock194 for the first two, and DataBlock196 for the third. Each layout copies fixed
 * indexes of values into fixed byte offsets. Numbers go through EncodeBcd, option strings through
 * string-table comparisons or MapNameToCode, and names through ASCII. A marker string in one input
 * sends a short frame ending in 255 and 253 instead. Send and ReadResponse run under syncLock, and
 * the first response byte chooses one of two string-table results.
 */
using System;
using System.Text;


namespace RadioControl
{
    public static partial class DeviceCommands
    {
        /// <summary>
        /// Every input is a string. Parsing with Convert happens outside the try blocks, so a
        /// non-numeric or out-of-range entry throws before anything is sent. The first layout reads
        /// values[0] to values[9] and the other two read up to values[31]. The array must be long
        /// enough for the branch chosen, or an IndexOutOfRangeException follows.
        /// </summary>
        public static string SendCommand(string[] values)
        {
            // lastCommand matching none of the three strings selects DataBlock191. When this test
            // fails, lastCommand equals one of them, so the else-if below catches 42260 and 20791
            // and the final else catches only 38262.
            if (lastCommand != StringTable.GetString(42260) && lastCommand != StringTable.GetString(20791) && lastCommand != StringTable.GetString(38262))
            {
                byte[] digits = new byte[2];

                // Only bytes 3 and 4 of the EncodeBcd result are used, kept in order at offsets 6
                // and 7. The two-byte array allocated above is replaced by the call's result.
                digits = EncodeBcd(Convert.ToInt32(values[0]));

                DataBlock191[6] = digits[3];
                DataBlock191[7] = digits[4];



                // When values[1] equals this marker, the frame stops after the two bytes just
                // written: offsets 8 and 9 get 255 and 253 and only ten bytes go out, so values[2]
                // onward are never read or parsed.
                if (values[1] == StringTable.GetString(75790))

                {
                    DataBlock191[8] = 255;

                    // 253 is 0xFD, the byte the full frame carries right after its name field, so
                    // the short frame ends on the same byte.
                    DataBlock191[9] = 253;


                    // syncLock is held across both Send and ReadResponse, so no other thread
                    // taking syncLock can send between this frame and its reply. Returning from
                    // inside the lock releases it.
                    lock (syncLock)
                    {
                        // Indexes 0 to 9 are sent. This method never writes offsets 0 to 5, so
                        // they go out as the buffer already holds them.
                        Send(DataBlock191, 0, 10);

                        try
                        {
                            // lastResponse is a shared field. If ReadResponse throws, the
                            // assignment does not happen and lastResponse keeps its value from the
                            // previous call.
                            lastResponse = ReadResponse(DataBlock191, DataBlockLength182);

                            // A first response byte of 0 yields string 5825, and any other value
                            // yields 5820.
                            if (lastResponse[0] == 0)
                            {

                                return StringTable.GetString(5825);

                            }
                            else
                            {
                                return StringTable.GetString(5820);
                            }

                        }
                        catch (Exception)
                        {
                            // Any exception from the read or the index check returns the same
                            // string as a zero first byte, so callers cannot tell the two apart.
                            // Exceptions from Send itself are outside this try and propagate.
                            return StringTable.GetString(5825);
                        }
                    
                    }
                }

                // Offsets 8 and 9 are rewritten on every full frame, so the 255 and 253 that an
                // earlier short frame left in this shared buffer do not carry over.
                DataBlock191[8] = 0;
                int number = Convert.ToInt32(values[2]);

                // scratchBytes is a shared field reused by every encode below. Each result is
                // copied out before the next EncodeBcd call replaces it.
                scratchBytes = EncodeBcd(number);

  
                // The five encoded bytes are placed reversed: scratchBytes[4] lands at offset 9
                // and scratchBytes[0] at offset 13.
                DataBlock191[9] = scratchBytes[4];
                DataBlock191[10] = scratchBytes[3];
                DataBlock191[11] = scratchBytes[2];
                DataBlock191[12] = scratchBytes[1];
                DataBlock191[13] = scratchBytes[0];

                string option = values[3];
                // values[3] is matched against thirteen strings giving codes 0 to 8, 17 to 19 and
                // 23. If none matches, offset 14 is not written and keeps whatever an earlier call
                // left there.
                if (option == StringTable.GetString(7205))
                {
                    DataBlock191[14] = 0;
                }
                else if (option == StringTable.GetString(7439))
                {
                    DataBlock191[14] = 1;
                }
                else if (option == StringTable.GetString(8365))
                {
                    DataBlock191[14] = 2;
                }
                else if (option == StringTable.GetString(7230))
                {
                    DataBlock191[14] = 3;
                }
                else if (option == StringTable.GetString(7260))
                {
                    DataBlock191[14] = 4;
                }
                else if (option == StringTable.GetString(8370))
                {
                    DataBlock191[14] = 5;
                }
                else if (option == StringTable.GetString(42783))
                {
                    DataBlock191[14] = 6;
                }
                else if (option == StringTable.GetString(11235))
                {
                    DataBlock191[14] = 7;
                }
                else if (option == StringTable.GetString(11244))
                {
                    DataBlock191[14] = 8;
                }
                else if (option == StringTable.GetString(42790))
                {
                    DataBlock191[14] = 17;
                }
                else if (option == StringTable.GetString(7253))
                {
                    DataBlock191[14] = 18;
                }
                else if (option == StringTable.GetString(11257))
                {
                    DataBlock191[14] = 19;
                }
                else if (option == StringTable.GetString(21357))
                {
                    DataBlock191[14] = 23;
                }

                string  modeOption = values[4];
                // values[4] maps to 1, 2 or 3 for three strings and to 0 for anything else, so
                // unlike offset 14 this byte is rewritten on every call.
                if (modeOption == StringTable.GetString(21367))
                {
                    DataBlock191[15] = 1;
                }
                else if (modeOption == StringTable.GetString(37679))
                {
                    DataBlock191[15] = 2;
                }
                else if (modeOption == StringTable.GetString(39598))
                {
                    DataBlock191[15] = 3;
                }
                else
                {
                    DataBlock191[15] = 0; 
                }

                string groupOption = values[9];
                byte groupBase;
                bool groupKnown = true;
                // The three strings that give 1, 2 and 3 at offset 15 give bases 16, 32 and 48
                // here, sixteen times the same code, with 21362 giving 0. Any other values[9]
                // clears groupKnown.
                if (groupOption == StringTable.GetString(21362))
                {
                    groupBase = 0;
                }
                else if (groupOption == StringTable.GetString(21367))
                {
                    groupBase = 16;
                }
                else if (groupOption == StringTable.GetString(37679))
                {
                    groupBase = 32;
                }
                else if (groupOption == StringTable.GetString(39598))
                {
                    groupBase = 48;
                }
                else
                {
                    groupBase = 0;
                    groupKnown = false;
                }

                // With an unknown group, offset 16 is skipped entirely and keeps its previous
                // content.
                if (groupKnown)
                {
                    string innerOption = values[5];
                    // values[5] adds 0, 1 or 2 to the base. For example, group string 37679 with
                    // inner string 48419 writes 32 + 2 = 34. An unmatched values[5] also leaves
                    // offset 16 unwritten.
                    if (innerOption == StringTable.GetString(18625))
                    {
                        DataBlock191[16] = groupBase;
                    }
                    else if (innerOption == StringTable.GetString(75803))
                    {
                        DataBlock191[16] = (byte)(groupBase + 1);
                    }
                    else if (innerOption == StringTable.GetString(48419))
                    {
                        DataBlock191[16] = (byte)(groupBase + 2);
                    }
                }

                // The text is parsed with the invariant culture, so the decimal separator is a
                // period whatever the system locale, and is then scaled by ten. Convert.ToInt32
                // rounds to nearest with ties to even, so "0.25" becomes 2.5 and then 2, while
                // "145.3" becomes 1453.
                double scaled = Convert.ToDouble(values[6], System.Globalization.CultureInfo.InvariantCulture) * 10;
                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                // Only bytes 2 to 4 of the encoding are used, and they keep their order:
                // scratchBytes[2] goes to offset 17 and scratchBytes[4] to offset 19.
                DataBlock191[19] = scratchBytes[4];
                DataBlock191[18] = scratchBytes[3];
                DataBlock191[17] = scratchBytes[2];

                // values[7] goes through the same scale-by-ten and the same three-byte placement,
                // at offsets 20 to 22.
                scaled = Convert.ToDouble(values[7], System.Globalization.CultureInfo.InvariantCulture) * 10;
                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);

  
                DataBlock191[22] = scratchBytes[4];
                DataBlock191[21] = scratchBytes[3];
                DataBlock191[20] = scratchBytes[2];

                // Encoding.ASCII turns any character outside ASCII into '?'. Array.Copy needs at
                // least ten source bytes and throws ArgumentException on fewer. Bytes past the
                // tenth are dropped, so the name fills exactly offsets 23 to 32.
                byte[] bytes = Encoding.ASCII.GetBytes(values[8]);

                Array.Copy(bytes, 0, DataBlock191, 23, 10);


                // Only sending and reading run under the lock; the buffer above was filled before
                // the lock was taken.
                lock (syncLock)
                {
                    // The whole buffer is sent: the name ends at index 32 and 0xFD follows it.
                    Send(DataBlock191, 0, DataBlock191.Length);


                    try
                    {
                        // The full frame reads its reply with the same DataBlockLength182 constant
                        // as the short frame and maps it to the same two results.
                        lastResponse = ReadResponse(DataBlock191, DataBlockLength182);

                        if (lastResponse[0] == 0)
                        {
                            return StringTable.GetString(5825);
                        }
                        else
                        {
                            return StringTable.GetString(5820);
                        }

                    }
                    catch (Exception)
                    {
                        return StringTable.GetString(5825);
                    }
                }

            }
            else if (lastCommand != StringTable.GetString(38262))
            {

                // Here values[0] is written directly as one byte, so it must parse to 0 through
                // 255 or Convert.ToByte throws OverflowException. The two-byte field from
                // values[1] follows at offsets 7 and 8.
                DataBlock194[6] = Convert.ToByte(values[0]);

                byte[] digits = new byte[2];

                digits = EncodeBcd(Convert.ToInt32(values[1]));

                DataBlock194[7] = digits[3];
                DataBlock194[8] = digits[4];


                // In this layout the short-frame marker sits in values[2]. Offsets 9 and 10 get
                // 255 and 253, and eleven bytes, indexes 0 to 10, are sent.
                if (values[2] == StringTable.GetString(75790))
                {
                    DataBlock194[9] = 255;

                    DataBlock194[10] = 253;


                    lock (syncLock)
                    {
                        Send(DataBlock194, 0, 11);

                        try
                        {
                            // This branch reads the short reply with DataBlockLength187 and the
                            // full reply with DataBlockLength185.
                            lastResponse = ReadResponse(DataBlock194, DataBlockLength187);

                            if (lastResponse[0] == 0)
                            {

                                return StringTable.GetString(5825);

                            }
                            else
                            {
                                return StringTable.GetString(5820);
                            }

                        }
                        catch (Exception)
                        {
                            return StringTable.GetString(5825);
                        }
                    
                    }
                }

                // Without the marker, offset 9 becomes 0 only for string 21362; every other text
                // writes 16.
                if (values[2] == StringTable.GetString(21362))
                {
                    DataBlock194[9] = 0;
                }
                else
                {
                    DataBlock194[9] = 16;
                }

                int number = Convert.ToInt32(values[3]);

                scratchBytes = EncodeBcd(number);

  
                // As in the first layout, the five encoded bytes are reversed, here into offsets
                // 10 to 14.
                DataBlock194[10] = scratchBytes[4];
                DataBlock194[11] = scratchBytes[3];
                DataBlock194[12] = scratchBytes[2];
                DataBlock194[13] = scratchBytes[1];
                DataBlock194[14] = scratchBytes[0];

                // MapNameToCode supplies the single byte at offset 15 from values[4].
                DataBlock194[15] = MapNameToCode(values[4]);

                // values[5] has no fallback, so an unmatched string leaves offset 16 as it was.
                // values[6] just below falls back to 0 at offset 17.
                string toneOption = values[5];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock194[16] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock194[16] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock194[16] = 3;
                }

                toneOption = values[6];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock194[17] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock194[17] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock194[17] = 3;
                }
                else
                {
                    DataBlock194[17] = 0; 
                }

                string option;

                // values[7] maps to 0 to 3 through the same four strings used for the group bases,
                // then to 16 to 19 and 32 to 34 through seven more. Unmatched text leaves offset
                // 18 unchanged.
                option = values[7];
                if (option == StringTable.GetString(21362))
                {
                    DataBlock194[18] = 0;
                }
                else if (option == StringTable.GetString(21367))
                {
                    DataBlock194[18] = 1;
                }
                else if (option == StringTable.GetString(37679))
                {
                    DataBlock194[18] = 2;
                }
                else if (option == StringTable.GetString(39598))
                {
                    DataBlock194[18] = 3;
                }
                else if (option == StringTable.GetString(18440))
                {
                    DataBlock194[18] = 16;
                }
                else if (option == StringTable.GetString(75625))
                {
                    DataBlock194[18] = 17;
                }
                else if (option == StringTable.GetString(18435))
                {
                    DataBlock194[18] = 18;
                }
                else if (option == StringTable.GetString(75630))
                {
                    DataBlock194[18] = 19;
                }
                else if (option == StringTable.GetString(18420))
                {
                    DataBlock194[18] = 32;
                }
                else if (option == StringTable.GetString(49182))
                {
                    DataBlock194[18] = 33;
                }
                else if (option == StringTable.GetString(75635))
                {
                    DataBlock194[18] = 34;
                }

                // Offset 19 is cleared on every full frame, and values[8] is not read in this
                // layout.
                DataBlock194[19] = 0;



                // values[9] and values[10] are each scaled by ten and rounded. Their
                // scratchBytes[2] to [4] land in order at offsets 20 to 22 and 23 to 25.
                double scaled = Convert.ToDouble(values[9], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock194[22] = scratchBytes[4];
                DataBlock194[21] = scratchBytes[3];
                DataBlock194[20] = scratchBytes[2];

                scaled = Convert.ToDouble(values[10], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock194[25] = scratchBytes[4];
                DataBlock194[24] = scratchBytes[3];
                DataBlock194[23] = scratchBytes[2];

                        

                // values[11] needs at least six characters. The first two pairs are parsed as
                // decimal numbers and stored as plain bytes, while characters 4 and 5 are packed
                // as high and low nibble. For "012345", offset 26 gets 1, offset 27 gets 23 and
                // offset 28 gets 4 × 16 + 5 = 69.
                DataBlock194[26] = Convert.ToByte(values[11].Substring(0, 2));
                DataBlock194[27] = Convert.ToByte(values[11].Substring(2, 2));
                int packed = Convert.ToInt32(values[11].Substring(5, 1)) + Convert.ToInt32(values[11].Substring(4, 1)) * 16;
                DataBlock194[28] = Convert.ToByte(packed);


                // values[12] is stored as a single byte and must be 0 to 255.
                DataBlock194[29] = Convert.ToByte(values[12]);

                // values[13] is rounded but not scaled. Its encoding is placed reversed from
                // indexes 1 to 3, so scratchBytes[3] lands at offset 30 and scratchBytes[1] at
                // offset 32.
                scaled = Convert.ToDouble(values[13], System.Globalization.CultureInfo.InvariantCulture);

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock194[32] = scratchBytes[1];
                DataBlock194[31] = scratchBytes[2];
                DataBlock194[30] = scratchBytes[3];

                // The three names fill eight bytes each at offsets 33, 41 and 49. Each must encode
                // to at least eight ASCII bytes or Array.Copy throws, and longer names are cut.
                byte[] bytes = Encoding.ASCII.GetBytes(values[14]);

                Array.Copy(bytes, 0, DataBlock194, 33, 8);

                bytes = Encoding.ASCII.GetBytes(values[15]);

                Array.Copy(bytes, 0, DataBlock194, 41, 8);

                bytes = Encoding.ASCII.GetBytes(values[16]);

                Array.Copy(bytes, 0, DataBlock194, 49, 8);

                // For lastCommand 20791 the frame holds one block. values[31] goes to offsets 57
                // to 72, right after the third name, and values[17] to values[30] are not read.
                if (lastCommand == StringTable.GetString(20791))
                {
                    byte[] bytes3 = Encoding.ASCII.GetBytes(values[31]);
                    Array.Copy(bytes3, 0, DataBlock194, 57, 16);


                    lock (syncLock)
                    {
                        // The whole buffer is sent, so any bytes past offset 72 go out with
                        // whatever an earlier call stored there.
                        Send(DataBlock194, 0, DataBlock194.Length);

                        try
                        {
                            lastResponse = ReadResponse(DataBlock194, DataBlockLength185);

                            if (lastResponse[0] == 0)
                            {

                                return StringTable.GetString(5825);

                            }
                            else
                            {
                                return StringTable.GetString(5820);
                            }

                        }
                        catch (Exception)
                        {
                            return StringTable.GetString(5825);
                        }
                    
                    }

                }

                // The second block repeats the first block's layout 47 bytes later, fed from
                // indexes 14 higher. values[17] here matches values[3] at offsets 10 to 14 and
                // lands reversed at 57 to 61.
                number = Convert.ToInt32(values[17]);

                scratchBytes = EncodeBcd(number);
  
                DataBlock194[57] = scratchBytes[4];
                DataBlock194[58] = scratchBytes[3];
                DataBlock194[59] = scratchBytes[2];
                DataBlock194[60] = scratchBytes[1];
                DataBlock194[61] = scratchBytes[0];

                // MapNameToCode again, now for values[18] at offset 62.
                DataBlock194[62] = MapNameToCode(values[18]);


                // As in the first block, an unmatched values[19] leaves offset 63 unchanged, while
                // values[20] falls back to 0 at offset 64.
                toneOption = values[19];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock194[63] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock194[63] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock194[63] = 3;
                }

                toneOption = values[20];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock194[64] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock194[64] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock194[64] = 3;
                }
                else
                {
                    DataBlock194[64] = 0; 
                }


                // values[21] uses the same eleven-string table as values[7]; unmatched text leaves
                // offset 65 unchanged.
                string option2 = values[21];
                if (option2 == StringTable.GetString(21362))
                {
                    DataBlock194[65] = 0;
                }
                else if (option2 == StringTable.GetString(21367))
                {
                    DataBlock194[65] = 1;
                }
                else if (option2 == StringTable.GetString(37679))
                {
                    DataBlock194[65] = 2;
                }
                else if (option2 == StringTable.GetString(39598))
                {
                    DataBlock194[65] = 3;
                }
                else if (option2 == StringTable.GetString(18440))
                {
                    DataBlock194[65] = 16;
                }
                else if (option2 == StringTable.GetString(75625))
                {
                    DataBlock194[65] = 17;
                }
                else if (option2 == StringTable.GetString(18435))
                {
                    DataBlock194[65] = 18;
                }
                else if (option2 == StringTable.GetString(75630))
                {
                    DataBlock194[65] = 19;
                }
                else if (option2 == StringTable.GetString(18420))
                {
                    DataBlock194[65] = 32;
                }
                else if (option2 == StringTable.GetString(49182))
                {
                    DataBlock194[65] = 33;
                }
                else if (option2 == StringTable.GetString(75635))
                {
                    DataBlock194[65] = 34;
                }

                // Offset 66 is cleared on every full frame, mirroring offset 19, and values[22] is
                // never read.
                DataBlock194[66] = 0;



                // This reads values[23], the second block's own input for its first scaled
                // field. Changing which index is read changes what the radio receives.
                scaled = Convert.ToDouble(values[23], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock194[69] = scratchBytes[4];
                DataBlock194[68] = scratchBytes[3];
                DataBlock194[67] = scratchBytes[2];

                // values[24] fills offsets 70 to 72 the same way values[10] fills 23 to 25.
                scaled = Convert.ToDouble(values[24], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock194[72] = scratchBytes[4];
                DataBlock194[71] = scratchBytes[3];
                DataBlock194[70] = scratchBytes[2];

                // values[25] follows the six-character rule of values[11] and writes offsets 73 to
                // 75.
                DataBlock194[73] = Convert.ToByte(values[25].Substring(0, 2));
                DataBlock194[74] = Convert.ToByte(values[25].Substring(2, 2));
                packed = Convert.ToInt32(values[25].Substring(5, 1)) + Convert.ToInt32(values[25].Substring(4, 1)) * 16;
                DataBlock194[75] = Convert.ToByte(packed);


                // values[26] is the single byte at offset 76 and must be 0 to 255.
                DataBlock194[76] = Convert.ToByte(values[26]);

                scaled = Convert.ToDouble(values[27], System.Globalization.CultureInfo.InvariantCulture);


                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                // values[27] is rounded without scaling, and scratchBytes[2] to [4] land in order
                // at offsets 77 to 79.
                DataBlock194[79] = scratchBytes[4];
                DataBlock194[78] = scratchBytes[3];
                DataBlock194[77] = scratchBytes[2];

                // The names from values[28] to values[30] fill eight bytes each at offsets 80, 88
                // and 96, with the same length rule as the first block.
                bytes = Encoding.ASCII.GetBytes(values[28]);

                Array.Copy(bytes, 0, DataBlock194, 80, 8);

                bytes = Encoding.ASCII.GetBytes(values[29]);

                Array.Copy(bytes, 0, DataBlock194, 88, 8);

                bytes = Encoding.ASCII.GetBytes(values[30]);

                Array.Copy(bytes, 0, DataBlock194, 96, 8);

                // values[31] takes sixteen bytes at offsets 104 to 119 and must encode to at least
                // sixteen ASCII bytes.
                byte[] bytes2 = Encoding.ASCII.GetBytes(values[31]);

                Array.Copy(bytes2, 0, DataBlock194, 104, 16);


                lock (syncLock)
                {
                    // The complete two-block frame goes out under the lock, and its reply is read
                    // with DataBlockLength185.
                    Send(DataBlock194, 0, DataBlock194.Length);


                    try
                    {
                        lastResponse = ReadResponse(DataBlock194, DataBlockLength185);

                        if (lastResponse[0] == 0)
                        {
                            return StringTable.GetString(5825);
                        }
                        else
                        {
                            return StringTable.GetString(5820);
                        }

                    }
                    catch (Exception)
                    {
                        return StringTable.GetString(5825);
                    }
                }

            }
            else
            {

                // lastCommand 38262 uses DataBlock196, which starts with two two-byte fields.
                // Bytes 3 and 4 of the encoding of values[0] go to offsets 6 and 7, and those of
                // values[1] to offsets 8 and 9. Every later field sits one byte later than in
                // DataBlock194.
                byte[] digits = new byte[2];

                digits = EncodeBcd(Convert.ToInt32(values[0]));

                DataBlock196[6] = digits[3];
                DataBlock196[7] = digits[4];

                byte[] digits2 = new byte[2];

                digits2 = EncodeBcd(Convert.ToInt32(values[1]));

                DataBlock196[8] = digits2[3];
                DataBlock196[9] = digits2[4];


                // With the marker in values[2], offsets 10 and 11 get 255 and 253, and twelve
                // bytes, indexes 0 to 11, are sent.
                if (values[2] == StringTable.GetString(75790))
                {
                    DataBlock196[10] = 255;

                    DataBlock196[11] = 253;


                    lock (syncLock)
                    {
                        Send(DataBlock196, 0, 12);

                        try
                        {
                            // Both the short and the full reply in this layout are read with
                            // DataBlockLength187.
                            lastResponse = ReadResponse(DataBlock196, DataBlockLength187);

                            if (lastResponse[0] == 0)
                            {

                                return StringTable.GetString(5825);

                            }
                            else
                            {
                                return StringTable.GetString(5820);
                            }

                        }
                        catch (Exception)
                        {
                            return StringTable.GetString(5825);
                        }
                    
                    }
                }

                // values[2] to values[16] fill offsets 10 to 57 by the same rules as in
                // DataBlock194, shifted up one byte: 0 or 16 here, the reversed number at 11 to
                // 15, and the name code at 16.
                if (values[2] == StringTable.GetString(21362))
                {
                    DataBlock196[10] = 0;
                }
                else
                {
                    DataBlock196[10] = 16;
                }

                int number = Convert.ToInt32(values[3]);

                scratchBytes = EncodeBcd(number);

  
                DataBlock196[11] = scratchBytes[4];
                DataBlock196[12] = scratchBytes[3];
                DataBlock196[13] = scratchBytes[2];
                DataBlock196[14] = scratchBytes[1];
                DataBlock196[15] = scratchBytes[0];

                DataBlock196[16] = MapNameToCode(values[4]);

                // An unmatched values[5] leaves offset 17 unchanged; values[6] below defaults to 0
                // at offset 18.
                string toneOption = values[5];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock196[17] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock196[17] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock196[17] = 3;
                }

                toneOption = values[6];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock196[18] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock196[18] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock196[18] = 3;
                }
                else
                {
                    DataBlock196[18] = 0; 
                }

                string option;

                option = values[7];
                // This uses the same eleven-string table as DataBlock194, written to offset 19.
                // Unmatched text leaves the byte as it was.
                if (option == StringTable.GetString(21362))
                {
                    DataBlock196[19] = 0;
                }
                else if (option == StringTable.GetString(21367))
                {
                    DataBlock196[19] = 1;
                }
                else if (option == StringTable.GetString(37679))
                {
                    DataBlock196[19] = 2;
                }
                else if (option == StringTable.GetString(39598))
                {
                    DataBlock196[19] = 3;
                }
                else if (option == StringTable.GetString(18440))
                {
                    DataBlock196[19] = 16;
                }
                else if (option == StringTable.GetString(75625))
                {
                    DataBlock196[19] = 17;
                }
                else if (option == StringTable.GetString(18435))
                {
                    DataBlock196[19] = 18;
                }
                else if (option == StringTable.GetString(75630))
                {
                    DataBlock196[19] = 19;
                }
                else if (option == StringTable.GetString(18420))
                {
                    DataBlock196[19] = 32;
                }
                else if (option == StringTable.GetString(49182))
                {
                    DataBlock196[19] = 33;
                }
                else if (option == StringTable.GetString(75635))
                {
                    DataBlock196[19] = 34;
                }

                DataBlock196[20] = 0;



                // values[9] and values[10] are each scaled by ten and land in order at offsets 21
                // to 23 and 24 to 26.
                double scaled = Convert.ToDouble(values[9], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock196[23] = scratchBytes[4];
                DataBlock196[22] = scratchBytes[3];
                DataBlock196[21] = scratchBytes[2];

                scaled = Convert.ToDouble(values[10], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock196[26] = scratchBytes[4];
                DataBlock196[25] = scratchBytes[3];
                DataBlock196[24] = scratchBytes[2];

                        

                // values[11] uses the same six-character split. For "012345", offsets 27, 28 and
                // 29 get 1, 23 and 69.
                DataBlock196[27] = Convert.ToByte(values[11].Substring(0, 2));
                DataBlock196[28] = Convert.ToByte(values[11].Substring(2, 2));
                int packed = Convert.ToInt32(values[11].Substring(5, 1)) + Convert.ToInt32(values[11].Substring(4, 1)) * 16;
                DataBlock196[29] = Convert.ToByte(packed);


                DataBlock196[30] = Convert.ToByte(values[12]);

                // values[13] is unscaled and reversed, as in the first block of DataBlock194:
                // scratchBytes[3] goes to offset 31 and scratchBytes[1] to offset 33.
                scaled = Convert.ToDouble(values[13], System.Globalization.CultureInfo.InvariantCulture);

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock196[33] = scratchBytes[1];
                DataBlock196[32] = scratchBytes[2];
                DataBlock196[31] = scratchBytes[3];

                // The three names fill eight bytes each at offsets 34, 42 and 50.
                byte[] bytes = Encoding.ASCII.GetBytes(values[14]);

                Array.Copy(bytes, 0, DataBlock196, 34, 8);

                bytes = Encoding.ASCII.GetBytes(values[15]);

                Array.Copy(bytes, 0, DataBlock196, 42, 8);

                bytes = Encoding.ASCII.GetBytes(values[16]);

                Array.Copy(bytes, 0, DataBlock196, 50, 8);

                // This layout has no single-block path, so the second block always follows 47
                // bytes after the first, starting with values[17] reversed at offsets 58 to 62.
                number = Convert.ToInt32(values[17]);

                scratchBytes = EncodeBcd(number);
  
                DataBlock196[58] = scratchBytes[4];
                DataBlock196[59] = scratchBytes[3];
                DataBlock196[60] = scratchBytes[2];
                DataBlock196[61] = scratchBytes[1];
                DataBlock196[62] = scratchBytes[0];

                DataBlock196[63] = MapNameToCode(values[18]);


                toneOption = values[19];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock196[64] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock196[64] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock196[64] = 3;
                }

                // values[20] defaults to 0 at offset 65, while values[19] above has no fallback
                // for offset 64.
                toneOption = values[20];
                if (toneOption == StringTable.GetString(21367))
                {
                    DataBlock196[65] = 1;
                }
                else if (toneOption == StringTable.GetString(37679))
                {
                    DataBlock196[65] = 2;
                }
                else if (toneOption == StringTable.GetString(39598))
                {
                    DataBlock196[65] = 3;
                }
                else
                {
                    DataBlock196[65] = 0; 
                }


                // values[21] uses the eleven-string table for offset 66; unmatched text leaves it
                // unchanged.
                string option2 = values[21];
                if (option2 == StringTable.GetString(21362))
                {
                    DataBlock196[66] = 0;
                }
                else if (option2 == StringTable.GetString(21367))
                {
                    DataBlock196[66] = 1;
                }
                else if (option2 == StringTable.GetString(37679))
                {
                    DataBlock196[66] = 2;
                }
                else if (option2 == StringTable.GetString(39598))
                {
                    DataBlock196[66] = 3;
                }
                else if (option2 == StringTable.GetString(18440))
                {
                    DataBlock196[66] = 16;
                }
                else if (option2 == StringTable.GetString(75625))
                {
                    DataBlock196[66] = 17;
                }
                else if (option2 == StringTable.GetString(18435))
                {
                    DataBlock196[66] = 18;
                }
                else if (option2 == StringTable.GetString(75630))
                {
                    DataBlock196[66] = 19;
                }
                else if (option2 == StringTable.GetString(18420))
                {
                    DataBlock196[66] = 32;
                }
                else if (option2 == StringTable.GetString(49182))
                {
                    DataBlock196[66] = 33;
                }
                else if (option2 == StringTable.GetString(75635))
                {
                    DataBlock196[66] = 34;
                }

                // Offset 67 is cleared on every full frame, and values[22] is not read.
                DataBlock196[67] = 0;



                // As in the other layout, the second block reads its own input, values[23], in
                // this field.
                scaled = Convert.ToDouble(values[23], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock196[70] = scratchBytes[4];
                DataBlock196[69] = scratchBytes[3];
                DataBlock196[68] = scratchBytes[2];

                scaled = Convert.ToDouble(values[24], System.Globalization.CultureInfo.InvariantCulture) * 10;

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                DataBlock196[73] = scratchBytes[4];
                DataBlock196[72] = scratchBytes[3];
                DataBlock196[71] = scratchBytes[2];

                // values[25] fills offsets 74 to 76 by the six-character rule.
                DataBlock196[74] = Convert.ToByte(values[25].Substring(0, 2));
                DataBlock196[75] = Convert.ToByte(values[25].Substring(2, 2));
                packed = Convert.ToInt32(values[25].Substring(5, 1)) + Convert.ToInt32(values[25].Substring(4, 1)) * 16;
                DataBlock196[76] = Convert.ToByte(packed);


                DataBlock196[77] = Convert.ToByte(values[26]);

                scaled = Convert.ToDouble(values[27], System.Globalization.CultureInfo.InvariantCulture);

                number = Convert.ToInt32(scaled);
                scratchBytes = EncodeBcd(number);
  
                // values[27] is unscaled, with scratchBytes[2] at offset 78 up to scratchBytes[4]
                // at offset 80.
                DataBlock196[80] = scratchBytes[4];
                DataBlock196[79] = scratchBytes[3];
                DataBlock196[78] = scratchBytes[2];

                // The names from values[28] to values[30] fill eight bytes each at offsets 81, 89
                // and 97.
                bytes = Encoding.ASCII.GetBytes(values[28]);

                Array.Copy(bytes, 0, DataBlock196, 81, 8);

                bytes = Encoding.ASCII.GetBytes(values[29]);

                Array.Copy(bytes, 0, DataBlock196, 89, 8);

                bytes = Encoding.ASCII.GetBytes(values[30]);

                Array.Copy(bytes, 0, DataBlock196, 97, 8);

                // values[31] fills sixteen bytes at offsets 105 to 120 and must encode to at least
                // that many.
                byte[] bytes2 = Encoding.ASCII.GetBytes(values[31]);

                Array.Copy(bytes2, 0, DataBlock196, 105, 16);


                lock (syncLock)
                {
                    // The whole DataBlock196 is sent and its reply read with DataBlockLength187. A
                    // zero first byte or an exception yields 5825, and anything else yields 5820.
                    Send(DataBlock196, 0, DataBlock196.Length);


                    try
                    {
                        lastResponse = ReadResponse(DataBlock196, DataBlockLength187);

                        if (lastResponse[0] == 0)
                        {
                            return StringTable.GetString(5825);
                        }
                        else
                        {
                            return StringTable.GetString(5820);
                        }

                    }
                    catch (Exception)
                    {
                        return StringTable.GetString(5825);
                    }
                }

            }
        }
    }
}
