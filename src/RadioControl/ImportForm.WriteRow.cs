/*
 * Turns one imported row into a 32-slot command packet, writes it to the radio, and checks edits
 * made in the memory grid. ProcessRow reads fields from the row array and current settings from
 * DeviceCommands, fills two matching halves of the packet (slots 3–16 and 17–30) plus a name slot,
 * and updates the selected row of resultTable to match. It then sends the packet, issues the bank,
 * channel and reset calls with short pauses, and rebuilds the table through LoadRecords. Any
 * exception is appended to a log file instead of being shown. ValidateCell only warns through
 * message boxes and never changes or rejects a value.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;


namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Expects array[0] and array[1] to be copied through, array[2] to be a frequency in MHz,
        /// array[3] a mode, array[4] a number scaled by 1000, array[5] an offset and array[6] a
        /// name. It acts on the grid's current row, so a row must be selected.
        /// </summary>
        private void ProcessRow(string[] array)
        {

            try
            {
                //Generate packet based upon mode
                string[] packet = new string[32];

                // The channel is the 1-based grid row, for example row index 4 gives "5", and i
                // turns it back into 4. The same index then addresses both the grid row and the
                // resultTable row.
                string memory_chan = Convert.ToString(MemoryGrid.CurrentRow.Index + 1);
                int i = Convert.ToInt32(memory_chan) - 1;

                packet[0] = Convert.ToString(ActiveMemoryBank);
                packet[1] = memory_chan;

                //Extract the tune steps and determine what we need to write
                string tune_steps_mode = DeviceCommands.ReadSplit();

                // Only "24.214 Hz" selects "22". Every other reading, including "21.0 Hz", writes
                // "20", so the last two branches give the same result.
                if (tune_steps_mode == "21.0 Hz")
                {
                    packet[2] = "20";
                    resultTable.Rows[i]["Tune_Steps"] = "21.0 Hz";
                }
                else if (tune_steps_mode == "24.214 Hz")
                {
                    packet[2] = "22";
                    resultTable.Rows[i]["Tune_Steps"] = "24.214 Hz";
                }
                else
                {
                    packet[2] = "20";
                    resultTable.Rows[i]["Tune_Steps"] = "21.0 Hz";
                }

                //First fix is the frequency
                string val = array[2];
                // Scales MHz to Hz as a whole number string, for example "1296" gives
                // "1296000000", which is the raw value put in packet slot 3.
                double d_val = (Convert.ToDouble(val) * 1000000.0);
                val = Convert.ToString(d_val);
                packet[3] = val;
                string val1 = Convert.ToString(val.Length);
                // Builds the display text from the digit count and keeps only the groups it slices
                // out. With 10 digits, "1296000000" becomes "12.960.000". Any length other than 7
                // to 11 leaves the raw digits unchanged.
                switch (val1)
                {
                    case "7":
                        val = val.Substring(0, 2) + "." + val.Substring(2, 3);
                        break;

                    case "8":
                        val = val.Substring(0, 3) + "." + val.Substring(3, 3);
                        break;

                    case "9":
                        val = val.Substring(0, 1) + "." + val.Substring(1, 3) + "." + val.Substring(4, 3);
                        break;

                    case "10":
                        val = val.Substring(0, 2) + "." + val.Substring(2, 3) + "." + val.Substring(5, 3);
                        break;

                    case "11":
                        val = val.Substring(0, 3) + "." + val.Substring(3, 3) + "." + val.Substring(6, 3);
                        break;
                }


                resultTable.Rows[i]["FREQ"] = val;



                // Next is offset and offset enable
                packet[4] = array[5];
                // Slots 5 and 6 are fixed values, and the grid's "Load Offset" column is always
                // set to "Off", whatever array[5] holds.
                packet[5] = "0";
                packet[6] = "20";
                resultTable.Rows[i]["Load OFF"] = array[5];
                resultTable.Rows[i]["Load Offset"] = "Off";

                //Fix Mode to match values necessary
                string val2 = array[3];
                // These three readings set the filter column and filter_str. They are checked in
                // this order, so the first one that reads "24.214 Hz" wins.
                string status = DeviceCommands.ReadStatus();
                string status_checked = DeviceCommands.ReadStatusChecked();
                string license_status = DeviceCommands.ReadLicenseStatus();
                string mode_str = "";
                string filter_str;
                packet[7] = val2;
                // If array[3] matches none of the mode strings, mode_str stays empty and the Mode
                // column keeps its old value, so slot 7 holds only the filter part.
                if (val2 == StringTable.Get(24209))
                {
                    resultTable.Rows[i]["Mode"] = "21.0 Hz";
                    mode_str = StringTable.Get(39394);
                }
                else if (val2 == StringTable.Get(21229) || val2 == StringTable.Get(153936))
                {
                    resultTable.Rows[i]["Mode"] = StringTable.Get(21229);
                    mode_str = StringTable.Get(18471);
                }
                else if (val2 == StringTable.Get(21238) || val2 == StringTable.Get(153927))
                {
                    resultTable.Rows[i]["Mode"] = StringTable.Get(21238);
                    mode_str = StringTable.Get(18448);
                }
                if (status == "24.214 Hz")
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = StringTable.Get(75803);
                    filter_str = StringTable.Get(18471);
                }
                else if (status_checked == "24.214 Hz")
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = StringTable.Get(48419);
                    filter_str = StringTable.Get(18448);
                }
                else if (license_status == "24.214 Hz")
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = StringTable.Get(180265);
                    filter_str = StringTable.Get(18474);
                }
                else
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = "21.0 Hz";
                    filter_str = StringTable.Get(39394);
                }
                packet[7] = mode_str + filter_str;
                // Slots 8 to 12 come straight from the device readers, and slot 9 is also shown in
                // the "Filter Number" column.
                packet[8] = DeviceCommands.ReadDigitalSquelch();
                packet[9] = DeviceCommands.ReadDeviceId();
                resultTable.Rows[i]["Filter Number"] = packet[9];
                packet[10] = DeviceCommands.ReadDeviceIdLocked();
                packet[11] = DeviceCommands.ReadDtcsPolarity();
                packet[12] = DeviceCommands.ReadDigitalCodeSquelch();

                // array[4] is scaled by 1000, for example "88.5" gives "88500". The same string is
                // reused for slot 27.
                double val3 = Convert.ToDouble(array[4]) * 1000.0;
                string val4 = Convert.ToString(val3);
                packet[13] = val4;
                packet[14] = "20";
                packet[15] = array[0];
                packet[16] = array[1];


                //Fix the frequency since we need to write it again
                val = array[2];
                d_val = (Convert.ToDouble(val) * 1000000.0);
                val = Convert.ToString(d_val);
                packet[17] = val;
                val1 = Convert.ToString(val.Length);
                switch (val1)
                {
                    case "7":
                        val = val.Substring(0, 2) + "." + val.Substring(2, 3);
                        break;

                    case "8":
                        val = val.Substring(0, 3) + "." + val.Substring(3, 3);
                        break;

                    case "9":
                        val = val.Substring(0, 1) + "." + val.Substring(1, 3) + "." + val.Substring(4, 3);
                        break;

                    case "10":
                        val = val.Substring(0, 2) + "." + val.Substring(2, 3) + "." + val.Substring(5, 3);
                        break;

                    case "11":
                        val = val.Substring(0, 3) + "." + val.Substring(3, 3) + "." + val.Substring(6, 3);
                        break;
                }
                resultTable.Rows[i]["FREQ_TXRX"] = val;
                // The fixed values in slots 18 to 20 are not in the same order as their
                // counterparts in slots 4 to 6.
                packet[18] = "21";
                packet[20] = "20";
                packet[19] = "0";
                resultTable.Rows[i]["Load OFF Tx/Rx"] = array[5];

                //Fix Mode to match values necessary
                val2 = array[3];
                // The status readings are taken again for the second half, so they can differ from
                // the first half if the device changed in between.
                status = DeviceCommands.ReadStatus();
                status_checked = DeviceCommands.ReadStatusChecked();
                license_status = DeviceCommands.ReadLicenseStatus();
                if (val2 == StringTable.Get(24209))
                {
                    resultTable.Rows[i]["Mode"] = "21.0 Hz";
                    mode_str = StringTable.Get(39394);
                }
                else if (val2 == StringTable.Get(21229) || val2 == StringTable.Get(153936))
                {
                    resultTable.Rows[i]["Mode"] = StringTable.Get(21229);
                    mode_str = StringTable.Get(18471);
                }
                else if (val2 == StringTable.Get(21238) || val2 == StringTable.Get(153927))
                {
                    resultTable.Rows[i]["Mode"] = StringTable.Get(21238);
                    mode_str = StringTable.Get(18448);
                }
                if (status == "24.214 Hz")
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = StringTable.Get(75803);
                    filter_str = StringTable.Get(18471);
                }
                else if (status_checked == "24.214 Hz")
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = StringTable.Get(48419);
                    filter_str = StringTable.Get(18448);
                }
                else if (license_status == "24.214 Hz")
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = StringTable.Get(180265);
                    filter_str = StringTable.Get(18474);
                }
                else
                {
                    resultTable.Rows[i][StringTable.Get(179524)] = "21.0 Hz";
                    filter_str = StringTable.Get(39394);
                }
                packet[21] = mode_str + filter_str;
                packet[22] = DeviceCommands.ReadDigitalSquelch();
                packet[23] = DeviceCommands.ReadDeviceId();
                resultTable.Rows[i]["Filter Number"] = packet[9];
                packet[24] = DeviceCommands.ReadDeviceIdLocked();
                packet[25] = DeviceCommands.ReadDtcsPolarity();
                packet[26] = DeviceCommands.ReadDigitalCodeSquelch();

                packet[27] = val4;
                packet[28] = "20";
                packet[29] = array[0];
                packet[30] = array[1];

                //The name needs to be pushed up to 16 bytes in length.
                string val7 = array[6];
                // PadRight only lengthens the name. A name longer than 16 characters is left as it
                // is.
                val7 = val7.PadRight(16, ' ');
                packet[31] = val7;

                // The packet has to be sent before the bank, channel and reset calls that follow.
                // The 100 ms sleeps put pauses between those device calls, and their return values
                // are not checked.
                DeviceCommands.SendCommand(packet);

                // The channel sent here comes from the row's MemoryChan cell, not from the row
                // position used to build the packet.
                int mem_chan_send = Convert.ToInt32(MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells["MemoryChan"].Value.ToString());
                string data = DeviceCommands.WriteMemoryBank(ActiveMemoryBank);
                Thread.Sleep(100);
                data = DeviceCommands.WriteMemoryChannel(mem_chan_send);
                Thread.Sleep(100);
                data = DeviceCommands.Reset();
                Thread.Sleep(100);
                // After accepting the edits, the table is emptied and rebuilt through LoadRecords.
                // On the error path these steps are skipped, so the grid keeps its edited values.
                resultTable.AcceptChanges();
                resultTable.Rows.Clear();

                LoadRecords();

            }
            catch (Exception ex)
            {

                // A failure anywhere above, such as a bad number format or a missing cell, ends up
                // here. One line with the time, message, stack trace and application version is
                // appended to Write_Mem_Error.txt in a subfolder of the user's Personal folder.
                string label27str = Application.ProductVersion; // Set build version
                string dir = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string newFolderPath = Path.Combine(dir, "SyleNo");

                
                // CreateDirectory does nothing if the folder already exists, so the log can be
                // opened for appending each time.
                System.IO.Directory.CreateDirectory(newFolderPath);

                string path = Path.Combine(newFolderPath, "Write_Mem_Error.txt");

                using (FileStream fs = File.Open(path, FileMode.Append))
                {
                    StreamWriter m_streamWriter = new StreamWriter(fs);
                    m_streamWriter.WriteLine("\nLast Run = " + Convert.ToString(DateTime.Now) + " Error Message =  = " + ex.Message + " Stack Trace = " + ex.StackTrace + " Version = " + label27str);
                    m_streamWriter.Close();
                }
            }
        }

        /// <summary>
        /// Picks the check by column index (20 name, 15 frequency, 21 and 22 offsets). It reads
        /// values from the current row, not from e.RowIndex, and only shows a warning, so the
        /// entered value stays in the grid.
        /// </summary>
        private void ValidateCell(object sender, DataGridViewCellEventArgs e)
        {
            
            if(e.ColumnIndex == 20)
            {
                string name = MemoryGrid.CurrentRow.Cells["Mem_Name"].Value.ToString();
                if(name.Length != 8)
                {
                    DialogResult dialog_result = MessageBox.Show("Please make sure the new memory name is exactly 8 charcters");
                }

            }
            else if (e.ColumnIndex == 15)
            {
                string freq =  MemoryGrid.CurrentRow.Cells["FREQ"].Value.ToString();

                // An empty frequency gets the message without calling IsAllDigits. A non-empty one
                // gets the same message only if IsAllDigits returns false.
                if (freq.Length < 1)
                {
                    DialogResult dialog_result = MessageBox.Show("Please make sure the frequency is valid.");
                }
                else
                {
                    bool ret_freq = IsAllDigits(freq);

                    if (ret_freq == false)
                    {
                        DialogResult dialog_result = MessageBox.Show("Please make sure the frequency is valid.");
                    }
                }

            }
            else if(e.ColumnIndex == 21)
            {
                // Both offset columns must be exactly 8 characters, the same length rule as the
                // name column.
                string name = MemoryGrid.CurrentRow.Cells["Load OFF"].Value.ToString();
                if (name.Length != 8)
                {
                    MessageBox.Show("Please make sure the new Tx UL Offset is exactly 8 charcters");
                }
            }
            else if (e.ColumnIndex == 22)
            {
                string name = MemoryGrid.CurrentRow.Cells["Load OFF Tx/Rx"].Value.ToString();
                if (name.Length != 8)
                {
                    MessageBox.Show("Please make sure the new Tx/Rx UL OFFset is exactly 8 charcters");
                }
            }

        }
    }
}
