/*
 * Captures the radio's current settings into one memory channel, or clears that channel, for
 * whichever Icom model is connected. SetMemories picks a branch by the icomModel string, and for
 * the IC-9700 also by whether bank is 4. Each branch queries IcomBackEnd for frequency, mode,
 * filter, data mode, split, duplex, tone and call-sign settings. It writes display text into the
 * shared memoryTable row for the channel and packs the raw values into a positional string array
 * for the matching IcomBackEnd memory-write call. Every branch except the first then clears
 * memoryTable and reloads it through GetMemories or GetSatelliteMemories. Any exception is
 * appended to WelveTor-Errors.log and not rethrown.
 */
#pragma warning disable IDE1006

using System;
using System.Data;
using System.IO;
using System.Media;
using System.Windows.Forms;

namespace WelveTor
{
	public partial class IcomFrequencyMemories : System.Windows.Forms.Form
	{
       

        /// <summary>
        /// Stores the live radio state into the memory named by channel, a decimal string, or, when
        /// delete is true, blanks that row and sends a delete marker instead. The same channel
        /// string feeds both the outgoing array and the row index into memoryTable, so the table
        /// must already hold a row for the channel before this runs. A non-numeric channel makes
        /// Convert.ToInt32 throw a FormatException, which the branch's catch logs. A model string
        /// that matches no branch makes the whole call do nothing: nothing is sent, changed or
        /// logged.
        /// </summary>
        private void SetMemories(String channel, bool delete)
        {
            // Scratch values shared by the branches. vfo_freq holds first the raw radio frequency
            // and then its dotted display form. fine holds a filter label, and the two status
            // strings hold the repeater-tone and tone-squelch readings. memory_string keeps the
            // current VFO's mode so the FM checks can gate the tone columns.
            String memory_string, vfo_freq, fine, tsl_status, pt_status;
            // vfo_stuff_a receives the arrays returned by the mode and filter queries. With
            // Get_Mode_Filter, index 0 is read as the mode, index 1 as the data-mode code and
            // index 2 as the filter code. In the IC-9700 bank-4 branch, Get_Basic_Mode_Filter's
            // index 1 is read as the filter instead.
            String[] vfo_stuff_a = { "", "", "" };
            String tuner_string = "";
            // Each model family has its own positional array. Every branch allocates a fresh array
            // before filling it, so these initial arrays only give the locals a value until a
            // branch runs.
            String[] aa_to_send = new string[10];
            String[] bb_to_send = new string[18];
            String[] ic7100_to_send = new string[32];
            String[] ic9100_to_send = new string[34];
            String[] ic9700_to_send = new string[32];
            String[] ic705_to_send = new string[32];
            // comment holds the VFO B filter label in the IC-7100 and IC-705 branches. Because it
            // starts empty, a filter code outside 01 to 03 writes an empty string to VFO B FILTER
            // there.
            string comment = "";
            // color is reused as plain text. In every store path it holds the padded LABEL column.
            // In the branches that read call-sign fields, it also briefly holds the 24 ASCII
            // characters taken from Get_DV_TX_CS.
            string color = "BLACK";
            // Branches are chosen by exact, case-sensitive comparison with icomModel. The five
            // models listed here share a ten-slot array and capture only VFO A.
            if (icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7600" || icomModel == "IC-7800")
            {
                // Each branch wraps its work in try/catch. An exception at any step stops the rest
                // of the branch, so cells already written to the row keep their new values while
                // the radio write and AcceptChanges are skipped.
                try
                {
                    vfo_stuff_a = new String[2];
                    tuner_string = "";
                    aa_to_send = new String[10];
                    // Channels are 1-based and table rows 0-based, so channel "12" addresses
                    // memoryTable.Rows[11]. Channel "0" gives -1, and the row lookup then throws
                    // into the catch below.
                    int row_index = (Convert.ToInt32(channel) - 1);
                    // aa_to_send layout: 0 channel, 1 "0" or "DELETE", 2 raw VFO A frequency, 3
                    // mode, 4 filter code, 5 tone word, 6 repeater tone frequency, 7 TSQL
                    // frequency, 8 padded label, 9 data-mode code. On delete only slots 0 and 1
                    // are filled, and the rest stay null when the array is sent.
                    aa_to_send[0] = channel;

                    // Deleting blanks fifteen display columns for the row. These include the VFO B
                    // and B-tone columns that this family never fills, so no earlier value stays
                    // visible in the row.
                    if (delete == true)
                    {
                        aa_to_send[1] = "DELETE";
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO A MODE"] = "";
                        memoryTable.Rows[row_index]["VFO A FILTER"] = "";
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO B MODE"] = "";
                        memoryTable.Rows[row_index]["VFO B FILTER"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_A"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_A"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_A"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_B"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_B"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_B"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_B"] = "";
                        // The label is cleared as well. Because this family does not reload the
                        // table, a later store into this channel reads the empty label and pads it
                        // to ten spaces.
                        memoryTable.Rows[row_index]["LABEL"] = "";
                    }
                    else
                    {
                        // Slot 1 carries "0" for a normal store. The delete path puts "DELETE" in
                        // the same slot, and that is the only place the two requests differ before
                        // the call.
                        aa_to_send[1] = "0";
                        // The raw frequency string from the radio goes into slot 2 unchanged. Only
                        // the copy shown in the table is reformatted below.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("A");
                        aa_to_send[2] = vfo_freq;
                        // Inserts a dot every three digits counted from the right, chosen by
                        // string length. The 8 digits "14074000" become "14.074.000", the 7 digits
                        // "7074000" become "7.074.000", and the 5 digits "14070" become "14.070".
                        // A length outside 5 to 9, such as a 10-digit value, is shown as the radio
                        // returned it.
                        switch (Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = vfo_freq;

                        // Get_Mode_Filter supplies the mode, data-mode code and filter code at
                        // indexes 0, 1 and 2. The mode is also copied into memory_string so the FM
                        // checks further down can decide whether to touch the tone columns.
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("A");
                        aa_to_send[3] = vfo_stuff_a[0];
                        memory_string = aa_to_send[3];
                        aa_to_send[4] = vfo_stuff_a[2];
                        memoryTable.Rows[row_index]["VFO A MODE"] = vfo_stuff_a[0];
                        // Filter codes "01", "02" and "03" show as "FIL 1" to "FIL 3". The default
                        // case turns any other code into an empty string, so the VFO A FILTER cell
                        // is always overwritten.
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                fine = "FIL 1";
                                break;
                            case "02":
                                fine = "FIL 2";
                                break;
                            case "03":
                                fine = "FIL 3";
                                break;
                            default:
                                fine = "";
                                break;
                        }

                        // Data-mode codes "00" to "03" show as OFF, D1, D2 and D3. Any other code
                        // leaves DATA_MODE_A as it was, while slot 9 still receives the raw code.
                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D3";
                                break;
                        }
                        aa_to_send[9] = vfo_stuff_a[1];

                        memoryTable.Rows[row_index]["VFO A FILTER"] = fine;
                        // Both statuses are read before the decision. When both report ON, the
                        // repeater tone wins: tone ON gives TONE, otherwise TSQL ON gives TSQL,
                        // otherwise OFF.
                        tsl_status = IcomBackEnd.Get_Repeater_Tone_Status();
                        pt_status = IcomBackEnd.Get_TQSL_Status();
                        // The tone word always goes into slot 5, but MODE_TONE_A is written only
                        // when the mode is FM. In SSB or CW, for example, the column keeps
                        // whatever it held before.
                        if (tsl_status == "ON")
                        {
                            aa_to_send[5] = "TONE";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            }
                        }
                        else if (pt_status == "ON")
                        {
                            aa_to_send[5] = "TSQL";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            }
                        }
                        else
                        {
                            aa_to_send[5] = "OFF";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            }
                        }

                        // The repeater-tone and TSQL frequencies are always sent in slots 6 and 7.
                        // They appear in the table only when the VFO A mode is exactly "FM".
                        aa_to_send[6] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        if (memory_string == "FM")
                        {
                            memoryTable.Rows[row_index]["REPEATER_TONE_A"] = aa_to_send[6];
                        }

                        aa_to_send[7] = IcomBackEnd.Get_TQSL_Frequency();
                        if (memory_string == "FM")
                        {
                            memoryTable.Rows[row_index]["TSQL_TONE_A"] = aa_to_send[7];
                        }

                        // The label comes from the table row rather than the radio, so a label
                        // edited in the grid is what gets stored. A DBNull cell converts to an
                        // empty string. Padding makes it at least ten characters: "HOME" becomes
                        // "HOME" plus six spaces, and a longer label passes through at full
                        // length.
                        color = System.Convert.ToString(memoryTable.Rows[(Convert.ToInt32(channel) - 1)]["LABEL"]);
                        color = color.PadRight(10, ' ');
                        aa_to_send[8] = color;
                    }
                    // One call sends the whole array for both store and delete. AcceptChanges then
                    // commits every pending row edit in the table. This family does not clear and
                    // reload, so the row keeps the values written above.
                    IcomBackEnd.Set_Frequency_Memory(aa_to_send);
                    memoryTable.AcceptChanges();
                }
                catch (Exception ex)
                {
                    // The log lives in the machine-wide application data folder. FileMode.Append
                    // creates the file when it is missing and writes at its end, so entries
                    // accumulate across runs.
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    using (FileStream FS = File.Open(path + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        var AA_Errors = new StreamWriter(FS);
                        // Each entry is a blank-line separator, the local time in the current
                        // culture's format, the message and the stack trace. The exception is
                        // swallowed, so the caller sees a normal return.
                        AA_Errors.WriteLine("\r\n\r\n" + Convert.ToString(System.DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        AA_Errors.Close();
                    }
                }
            }
            else if (icomModel == "IC-7300" || icomModel == "IC-7700")
            {
                // Handles the IC-7300 and IC-7700, which capture both VFO A and VFO B plus split
                // into an 18-slot array and reload the table afterwards.
                try
                {
                    // bb_to_send layout: 0 channel; 1 "0" or "DELETE"; 2 to 7 the VFO A frequency,
                    // mode, filter code, tone word, repeater tone and TSQL frequency; 8 to 13 the
                    // same six for VFO B; 14 padded label; 15 and 16 the A and B data-mode codes;
                    // 17 split code.
                    bb_to_send = new String[18];
                    vfo_stuff_a = new String[2];
                    tuner_string = "";
                    int row_index;
                    string split_string;
                    row_index = Convert.ToInt32(channel) - 1;
                    bb_to_send[0] = channel;

                    // The delete path clears the same fifteen columns as the branch above. SPLIT
                    // is not among them, and slot 17 stays null.
                    if (delete == true)
                    {
                        bb_to_send[1] = "DELETE";
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO A MODE"] = "";
                        memoryTable.Rows[row_index]["VFO A FILTER"] = "";
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO B MODE"] = "";
                        memoryTable.Rows[row_index]["VFO B FILTER"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_A"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_A"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_A"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_B"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_B"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_B"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_B"] = "";
                        memoryTable.Rows[row_index]["LABEL"] = "";
                    }
                    else
                    {
                        // Split is read first. Slot 17 gets "10" when Get_Split reports ON and
                        // "00" otherwise. A reply that is neither ON nor OFF is treated as OFF in
                        // both the array and the table.
                        split_string = IcomBackEnd.Get_Split();
                        if (split_string == "OFF")
                        {
                            bb_to_send[17] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }
                        else if (split_string == "ON")
                        {
                            bb_to_send[17] = "10";
                            memoryTable.Rows[row_index]["SPLIT"] = "ON";
                        }
                        else
                        {
                            bb_to_send[17] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }

                        // VFO A is captured the same way as in the first branch, but into slots 2
                        // to 7 and 15 of this layout.
                        bb_to_send[1] = "0";
                        vfo_freq = IcomBackEnd.GetVfoFrequency("A");
                        bb_to_send[2] = vfo_freq;
                        switch (Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = vfo_freq;
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("A");
                        bb_to_send[3] = vfo_stuff_a[0];
                        memory_string = bb_to_send[3];
                        bb_to_send[4] = vfo_stuff_a[2];
                        memoryTable.Rows[row_index]["VFO A MODE"] = vfo_stuff_a[0];
                        // The default case keeps VFO A FILTER in step with the radio: codes
                        // outside 01 to 03 show as an empty filter rather than an older label.
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                fine = "FIL 1";
                                break;
                            case "02":
                                fine = "FIL 2";
                                break;
                            case "03":
                                fine = "FIL 3";
                                break;
                            default:
                                fine = "";
                                break;
                        }

                        memoryTable.Rows[row_index]["VFO A FILTER"] = fine;

                        // The VFO A data-mode code goes to slot 15, not slot 9 as in the first
                        // branch, because slots 8 to 13 carry VFO B here.
                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D3";
                                break;
                        }
                        bb_to_send[15] = vfo_stuff_a[1];

                        // The status queries take no VFO argument. Both the A block and the B
                        // block call them, and each read reflects whatever the radio reports at
                        // that moment.
                        tsl_status = IcomBackEnd.Get_Repeater_Tone_Status();
                        pt_status = IcomBackEnd.Get_TQSL_Status();
                        if (tsl_status == "ON")
                        {
                            bb_to_send[5] = "TONE";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            }
                        }
                        else if (pt_status == "ON")
                        {
                            bb_to_send[5] = "TSQL";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            }
                        }
                        else
                        {
                            bb_to_send[5] = "OFF";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            }
                        }

                        bb_to_send[6] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        if (memory_string == "FM")
                        {
                            memoryTable.Rows[row_index]["REPEATER_TONE_A"] = bb_to_send[6];
                        }

                        bb_to_send[7] = IcomBackEnd.Get_TQSL_Frequency();
                        if (memory_string == "FM")
                        {
                            memoryTable.Rows[row_index]["TSQL_TONE_A"] = bb_to_send[7];
                        }

                        // VFO B's raw frequency goes into slot 8 and is reformatted for the table
                        // with the same length-based dotting as VFO A.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("B");
                        bb_to_send[8] = vfo_freq;
                        switch (Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = vfo_freq;

                        // memory_string now holds the VFO B mode, so the FM checks in this block
                        // gate the B tone columns by the B mode alone. An FM VFO A with an SSB VFO
                        // B leaves MODE_TONE_B untouched.
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("B");
                        bb_to_send[9] = vfo_stuff_a[0];
                        memory_string = bb_to_send[9];
                        bb_to_send[10] = vfo_stuff_a[2];
                        memoryTable.Rows[row_index]["VFO B MODE"] = vfo_stuff_a[0];
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                fine = "FIL 1";
                                break;
                            case "02":
                                fine = "FIL 2";
                                break;
                            case "03":
                                fine = "FIL 3";
                                break;
                        }

                        memoryTable.Rows[row_index]["VFO B FILTER"] = fine;

                        // VFO B's data-mode code is shown in DATA_MODE_B and sent in slot 16,
                        // using the same four codes as VFO A.
                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D3";
                                break;
                        }
                        bb_to_send[16] = vfo_stuff_a[1];

                        // VFO B's tone word goes into slot 11 with the same precedence as for A:
                        // TONE before TSQL before OFF.
                        tsl_status = IcomBackEnd.Get_Repeater_Tone_Status();
                        pt_status = IcomBackEnd.Get_TQSL_Status();
                        if (tsl_status == "ON")
                        {
                            bb_to_send[11] = "TONE";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_B"] = "TONE";
                            }
                        }
                        else if (pt_status == "ON")
                        {
                            bb_to_send[11] = "TSQL";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_B"] = "TSQL";
                            }
                        }
                        else
                        {
                            bb_to_send[11] = "OFF";
                            if (memory_string == "FM")
                            {
                                memoryTable.Rows[row_index]["MODE_TONE_B"] = "OFF";
                            }
                        }
                        // Slots 12 and 13 take the repeater-tone and TSQL frequencies from a fresh
                        // read made during the VFO B block.
                        bb_to_send[12] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        if (memory_string == "FM")
                        {
                            memoryTable.Rows[row_index]["REPEATER_TONE_B"] = bb_to_send[6];
                        }
                        bb_to_send[13] = IcomBackEnd.Get_TQSL_Frequency();
                        if (memory_string == "FM")
                        {
                            memoryTable.Rows[row_index]["TSQL_TONE_B"] = bb_to_send[7];
                        }
                        // The label is padded to ten characters for this layout, like the first
                        // branch.
                        color = System.Convert.ToString(memoryTable.Rows[(Convert.ToInt32(channel) - 1)]["LABEL"]);
                        color = color.PadRight(10, ' ');
                        bb_to_send[14] = color;
                    }
                    // Set_7300_Frequency_Memory receives the 18-slot array. AcceptChanges,
                    // Rows.Clear and GetMemories then rebuild the grid, so after a successful call
                    // the grid shows what GetMemories reads back rather than the cells edited
                    // above.
                    IcomBackEnd.Set_7300_Frequency_Memory(bb_to_send);
                    memoryTable.AcceptChanges();
                    memoryTable.Rows.Clear();
                    GetMemories();
                }
                catch (Exception ex)
                {
                    // Same error logging as the first branch. A failure here also skips the
                    // clear-and-reload, leaving the partly edited table on screen.
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    using (FileStream FS = File.Open(path + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        var BB_Errors = new StreamWriter(FS);
                        BB_Errors.WriteLine("\r\n\r\n" + Convert.ToString(System.DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        BB_Errors.Close();
                    }
                }
            }
            else if (icomModel == "IC-7100")
            {
                // Handles the IC-7100, whose 32-slot array adds bank, duplex, DTCS, digital
                // squelch, offset and three call-sign fields per VFO.
                try
                {
                    // ic7100_to_send layout: 0 bank, 1 channel, 2 split code or "DELETE". Slots 3
                    // to 16 hold VFO A: frequency, mode, filter, data mode, duplex-and-tone code,
                    // digital squelch, repeater tone, TSQL frequency, DTCS polarity, digital code
                    // squelch, offset and three call fields. Slots 17 to 30 hold the same for VFO
                    // B, and slot 31 the label.
                    ic7100_to_send = new String[32];
                    vfo_stuff_a = new String[2];
                    tuner_string = "";
                    int row_index;
                    string split_string, repeater_string, tsl_string, dtcs_string;

                    row_index = Convert.ToInt32(channel) - 1;
                    // Slot 0 is the bank field converted to text. Putting the bank first shifts
                    // every other value one place compared with the two branches above.
                    ic7100_to_send[0] = System.Convert.ToString(bank);
                    ic7100_to_send[1] = channel;

                    // Deleting clears nineteen columns: the fifteen of the earlier branches plus
                    // DUPLEX, OFFSET, SPLIT and MISC. "DELETE" goes in slot 2, where a store puts
                    // the split code.
                    if (delete == true)
                    {
                        ic7100_to_send[2] = "DELETE";
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO A MODE"] = "";
                        memoryTable.Rows[row_index]["VFO A FILTER"] = "";
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO B MODE"] = "";
                        memoryTable.Rows[row_index]["VFO B FILTER"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_A"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_A"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_A"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_B"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_B"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_B"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_B"] = "";
                        memoryTable.Rows[row_index]["LABEL"] = "";
                        memoryTable.Rows[row_index]["DUPLEX"] = "";
                        memoryTable.Rows[row_index]["OFFSET"] = "";
                        memoryTable.Rows[row_index]["SPLIT"] = "";
                        memoryTable.Rows[row_index]["MISC"] = "";
                    }
                    else
                    {
                        String duplex_string, misc_string_a;
                        // Split handling matches the IC-7300 branch, except that the code lands in
                        // slot 2 of this layout.
                        split_string = IcomBackEnd.Get_Split();
                        if (split_string == "OFF")
                        {
                            ic7100_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }
                        else if (split_string == "ON")
                        {
                            ic7100_to_send[2] = "10";
                            memoryTable.Rows[row_index]["SPLIT"] = "ON";
                        }
                        else
                        {
                            ic7100_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }

                        // The raw VFO A frequency goes into slot 3; the table copy is dotted by
                        // length as elsewhere.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("A");
                        ic7100_to_send[3] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = vfo_freq;
                        // Slots 4, 5 and 6 receive mode, filter code and data-mode code in that
                        // order, which is vfo_stuff_a indexes 0, 2 and 1.
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("A");
                        ic7100_to_send[4] = vfo_stuff_a[0];
                        ic7100_to_send[5] = vfo_stuff_a[2];
                        ic7100_to_send[6] = vfo_stuff_a[1];
                        memoryTable.Rows[row_index]["VFO A MODE"] = vfo_stuff_a[0];
                        // This filter switch has no default case, so a code outside 01 to 03
                        // leaves the VFO A FILTER cell as it was.
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 3";
                                break;
                        }

                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D3";
                                break;
                        }
                        // All four statuses are read up front. misc_string_a starts empty, so a
                        // duplex reply other than SIMPLEX, DUP- or DUP+ contributes no digit.
                        duplex_string = IcomBackEnd.Get_Duplex_Status();
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();
                        misc_string_a = "";

                        // Slot 7 briefly holds the raw duplex text; it is overwritten further down
                        // with the combined digit code.
                        ic7100_to_send[7] = duplex_string;
                        // The duplex reading picks the first digit: SIMPLEX gives 0 and shows as
                        // OFF, DUP- gives 1, and DUP+ gives 2.
                        if (duplex_string == "SIMPLEX")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "OFF";
                            misc_string_a = "0";
                        }
                        else if (duplex_string == "DUP-")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP-";
                            misc_string_a = "1";
                        }
                        else if (duplex_string == "DUP+")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP+";
                            misc_string_a = "2";
                        }

                        // The tone digit follows a fixed priority: repeater tone, then TSQL, then
                        // DTCS, then none, giving 1, 2, 3 or 0. A radio reporting both TSQL and
                        // DTCS ON is therefore stored as 2.
                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }
                        // Worked example: DUP+ with TSQL gives "2" + "2" = "22", and SIMPLEX with
                        // no tone gives "00". An unrecognised duplex reply with TONE gives just
                        // "1".
                        ic7100_to_send[7] = misc_string_a + tuner_string;

                        // Slots 8 to 13 are filled straight from the radio in a fixed order:
                        // digital squelch, repeater tone, TSQL frequency, DTCS polarity, digital
                        // code squelch and duplex offset. Only the repeater tone is also shown in
                        // the table.
                        ic7100_to_send[8] = IcomBackEnd.Get_Digital_Squelch();
                        ic7100_to_send[9] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic7100_to_send[9];
                        ic7100_to_send[10] = IcomBackEnd.Get_TQSL_Frequency();
                        ic7100_to_send[11] = IcomBackEnd.Get_DTCS_Polarity();
                        ic7100_to_send[12] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic7100_to_send[13] = IcomBackEnd.Get_Duplex_Offset();

                        // An empty or DBNull YOURCALL cell means the call fields come from the
                        // radio. The Get_DV_TX_CS bytes are decoded as ASCII from offset 6 for 24
                        // bytes and cut into three 8-character pieces for slots 14, 15 and 16. A
                        // shorter array than 30 bytes makes GetString throw into the catch.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic7100_to_send[14] = color.Substring(0, 8);
                            ic7100_to_send[15] = color.Substring(8, 8);
                            ic7100_to_send[16] = color.Substring(16, 8);
                        }
                        else
                        {
                            // When YOURCALL is set, the YOURCALL, RPT1 and RPT2 columns are sent
                            // back exactly as stored, with no padding or trimming to eight
                            // characters.
                            ic7100_to_send[14] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic7100_to_send[15] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic7100_to_send[16] = memoryTable.Rows[row_index]["RPT2"].ToString();

                        }

                        // VFO B's raw frequency goes into slot 17, opening the second half of the
                        // layout, which mirrors slots 3 to 16.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("B");
                        ic7100_to_send[17] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = vfo_freq;
                        // The assignments set slot 20 before slot 19, but the slot numbers fix the
                        // layout: 18 mode, 19 filter code and 20 data-mode code, matching slots 4
                        // to 6.
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("B");
                        ic7100_to_send[18] = vfo_stuff_a[0];
                        ic7100_to_send[20] = vfo_stuff_a[1];
                        ic7100_to_send[19] = vfo_stuff_a[2];
                        memoryTable.Rows[row_index]["VFO B MODE"] = vfo_stuff_a[0];
                        // comment keeps "" unless the code is 01 to 03, so VFO B FILTER is always
                        // overwritten here, unlike the VFO A filter cell.
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                comment = "FIL 1";
                                break;
                            case "02":
                                comment = "FIL 2";
                                break;
                            case "03":
                                comment = "FIL 3";
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FILTER"] = comment;

                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D3";
                                break;
                        }
                        // The duplex and tone statuses are read again for the VFO B half.
                        // misc_string_a keeps its VFO A digit if this second duplex reply is
                        // unrecognised.
                        duplex_string = IcomBackEnd.Get_Duplex_Status();
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();

                        if (duplex_string == "SIMPLEX")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "OFF";
                            misc_string_a = "0";
                        }
                        else if (duplex_string == "DUP-")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP-";
                            misc_string_a = "1";
                        }
                        else if (duplex_string == "DUP+")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP+";
                            misc_string_a = "2";
                        }

                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }
                        // Slot 21 is the VFO B duplex-and-tone code, built the same way as slot 7.
                        ic7100_to_send[21] = misc_string_a + tuner_string;


                        // Slots 22 to 27 repeat the 8 to 13 sequence of squelch, tone, polarity
                        // and offset reads for the VFO B half.
                        ic7100_to_send[22] = IcomBackEnd.Get_Digital_Squelch();
                        ic7100_to_send[23] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic7100_to_send[9];
                        ic7100_to_send[24] = IcomBackEnd.Get_TQSL_Frequency();
                        ic7100_to_send[25] = IcomBackEnd.Get_DTCS_Polarity();
                        ic7100_to_send[26] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic7100_to_send[27] = IcomBackEnd.Get_Duplex_Offset();
                        // The VFO B call fields follow the same rule as VFO A: radio bytes when
                        // YOURCALL is empty, the table columns otherwise, into slots 28 to 30.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic7100_to_send[28] = color.Substring(0, 8);
                            ic7100_to_send[29] = color.Substring(8, 8);
                            ic7100_to_send[30] = color.Substring(16, 8);
                        }
                        else
                        {
                            ic7100_to_send[28] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic7100_to_send[29] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic7100_to_send[30] = memoryTable.Rows[row_index]["RPT2"].ToString();

                        }

                        // This layout pads the label to sixteen characters, not ten: "HOME"
                        // becomes "HOME" followed by twelve spaces.
                        color = System.Convert.ToString(memoryTable.Rows[(Convert.ToInt32(channel) - 1)]["LABEL"]);
                        color = color.PadRight(16, ' ');
                        ic7100_to_send[31] = color;
                    }

                    // Set_Frequency_Memory, the same method the first branch calls with ten slots,
                    // receives this 32-slot array. The table is then committed, cleared and
                    // reloaded through GetMemories.
                    IcomBackEnd.Set_Frequency_Memory(ic7100_to_send);
                    memoryTable.AcceptChanges();
                    memoryTable.Rows.Clear();
                    GetMemories();
                }
                catch (Exception ex)
                {
                    // Same error logging as the other branches, under its own writer name.
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    using (FileStream FS = File.Open(path + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        var ICOM7100_Errors = new StreamWriter(FS);
                        ICOM7100_Errors.WriteLine("\r\n\r\n" + Convert.ToString(System.DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        ICOM7100_Errors.Close();
                    }
                }
            }
            else if (icomModel == "IC-705")
            {
                // Handles the IC-705 with the same 32-slot layout and query sequence as the
                // IC-7100 branch. It differs in how the bank and the row are chosen.
                try
                {
                    ic705_to_send = new String[32];
                    vfo_stuff_a = new String[2];
                    tuner_string = "";
                    int row_index;
                    string split_string, repeater_string, tsl_string, dtcs_string;

                    // Here the row index is the channel number itself, with nothing subtracted, so
                    // channel 5 addresses memoryTable.Rows[5]. The label read further down uses
                    // the same index.
                    row_index = Convert.ToInt32(channel);
                    // The bank in slot 0 comes from bankNUPD.Value, not from the bank field used
                    // by the IC-7100 and IC-9700 branches.
                    ic705_to_send[0] = System.Convert.ToString(bankNUPD.Value);
                    ic705_to_send[1] = channel;

                    // Deletion clears the same nineteen columns as the IC-7100 branch and puts
                    // "DELETE" in slot 2.
                    if (delete == true)
                    {
                        ic705_to_send[2] = "DELETE";
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO A MODE"] = "";
                        memoryTable.Rows[row_index]["VFO A FILTER"] = "";
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO B MODE"] = "";
                        memoryTable.Rows[row_index]["VFO B FILTER"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_A"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_A"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_A"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_B"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_B"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_B"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_B"] = "";
                        memoryTable.Rows[row_index]["LABEL"] = "";
                        memoryTable.Rows[row_index]["DUPLEX"] = "";
                        memoryTable.Rows[row_index]["OFFSET"] = "";
                        memoryTable.Rows[row_index]["SPLIT"] = "";
                        memoryTable.Rows[row_index]["MISC"] = "";
                    }
                    else
                    {
                        string duplex_string, misc_string_a;

                        // Split is encoded as in the IC-7100 branch: "10" for ON and "00" for
                        // anything else.
                        split_string = IcomBackEnd.Get_Split();
                        if (split_string == "OFF")
                        {
                            ic705_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }
                        else if (split_string == "ON")
                        {
                            ic705_to_send[2] = "10";
                            memoryTable.Rows[row_index]["SPLIT"] = "ON";
                        }
                        else
                        {
                            ic705_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }

                        // VFO A's raw frequency goes into slot 3, and the dotted copy goes into
                        // the table.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("A");
                        ic705_to_send[3] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = vfo_freq;

                        // Mode, filter and data-mode codes go into slots 4, 5 and 6 in the same
                        // order as for the IC-7100.
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("A");
                        ic705_to_send[4] = vfo_stuff_a[0];
                        ic705_to_send[5] = vfo_stuff_a[2];
                        ic705_to_send[6] = vfo_stuff_a[1];
                        memoryTable.Rows[row_index]["VFO A MODE"] = vfo_stuff_a[0];
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 3";
                                break;
                        }

                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D3";
                                break;
                        }

                        // The four statuses feed the duplex digit and the tone digit. For example,
                        // DUP- with DTCS ON gives slot 7 = "13".
                        duplex_string = IcomBackEnd.Get_Duplex_Status();
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();
                        misc_string_a = "";

                        ic705_to_send[7] = duplex_string;
                        if (duplex_string == "SIMPLEX")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "OFF";
                            misc_string_a = "0";
                        }
                        else if (duplex_string == "DUP-")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP-";
                            misc_string_a = "1";
                        }
                        else if (duplex_string == "DUP+")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP+";
                            misc_string_a = "2";
                        }

                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }
                        ic705_to_send[7] = misc_string_a + tuner_string;

                        // The six direct reads fill slots 8 to 13 in the IC-7100 order.
                        ic705_to_send[8] = IcomBackEnd.Get_Digital_Squelch();
                        ic705_to_send[9] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic705_to_send[9];
                        ic705_to_send[10] = IcomBackEnd.Get_TQSL_Frequency();
                        ic705_to_send[11] = IcomBackEnd.Get_DTCS_Polarity();
                        ic705_to_send[12] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic705_to_send[13] = IcomBackEnd.Get_Duplex_Offset();
                        // The call-sign rule matches the IC-7100 branch: radio bytes 6 to 29 when
                        // YOURCALL is empty, the stored columns otherwise.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic705_to_send[14] = color.Substring(0, 8);
                            ic705_to_send[15] = color.Substring(8, 8);
                            ic705_to_send[16] = color.Substring(16, 8);
                        }
                        else
                        {
                            ic705_to_send[14] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic705_to_send[15] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic705_to_send[16] = memoryTable.Rows[row_index]["RPT2"].ToString();
                        }

                        // The VFO B half starts at slot 17 and follows the IC-7100 layout through
                        // slot 30.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("B");
                        ic705_to_send[17] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = vfo_freq;
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("B");
                        ic705_to_send[18] = vfo_stuff_a[0];
                        ic705_to_send[20] = vfo_stuff_a[1];
                        ic705_to_send[19] = vfo_stuff_a[2];
                        memoryTable.Rows[row_index]["VFO B MODE"] = vfo_stuff_a[0];
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                comment = "FIL 1";
                                break;
                            case "02":
                                comment = "FIL 2";
                                break;
                            case "03":
                                comment = "FIL 3";
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FILTER"] = comment;

                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D3";
                                break;
                        }
                        // A second round of status reads builds the VFO B code in slot 21.
                        duplex_string = IcomBackEnd.Get_Duplex_Status();
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();

                        if (duplex_string == "SIMPLEX")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "OFF";
                            misc_string_a = "0";
                        }
                        else if (duplex_string == "DUP-")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP-";
                            misc_string_a = "1";
                        }
                        else if (duplex_string == "DUP+")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP+";
                            misc_string_a = "2";
                        }

                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }
                        ic705_to_send[21] = misc_string_a + tuner_string;


                        // Slots 22 to 27 take the second half's squelch, tone, polarity and offset
                        // readings.
                        ic705_to_send[22] = IcomBackEnd.Get_Digital_Squelch();
                        ic705_to_send[23] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic705_to_send[9];
                        ic705_to_send[24] = IcomBackEnd.Get_TQSL_Frequency();
                        ic705_to_send[25] = IcomBackEnd.Get_DTCS_Polarity();
                        ic705_to_send[26] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic705_to_send[27] = IcomBackEnd.Get_Duplex_Offset();
                        // The second half's call fields go into slots 28 to 30 under the same
                        // empty-YOURCALL rule.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic705_to_send[28] = color.Substring(0, 8);
                            ic705_to_send[29] = color.Substring(8, 8);
                            ic705_to_send[30] = color.Substring(16, 8);
                        }
                        else
                        {
                            ic705_to_send[28] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic705_to_send[29] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic705_to_send[30] = memoryTable.Rows[row_index]["RPT2"].ToString();

                        }

                        // The label is read from the unadjusted channel row and padded to sixteen
                        // characters.
                        color = System.Convert.ToString(memoryTable.Rows[(Convert.ToInt32(channel))]["LABEL"]);
                        color = color.PadRight(16, ' ');
                        ic705_to_send[31] = color;
                    }

                    // The array is sent through Set_Frequency_Memory, and the table is then
                    // committed, cleared and reloaded through GetMemories.
                    IcomBackEnd.Set_Frequency_Memory(ic705_to_send);
                    memoryTable.AcceptChanges();
                    memoryTable.Rows.Clear();
                    GetMemories();
                }
                catch (Exception ex)
                {
                    // Same error logging; a failure skips the reload.
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    using (FileStream FS = File.Open(path + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        var ICOM7100_Errors = new StreamWriter(FS);
                        ICOM7100_Errors.WriteLine("\r\n\r\n" + Convert.ToString(System.DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        ICOM7100_Errors.Close();
                    }
                }
            }
            else if (icomModel == "IC-9700" && ((bank) != 4))
            {
                // Chosen for the IC-9700 on any bank other than 4; bank 4 takes the next branch.
                try
                {
                    // Only VFO A is captured here. Slots 0 to 16 and 31 are filled, and slots 17
                    // to 30 stay null when the 32-slot array is sent.
                    ic9700_to_send = new String[32];
                    vfo_stuff_a = new String[2];
                    int row_index;
                    string split_string, repeater_string, tsl_string, dtcs_string;

                    // Rows are 1-based-to-0-based again here, as in every branch but the IC-705
                    // one.
                    row_index = Convert.ToInt32(channel) - 1;
                    ic9700_to_send[0] = System.Convert.ToString(bank);
                    ic9700_to_send[1] = channel;

                    // Deletion clears nineteen columns and marks slot 2 with "DELETE", like the
                    // IC-7100 branch.
                    if (delete == true)
                    {
                        ic9700_to_send[2] = "DELETE";
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO A MODE"] = "";
                        memoryTable.Rows[row_index]["VFO A FILTER"] = "";
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO B MODE"] = "";
                        memoryTable.Rows[row_index]["VFO B FILTER"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_A"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_A"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_A"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_B"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_B"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_B"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_B"] = "";
                        memoryTable.Rows[row_index]["LABEL"] = "";
                        memoryTable.Rows[row_index]["DUPLEX"] = "";
                        memoryTable.Rows[row_index]["OFFSET"] = "";
                        memoryTable.Rows[row_index]["SPLIT"] = "";
                        memoryTable.Rows[row_index]["MISC"] = "";
                    }
                    else
                    {
                        String duplex_string, misc_string_a;
                        // The split code lands in slot 2: "10" for ON and "00" for every other
                        // reply.
                        split_string = IcomBackEnd.Get_Split();
                        if (split_string == "OFF")
                        {
                            ic9700_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }
                        else if (split_string == "ON")
                        {
                            ic9700_to_send[2] = "10";
                            memoryTable.Rows[row_index]["SPLIT"] = "ON";
                        }
                        else
                        {
                            ic9700_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }

                        // The raw frequency fills slot 3, and the dotted copy fills VFO A
                        // FREQUENCY.
                        vfo_freq = IcomBackEnd.GetVfoFrequency("A");
                        ic9700_to_send[3] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = vfo_freq;
                        // Slots 4 to 6 take mode, filter code and data-mode code from indexes 0, 2
                        // and 1 of the reply.
                        vfo_stuff_a = IcomBackEnd.Get_Mode_Filter("A");
                        ic9700_to_send[4] = vfo_stuff_a[0];
                        ic9700_to_send[5] = vfo_stuff_a[2];
                        ic9700_to_send[6] = vfo_stuff_a[1];
                        memoryTable.Rows[row_index]["VFO A MODE"] = vfo_stuff_a[0];
                        switch (vfo_stuff_a[2])
                        {
                            case "01":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 3";
                                break;
                        }

                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D3";
                                break;
                        }

                        // The duplex and tone digits are derived as in the IC-7100 branch. DUP+
                        // with repeater tone ON, for example, gives slot 7 = "21".
                        duplex_string = IcomBackEnd.Get_Duplex_Status();
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();
                        misc_string_a = "";

                        ic9700_to_send[7] = duplex_string;
                        if (duplex_string == "SIMPLEX")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "OFF";
                            misc_string_a = "0";
                        }
                        else if (duplex_string == "DUP-")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP-";
                            misc_string_a = "1";
                        }
                        else if (duplex_string == "DUP+")
                        {
                            memoryTable.Rows[row_index]["DUPLEX"] = "DUP+";
                            misc_string_a = "2";
                        }

                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }
                        ic9700_to_send[7] = misc_string_a + tuner_string;

                        // Slots 8 to 13 come straight from the radio; only the repeater tone is
                        // mirrored into the table.
                        ic9700_to_send[8] = IcomBackEnd.Get_Digital_Squelch();
                        ic9700_to_send[9] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic9700_to_send[9];
                        ic9700_to_send[10] = IcomBackEnd.Get_TQSL_Frequency();
                        ic9700_to_send[11] = IcomBackEnd.Get_DTCS_Polarity();
                        ic9700_to_send[12] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic9700_to_send[13] = IcomBackEnd.Get_Duplex_Offset();

                        // The call fields use the same rule as the other 32-slot branches, filling
                        // slots 14 to 16.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic9700_to_send[14] = color.Substring(0, 8);
                            ic9700_to_send[15] = color.Substring(8, 8);
                            ic9700_to_send[16] = color.Substring(16, 8);
                        }
                        else
                        {
                            ic9700_to_send[14] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic9700_to_send[15] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic9700_to_send[16] = memoryTable.Rows[row_index]["RPT2"].ToString();

                        }

                        // The label is padded to sixteen characters for slot 31.
                        color = System.Convert.ToString(memoryTable.Rows[(Convert.ToInt32(channel) - 1)]["LABEL"]);
                        color = color.PadRight(16, ' ');
                        ic9700_to_send[31] = color;
                    }

                    // The partly filled array goes to Set_Frequency_Memory. The table is then
                    // committed, cleared and rebuilt through GetMemories.
                    IcomBackEnd.Set_Frequency_Memory(ic9700_to_send);
                    memoryTable.AcceptChanges();
                    memoryTable.Rows.Clear();
                    GetMemories();
                }
                catch (Exception ex)
                {
                    // Same error logging as the other branches.
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    using (FileStream FS = File.Open(path + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        var ICOM9700_Errors = new StreamWriter(FS);
                        ICOM9700_Errors.WriteLine("\r\n\r\n" + Convert.ToString(System.DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        ICOM9700_Errors.Close();
                    }
                }
            }

            else if (icomModel == "IC-9700" && ((bank) == 4))
            {
                // Bank 4 on the IC-9700 captures two bands with the parameterless
                // GetBasicVfoFrequency and Get_Basic_Mode_Filter, switching bands between the
                // reads, and stores through Set_9700_Satellite_Memory.
                try
                {
                    // ic9100_to_send uses the IC-7100 slot layout: bank, channel, split code, the
                    // first band in 3 to 16, the second band in 17 to 30, and the label in 31.
                    ic9100_to_send = new String[32];
                    vfo_stuff_a = new String[2];
                    int row_index;
                    // fil_string starts empty, so a second-band filter code outside 01 to 03 shows
                    // as an empty filter.
                    string fil_string = "";

                    // The table row is channel minus one, as in the non-satellite IC-9700 branch.
                    row_index = Convert.ToInt32(channel) - 1;
                    ic9100_to_send[0] = System.Convert.ToString(bank);
                    ic9100_to_send[1] = channel;

                    if (delete == true)
                    {
                        // Deletion clears nineteen columns and puts "DELETE" in slot 2;
                        // GetSatelliteMemories then rebuilds the table.
                        ic9100_to_send[2] = "DELETE";
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO A MODE"] = "";
                        memoryTable.Rows[row_index]["VFO A FILTER"] = "";
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = "";
                        memoryTable.Rows[row_index]["VFO B MODE"] = "";
                        memoryTable.Rows[row_index]["VFO B FILTER"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_A"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_A"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_A"] = "";
                        memoryTable.Rows[row_index]["MODE_TONE_B"] = "";
                        memoryTable.Rows[row_index]["DATA_MODE_B"] = "";
                        memoryTable.Rows[row_index]["REPEATER_TONE_B"] = "";
                        memoryTable.Rows[row_index]["TSQL_TONE_B"] = "";
                        memoryTable.Rows[row_index]["LABEL"] = "";
                        memoryTable.Rows[row_index]["DUPLEX"] = "";
                        memoryTable.Rows[row_index]["OFFSET"] = "";
                        memoryTable.Rows[row_index]["SPLIT"] = "";
                        memoryTable.Rows[row_index]["MISC"] = "";
                    }
                    else
                    {
                        // The split code goes into slot 2 as elsewhere: "10" for ON and "00"
                        // otherwise.
                        String split_string = IcomBackEnd.Get_Split();
                        if (split_string == "OFF")
                        {
                            ic9100_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }
                        else if (split_string == "ON")
                        {
                            ic9100_to_send[2] = "10";
                            memoryTable.Rows[row_index]["SPLIT"] = "ON";
                        }
                        else
                        {
                            ic9100_to_send[2] = "00";
                            memoryTable.Rows[row_index]["SPLIT"] = "OFF";
                        }

                        // GetBasicVfoFrequency takes no VFO argument. This first read happens
                        // before Set_Sub_Band, and its value is shown as VFO A.
                        vfo_freq = IcomBackEnd.GetBasicVfoFrequency();
                        ic9100_to_send[3] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO A FREQUENCY"] = vfo_freq;

                        // Get_Basic_Mode_Filter returns the mode at index 0 and the filter code at
                        // index 1, so this branch reads the filter from index 1, unlike the
                        // Get_Mode_Filter branches.
                        vfo_stuff_a = IcomBackEnd.Get_Basic_Mode_Filter();
                        ic9100_to_send[4] = vfo_stuff_a[0];
                        ic9100_to_send[5] = vfo_stuff_a[1];

                        memoryTable.Rows[row_index]["VFO A MODE"] = vfo_stuff_a[0];
                        switch (vfo_stuff_a[1])
                        {
                            case "01":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["VFO A FILTER"] = "FIL 3";
                                break;
                        }
                        ///////////////////data mode
                        vfo_stuff_a = IcomBackEnd.Get_Data_Mode_Filter();

                        // The data-mode code comes from a separate Get_Data_Mode_Filter call, read
                        // from index 1 into slot 6. That call replaced vfo_stuff_a, which is why
                        // the mode and filter were copied out first.
                        ic9100_to_send[6] = vfo_stuff_a[1];
                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_A"] = "D3";
                                break;
                        }
                        string repeater_string;
                        string tsl_string, dtcs_string;

                        // No duplex status is read in this branch; only the three tone statuses
                        // decide the tone digit, with the same TONE, TSQL, DTCS priority.
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();
                        string misc_string_a = "0";

                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }
                        // Slot 7 is the literal "0" followed by the tone digit, so TONE gives "01"
                        // and no tone gives "00".
                        ic9100_to_send[7] = "0" + tuner_string;

                        // Slots 8 to 13 are read directly from the radio in the same order as the
                        // other 32-slot branches.
                        ic9100_to_send[8] = IcomBackEnd.Get_Digital_Squelch();
                        ic9100_to_send[9] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic9100_to_send[9];
                        ic9100_to_send[10] = IcomBackEnd.Get_TQSL_Frequency();
                        ic9100_to_send[11] = IcomBackEnd.Get_DTCS_Polarity();
                        ic9100_to_send[12] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic9100_to_send[13] = IcomBackEnd.Get_Duplex_Offset();

                        // The first band's call fields use the same empty-YOURCALL rule as the
                        // other 32-slot branches, filling slots 14 to 16.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic9100_to_send[14] = color.Substring(0, 8);
                            ic9100_to_send[15] = color.Substring(8, 8);
                            ic9100_to_send[16] = color.Substring(16, 8);
                        }
                        else
                        {
                            ic9100_to_send[14] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic9100_to_send[15] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic9100_to_send[16] = memoryTable.Rows[row_index]["RPT2"].ToString();

                        }

                        // Set_Sub_Band comes before the second set of reads because the same
                        // parameterless calls serve both bands. The values gathered from here on
                        // fill slots 17 to 20 and the VFO B columns.
                        IcomBackEnd.Set_Sub_Band();
                        vfo_freq = IcomBackEnd.GetBasicVfoFrequency();
                        ic9100_to_send[17] = vfo_freq;
                        switch (System.Convert.ToString(vfo_freq.Length))
                        {
                            case "5":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3);
                                break;
                            case "6":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3);
                                break;
                            case "7":
                                vfo_freq = vfo_freq.Substring(0, 1) + "." + vfo_freq.Substring(1, 3) + "." + vfo_freq.Substring(4, 3);
                                break;
                            case "8":
                                vfo_freq = vfo_freq.Substring(0, 2) + "." + vfo_freq.Substring(2, 3) + "." + vfo_freq.Substring(5, 3);
                                break;
                            case "9":
                                vfo_freq = vfo_freq.Substring(0, 3) + "." + vfo_freq.Substring(3, 3) + "." + vfo_freq.Substring(6, 3);
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FREQUENCY"] = vfo_freq;
                        vfo_stuff_a = IcomBackEnd.Get_Basic_Mode_Filter();
                        ic9100_to_send[18] = vfo_stuff_a[0];
                        ic9100_to_send[19] = vfo_stuff_a[1];
                        memoryTable.Rows[row_index]["VFO B MODE"] = vfo_stuff_a[0];
                        // The filter code again comes from index 1 of Get_Basic_Mode_Filter, and
                        // fil_string carries the label into VFO B FILTER.
                        switch (vfo_stuff_a[1])
                        {
                            case "01":
                                fil_string = "FIL 1";
                                break;
                            case "02":
                                fil_string = "FIL 2";
                                break;
                            case "03":
                                fil_string = "FIL 3";
                                break;
                        }
                        memoryTable.Rows[row_index]["VFO B FILTER"] = fil_string;

                        // For the second band, the data-mode switch also accepts "OFF" as a code
                        // and shows it the same way as "00".
                        vfo_stuff_a = IcomBackEnd.Get_Data_Mode_Filter();
                        ic9100_to_send[20] = vfo_stuff_a[1];
                        switch (vfo_stuff_a[1])
                        {
                            case "00":
                            case "OFF":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "OFF";
                                break;
                            case "01":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D1";
                                break;
                            case "02":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D2";
                                break;
                            case "03":
                                memoryTable.Rows[row_index]["DATA_MODE_B"] = "D3";
                                break;
                        }
                        // Set_Main_Band is called after the second band's data mode and before the
                        // tone reads. An exception between the two band calls skips it, since the
                        // catch below only logs.
                        IcomBackEnd.Set_Main_Band();
                        repeater_string = IcomBackEnd.Get_Repeater_Tone_Status();
                        tsl_string = IcomBackEnd.Get_TQSL_Status();
                        dtcs_string = IcomBackEnd.Get_DTCS_Status();

                        if (repeater_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TONE";
                            tuner_string = "1";
                        }
                        else if (tsl_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "TSQL";
                            tuner_string = "2";
                        }
                        else if (dtcs_string == "ON")
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "DTSC";
                            tuner_string = "3";
                        }
                        else
                        {
                            memoryTable.Rows[row_index]["MODE_TONE_A"] = "OFF";
                            tuner_string = "0";
                        }

                        // `misc_string_a` is always "0" here, so this slot holds the duplex digit
                        // "0" followed by the tone digit, such as "02", like slot 7.
                        ic9100_to_send[21] = misc_string_a + tuner_string;


                        // Slots 22 to 27 repeat the squelch, tone, polarity, code-squelch and
                        // offset reads, taken after the switch back.
                        ic9100_to_send[22] = IcomBackEnd.Get_Digital_Squelch();
                        ic9100_to_send[23] = IcomBackEnd.Get_Repeater_Tone_Frequency();
                        memoryTable.Rows[row_index]["REPEATER_TONE_A"] = ic9100_to_send[9];
                        ic9100_to_send[24] = IcomBackEnd.Get_TQSL_Frequency();
                        ic9100_to_send[25] = IcomBackEnd.Get_DTCS_Polarity();
                        ic9100_to_send[26] = IcomBackEnd.Get_Digital_Code_Squelch();
                        ic9100_to_send[27] = IcomBackEnd.Get_Duplex_Offset();
                        // Slots 28 to 30 take the call fields under the same rule: radio bytes
                        // when YOURCALL is empty, stored columns otherwise.
                        if (memoryTable.Rows[row_index]["YOURCALL"].ToString() == "")
                        {
                            Byte[] bt_array = IcomBackEnd.Get_DV_TX_CS();
                            color = System.Text.Encoding.ASCII.GetString(bt_array, 6, 24);
                            ic9100_to_send[28] = color.Substring(0, 8);
                            ic9100_to_send[29] = color.Substring(8, 8);
                            ic9100_to_send[30] = color.Substring(16, 8);
                        }
                        else
                        {
                            ic9100_to_send[28] = memoryTable.Rows[row_index]["YOURCALL"].ToString();
                            ic9100_to_send[29] = memoryTable.Rows[row_index]["RPT1"].ToString();
                            ic9100_to_send[30] = memoryTable.Rows[row_index]["RPT2"].ToString();

                        }

                        // The label is padded to sixteen characters for slot 31, as in the other
                        // 32-slot branches.
                        color = System.Convert.ToString(memoryTable.Rows[(Convert.ToInt32(channel) - 1)]["LABEL"]);
                        color = color.PadRight(16, ' ');
                        ic9100_to_send[31] = color;
                    }
                    if (icomModel == "IC-7100")
                        IcomBackEnd.Set_9700_Satellite_Memory(ic9100_to_send);
                    else
                        IcomBackEnd.Set_9700_Satellite_Memory(ic9100_to_send);
                    // After committing and clearing, this branch reloads through
                    // GetSatelliteMemories instead of GetMemories.
                    memoryTable.AcceptChanges();
                    memoryTable.Rows.Clear();
                    GetSatelliteMemories();
                }
                catch (Exception ex)
                {
                    // Same error logging as the other branches, under its own writer name.
                    string path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                    using (FileStream FS = File.Open(path + "\\WelveTor-Errors.log", FileMode.Append))
                    {
                        var ICOM9700Sat_Errors = new StreamWriter(FS);
                        ICOM9700Sat_Errors.WriteLine("\r\n\r\n" + Convert.ToString(System.DateTime.Now) + " Error: " + ex.Message + "\r\n" + ex.StackTrace + "\r\n");
                        ICOM9700Sat_Errors.Close();
                    }
                }
            }
        }
    }
}
