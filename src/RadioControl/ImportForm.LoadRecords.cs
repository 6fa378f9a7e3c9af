/*
 * Reads up to 99 or 100 radio memory channels and turns each raw memory record into one row of
 * resultTable. LoadRecords picks one of five branches by comparing currentMode with looked-up mode
 * strings. Each branch asks DeviceCommands for one channel's bytes, checks the first byte for an
 * empty marker, renders the bytes with BitConverter.ToString and slices fixed character offsets
 * out of that dashed hex text. Every byte becomes two hex characters plus a dash, so byte k begins
 * at character 3k, and that is how each offset maps back to a byte. Branches differ in the read
 * call, the record layout and which extra columns they fill; a mode that matches no branch leaves
 * the table unchanged.
 */
using System;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Appends to resultTable and does not clear it first, so a second call adds a second set
        /// of channel rows after the first. Each row comes from resultTable.NewRow and gets that
        /// table's schema. Every column name used in the row assignments must already exist in
        /// resultTable, because the DataRow string indexer throws for an unknown column.
        /// </summary>
        private void LoadRecords()
        {
            // These scratch strings are shared by all branches and reused for every channel.
            // Within one record each is assigned before it is read, so decoded values pass from
            // one channel to the next only through the rows already added.
            string bytestostring, m, n, f, csf, mo, csmo, km, cskm, da, attone, t, t1, tn, tt, pre;

            // First layout, shared by six mode strings. Records come from ReadFrequencyMemory and
            // hold one frequency set, a mode byte, a key byte, one code byte, two tone triples and
            // a 10-byte name at byte 23.
            if (currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054)
                || currentMode == StringTable.Get(44223) || currentMode == StringTable.Get(38069) || currentMode == StringTable.Get(44164))
            {
                byte[] memarray;

                // Reads channels 01 to 99. The counter is padded to two digits, so 7 becomes "07".
                // That text is the key sent to the device and also the value written to both
                // channel columns.
                for (int i = 1; i < 100; i++)
                {
                    // The row is created before the read, so a channel that is empty or fails
                    // still gets a row holding its channel number.
                    DataRow row = resultTable.NewRow();
                    m = Convert.ToString(i).PadLeft(2, '0');

                    row["Ch#"] = m;
                    row["CHANNEL"] = m;

                    // Here the try sits inside the loop. A failure on one channel is handed to
                    // WriteErrorLog with that channel's text, and the loop goes on to the next
                    // channel. The row is still added, holding whatever columns were filled before
                    // the throw.
                    try
                    {
                        // The reply's layout is fixed by the offsets below. Byte 0 only marks
                        // whether the slot is in use, and the decoded fields start at byte 9.
                        memarray = DeviceCommands.ReadFrequencyMemory(m);

                        // A null reply, one shorter than 33 bytes, or a first byte of 0 or 255
                        // counts as an empty channel and leaves only the channel columns set. The
                        // 33-byte minimum is exactly what the name read needs: 10 bytes from index
                        // 23.
                        if (memarray != null && memarray.Length >= 33 && memarray[0] != 0 && memarray[0] != 255)
                        {
                            // In this text byte k starts at character 3k. For example, bytes 0x14
                            // and 0x50 become "14-50", so character 27 below is the start of byte
                            // 9.
                            bytestostring = BitConverter.ToString(memarray);

                            // Characters 27 to 40 cover bytes 9 to 13 with their dashes. That is
                            // five two-digit groups, which the next line reads at 0, 3, 6, 9 and
                            // 12.
                            f = bytestostring.Substring(27, 14);
                            // Puts the five bytes in reverse order, so the last byte's digits
                            // lead. For bytes 00 00 50 14 00 the slice is "00-00-50-14-00", the
                            // reorder gives "0014500000", and trimming leaves "14500000". That has
                            // 8 digits, so the switch gives "14.500.000". The hex digits are used
                            // as text as they stand.
                            f = f.Substring(12, 2) + f.Substring(9, 2) + f.Substring(6, 2) + f.Substring(3, 2) + f.Substring(0, 2);
                            // Only leading zeros are removed; inner and trailing zeros stay. The
                            // remaining length therefore tracks the size of the value and picks
                            // the grouping below.
                            f = f.TrimStart(new Char[] { '0' });

                            // The switch keys on the length as text, so each case label must be a
                            // digit string such as "9".
                            string _length = Convert.ToString(f.Length);

                            // "7100000" has 7 digits and becomes "7.100.000", "145500000" has 9
                            // and becomes "145.500.000". A length with no
                            // case (10 digits, four or fewer, or empty) passes through unchanged.
                            switch (_length)
                            {
                                case "9":
                                    f = f.Substring(0, 3) + "." + f.Substring(3, 3) + "." + f.Substring(6, 3);
                                    break;
                                case "8":
                                    f = f.Substring(0, 2) + "." + f.Substring(2, 3) + "." + f.Substring(5, 3);
                                    break;
                                case "7":
                                    f = f.Substring(0, 1) + "." + f.Substring(1, 3) + "." + f.Substring(4, 3);
                                    break;
                                case "6":
                                    f = f.Substring(0, 3) + "." + f.Substring(3, 3);
                                    break;
                                case "5":
                                    f = f.Substring(0, 2) + "." + f.Substring(2, 3);
                                    break;
                                default:
                                    break;
                            }

                            row["RX Frequency"] = f;

                            // Characters 42 to 46 cover bytes 14 and 15. Only the first two
                            // characters, byte 14, are kept and passed to NormalizeCode. Its
                            // result is stored and also drives the FM test further down, so that
                            // test depends on NormalizeCode returning exactly "FM".
                            mo = bytestostring.Substring(42, 5);
                            mo = mo.Substring(0, 2);
                            mo = NormalizeCode(mo);

                            row["MODE"] = mo;

                            // Byte 15 gives a one-letter label for the codes 00, 01 and 10. Any
                            // other code is stored as its raw two hex digits.
                            km = bytestostring.Substring(45, 2);
                            switch (km)
                            {
                                case "00":
                                    km = "Α";
                                    break;
                                case "01":
                                    km = "Β";
                                    break;
                                case "10":
                                    km = "Ε";
                                    break;
                            }
                            row["Keys"] = km;

                            // The name is read from the raw bytes, not the hex text: 10 ASCII
                            // bytes from index 23. Only trailing spaces are trimmed, so zero bytes
                            // or other padding stay in the stored name.
                            n = Encoding.ASCII.GetString(memarray, 23, 10);
                            n = n.TrimEnd(new Char[] { ' ' });

                            row["NAME"] = n;

                            // Byte 16 is sorted into fixed groups of codes. A code in no group
                            // leaves this column unset, so it stays DBNull in the added row.
                            attone = bytestostring.Substring(48, 2);

                            // This chain and the FM chain below read the same byte but group its
                            // codes differently, so one byte sets two columns. Here "00" and "01"
                            // fall in the OFF group; in the FM chain they mean ON and TTSC.
                            if (attone == StringTable.Get(21362) || attone == "00" || attone == "01")
                            {
                                row[StringTable.Get(179376)] = "OFF";
                            }
                            else if (attone == StringTable.Get(18440) || attone == StringTable.Get(75625) || attone == StringTable.Get(18435))
                            {
                                row[StringTable.Get(179376)] = StringTable.Get(39677);
                            }
                            else if (attone == StringTable.Get(18420) || attone == StringTable.Get(49182) || attone == StringTable.Get(75635))
                            {
                                row[StringTable.Get(179376)] = StringTable.Get(39682);
                            }
                            else if (attone == StringTable.Get(18415) || attone == StringTable.Get(180147) || attone == StringTable.Get(180152))
                            {
                                row[StringTable.Get(179376)] = StringTable.Get(39687);
                            }

                            // Tone columns are filled only when the normalized mode is FM. For any
                            // other mode the FM state, tone and tsql columns stay unset.
                            if (mo == "FM")
                            {
                                // Re-reads byte 16, which has the same value as the earlier read.
                                // The grouping is now by the second code family: OFF, ON or TTSC.
                                attone = bytestostring.Substring(48, 2);

                                if (attone == StringTable.Get(21362) || attone == StringTable.Get(18440) || attone == StringTable.Get(18420) || attone == StringTable.Get(18415))
                                {
                                    row[StringTable.Get(179524)] = "OFF";
                                }
                                else if (attone == "00" || attone == StringTable.Get(75625) || attone == StringTable.Get(49182) || attone == StringTable.Get(180147))
                                {
                                    row[StringTable.Get(179524)] = "ON";
                                }
                                else if (attone == "01" || attone == StringTable.Get(18435) || attone == StringTable.Get(75635) || attone == StringTable.Get(180152))
                                {
                                    row[StringTable.Get(179524)] = "TTSC";
                                }

                                t = bytestostring.Substring(51, 8);
                                t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                t = Convert.ToString(Convert.ToDouble(t) / 10);
                                row["tone"] = t;

                                // tsql uses the same decoding on bytes 20 to 22.
                                t1 = bytestostring.Substring(60, 8);
                                t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                row["tsql"] = t1;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        WriteErrorLog(ex, m);
                    }

                    // This line runs whether the record was empty, decoded or failed partway, so
                    // each channel in this branch contributes one row.
                    resultTable.Rows.Add(row);
                }
            }
            else if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38024))
            {
                byte[] memarray;

                // The name read below needs 53 bytes for the 16-byte name of this first mode and
                // 47 bytes for the 10-byte name of the others.
                if (currentMode == StringTable.Get(38393))
                {
                    memarray = new byte[53];
                }
                else
                {
                    memarray = new byte[47];
                }

                // Here the try wraps the whole loop. An exception on any channel ends the read:
                // rows already added stay, and the failing channel and all later ones get no row.
                try
                {
                    for (int i = 1; i < 100; i++)
                    {
                        DataRow row = resultTable.NewRow();
                        m = Convert.ToString(i).PadLeft(2, '0');

                        // No null or length check comes before indexing this reply. It must reach
                        // byte 36 for the CS tsql triple and index 52 or 46 for the name.
                        memarray = DeviceCommands.BuildStatusResponse(m);

                        row["Ch#"] = m;
                        row["CHANNEL"] = m;

                        // The outer test skips a first byte of 255 and the inner one skips 0. Both
                        // cases leave only the channel columns set.
                        if (Convert.ToInt32(memarray[0]) != 255)
                        {

                            if (Convert.ToInt32(memarray[0]) != 0)
                            {
                                bytestostring = BitConverter.ToString(memarray);

                                // The main frequency uses bytes 9 to 13, with the same reversal,
                                // zero trimming and grouping as the first layout.
                                f = bytestostring.Substring(27, 14);
                                f = f.Substring(12, 2) + f.Substring(9, 2) + f.Substring(6, 2) + f.Substring(3, 2) + f.Substring(0, 2);
                                f = f.TrimStart(new Char[] { '0' });

                                string _length = Convert.ToString(f.Length);

                                switch (_length)
                                {
                                    case "9":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3) + "." + f.Substring(6, 3);
                                        break;
                                    case "8":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3) + "." + f.Substring(5, 3);
                                        break;
                                    case "7":
                                        f = f.Substring(0, 1) + "." + f.Substring(1, 3) + "." + f.Substring(4, 3);
                                        break;
                                    case "6":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3);
                                        break;
                                    case "5":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3);
                                        break;
                                    default:
                                        break;
                                }

                                row["RX Frequency"] = f;

                                // The mode comes from byte 14 and the key label from byte 15,
                                // decoded as in the first layout.
                                mo = bytestostring.Substring(42, 5);
                                mo = mo.Substring(0, 2);
                                mo = NormalizeCode(mo);

                                row["MODE"] = mo;

                                km = bytestostring.Substring(45, 2);
                                switch (km)
                                {
                                    case "00":
                                        km = "Α";
                                        break;
                                    case "01":
                                        km = "Β";
                                        break;
                                    case "10":
                                        km = "Ε";
                                        break;
                                }
                                row["Keys"] = km;

                                // Only the first two code groups are handled here. Codes from the
                                // third and fourth groups of the first layout leave the column
                                // unset.
                                attone = bytestostring.Substring(48, 2);

                                if (attone == StringTable.Get(21362) || attone == "00" || attone == "01")
                                {
                                    row[StringTable.Get(179376)] = "OFF";
                                }
                                else if (attone == StringTable.Get(18440) || attone == StringTable.Get(75625) || attone == StringTable.Get(18435))
                                {
                                    row[StringTable.Get(179376)] = StringTable.Get(39677);
                                }

                                // Character 24 is the high hex digit of byte 8. One looked-up
                                // digit maps to OFF and every other digit to a single looked-up
                                // label, so a decoded record always gets a pre-amp value.
                                pre = bytestostring.Substring(24, 1);
                                if (pre == StringTable.Get(39394))
                                {
                                    row["Pre-amp"] = "OFF";
                                }
                                else
                                {
                                    row["Pre-amp"] = StringTable.Get(18632);
                                }

                                // FM handling is the same as in the first layout, but each state
                                // has only two codes.
                                if (mo == "FM")
                                {
                                    attone = bytestostring.Substring(48, 2);

                                    if (attone == StringTable.Get(21362) || attone == StringTable.Get(18440))
                                    {
                                        row[StringTable.Get(179524)] = "OFF";
                                    }
                                    else if (attone == "00" || attone == StringTable.Get(75625))
                                    {
                                        row[StringTable.Get(179524)] = "ON";
                                    }
                                    else if (attone == "01" || attone == StringTable.Get(18435))
                                    {
                                        row[StringTable.Get(179524)] = "TTSC";
                                    }

                                    // Tone comes from bytes 17 to 19 and tsql from bytes 20 to 22,
                                    // joined in order and divided by 10.
                                    t = bytestostring.Substring(51, 8);
                                    t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                    t = Convert.ToString(Convert.ToDouble(t) / 10);
                                    row["tone"] = t;

                                    t1 = bytestostring.Substring(60, 8);
                                    t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                    t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                    row["tsql"] = t1;
                                }

                                // The CS frequency uses bytes 23 to 27, with the same reversal,
                                // trimming and grouping as the main frequency. It is decoded for
                                // every mode, not only FM.
                                csf = bytestostring.Substring(69, 14);
                                csf = csf.Substring(12, 2) + csf.Substring(9, 2) + csf.Substring(6, 2) + csf.Substring(3, 2) + csf.Substring(0, 2);
                                csf = csf.TrimStart(new Char[] { '0' });

                                _length = Convert.ToString(csf.Length);

                                switch (_length)
                                {
                                    case "9":
                                        csf = csf.Substring(0, 3) + "." + csf.Substring(3, 3) + "." + csf.Substring(6, 3);
                                        break;
                                    case "8":
                                        csf = csf.Substring(0, 2) + "." + csf.Substring(2, 3) + "." + csf.Substring(5, 3);
                                        break;
                                    case "7":
                                        csf = csf.Substring(0, 1) + "." + csf.Substring(1, 3) + "." + csf.Substring(4, 3);
                                        break;
                                    case "6":
                                        csf = csf.Substring(0, 3) + "." + csf.Substring(3, 3);
                                        break;
                                    case "5":
                                        csf = csf.Substring(0, 2) + "." + csf.Substring(2, 3);
                                        break;
                                    default:
                                        break;
                                }

                                row["CS frequency"] = csf;

                                // The CS mode comes from byte 28 and the CS key label from byte
                                // 29, mapped like the main ones. Unmapped key codes are stored as
                                // raw hex.
                                csmo = bytestostring.Substring(84, 5);
                                csmo = csmo.Substring(0, 2);
                                csmo = NormalizeCode(csmo);

                                row["CS MODE"] = csmo;

                                cskm = bytestostring.Substring(87, 2);
                                switch (cskm)
                                {
                                    case "00":
                                        cskm = "Α";
                                        break;
                                    case "01":
                                        cskm = "Β";
                                        break;
                                    case "10":
                                        cskm = "Ε";
                                        break;
                                }
                                row[StringTable.Get(179476)] = cskm;

                                // Byte 30 drives both the CS code column below and the CS FM state
                                // column.
                                attone = bytestostring.Substring(90, 2);

                                if (attone == StringTable.Get(21362) || attone == "00" || attone == "01")
                                {
                                    row[StringTable.Get(179501)] = "OFF";
                                }
                                else if (attone == StringTable.Get(18440) || attone == StringTable.Get(75625) || attone == StringTable.Get(18435))
                                {
                                    row[StringTable.Get(179501)] = StringTable.Get(39677);
                                }

                                // The CS tone columns depend on the CS mode alone. A record can
                                // therefore fill the CS tone without the main tone, or the other
                                // way round.
                                if (csmo == "FM")
                                {
                                    attone = bytestostring.Substring(90, 2);

                                    if (attone == StringTable.Get(21362) || attone == StringTable.Get(18440))
                                    {
                                        row[StringTable.Get(179627)] = "OFF";
                                    }
                                    else if (attone == "00" || attone == StringTable.Get(75625))
                                    {
                                        row[StringTable.Get(179627)] = "ON";
                                    }
                                    else if (attone == "01" || attone == StringTable.Get(18435))
                                    {
                                        row[StringTable.Get(179627)] = "TTSC";
                                    }

                                    // The CS tone comes from bytes 31 to 33 and the CS tsql from
                                    // bytes 34 to 36, decoded by the same divide-by-10 rule.
                                    t = bytestostring.Substring(93, 8);
                                    t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                    t = Convert.ToString(Convert.ToDouble(t) / 10);
                                    row["CS tone"] = t;

                                    t1 = bytestostring.Substring(102, 8);
                                    t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                    t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                    row["CS tsql"] = t1;
                                }

                                // The first mode reads a 16-byte name at index 37 and blanks it
                                // when it equals the looked-up filler string. The comparison
                                // happens before trimming, so the filler must match all 16
                                // characters. The other modes read 10 bytes.
                                if (currentMode == StringTable.Get(38393))
                                {
                                    n = Encoding.ASCII.GetString(memarray, 37, 16);
                                    if (n == StringTable.Get(180157))
                                    {
                                        n = "";
                                    }
                                }
                                else
                                {
                                    n = Encoding.ASCII.GetString(memarray, 37, 10);
                                }

                                n = n.TrimEnd(new Char[] { ' ' });

                                row["NAME"] = n;
                            }
                        }
                        // Adds the row for every channel that gets this far, empty or decoded.
                        resultTable.Rows.Add(row);
                    }
                }
                catch (Exception ex)
                {
                    // Appends one line to log.txt in a fixed folder under the user's documents
                    // folder. CreateDirectory does nothing when the folder exists, and
                    // FileMode.Append creates the file when it is missing. The line joins the
                    // time, message, stack trace and product version with looked-up separators.
                    String ver = Application.ProductVersion;
                    String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string mypath = Path.Combine(path, "WelveTor");
                    DirectoryInfo di = Directory.CreateDirectory(mypath);
                    string fpath = Path.Combine(mypath, "log.txt");

                    using (FileStream stream = File.Open(fpath, FileMode.Append))
                    {
                        StreamWriter writer = new StreamWriter(stream);
                        writer.WriteLine("DateTime - " + Convert.ToString((DateTime.Now)) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(15049) + ver);

                        // Closing the writer flushes the buffered line into the file before the
                        // using block disposes the stream.
                        writer.Close();
                    }
                }
            }
            else if (currentMode == StringTable.Get(42260))
            {
                byte[] memarray;
                // The result of the read below replaces this buffer. The reply must reach index
                // 119 for the name.
                memarray = new byte[121];

                try
                {
                    for (int i = 1; i < 100; i++)
                    {
                        DataRow row = resultTable.NewRow();
                        m = Convert.ToString(i).PadLeft(2, '0');

                        // ActiveMemoryBank is read but not set in this branch, so it keeps
                        // whatever value it held when LoadRecords was called.
                        memarray = DeviceCommands.BuildExtendedRequest(ActiveMemoryBank, m);

                        row["Ch#"] = m;
                        row["CHANNEL"] = m;

                        if (Convert.ToInt32(memarray[0]) != 255)
                        {

                            if (Convert.ToInt32(memarray[0]) != 0)
                            {
                                bytestostring = BitConverter.ToString(memarray);

                                // The frequency uses bytes 10 to 14, decoded and grouped as in the
                                // first layout.
                                f = bytestostring.Substring(30, 14);
                                f = f.Substring(12, 2) + f.Substring(9, 2) + f.Substring(6, 2) + f.Substring(3, 2) + f.Substring(0, 2);
                                f = f.TrimStart(new Char[] { '0' });

                                string _length = Convert.ToString(f.Length);

                                switch (_length)
                                {
                                    case "9":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3) + "." + f.Substring(6, 3);
                                        break;
                                    case "8":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3) + "." + f.Substring(5, 3);
                                        break;
                                    case "7":
                                        f = f.Substring(0, 1) + "." + f.Substring(1, 3) + "." + f.Substring(4, 3);
                                        break;
                                    case "6":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3);
                                        break;
                                    case "5":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3);
                                        break;
                                    default:
                                        break;
                                }

                                row["RX Frequency"] = f;

                                // The mode comes from byte 15 and the key label from byte 16.
                                mo = bytestostring.Substring(45, 5);
                                mo = mo.Substring(0, 2);
                                mo = NormalizeCode(mo);

                                row["MODE"] = mo;

                                km = bytestostring.Substring(48, 2);
                                switch (km)
                                {
                                    case "00":
                                        km = "Α";
                                        break;
                                    case "01":
                                        km = "Β";
                                        break;
                                    case "10":
                                        km = "Ε";
                                        break;
                                }
                                row["Keys"] = km;

                                // Byte 17 maps only two codes: the looked-up code to OFF and "00"
                                // to the looked-up ON label. Any other code leaves the column
                                // unset.
                                da = bytestostring.Substring(51, 2);
                                if (da == StringTable.Get(21362))
                                {
                                    row[StringTable.Get(179376)] = "OFF";
                                }
                                else if (da == "00")
                                {
                                    row[StringTable.Get(179376)] = StringTable.Get(39677);
                                }

                                // The pre-amp digit is decoded only for modes other than FM and
                                // the second looked-up mode; for those two modes the column stays
                                // unset. Character 27 is the high hex digit of byte 9.
                                if (mo != "FM" && mo != StringTable.Get(21357))
                                {
                                    pre = bytestostring.Substring(27, 1);
                                    if (pre == StringTable.Get(39394))
                                    {
                                        row["Pre-amp"] = "OFF";
                                    }
                                    else
                                    {
                                        row["Pre-amp"] = StringTable.Get(18632);
                                    }
                                }

                                // For FM and the second mode, bytes 30 to 32 hold a tone in the
                                // opposite order. The three groups are reversed before the divide
                                // by 10, so bytes 85 08 00 give "000885" and then 88.5.
                                if (mo == "FM" || mo == StringTable.Get(21357))
                                {
                                    tn = bytestostring.Substring(90, 8);
                                    tn = tn.Substring(6, 2) + tn.Substring(3, 2) + tn.Substring(0, 2);
                                    tn = Convert.ToString(Convert.ToDouble(tn) / 10);
                                    row[StringTable.Get(179614)] = tn;

                                    // Characters 54 and 55 are the two hex digits of byte 18. The
                                    // high digit gives the tone type here and the low digit gives
                                    // the FM state below, so both columns come from one byte.
                                    tt = bytestostring.Substring(54, 1);
                                    if (tt == StringTable.Get(39394))
                                    {
                                        row["tonetype"] = "OFF";
                                    }
                                    else if (tt == StringTable.Get(18471))
                                    {
                                        row["tonetype"] = "Repeater Tone";
                                    }
                                    else if (tt == StringTable.Get(18448))
                                    {
                                        row["tonetype"] = "Tone Squelch";
                                    }
                                }

                                // Only FM fills the state, tone and tsql columns. The fourth state
                                // code maps to a looked-up label rather than a fixed word.
                                if (mo == "FM")
                                {
                                    attone = bytestostring.Substring(55, 1);
                                    if (attone == StringTable.Get(39394))
                                    {
                                        row[StringTable.Get(179524)] = "OFF";
                                    }
                                    else if (attone == StringTable.Get(18471))
                                    {
                                        row[StringTable.Get(179524)] = "ON";
                                    }
                                    else if (attone == StringTable.Get(18448))
                                    {
                                        row[StringTable.Get(179524)] = "TTSC";
                                    }
                                    else if (attone == StringTable.Get(18474))
                                    {
                                        row[StringTable.Get(179524)] = StringTable.Get(48437);
                                    }

                                    // Tone comes from bytes 20 to 22 and tsql from bytes 23 to 25.
                                    // These are read in forward order, unlike the reversed tone
                                    // above.
                                    t = bytestostring.Substring(60, 8);
                                    t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                    t = Convert.ToString(Convert.ToDouble(t) / 10);
                                    row["tone"] = t;

                                    t1 = bytestostring.Substring(69, 8);
                                    t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                    t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                    row["tsql"] = t1;
                                }

                                // For the second mode, the shift, offset and min columns each take
                                // 8 raw ASCII bytes: 33 to 40, 41 to 48 and 49 to 56. They are not
                                // trimmed. The copy into n is overwritten by the name read further
                                // down.
                                if (mo == StringTable.Get(21357))
                                {
                                    row["shift"] = n = Encoding.ASCII.GetString(memarray, 33, 8);
                                    row["offset"] = n = Encoding.ASCII.GetString(memarray, 41, 8);
                                    row["min"] = n = Encoding.ASCII.GetString(memarray, 49, 8);
                                }

                                // The CS block is skipped for the second mode, whose bytes 33 to
                                // 56 were just read as text. For other modes the CS frequency sits
                                // at bytes 57 to 61.
                                if (mo != StringTable.Get(21357))
                                {
                                    csf = bytestostring.Substring(171, 14);
                                    csf = csf.Substring(12, 2) + csf.Substring(9, 2) + csf.Substring(6, 2) + csf.Substring(3, 2) + csf.Substring(0, 2);
                                    csf = csf.TrimStart(new Char[] { '0' });

                                    _length = Convert.ToString(csf.Length);

                                    switch (_length)
                                    {
                                        case "9":
                                            csf = csf.Substring(0, 3) + "." + csf.Substring(3, 3) + "." + csf.Substring(6, 3);
                                            break;
                                        case "8":
                                            csf = csf.Substring(0, 2) + "." + csf.Substring(2, 3) + "." + csf.Substring(5, 3);
                                            break;
                                        case "7":
                                            csf = csf.Substring(0, 1) + "." + csf.Substring(1, 3) + "." + csf.Substring(4, 3);
                                            break;
                                        case "6":
                                            csf = csf.Substring(0, 3) + "." + csf.Substring(3, 3);
                                            break;
                                        case "5":
                                            csf = csf.Substring(0, 2) + "." + csf.Substring(2, 3);
                                            break;
                                        default:
                                            break;
                                    }

                                    row["CS frequency"] = csf;

                                    // The CS mode comes from byte 62, the CS key label from byte
                                    // 63 and the CS code from byte 64, each mapped like its main
                                    // counterpart.
                                    csmo = bytestostring.Substring(186, 5);
                                    csmo = csmo.Substring(0, 2);
                                    csmo = NormalizeCode(csmo);

                                    row["CS MODE"] = csmo;

                                    cskm = bytestostring.Substring(189, 2);
                                    switch (cskm)
                                    {
                                        case "00":
                                            cskm = "Α";
                                            break;
                                        case "01":
                                            cskm = "Β";
                                            break;
                                        case "10":
                                            cskm = "Ε";
                                            break;
                                    }
                                    row[StringTable.Get(179476)] = cskm;

                                    da = bytestostring.Substring(192, 2);
                                    if (da == StringTable.Get(21362))
                                    {
                                        row[StringTable.Get(179501)] = "OFF";
                                    }
                                    else if (da == "00")
                                    {
                                        row[StringTable.Get(179501)] = StringTable.Get(39677);
                                    }

                                    // Character 196 is the low hex digit of byte 65, matching the
                                    // low-digit FM state of the main set. The high digit of that
                                    // byte is not read.
                                    if (csmo == "FM")
                                    {
                                        attone = bytestostring.Substring(196, 1);
                                        if (attone == StringTable.Get(39394))
                                        {
                                            row[StringTable.Get(179627)] = "OFF";
                                        }
                                        else if (attone == StringTable.Get(18471))
                                        {
                                            row[StringTable.Get(179627)] = "ON";
                                        }
                                        else if (attone == StringTable.Get(18448))
                                        {
                                            row[StringTable.Get(179627)] = "TTSC";
                                        }
                                        else if (attone == StringTable.Get(18474))
                                        {
                                            row[StringTable.Get(179627)] = StringTable.Get(48437);
                                        }

                                        // The CS tone comes from bytes 67 to 69 and the CS tsql
                                        // from bytes 70 to 72, both in forward order.
                                        t = bytestostring.Substring(201, 8);
                                        t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                        t = Convert.ToString(Convert.ToDouble(t) / 10);
                                        row["CS tone"] = t;

                                        t1 = bytestostring.Substring(210, 8);
                                        t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                        t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                        row["CS tsql"] = t1;
                                    }
                                }

                                // The name is 16 ASCII bytes from index 104, so the reply must
                                // hold at least 120 bytes. Only trailing spaces are removed.
                                n = Encoding.ASCII.GetString(memarray, 104, 16);
                                n = n.TrimEnd(new Char[] { ' ' });

                                row["NAME"] = n;
                            }
                        }
                        // With no exception, this branch adds 99 rows, one for each channel from
                        // 01 to 99.
                        resultTable.Rows.Add(row);
                    }
                }
                catch (Exception ex)
                {
                    // Writes the same log line as the second layout's catch. After the catch,
                    // LoadRecords returns with the rows added before the failure.
                    String ver = Application.ProductVersion;
                    String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string mypath = Path.Combine(path, "WelveTor");
                    DirectoryInfo di = Directory.CreateDirectory(mypath);
                    string fpath = Path.Combine(mypath, "log.txt");

                    using (FileStream stream = File.Open(fpath, FileMode.Append))
                    {
                        StreamWriter writer = new StreamWriter(stream);
                        writer.WriteLine("DateTime - " + Convert.ToString((DateTime.Now)) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(15049) + ver);

                        writer.Close();
                    }
                }
            }
            else if (currentMode == StringTable.Get(38262))
            {
                byte[] memarray;
                memarray = new byte[121];

                try
                {
                    // Starting at 0 gives 100 rows, "00" to "99", where the other branches give
                    // 99.
                    for (int i = 0; i < 100; i++)
                    {
                        DataRow row = resultTable.NewRow();
                        m = Convert.ToString(i).PadLeft(2, '0');

                        // The bank is taken from BankNumeric on every channel and stored in
                        // ActiveMemoryBank, which the third and fifth layouts read later.
                        // Convert.ToByte rounds the decimal value and throws for values outside 0
                        // to 255; that throw ends the loop in the catch.
                        ActiveMemoryBank = Convert.ToByte(BankNumeric.Value);

                        memarray = DeviceCommands.Read705FrequencyMemory(ActiveMemoryBank, m);

                        row["Ch#"] = m;
                        row["CHANNEL"] = m;

                        if (Convert.ToInt32(memarray[0]) != 255)
                        {

                            if (Convert.ToInt32(memarray[0]) != 0)
                            {
                                bytestostring = BitConverter.ToString(memarray);

                                // The frequency uses bytes 11 to 15. The mode, key and code fields
                                // that follow sit at bytes 16, 17 and 18.
                                f = bytestostring.Substring(33, 14);
                                f = f.Substring(12, 2) + f.Substring(9, 2) + f.Substring(6, 2) + f.Substring(3, 2) + f.Substring(0, 2);
                                f = f.TrimStart(new Char[] { '0' });

                                string _length = Convert.ToString(f.Length);

                                switch (_length)
                                {
                                    case "9":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3) + "." + f.Substring(6, 3);
                                        break;
                                    case "8":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3) + "." + f.Substring(5, 3);
                                        break;
                                    case "7":
                                        f = f.Substring(0, 1) + "." + f.Substring(1, 3) + "." + f.Substring(4, 3);
                                        break;
                                    case "6":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3);
                                        break;
                                    case "5":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3);
                                        break;
                                    default:
                                        break;
                                }

                                row["RX Frequency"] = f;

                                mo = bytestostring.Substring(48, 5);
                                mo = mo.Substring(0, 2);
                                mo = NormalizeCode(mo);

                                row["MODE"] = mo;

                                km = bytestostring.Substring(51, 2);
                                switch (km)
                                {
                                    case "00":
                                        km = "Α";
                                        break;
                                    case "01":
                                        km = "Β";
                                        break;
                                    case "10":
                                        km = "Ε";
                                        break;
                                }
                                row["Keys"] = km;

                                da = bytestostring.Substring(54, 2);
                                if (da == StringTable.Get(21362))
                                {
                                    row[StringTable.Get(179376)] = "OFF";
                                }
                                else if (da == "00")
                                {
                                    row[StringTable.Get(179376)] = StringTable.Get(39677);
                                }

                                if (mo != "FM" && mo != StringTable.Get(21357))
                                {
                                    // Character 30 is the high hex digit of byte 10. As before, FM
                                    // and the second mode skip it.
                                    pre = bytestostring.Substring(30, 1);
                                    if (pre == StringTable.Get(39394))
                                    {
                                        row["Pre-amp"] = "OFF";
                                    }
                                    else
                                    {
                                        row["Pre-amp"] = StringTable.Get(18632);
                                    }
                                }

                                if (mo == "FM" || mo == StringTable.Get(21357))
                                {
                                    // The reversed tone sits in bytes 31 to 33. The tone type and
                                    // FM state come from the high and low digits of byte 19.
                                    tn = bytestostring.Substring(93, 8);
                                    tn = tn.Substring(6, 2) + tn.Substring(3, 2) + tn.Substring(0, 2);
                                    tn = Convert.ToString(Convert.ToDouble(tn) / 10);
                                    row[StringTable.Get(179614)] = tn;

                                    tt = bytestostring.Substring(57, 1);
                                    if (tt == StringTable.Get(39394))
                                    {
                                        row["tonetype"] = "OFF";
                                    }
                                    else if (tt == StringTable.Get(18471))
                                    {
                                        row["tonetype"] = "Repeater Tone";
                                    }
                                    else if (tt == StringTable.Get(18448))
                                    {
                                        row["tonetype"] = "Tone Squelch";
                                    }
                                }

                                if (mo == "FM")
                                {
                                    attone = bytestostring.Substring(58, 1);
                                    if (attone == StringTable.Get(39394))
                                    {
                                        row[StringTable.Get(179524)] = "OFF";
                                    }
                                    else if (attone == StringTable.Get(18471))
                                    {
                                        row[StringTable.Get(179524)] = "ON";
                                    }
                                    else if (attone == StringTable.Get(18448))
                                    {
                                        row[StringTable.Get(179524)] = "TTSC";
                                    }
                                    else if (attone == StringTable.Get(18474))
                                    {
                                        row[StringTable.Get(179524)] = StringTable.Get(48437);
                                    }

                                    // Tone comes from bytes 21 to 23 and tsql from bytes 24 to 26,
                                    // in forward order.
                                    t = bytestostring.Substring(63, 8);
                                    t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                    t = Convert.ToString(Convert.ToDouble(t) / 10);
                                    row["tone"] = t;

                                    t1 = bytestostring.Substring(72, 8);
                                    t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                    t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                    row["tsql"] = t1;
                                }

                                if (mo == StringTable.Get(21357))
                                {
                                    // Shift, offset and min take bytes 34 to 57 as raw ASCII,
                                    // eight bytes each.
                                    row["shift"] = n = Encoding.ASCII.GetString(memarray, 34, 8);
                                    row["offset"] = n = Encoding.ASCII.GetString(memarray, 42, 8);
                                    row["min"] = n = Encoding.ASCII.GetString(memarray, 50, 8);
                                }

                                if (mo != StringTable.Get(21357))
                                {
                                    // The CS fields are shifted by one byte from the third layout:
                                    // frequency at bytes 58 to 62, mode 63, key 64 and code 65.
                                    // The FM state comes from the low digit of byte 66, tone from
                                    // 68 to 70 and tsql from 71 to 73.
                                    csf = bytestostring.Substring(174, 14);
                                    csf = csf.Substring(12, 2) + csf.Substring(9, 2) + csf.Substring(6, 2) + csf.Substring(3, 2) + csf.Substring(0, 2);
                                    csf = csf.TrimStart(new Char[] { '0' });

                                    _length = Convert.ToString(csf.Length);

                                    switch (_length)
                                    {
                                        case "9":
                                            csf = csf.Substring(0, 3) + "." + csf.Substring(3, 3) + "." + csf.Substring(6, 3);
                                            break;
                                        case "8":
                                            csf = csf.Substring(0, 2) + "." + csf.Substring(2, 3) + "." + csf.Substring(5, 3);
                                            break;
                                        case "7":
                                            csf = csf.Substring(0, 1) + "." + csf.Substring(1, 3) + "." + csf.Substring(4, 3);
                                            break;
                                        case "6":
                                            csf = csf.Substring(0, 3) + "." + csf.Substring(3, 3);
                                            break;
                                        case "5":
                                            csf = csf.Substring(0, 2) + "." + csf.Substring(2, 3);
                                            break;
                                        default:
                                            break;
                                    }

                                    row["CS frequency"] = csf;

                                    csmo = bytestostring.Substring(189, 5);
                                    csmo = csmo.Substring(0, 2);
                                    csmo = NormalizeCode(csmo);

                                    row["CS MODE"] = csmo;

                                    cskm = bytestostring.Substring(192, 2);
                                    switch (cskm)
                                    {
                                        case "00":
                                            cskm = "Α";
                                            break;
                                        case "01":
                                            cskm = "Β";
                                            break;
                                        case "10":
                                            cskm = "Ε";
                                            break;
                                    }
                                    row[StringTable.Get(179476)] = cskm;

                                    da = bytestostring.Substring(195, 2);
                                    if (da == StringTable.Get(21362))
                                    {
                                        row[StringTable.Get(179501)] = "OFF";
                                    }
                                    else if (da == "00")
                                    {
                                        row[StringTable.Get(179501)] = StringTable.Get(39677);
                                    }

                                    if (csmo == "FM")
                                    {
                                        attone = bytestostring.Substring(199, 1);
                                        if (attone == StringTable.Get(39394))
                                        {
                                            row[StringTable.Get(179627)] = "OFF";
                                        }
                                        else if (attone == StringTable.Get(18471))
                                        {
                                            row[StringTable.Get(179627)] = "ON";
                                        }
                                        else if (attone == StringTable.Get(18448))
                                        {
                                            row[StringTable.Get(179627)] = "TTSC";
                                        }
                                        else if (attone == StringTable.Get(18474))
                                        {
                                            row[StringTable.Get(179627)] = StringTable.Get(48437);
                                        }

                                        t = bytestostring.Substring(204, 8);
                                        t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                        t = Convert.ToString(Convert.ToDouble(t) / 10);
                                        row["CS tone"] = t;

                                        t1 = bytestostring.Substring(213, 8);
                                        t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                        t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                        row["CS tsql"] = t1;
                                    }
                                }

                                // The name is 16 ASCII bytes from index 105, so this reply needs
                                // at least 121 bytes.
                                n = Encoding.ASCII.GetString(memarray, 105, 16);
                                n = n.TrimEnd(new Char[] { ' ' });

                                row["NAME"] = n;
                            }
                        }
                        // With no exception this branch adds 100 rows.
                        resultTable.Rows.Add(row);
                    }
                }
                catch (Exception ex)
                {
                    // Writes the same log line as the other catch blocks; rows added before the
                    // failure stay in the table.
                    String ver = Application.ProductVersion;
                    String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string mypath = Path.Combine(path, "WelveTor");
                    DirectoryInfo di = Directory.CreateDirectory(mypath);
                    string fpath = Path.Combine(mypath, "log.txt");

                    using (FileStream stream = File.Open(fpath, FileMode.Append))
                    {
                        StreamWriter writer = new StreamWriter(stream);
                        writer.WriteLine("DateTime - " + Convert.ToString((DateTime.Now)) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(15049) + ver);

                        writer.Close();
                    }
                }
            }
            else if (currentMode == StringTable.Get(20791))
            {
                byte[] memarray;
                memarray = new byte[121];

                try
                {
                    for (int i = 1; i < 100; i++)
                    {
                        DataRow row = resultTable.NewRow();
                        m = Convert.ToString(i).PadLeft(2, '0');

                        // Uses the same read call as the third layout. ActiveMemoryBank is not
                        // refreshed from BankNumeric here, so the bank is whatever was last
                        // stored.
                        memarray = DeviceCommands.BuildExtendedRequest(ActiveMemoryBank, m);

                        row["Ch#"] = m;
                        row["CHANNEL"] = m;

                        if (Convert.ToInt32(memarray[0]) != 255)
                        {

                            if (Convert.ToInt32(memarray[0]) != 0)
                            {
                                bytestostring = BitConverter.ToString(memarray);

                                // The frequency uses bytes 10 to 14, decoded as in the other
                                // layouts.
                                f = bytestostring.Substring(30, 14);
                                f = f.Substring(12, 2) + f.Substring(9, 2) + f.Substring(6, 2) + f.Substring(3, 2) + f.Substring(0, 2);
                                f = f.TrimStart(new Char[] { '0' });

                                string _length = Convert.ToString(f.Length);

                                switch (_length)
                                {
                                    case "9":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3) + "." + f.Substring(6, 3);
                                        break;
                                    case "8":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3) + "." + f.Substring(5, 3);
                                        break;
                                    case "7":
                                        f = f.Substring(0, 1) + "." + f.Substring(1, 3) + "." + f.Substring(4, 3);
                                        break;
                                    case "6":
                                        f = f.Substring(0, 3) + "." + f.Substring(3, 3);
                                        break;
                                    case "5":
                                        f = f.Substring(0, 2) + "." + f.Substring(2, 3);
                                        break;
                                    default:
                                        break;
                                }

                                row["RX Frequency"] = f;

                                mo = bytestostring.Substring(45, 5);
                                mo = mo.Substring(0, 2);
                                mo = NormalizeCode(mo);

                                row["MODE"] = mo;

                                km = bytestostring.Substring(48, 2);
                                switch (km)
                                {
                                    case "00":
                                        km = "Α";
                                        break;
                                    case "01":
                                        km = "Β";
                                        break;
                                    case "10":
                                        km = "Ε";
                                        break;
                                }
                                row["Keys"] = km;

                                // Byte 17 maps only the looked-up OFF code and "00"; other codes
                                // leave the column unset.
                                da = bytestostring.Substring(51, 2);
                                if (da == StringTable.Get(21362))
                                {
                                    row[StringTable.Get(179376)] = "OFF";
                                }
                                else if (da == "00")
                                {
                                    row[StringTable.Get(179376)] = StringTable.Get(39677);
                                }

                                // The pre-amp comes from the high digit of byte 9 and is skipped
                                // for FM and the second mode.
                                if (mo != "FM" && mo != StringTable.Get(21357))
                                {
                                    pre = bytestostring.Substring(27, 1);
                                    if (pre == StringTable.Get(39394))
                                    {
                                        row["Pre-amp"] = "OFF";
                                    }
                                    else
                                    {
                                        row["Pre-amp"] = StringTable.Get(18632);
                                    }
                                }

                                if (mo == "FM" || mo == StringTable.Get(21357))
                                {
                                    // The tone in bytes 30 to 32 is reversed before the divide by
                                    // 10. The tone type comes from the high digit of byte 18.
                                    tn = bytestostring.Substring(90, 8);
                                    tn = tn.Substring(6, 2) + tn.Substring(3, 2) + tn.Substring(0, 2);
                                    tn = Convert.ToString(Convert.ToDouble(tn) / 10);
                                    row[StringTable.Get(179614)] = tn;

                                    tt = bytestostring.Substring(54, 1);
                                    if (tt == StringTable.Get(39394))
                                    {
                                        row["tonetype"] = "OFF";
                                    }
                                    else if (tt == StringTable.Get(18471))
                                    {
                                        row["tonetype"] = "Repeater Tone";
                                    }
                                    else if (tt == StringTable.Get(18448))
                                    {
                                        row["tonetype"] = "Tone Squelch";
                                    }
                                }

                                if (mo == "FM")
                                {
                                    // The FM state comes from the low digit of byte 18. Tone comes
                                    // from bytes 20 to 22 and tsql from bytes 23 to 25.
                                    attone = bytestostring.Substring(55, 1);
                                    if (attone == StringTable.Get(39394))
                                    {
                                        row[StringTable.Get(179524)] = "OFF";
                                    }
                                    else if (attone == StringTable.Get(18471))
                                    {
                                        row[StringTable.Get(179524)] = "ON";
                                    }
                                    else if (attone == StringTable.Get(18448))
                                    {
                                        row[StringTable.Get(179524)] = "TTSC";
                                    }
                                    else if (attone == StringTable.Get(18474))
                                    {
                                        row[StringTable.Get(179524)] = StringTable.Get(48437);
                                    }

                                    t = bytestostring.Substring(60, 8);
                                    t = t.Substring(0, 2) + t.Substring(3, 2) + t.Substring(6, 2);
                                    t = Convert.ToString(Convert.ToDouble(t) / 10);
                                    row["tone"] = t;

                                    t1 = bytestostring.Substring(69, 8);
                                    t1 = t1.Substring(0, 2) + t1.Substring(3, 2) + t1.Substring(6, 2);
                                    t1 = Convert.ToString(Convert.ToDouble(t1) / 10);
                                    row["tsql"] = t1;
                                }

                                if (mo == StringTable.Get(21357))
                                {
                                    // For the second mode these read bytes 33 to 56 as three
                                    // 8-byte ASCII fields. The name read below starts right after
                                    // them at byte 57.
                                    row["shift"] = n = Encoding.ASCII.GetString(memarray, 33, 8);
                                    row["offset"] = n = Encoding.ASCII.GetString(memarray, 41, 8);
                                    row["min"] = n = Encoding.ASCII.GetString(memarray, 49, 8);
                                }

                                // The name is read for every mode, from bytes 57 to 72. The reply
                                // must therefore hold at least 73 bytes.
                                n = Encoding.ASCII.GetString(memarray, 57, 16);
                                n = n.TrimEnd(new Char[] { ' ' });

                                row["NAME"] = n;
                            }
                        }
                        // With no exception this branch adds 99 rows, channels 01 to 99.
                        resultTable.Rows.Add(row);
                    }
                }
                catch (Exception ex)
                {
                    // Writes the same log line as the other catch blocks; the channels read before
                    // the failure keep their rows.
                    String ver = Application.ProductVersion;
                    String path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    string mypath = Path.Combine(path, "WelveTor");
                    DirectoryInfo di = Directory.CreateDirectory(mypath);
                    string fpath = Path.Combine(mypath, "log.txt");

                    using (FileStream stream = File.Open(fpath, FileMode.Append))
                    {
                        StreamWriter writer = new StreamWriter(stream);
                        writer.WriteLine("DateTime - " + Convert.ToString((DateTime.Now)) + StringTable.Get(46712) + ex.Message + StringTable.Get(15044) + ex.StackTrace + StringTable.Get(15049) + ver);

                        writer.Close();
                    }
                }
            }
        }
    }
}
