/*
 * Links the memory grid and bank controls to the radio. A click on a button cell in dataGridView1
 * takes one of several paths, chosen by icomModel. Some paths read the row's frequency, mode,
 * filter, data mode and tone fields from memoryTable and send them to the VFOs through
 * IcomBackEnd. Other paths select a bank and channel on the radio and copy that memory to the VFO.
 * The bank buttons set the shared bank field, restyle all five buttons, empty memoryTable and call
 * GetMemories or GetSatelliteMemories. The cell-click handler later reads that bank value and the
 * table rows. Radio buttons choose which grid columns show, and closing the form writes its
 * position, size, bank and view to the application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Linq;

namespace WelveTor
{
    public partial class IcomFrequencyMemories : Form
    {
        /*******   Frequency Memories Form variables and code ********/

        public static bool frequencyMemoryHelpOpen = false;

        /********  Frequency Memories form control and form functions below this line ********/


        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            // The branch is chosen by comparing icomModel with fixed strings, and a model that
            // matches none falls to the final else. In the first two groups the whole sequence
            // sits in a try with an empty catch. A missing column, a null CurrentRow or an
            // unparsable Channel value therefore stops it silently, and any commands already sent
            // stay in effect on the radio.
            if (icomModel == "IC-7610" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7600" || icomModel == "IC-7800")
            {
                // Only a click on a button column below the header row acts here; a click on any
                // other cell in this model group does nothing.
                if (IsANonHeaderButtonCell(e))
                {
                    try
                    {
                        string VFOAMode, VFOAFilter, VFOADataMode, RepeaterTone;

                        // The Channel cell is one-based, while memoryTable rows are zero-based, so
                        // channel 12 reads row 11.
                        int chan = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString()) - 1;

                        // Dots are removed before the frequency is sent, so a stored "7.074.000"
                        // becomes "7074000". A value with no dots is passed on unchanged.
                        string Freq7610 = Convert.ToString(memoryTable.Rows[chan]["VFO A FREQUENCY"]);
                        Freq7610 = Freq7610.Replace(".", "");
                        IcomBackEnd.SetVFOAFrequency(Freq7610);

                        VFOAMode = Convert.ToString(memoryTable.Rows[chan]["VFO A MODE"]);
                        VFOAFilter = Convert.ToString(memoryTable.Rows[chan]["VFO A FILTER"]);
                        // Turns the grid's filter label into the two-digit code that
                        // Set_Mode_Filter receives, so "FIL 2" becomes "02". Any other text,
                        // including an empty cell, is passed on exactly as stored.
                        switch (VFOAFilter)
                        {
                            case "FIL 1":
                                VFOAFilter = "01";
                                break;
                            case "FIL 2":
                                VFOAFilter = "02";
                                break;
                            case "FIL 3":
                                VFOAFilter = "03";
                                break;
                        }

                        VFOADataMode = Convert.ToString(memoryTable.Rows[chan]["DATA_MODE_A"]);
                        // Data mode is mapped the same way: "OFF" gives "00", "D1" gives "01", up
                        // to "D3", which gives "03". Unmatched text passes through unchanged.
                        switch (VFOADataMode)
                        {
                            case "OFF":
                                VFOADataMode = "00";
                                break;
                            case "D1":
                                VFOADataMode = "01";
                                break;
                            case "D2":
                                VFOADataMode = "02";
                                break;
                            case "D3":
                                VFOADataMode = "03";
                                break;
                        }
                        // Mode, data mode and filter go to VFO A in a single call, after its
                        // frequency has been set.
                        IcomBackEnd.Set_Mode_Filter("A", VFOAMode, VFOADataMode, VFOAFilter);

                        // Tone settings are touched only for FM rows. For any other mode the
                        // radio's current tone and TSQL states are left as they were.
                        if (VFOAMode == "FM")
                        {
                            RepeaterTone = Convert.ToString(memoryTable.Rows[chan]["MODE_TONE_A"]);
                            // "TONE" switches the repeater tone on and TSQL off, then sends the
                            // REPEATER_TONE_A frequency. "TSQL" does the reverse and uses
                            // TSQL_TONE_A. Any other value, such as an empty cell, switches both
                            // off and sends no frequency.
                            if (RepeaterTone == "TONE")
                            {
                                IcomBackEnd.Set_Repeater_Tone_Status("ON");
                                IcomBackEnd.Set_TQSL_Status("OFF");
                                IcomBackEnd.Set_Repeater_Tone_Frequency(Convert.ToString(memoryTable.Rows[chan]["REPEATER_TONE_A"]));
                            }
                            else if (RepeaterTone == "TSQL")
                            {
                                IcomBackEnd.Set_TQSL_Status("ON");
                                IcomBackEnd.Set_Repeater_Tone_Status("OFF");
                                IcomBackEnd.Set_TQSL_Frequency(Convert.ToString(memoryTable.Rows[chan]["TSQL_TONE_A"]));
                            }
                            else
                            {
                                IcomBackEnd.Set_TQSL_Status("OFF");
                                IcomBackEnd.Set_Repeater_Tone_Status("OFF");
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            else if (icomModel=="IC-7300"||icomModel=="IC-7700")
            {
                // This group repeats the first branch's VFO A steps and then applies the row's B
                // columns to VFO B, so both VFOs are set from the same memoryTable row.
                if (IsANonHeaderButtonCell(e))
                {
                    try
                    {
                        string VFOAMode, VFOAFilter, VFOADataMode, VFOBMode, VFOBFilter, VFOBDataMode, RepeaterTone;

                        // As in the first group, the one-based Channel value minus one is the
                        // memoryTable row index.
                        int chan = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString()) - 1;

                        string Freq7610 = Convert.ToString(memoryTable.Rows[chan]["VFO A FREQUENCY"]);
                        Freq7610 = Freq7610.Replace(".", "");
                        IcomBackEnd.SetVFOAFrequency(Freq7610);


                        VFOAMode = Convert.ToString(memoryTable.Rows[chan]["VFO A MODE"]);


                        VFOAFilter = Convert.ToString(memoryTable.Rows[chan]["VFO A FILTER"]);
                        switch (VFOAFilter)
                        {
                            case "FIL 1":
                                VFOAFilter = "01";
                                break;
                            case "FIL 2":
                                VFOAFilter = "02";
                                break;
                            case "FIL 3":
                                VFOAFilter = "03";
                                break;
                        }

                        VFOADataMode = Convert.ToString(memoryTable.Rows[chan]["DATA_MODE_A"]);
                        switch (VFOADataMode)
                        {
                            case "OFF":
                                VFOADataMode = "00";
                                break;
                            case "D1":
                                VFOADataMode = "01";
                                break;
                            case "D2":
                                VFOADataMode = "02";
                                break;
                            case "D3":
                                VFOADataMode = "03";
                                break;
                        }
                        IcomBackEnd.Set_Mode_Filter("A", VFOAMode, VFOADataMode, VFOAFilter);

                        // The B frequency gets the same dot removal before SetVFOBFrequency, and
                        // the same local string is reused for it.
                        Freq7610 = Convert.ToString(memoryTable.Rows[chan]["VFO B FREQUENCY"]);
                        Freq7610 = Freq7610.Replace(".", "");
                        IcomBackEnd.SetVFOBFrequency(Freq7610);

                        VFOBMode = Convert.ToString(memoryTable.Rows[chan]["VFO B MODE"]);


                        // The B filter and data mode use the same label-to-code tables as VFO A,
                        // and unmatched values pass through unchanged.
                        VFOBFilter = Convert.ToString(memoryTable.Rows[chan]["VFO B FILTER"]);
                        switch (VFOBFilter)
                        {
                            case "FIL 1":
                                VFOBFilter = "01";
                                break;
                            case "FIL 2":
                                VFOBFilter = "02";
                                break;
                            case "FIL 3":
                                VFOBFilter = "03";
                                break;
                        }

                        VFOBDataMode = Convert.ToString(memoryTable.Rows[chan]["DATA_MODE_B"]);
                        switch (VFOBDataMode)
                        {
                            case "OFF":
                                VFOBDataMode = "00";
                                break;
                            case "D1":
                                VFOBDataMode = "01";
                                break;
                            case "D2":
                                VFOBDataMode = "02";
                                break;
                            case "D3":
                                VFOBDataMode = "03";
                                break;
                        }
                        // The "B" selector routes this mode, data mode and filter call to VFO B,
                        // after VFO A has been fully set.
                        IcomBackEnd.Set_Mode_Filter("B", VFOBMode, VFOBDataMode, VFOBFilter);

                        // The tone block runs when VFO A is FM, and the tone fields come from
                        // the A columns.
                        if (VFOAMode == "FM")
                        {
                            RepeaterTone = Convert.ToString(memoryTable.Rows[chan]["MODE_TONE_A"]);
                            if (RepeaterTone == "TONE")
                            {
                                IcomBackEnd.Set_Repeater_Tone_Status("ON");
                                IcomBackEnd.Set_TQSL_Status("OFF");
                                IcomBackEnd.Set_Repeater_Tone_Frequency(Convert.ToString(memoryTable.Rows[chan]["REPEATER_TONE_A"]));
                            }
                            else if (RepeaterTone == "TSQL")
                            {
                                IcomBackEnd.Set_TQSL_Status("ON");
                                IcomBackEnd.Set_Repeater_Tone_Status("OFF");
                                IcomBackEnd.Set_TQSL_Frequency(Convert.ToString(memoryTable.Rows[chan]["TSQL_TONE_A"]));
                            }
                            else
                            {
                                IcomBackEnd.Set_TQSL_Status("OFF");
                                IcomBackEnd.Set_Repeater_Tone_Status("OFF");
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
               }
            }
            else if (icomModel == "IC-7100" || icomModel == "IC-9700")
            {
                // For this group the radio's own stored memory is recalled instead of sending the
                // row's fields: the bank, then the channel, is selected and then copied to the
                // VFO. The Channel value is sent to the radio as is, while memoryTable is read at
                // chan - 1. There is no try here, so a bad Channel value or a null CurrentRow
                // throws out of the handler.
                if (IsANonHeaderButtonCell(e))
                {
                    int chan = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString());
                    string ok;
                    // Every model in this group except one selects the bank with
                    // Set_Memory_Bank(bank). That one model instead sets a band or satellite mode
                    // from the same bank number.
                    if (icomModel != "IC-9700")
                    {
                        ok = IcomBackEnd.Set_Memory_Bank(bank);
                        Thread.Sleep(100);
                    }
                    else
                    {
                        
                        // Banks 1, 2 and 3 select the 2m, 70cm and 23cm bands through
                        // _parent.SetBand. Bank 4 then turns satellite mode on. Any other bank,
                        // including 1 to 3 after their band change, turns it off, so bank 5 only
                        // clears satellite mode and changes no band.
                        if (bank == 1)
                        {
                            _parent.SetBand("2m");
                        }
                        else if(bank == 2)
                        {
                            _parent.SetBand("70cm");
                        }
                        else if (bank == 3)
                        {
                            _parent.SetBand("23cm");
                        }
                        if (bank==4)
                        {
                            IcomBackEnd.Set_Satellite_Mode("ON");
                        }
                        else
                        {
                            IcomBackEnd.Set_Satellite_Mode("OFF");
                        }
                    }
                    
                    // Each radio command is followed by Thread.Sleep(100). Click handlers run on
                    // the UI thread, so the form does not respond during these pauses, about 300
                    // ms here in all.
                    ok = IcomBackEnd.Set_Memory_Channel(chan);
                    Thread.Sleep(100);
                    ok = IcomBackEnd.Copy_Memory_To_VFO();
                    Thread.Sleep(100);
                    string ssbSelect = Convert.ToString(memoryTable.Rows[chan-1]["VFO A MODE"]);
                    // A row whose VFO A mode is "DV" turns split off after the memory has been
                    // copied to the VFO.
                    if (Convert.ToString(memoryTable.Rows[chan - 1]["VFO A MODE"]) == "DV")
                    {
                        IcomBackEnd.Set_Split("OFF");
                        byte[] dv_tx_cs = IcomBackEnd.Get_DV_TX_CS();
                        string cs1 = System.Text.Encoding.ASCII.GetString(dv_tx_cs, 6, 24);
                    }
                    
                }
            }
            else if (icomModel == "IC-705")
            {
                // This model takes its bank from bankNUPD instead of the bank field.
                // Convert.ToByte rounds the decimal value and throws if the value falls outside 0
                // to 255. There is no try in this branch.
                if (IsANonHeaderButtonCell(e))
                {
                    string VFOBFilter, VFOBMode, VFOBDataMode, RepeaterTone;

                    string ok = IcomBackEnd.Set_Memory_Bank(Convert.ToByte(bankNUPD.Value));
                    Thread.Sleep(100);
                    // Here the memoryTable row index is the Channel value itself, the same number
                    // that Set_Memory_Channel receives.
                    int chan = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString());


                    ok = IcomBackEnd.Set_Memory_Channel(chan);
                    Thread.Sleep(100);
                    ok = IcomBackEnd.Copy_Memory_To_VFO();
                    
                    Thread.Sleep(100);
                    string ssbSelect = Convert.ToString(memoryTable.Rows[chan]["VFO A MODE"]);
                    if (Convert.ToString(memoryTable.Rows[chan]["VFO A MODE"]) == "DV")
                    {
                        IcomBackEnd.Set_Split("OFF");
                        byte[] dv_tx_cs = IcomBackEnd.Get_DV_TX_CS();
                        string cs1 = System.Text.Encoding.ASCII.GetString(dv_tx_cs, 6, 24);
                    }

                    // After the memory has been copied to the VFO, VFO B is set from the row's B
                    // columns, using the same dot removal and label mapping as the other branches.
                    string Freq705 = Convert.ToString(memoryTable.Rows[chan]["VFO B FREQUENCY"]);
                    Freq705 = Freq705.Replace(".", "");
                    IcomBackEnd.SetVFOBFrequency(Freq705);

                    VFOBMode = Convert.ToString(memoryTable.Rows[chan]["VFO B MODE"]);


                    VFOBFilter = Convert.ToString(memoryTable.Rows[chan]["VFO B FILTER"]);
                    switch (VFOBFilter)
                    {
                        case "FIL 1":
                            VFOBFilter = "01";
                            break;
                        case "FIL 2":
                            VFOBFilter = "02";
                            break;
                        case "FIL 3":
                            VFOBFilter = "03";
                            break;
                    }

                    VFOBDataMode = Convert.ToString(memoryTable.Rows[chan]["DATA_MODE_B"]);
                    switch (VFOBDataMode)
                    {
                        case "OFF":
                            VFOBDataMode = "00";
                            break;
                        case "D1":
                            VFOBDataMode = "01";
                            break;
                        case "D2":
                            VFOBDataMode = "02";
                            break;
                        case "D3":
                            VFOBDataMode = "03";
                            break;
                    }
                    IcomBackEnd.Set_Mode_Filter("B", VFOBMode, VFOBDataMode, VFOBFilter);

                    // The FM test here reads VFOBMode. The tone type and both tone frequencies
                    // come from the A columns and follow the same three cases as the first branch.
                    if (VFOBMode == "FM")
                    {
                        RepeaterTone = Convert.ToString(memoryTable.Rows[chan]["MODE_TONE_A"]);
                        if (RepeaterTone == "TONE")
                        {
                            IcomBackEnd.Set_Repeater_Tone_Status("ON");
                            IcomBackEnd.Set_TQSL_Status("OFF");
                            IcomBackEnd.Set_Repeater_Tone_Frequency(Convert.ToString(memoryTable.Rows[chan]["REPEATER_TONE_A"]));
                        }
                        else if (RepeaterTone == "TSQL")
                        {
                            IcomBackEnd.Set_TQSL_Status("ON");
                            IcomBackEnd.Set_Repeater_Tone_Status("OFF");
                            IcomBackEnd.Set_TQSL_Frequency(Convert.ToString(memoryTable.Rows[chan]["TSQL_TONE_A"]));
                        }
                        else
                        {
                            IcomBackEnd.Set_TQSL_Status("OFF");
                            IcomBackEnd.Set_Repeater_Tone_Status("OFF");
                        }
                    }
                }
            }
            else
            {
                // Fallback for any model not named above. There is no button-cell check and no
                // try, so a content click on any cell with a current row selects the bank and
                // Channel on the radio and copies that memory to the VFO.
                int chan = Convert.ToInt32(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString());
                string ok = IcomBackEnd.Set_Memory_Bank(bank);
                Thread.Sleep(100);
                ok = IcomBackEnd.Set_Memory_Channel(chan);
                Thread.Sleep(100);
                ok = IcomBackEnd.Copy_Memory_To_VFO();
                Thread.Sleep(100);
            }
            
        }

        private void replaceMemoryWithCurrentRadioSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string chan = "0";
            try
            {
                // Column 0 is refused with a prompt. A click in any other column uses the current
                // row's Channel value, passed to SetMemories as text together with false.
                if (dataGridView1.CurrentCell.ColumnIndex != 0)
                {
                    // For an existing current row this test always holds. A null CurrentCell or
                    // CurrentRow throws before this point and is swallowed by the empty catch.
                    if (dataGridView1.CurrentRow.Index <= dataGridView1.Rows.Count - 1)
                    {
                        chan = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString();
                        SetMemories(chan, false);
                    }
                }
                else
                {
                    MessageBox.Show("Please click on a cell to select a row before right clicking");
                }
            }
            catch (Exception)
            {
            }
        }

        private void deleteRowToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string chan = "0";
            try
            {
                // Same selection rules as the replace item. The only difference is that
                // SetMemories receives true as its second argument.
                if (dataGridView1.CurrentCell.ColumnIndex != 0)
                {
                    if (dataGridView1.CurrentRow.Index <= dataGridView1.Rows.Count - 1)
                    {
                        chan = dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["Channel"].Value.ToString();
                        SetMemories(chan, true);
                    }
                }
                else
                {
                    MessageBox.Show("Please click on a cell to select a row before right clicking");
                }
            }
            catch (Exception)
            {
            }
        }

        //Determines whether a cell is a button or not (checks for the cell's type)
        public bool IsANonHeaderButtonCell(DataGridViewCellEventArgs cellEvent)
        {
            // The column type alone is not enough, because RowIndex is -1 for the header row. A
            // header click on a button column therefore returns false.
            if (dataGridView1.Columns[cellEvent.ColumnIndex] is DataGridViewButtonColumn && cellEvent.RowIndex != -1)
            { return true; }
            else { return false; }
        }

        /// <summary>
        /// Each key from F1 to F8 reads its own saved macro and sends it with _parent.sendMacro
        /// only when the last character is ";". For example, "FA;" is sent and "FA" is ignored. An
        /// empty setting makes Substring(-1, 1) throw, and a null one throws on Length; both are
        /// caught, so nothing is sent. Any other key does nothing.
        /// </summary>
        private void FunctionKeys_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "F1")
            {
                try
                {
                    string f1 = WelveTor.Properties.Settings.Default.F1Macro;
                    if (f1.Substring(f1.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f1);
                    }
                }
                catch (Exception) { }
            }
            else if (e.KeyCode.ToString() == "F2")
            {
                try
                {
                    string f2 = WelveTor.Properties.Settings.Default.F2Macro;
                    if (f2.Substring(f2.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f2);
                    }
                }
                catch (Exception) { }
            }
            else if (e.KeyCode.ToString() == "F3")
            {
                try
                {
                    string f3 = WelveTor.Properties.Settings.Default.F3Macro;
                    if (f3.Substring(f3.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f3);
                    }
                }
                catch (Exception) { }
            }
            else if (e.KeyCode.ToString() == "F4")
            {
                try
                {
                    string f4 = WelveTor.Properties.Settings.Default.F4Macro;
                    if (f4.Substring(f4.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f4);
                    }
                }
                catch (Exception) { }
            }
            else if (e.KeyCode.ToString() == "F5")
            {
                try
                {
                    string f5 = WelveTor.Properties.Settings.Default.F5Macro;
                    if (f5.Substring(f5.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f5);
                    }
                }
                catch (Exception) { }

            }
            else if (e.KeyCode.ToString() == "F6")
            {
                try
                {
                    string f6 = WelveTor.Properties.Settings.Default.F6Macro;
                    if (f6.Substring(f6.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f6);
                    }
                }
                catch (Exception) { }
            }
            else if (e.KeyCode.ToString() == "F7")
            {
                try
                {
                    string f7 = WelveTor.Properties.Settings.Default.F7Macro;
                    if (f7.Substring(f7.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f7);
                    }
                }
                catch (Exception) { }
            }
            else if (e.KeyCode.ToString() == "F8")
            {
                try
                {
                    string f8 = WelveTor.Properties.Settings.Default.F8Macro;
                    if (f8.Substring(f8.Length - 1, 1) == ";")
                    {
                        _parent.sendMacro(f8);
                    }
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Close raises FormClosing, which is where the settings are written.
        /// </summary>
        private void okBTN_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Everything runs in one try with an empty catch. If any step fails, the steps after it
        /// are skipped, including Save and closing the help form.
        /// </summary>
        private void FrequencyMemories_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                _parent.k3frequencyMenu(false);
                // A minimized window reports a placeholder position and size. Restoring it to
                // Normal first means the saved location and dimensions describe the real window.
                if (this.WindowState == FormWindowState.Minimized)
                {
                    this.WindowState = FormWindowState.Normal;
                }

                WelveTor.Properties.Settings.Default.FreqFormStartPositionX = this.Location.X;
                WelveTor.Properties.Settings.Default.FreqFormStartPositionY = this.Location.Y;
                WelveTor.Properties.Settings.Default.FreqFormXSize = this.Width;
                WelveTor.Properties.Settings.Default.FreqFormYSize = this.Height;
                WelveTor.Properties.Settings.Default.ActiveMemoryBank = Convert.ToInt32(bank);
                // ActiveMemoryView records whichever of the three view radio buttons is checked.
                // If none is checked, the earlier saved value stays.
                if(allRB.Checked == true)
                {
                    WelveTor.Properties.Settings.Default.ActiveMemoryView = "ALL";
                }
                else if(hfRB.Checked == true)
                {
                    WelveTor.Properties.Settings.Default.ActiveMemoryView = "HF";
                }
                else if (dstarRB.Checked == true)
                {
                    WelveTor.Properties.Settings.Default.ActiveMemoryView = "DSTAR";
                }
                // The numeric bank selector's decimal value is stored as text, so 3 is saved as
                // "3".
                WelveTor.Properties.Settings.Default.IC705MemoryGroup = Convert.ToString(bankNUPD.Value);
                
                // Until Save runs, the assignments above exist only in memory for this session.
                WelveTor.Properties.Settings.Default.Save();
                // frequencyMemoryHelpOpen is static, so every instance of this form shares it. It
                // is cleared after the help form closes so that a later close does not try to
                // close it again.
                if (frequencyMemoryHelpOpen == true)
                {
                    _FrequencyMenuHelp.Close();
                    frequencyMemoryHelpOpen = false;
                }
            }
            catch { }


        }

        /// <summary>
        /// Opens the help page through Process.Start, which hands the address to the system's
        /// default handler.
        /// </summary>
        private void helpBTN_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(@"https://radiohelp.example/using-the-frequency-memories/");

        }

        /// <summary>
        /// For one model, satellite mode is switched off and the 2m band is selected before the
        /// bank changes. The pause between the two calls is 100 ms.
        /// </summary>
        private void bankABTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-9700")
            {
                IcomBackEnd.Set_Satellite_Mode("OFF");
                Thread.Sleep(100);
                _parent.SetBand("2m");

                
            }
            Cursor.Current = Cursors.WaitCursor;
            // The chosen button is drawn Standard in selectedButtonColor and the other four Popup
            // in unselectedButtonColor. The bank handlers rely on this pattern to show which bank
            // is active.
            bankABTN.ForeColor = selectedButtonColor;
            bankABTN.FlatStyle = FlatStyle.Standard;

            bankBBTN.ForeColor = unselectedButtonColor;
            bankBBTN.FlatStyle = FlatStyle.Popup;

            bankCBTN.ForeColor = unselectedButtonColor;
            bankCBTN.FlatStyle = FlatStyle.Popup;

            bankDBTN.ForeColor = unselectedButtonColor;
            bankDBTN.FlatStyle = FlatStyle.Popup;

            bankEBTN.ForeColor = unselectedButtonColor;
            bankEBTN.FlatStyle = FlatStyle.Popup;

            // bank is set before the reload. The cell-click handler reads this same field when it
            // recalls a memory or picks a band.
            bank = 1;

            memoryTable.Rows.Clear();
            
            try
            {
                // While the scope is streaming, its data output is switched off around GetMemories
                // and back on afterwards. If GetMemories throws, the empty catch skips both
                // turning it back on and resetting the cursor.
                if (IcomBackEnd.scopeOn == true)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    GetMemories();
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                }
                else
                {
                    GetMemories();
                }
                dataGridView1.Refresh();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as bank A with bank = 2. On the one model that handles bands here, the 70cm
        /// band is selected.
        /// </summary>
        private void bankBBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-9700")
            {
                IcomBackEnd.Set_Satellite_Mode("OFF");
                Thread.Sleep(100);
                _parent.SetBand("70cm");
            }
            Cursor.Current = Cursors.WaitCursor;
            bankABTN.ForeColor = unselectedButtonColor;
            bankABTN.FlatStyle = FlatStyle.Popup;

            bankBBTN.ForeColor = selectedButtonColor;
            bankBBTN.FlatStyle = FlatStyle.Standard;

            bankCBTN.ForeColor = unselectedButtonColor;
            bankCBTN.FlatStyle = FlatStyle.Popup;

            bankDBTN.ForeColor = unselectedButtonColor;
            bankDBTN.FlatStyle = FlatStyle.Popup;

            bankEBTN.ForeColor = unselectedButtonColor;
            bankEBTN.FlatStyle = FlatStyle.Popup;
            
            bank = 2;
            memoryTable.Rows.Clear();
            
            try
            {
                if (IcomBackEnd.scopeOn == true)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    GetMemories();
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                }
                else
                {
                    GetMemories();
                }
                dataGridView1.Refresh();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Same steps as bank A with bank = 3, and the 23cm band on that one model.
        /// </summary>
        private void bankCBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-9700")
            {
                IcomBackEnd.Set_Satellite_Mode("OFF");
                Thread.Sleep(100);
                _parent.SetBand("23cm");
            }
            Cursor.Current = Cursors.WaitCursor;
            bankABTN.ForeColor = unselectedButtonColor;
            bankABTN.FlatStyle = FlatStyle.Popup;

            bankBBTN.ForeColor = unselectedButtonColor;
            bankBBTN.FlatStyle = FlatStyle.Popup;

            bankCBTN.ForeColor = selectedButtonColor;
            bankCBTN.FlatStyle = FlatStyle.Standard;

            bankDBTN.ForeColor = unselectedButtonColor;
            bankDBTN.FlatStyle = FlatStyle.Popup;

            bankEBTN.ForeColor = unselectedButtonColor;
            bankEBTN.FlatStyle = FlatStyle.Popup;

            bank = 3;

            memoryTable.Rows.Clear();
            
            try
            {
                if (IcomBackEnd.scopeOn == true)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    GetMemories();
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                }
                else
                {
                    GetMemories();
                }
                dataGridView1.Refresh();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Bank D has no satellite or band step before the restyling. On the one model it selects
        /// the "SAT" band and calls GetSatelliteMemories instead of GetMemories, with the same
        /// scope-output handling as the other banks.
        /// </summary>
        private void bankDBTN_Click(object sender, EventArgs e)
        {
            
            Cursor.Current = Cursors.WaitCursor;
            bankABTN.ForeColor = unselectedButtonColor;
            bankABTN.FlatStyle = FlatStyle.Popup;

            bankBBTN.ForeColor = unselectedButtonColor;
            bankBBTN.FlatStyle = FlatStyle.Popup;

            bankCBTN.ForeColor = unselectedButtonColor;
            bankCBTN.FlatStyle = FlatStyle.Popup;

            bankDBTN.ForeColor = selectedButtonColor;
            bankDBTN.FlatStyle = FlatStyle.Standard;

            bankEBTN.ForeColor = unselectedButtonColor;
            bankEBTN.FlatStyle = FlatStyle.Popup;

            bank = 4;
            
            memoryTable.Rows.Clear();
            
            try
            {
                // Both halves of this if make the same model choice; they differ only in whether
                // the scope output is switched off and on around the load.
                if (IcomBackEnd.scopeOn == true)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    if (icomModel == "IC-9700")
                    {
                        _parent.SetBand("SAT");
                        GetSatelliteMemories();
                    }
                    else
                    {
                        GetMemories();
                    }
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                }
                else
                {
                    if (icomModel == "IC-9700")
                    {
                        _parent.SetBand("SAT");
                        GetSatelliteMemories();
                    }
                    else
                    {
                        GetMemories();
                    }
                }
                dataGridView1.Refresh();
                Cursor.Current = Cursors.Default;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Bank E skips the model check, the scope-output handling and the try. An exception from
        /// GetMemories therefore leaves this handler with the wait cursor still set.
        /// </summary>
        private void bankEBTN_Click(object sender, EventArgs e)
        {
            Cursor.Current = Cursors.WaitCursor;
            bankABTN.ForeColor = unselectedButtonColor;
            bankABTN.FlatStyle = FlatStyle.Popup;

            bankBBTN.ForeColor = unselectedButtonColor;
            bankBBTN.FlatStyle = FlatStyle.Popup;

            bankCBTN.ForeColor = unselectedButtonColor;
            bankCBTN.FlatStyle = FlatStyle.Popup;

            bankDBTN.ForeColor = unselectedButtonColor;
            bankDBTN.FlatStyle = FlatStyle.Popup;

            bankEBTN.ForeColor = selectedButtonColor;
            bankEBTN.FlatStyle = FlatStyle.Standard;

            bank = 5;

            memoryTable.Rows.Clear();
            
            GetMemories();
            dataGridView1.Refresh();
            Cursor.Current = Cursors.Default;
        }

        private void scanBTN_Click(object sender, EventArgs e)
        {
            // The scan start is sent as is, whatever the selected bank or row.
            IcomBackEnd.Set_Course_Programmed_Scan_Start();
        }

        /// <summary>
        /// Shows the DUPLEX, Offset, YOURCALL, RPT1 and RPT2 columns. Hides vfoBFrequency, split,
        /// the numbered Column entries, TYPE, REPEATER_TONE and both TSQL columns. The width
        /// becomes 820 while the current height is kept.
        /// </summary>
        private void dstarRB_Click(object sender, EventArgs e)
        {
            dataGridView1.Columns["vfoBFrequency"].Visible = false;
            dataGridView1.Columns["split"].Visible = false;
            dataGridView1.Columns["Column1"].Visible = false;
            dataGridView1.Columns["Column2"].Visible = false;
            dataGridView1.Columns["Column7"].Visible = false;

            dataGridView1.Columns["DUPLEX"].Visible = true;
            dataGridView1.Columns["Offset"].Visible = true;

            dataGridView1.Columns["TYPE"].Visible = false;
            dataGridView1.Columns["REPEATER_TONE"].Visible = false;

            dataGridView1.Columns["TSQL_FREQUENCY_VFO_A"].Visible = false;
            dataGridView1.Columns["TSQL_FREQUENCY_VFO_B"].Visible = false;

            dataGridView1.Columns["Column3"].Visible = false;
            dataGridView1.Columns["Column4"].Visible = false;

            dataGridView1.Columns["YOURCALL"].Visible = true;
            dataGridView1.Columns["RPT1"].Visible = true;
            dataGridView1.Columns["RPT2"].Visible = true;

            int height = this.Height;
            this.Size = new Size(820, height);


        }

        /// <summary>
        /// Shows vfoBFrequency, split, Column1, Column2 and Column7 and hides every other listed
        /// column. The width becomes 735 and the height is kept.
        /// </summary>
        private void hfRB_Click(object sender, EventArgs e)
        {
            dataGridView1.Columns["vfoBFrequency"].Visible = true;
            dataGridView1.Columns["split"].Visible = true;
            dataGridView1.Columns["Column1"].Visible = true;
            dataGridView1.Columns["Column2"].Visible = true;
            dataGridView1.Columns["Column7"].Visible = true;

            dataGridView1.Columns["DUPLEX"].Visible = false;
            dataGridView1.Columns["Offset"].Visible = false;

            dataGridView1.Columns["TYPE"].Visible = false;
            dataGridView1.Columns["REPEATER_TONE"].Visible = false;

            dataGridView1.Columns["TSQL_FREQUENCY_VFO_A"].Visible = false;
            dataGridView1.Columns["TSQL_FREQUENCY_VFO_B"].Visible = false;

            dataGridView1.Columns["Column3"].Visible = false;
            dataGridView1.Columns["Column4"].Visible = false;

            dataGridView1.Columns["YOURCALL"].Visible = false;
            dataGridView1.Columns["RPT1"].Visible = false;
            dataGridView1.Columns["RPT2"].Visible = false;

            int height = this.Height;
            this.Size = new Size(735, height);
        }

        /// <summary>
        /// Every listed column becomes visible. The size is left alone, so whatever width an
        /// earlier view set stays until the user resizes the form.
        /// </summary>
        private void allRB_Click(object sender, EventArgs e)
        {
            dataGridView1.Columns["vfoBFrequency"].Visible = true;
            dataGridView1.Columns["split"].Visible = true;
            dataGridView1.Columns["Column1"].Visible = true;
            dataGridView1.Columns["Column2"].Visible = true;
            dataGridView1.Columns["Column7"].Visible = true;

            dataGridView1.Columns["DUPLEX"].Visible = true;
            dataGridView1.Columns["Offset"].Visible = true;

            dataGridView1.Columns["TYPE"].Visible = true;
            dataGridView1.Columns["REPEATER_TONE"].Visible = true;

            dataGridView1.Columns["TSQL_FREQUENCY_VFO_A"].Visible = true;
            dataGridView1.Columns["TSQL_FREQUENCY_VFO_B"].Visible = true;

            dataGridView1.Columns["Column3"].Visible = true;
            dataGridView1.Columns["Column4"].Visible = true;

            dataGridView1.Columns["YOURCALL"].Visible = true;
            dataGridView1.Columns["RPT1"].Visible = true;
            dataGridView1.Columns["RPT2"].Visible = true;
        }

        /// <summary>
        /// Only two model strings open the repeater picker. The dialog is modal and is disposed by
        /// the using block. On OK its repeaterData is kept in the repeater field, and
        /// SetDstarFromRepeater runs only when element 0 is not null.
        /// </summary>
        private void repeaterMenuItem_Click(object sender, EventArgs e)
        {
            if (icomModel== "IC-7100" || icomModel == "IC-9700")
            {
                using (Repeaters f2 = new Repeaters())
                {
                    f2.StartPosition = FormStartPosition.CenterScreen;
                    DialogResult result = f2.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        repeater = f2.repeaterData;
                        if (repeater[0] != null)
                        {
                            SetDstarFromRepeater(repeater);
                        }
                    }
                }
            }
        }
    }

}
