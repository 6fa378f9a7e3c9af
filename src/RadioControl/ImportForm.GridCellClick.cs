/*
 * Handles a click in the memory grid by sending the clicked channel's stored data to the radio
 * through DeviceCommands and Radio. The handler branches on currentMode. Some modes write values
 * read from resultTable: frequency strings with a substring removed, mode and filter codes
 * remapped through fixed lookup chains, and optional status and serial writes. Other modes select
 * a memory bank and channel on the radio and call Reset, and one mode does both. The grid's
 * channel cell is 1-based and selects resultTable row channel minus one. Commands run one after
 * another on the calling thread, with 100 ms Thread.Sleep pauses between the bank, channel and
 * reset steps.
 */
using System;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Dispatches by comparing currentMode with StringTable strings in an else-if chain, so the
        /// first list that contains the mode decides the branch. A mode found in none of the lists
        /// falls through to the final else branch.
        /// </summary>
        private void HandleGridCellClick(object sender, DataGridViewCellEventArgs e)
        {
            // These six modes share one path: one frequency write, one mode/filter write with the
            // first selector, and then the optional status and serial writes.
            if (currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(38039) || currentMode == StringTable.Get(38054)
                || currentMode == StringTable.Get(44223) || currentMode == StringTable.Get(38069) || currentMode == StringTable.Get(44164))
            {
                // Only clicks that IsButtonCell accepts go on; any other cell click in these modes
                // sends nothing.
                if (IsButtonCell(e))
                {
                    // Any exception anywhere in the sequence is shown to the user. Commands already sent
                    // before the failure stay applied on the radio, so a channel can end up partly
                    // written.
                    try
                    {
                        // canal and det_canal are reused: each first holds the raw column text and
                        // then the code that replaces it after remapping.
                        string canal, DadosOk, f_canal, canal_4, det_canal;
                        // The grid cell holds a 1-based channel number and resultTable is indexed
                        // from 0, so channel 5 reads row 4. A missing cell value, a non-numeric
                        // value or an out-of-range row throws here and is reported by the
                        // catch, so nothing is sent.
                        int index = Convert.ToInt32(MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString()) - 1;

                        // Replace removes every occurrence of the given substring before the value
                        // goes to WriteCounterValue, so the stored text and the sent text can
                        // differ.
                        f_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179324)]);
                        f_canal = f_canal.Replace(StringTable.Get(18390), "");
                        DeviceCommands.WriteCounterValue(f_canal);

                        // DadosOk is passed to WriteModeFilter as read, without remapping, and it
                        // also gates the status block further down.
                        DadosOk = Convert.ToString(resultTable.Rows[index][StringTable.Get(179355)]);
                        canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179399)]);

                        // Maps the stored value in this column to the code the radio expects. A
                        // value that matches none of the three cases is passed to WriteModeFilter
                        // unchanged.
                        if (canal == StringTable.Get(180114))
                        {
                            canal = StringTable.Get(21367);
                        }
                        else if (canal == StringTable.Get(180125))
                        {
                            canal = StringTable.Get(37679);
                        }
                        else if (canal == StringTable.Get(180136))
                        {
                            canal = StringTable.Get(39598);
                        }

                        // Remaps another column with a four-case chain. Three of its target codes
                        // are the same ones used for canal, and the first case maps to a fourth
                        // code. An unmatched value is passed on unchanged.
                        det_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179376)]);

                        if (det_canal == StringTable.Get(18625))
                        {
                            det_canal = StringTable.Get(21362);
                        }
                        else if (det_canal == StringTable.Get(39677))
                        {
                            det_canal = StringTable.Get(21367);
                        }
                        else if (det_canal == StringTable.Get(39682))
                        {
                            det_canal = StringTable.Get(37679);
                        }
                        else if (det_canal == StringTable.Get(39687))
                        {
                            det_canal = StringTable.Get(39598);
                        }

                        // Argument order: the selector string, the raw DadosOk, the mapped
                        // det_canal, then the mapped canal.
                        DeviceCommands.WriteModeFilter(StringTable.Get(21223), DadosOk, det_canal, canal);

                        // The status writes happen only when DadosOk equals this one value; any
                        // other value ends the sequence after the mode/filter write.
                        if (DadosOk == StringTable.Get(8370))
                        {
                            canal_4 = Convert.ToString(resultTable.Rows[index][StringTable.Get(179524)]);
                            // Three outcomes. In the first, Status2 gets one value, StatusChecked
                            // the other, and a serial is written from one column. In the second,
                            // the two values swap and a locked serial is written from a different
                            // column. In the third, both are set to the same value and no serial
                            // is written.
                            if (canal_4 == StringTable.Get(75803))
                            {
                                DeviceCommands.WriteStatus2(StringTable.Get(18632));
                                DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                                DeviceCommands.WriteSerialNumber(Convert.ToString(resultTable.Rows[index][StringTable.Get(179547)]));
                            }
                            else if (canal_4 == StringTable.Get(48419))
                            {
                                DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                                DeviceCommands.WriteStatus2(StringTable.Get(18625));
                                DeviceCommands.WriteSerialNumberLocked(Convert.ToString(resultTable.Rows[index][StringTable.Get(179578)]));
                            }
                            else
                            {
                                DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                                DeviceCommands.WriteStatus2(StringTable.Get(18625));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38024))
            {
                if (IsButtonCell(e))
                {
                    try
                    {
                        string canal, DadosOk, f_canal, canal_4, det_canal;
                        // Same lookup as in the first branch: a channel cell of 12 reads
                        // resultTable row 11, and a bad or missing value throws into the catch
                        // below.
                        int index = Convert.ToInt32(MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString()) - 1;

                        f_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179324)]);
                        f_canal = f_canal.Replace(StringTable.Get(18390), "");
                        DeviceCommands.WriteCounterValue(f_canal);

                        DadosOk = Convert.ToString(resultTable.Rows[index][StringTable.Get(179355)]);
                        canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179399)]);

                        if (canal == StringTable.Get(180114))
                        {
                            canal = StringTable.Get(21367);
                        }
                        else if (canal == StringTable.Get(180125))
                        {
                            canal = StringTable.Get(37679);
                        }
                        else if (canal == StringTable.Get(180136))
                        {
                            canal = StringTable.Get(39598);
                        }

                        det_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179376)]);

                        if (det_canal == StringTable.Get(18625))
                        {
                            det_canal = StringTable.Get(21362);
                        }
                        else if (det_canal == StringTable.Get(39677))
                        {
                            det_canal = StringTable.Get(21367);
                        }
                        else if (det_canal == StringTable.Get(39682))
                        {
                            det_canal = StringTable.Get(37679);
                        }
                        else if (det_canal == StringTable.Get(39687))
                        {
                            det_canal = StringTable.Get(39598);
                        }

                        DeviceCommands.WriteModeFilter(StringTable.Get(21223), DadosOk, det_canal, canal);

                        // The second frequency column is stripped the same way but is sent through
                        // WriteVfoBFrequency rather than WriteCounterValue.
                        f_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179424)]);
                        f_canal = f_canal.Replace(StringTable.Get(18390), "");
                        DeviceCommands.WriteVfoBFrequency(f_canal);

                        // From here on, DadosOk and canal hold the second set's columns, so the
                        // first set's values are no longer in them.
                        DadosOk = Convert.ToString(resultTable.Rows[index][StringTable.Get(179455)]);
                        canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179476)]);

                        if (canal == StringTable.Get(180114))
                        {
                            canal = StringTable.Get(21367);
                        }
                        else if (canal == StringTable.Get(180125))
                        {
                            canal = StringTable.Get(37679);
                        }
                        else if (canal == StringTable.Get(180136))
                        {
                            canal = StringTable.Get(39598);
                        }

                        det_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179501)]);

                        if (det_canal == StringTable.Get(18625))
                        {
                            det_canal = StringTable.Get(21362);
                        }
                        else if (det_canal == StringTable.Get(39677))
                        {
                            det_canal = StringTable.Get(21367);
                        }
                        else if (det_canal == StringTable.Get(39682))
                        {
                            det_canal = StringTable.Get(37679);
                        }
                        else if (det_canal == StringTable.Get(39687))
                        {
                            det_canal = StringTable.Get(39598);
                        }

                        // Differs from the first write only in its selector and in the three
                        // columns its arguments came from.
                        DeviceCommands.WriteModeFilter(StringTable.Get(21226), DadosOk, det_canal, canal);

                        // det_canal is reused for the split column. Exactly one value sends the
                        // first split argument; anything else, including an empty string, sends
                        // the other.
                        det_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(37998)]);
                        if (det_canal == StringTable.Get(18632))
                        {
                            DeviceCommands.WriteSplit(StringTable.Get(18632));
                        }
                        else
                        {
                            DeviceCommands.WriteSplit(StringTable.Get(18625));
                        }

                        // The column is read again instead of using DadosOk, because DadosOk was
                        // overwritten with the second set's column. The status block is therefore
                        // gated by the first set's column, as in the first branch.
                        if (Convert.ToString(resultTable.Rows[index][StringTable.Get(179355)]) == StringTable.Get(8370))
                        {
                            canal_4 = Convert.ToString(resultTable.Rows[index][StringTable.Get(179524)]);
                            if (canal_4 == StringTable.Get(75803))
                            {
                                DeviceCommands.WriteStatus2(StringTable.Get(18632));
                                DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                                DeviceCommands.WriteSerialNumber(Convert.ToString(resultTable.Rows[index][StringTable.Get(179547)]));
                            }
                            else if (canal_4 == StringTable.Get(48419))
                            {
                                DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                                DeviceCommands.WriteStatus2(StringTable.Get(18625));
                                DeviceCommands.WriteSerialNumberLocked(Convert.ToString(resultTable.Rows[index][StringTable.Get(179578)]));
                            }
                            else
                            {
                                DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                                DeviceCommands.WriteStatus2(StringTable.Get(18625));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        MessageBox.Show(ex.Message);
                    }
                }
            }
            else if (currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(20791))
            {
                if (IsButtonCell(e))
                {
                    // The channel number is kept 1-based here: WriteMemoryChannel receives it as
                    // is, and only the row lookup below subtracts one.
                    int channel = Convert.ToInt32(MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString());

                    // One model selects the bank through WriteMemoryBank. The other uses its own per-bank
                    // commands.
                    if (currentMode != StringTable.Get(20791))
                    {
                        DeviceCommands.WriteMemoryBank(ActiveMemoryBank);
                        // Pauses 100 ms on the calling thread before the next command, so bank
                        // selection and channel selection are sent spaced apart.
                        Thread.Sleep(100);
                    }
                    else
                    {
                        // Banks 1, 2 and 3 each send their own raw command through
                        // Radio.SendCommand; any other bank number sends none of these.
                        if (ActiveMemoryBank == 1)
                        {
                            Radio.SendCommand(StringTable.Get(9147));
                        }
                        else if (ActiveMemoryBank == 2)
                        {
                            Radio.SendCommand(StringTable.Get(51037));
                        }
                        else if (ActiveMemoryBank == 3)
                        {
                            Radio.SendCommand(StringTable.Get(44264));
                        }

                        // This test is separate from the chain above, so bank 4 sends no bank
                        // command but sets satellite mode to one value, and every other bank sets
                        // it to the other value.
                        if (ActiveMemoryBank == 4)
                        {
                            DeviceCommands.WriteSatelliteMode(StringTable.Get(18632));
                        }
                        else
                        {
                            DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
                        }
                    }

                    // Selects the channel and then calls Reset, pausing 100 ms after each, before
                    // the row's data is checked.
                    DeviceCommands.WriteMemoryChannel(channel);
                    Thread.Sleep(100);
                    DeviceCommands.Reset();
                    Thread.Sleep(100);

                    // Channel 1 reads row 0. No try/catch surrounds this branch, unlike the first
                    // two.
                    string DadosOk = Convert.ToString(resultTable.Rows[channel - 1][StringTable.Get(179355)]);
                    // Only when this column matches 21357 is split written with the second value
                    // and ReadDvTxCs called; otherwise nothing more is sent.
                    if (DadosOk == StringTable.Get(21357))
                    {
                        DeviceCommands.WriteSplit(StringTable.Get(18625));
                        DeviceCommands.ReadDvTxCs();
                    }
                }
            }
            else if (currentMode == StringTable.Get(38262))
            {
                // This mode first selects the bank, channel and reset like the branch above, then
                // writes only the second set of settings and the status block.
                if (IsButtonCell(e))
                {
                    string canal, DadosOk, f_canal, canal_4, det_canal;
                    // The bank comes from BankNumeric rather than ActiveMemoryBank. Convert.ToByte
                    // rounds the decimal value and throws OverflowException outside 0 to 255.
                    DeviceCommands.WriteMemoryBank(Convert.ToByte(BankNumeric.Value));
                    Thread.Sleep(100);

                    int channel = Convert.ToInt32(MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString());
                    DeviceCommands.WriteMemoryChannel(channel);
                    Thread.Sleep(100);
                    DeviceCommands.Reset();
                    Thread.Sleep(100);

                    // Index is derived from the same 1-based channel, so channel 7 reads row 6.
                    int index = channel - 1;

                    DadosOk = Convert.ToString(resultTable.Rows[index][StringTable.Get(179355)]);
                    if (DadosOk == StringTable.Get(21357))
                    {
                        DeviceCommands.WriteSplit(StringTable.Get(18625));
                        DeviceCommands.ReadDvTxCs();
                    }

                    // Only the second set's columns are used here; the first set's frequency, mode
                    // and filter columns are not sent in this mode.
                    f_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179424)]);
                    f_canal = f_canal.Replace(StringTable.Get(18390), "");
                    DeviceCommands.WriteVfoBFrequency(f_canal);

                    DadosOk = Convert.ToString(resultTable.Rows[index][StringTable.Get(179455)]);
                    canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179476)]);

                    if (canal == StringTable.Get(180114))
                    {
                        canal = StringTable.Get(21367);
                    }
                    else if (canal == StringTable.Get(180125))
                    {
                        canal = StringTable.Get(37679);
                    }
                    else if (canal == StringTable.Get(180136))
                    {
                        canal = StringTable.Get(39598);
                    }

                    det_canal = Convert.ToString(resultTable.Rows[index][StringTable.Get(179501)]);

                    if (det_canal == StringTable.Get(18625))
                    {
                        det_canal = StringTable.Get(21362);
                    }
                    else if (det_canal == StringTable.Get(39677))
                    {
                        det_canal = StringTable.Get(21367);
                    }
                    else if (det_canal == StringTable.Get(39682))
                    {
                        det_canal = StringTable.Get(37679);
                    }
                    else if (det_canal == StringTable.Get(39687))
                    {
                        det_canal = StringTable.Get(39598);
                    }

                    // Same second-set selector as in the dual-write branch, with arguments in the
                    // same order.
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), DadosOk, det_canal, canal);

                    // Read again for the same reason as in the dual-write branch, since DadosOk
                    // now holds the second set's column.
                    if (Convert.ToString(resultTable.Rows[index][StringTable.Get(179355)]) == StringTable.Get(8370))
                    {
                        canal_4 = Convert.ToString(resultTable.Rows[index][StringTable.Get(179524)]);
                        if (canal_4 == StringTable.Get(75803))
                        {
                            DeviceCommands.WriteStatus2(StringTable.Get(18632));
                            DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                            DeviceCommands.WriteSerialNumber(Convert.ToString(resultTable.Rows[index][StringTable.Get(179547)]));
                        }
                        else if (canal_4 == StringTable.Get(48419))
                        {
                            DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                            DeviceCommands.WriteStatus2(StringTable.Get(18625));
                            DeviceCommands.WriteSerialNumberLocked(Convert.ToString(resultTable.Rows[index][StringTable.Get(179578)]));
                        }
                        else
                        {
                            DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                            DeviceCommands.WriteStatus2(StringTable.Get(18625));
                        }
                    }
                }
            }
            else
            {
                // For any other mode this runs on any cell click, with no IsButtonCell check. It
                // selects ActiveMemoryBank and the clicked channel, then calls Reset, and reads
                // nothing from resultTable.
                int channel = Convert.ToInt32(MemoryGrid.Rows[MemoryGrid.CurrentRow.Index].Cells[StringTable.Get(180274)].Value.ToString());
                DeviceCommands.WriteMemoryBank(ActiveMemoryBank);
                Thread.Sleep(100);
                DeviceCommands.WriteMemoryChannel(channel);
                Thread.Sleep(100);
                DeviceCommands.Reset();
                Thread.Sleep(100);
            }
        }
    }
}
