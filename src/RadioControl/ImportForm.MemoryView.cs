/*
 * Prepares the memory view when the form's event fires. It takes colors from the panel's skin,
 * sets column alignment, and shows or hides the bank controls according to the current mode
 * string, highlighting the active bank. It then fills the grid through one of two record loaders.
 * When device commands are active, that load is bracketed by device commands. Finally it puts the
 * first cell in focus, can speak a summary, and restores the scan dwell value from saved settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Runs as an event handler, so sender and eventArgs are not read; everything it does
        /// depends on currentMode, ActiveMemoryBank and the saved settings.
        /// </summary>
        private void LoadMemoryView(object sender, EventArgs eventArgs)
        {
            Color[] e = new Color[4];
            // Only the first two skin entries are used: index 0 becomes the highlight color and
            // index 1 the inactive color, so LoadSkin must return at least two colors.
            e = ColorPalette.LoadSkin(MemoryPanel);
            HighlightColor = e[0];
            InactiveColor = e[1];
            // Column 1 is left aligned and columns 2 to 15 are centered, so the grid needs at
            // least 16 columns or these indexers throw before the try block is reached.
            MemoryGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            MemoryGrid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            MemoryGrid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // This column is looked up by name rather than by index, so it keeps its tooltip even
            // if the column order changes.
            MemoryGrid.Columns[StringTable.Get(179614)].ToolTipText = StringTable.Get(179790);
            // This check stands apart from the if/else chain below, so its settings are applied
            // first and the later chain can still change other controls.
            if (currentMode == StringTable.Get(42260))
            {
                Bank1Button.Visible = true;
                Bank2Button.Visible = true;
                Bank3Button.Visible = true;
                Bank4Button.Visible = true;
                Bank5Button.Visible = true;
                // Each bank test is separate, so only the button whose number equals
                // ActiveMemoryBank is highlighted; a value outside 1 to 5 highlights none, leaving
                // every button in its default style.
                if (ActiveMemoryBank == 1)
                {
                    Bank1Button.ForeColor = HighlightColor;
                    Bank1Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 2)
                {
                    Bank2Button.ForeColor = HighlightColor;
                    Bank2Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 3)
                {
                    Bank3Button.ForeColor = HighlightColor;
                    Bank3Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 4)
                {
                    Bank4Button.ForeColor = HighlightColor;
                    Bank4Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 5)
                {
                    Bank5Button.ForeColor = HighlightColor;
                    Bank5Button.FlatStyle = FlatStyle.Standard;
                }

                BankNumeric.Enabled = false;
            }
            // In this mode bank selection moves from the buttons to the numeric box, which is
            // loaded from a saved group setting.
            if (currentMode == StringTable.Get(38262))
            {
                Bank1Button.Visible = false;
                Bank2Button.Visible = false;
                Bank3Button.Visible = false;
                Bank4Button.Visible = false;
                Bank5Button.Visible = false;
                BankLabel.Visible = true;
                BankNumeric.Visible = true;
                if (ActiveMemoryBank == 1)
                {
                    Bank1Button.ForeColor = HighlightColor;
                    Bank1Button.FlatStyle = FlatStyle.Standard;
                }
                // NumericUpDown.Value throws when the converted setting lies outside the control's
                // Minimum and Maximum, and this line is outside the try block below.
                BankNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.IC705MemoryGroup);
            }
            else if (currentMode == StringTable.Get(20791))
            {
                // In this mode only four bank buttons are used, and they get their own labels; the
                // second view option is hidden.
                Bank1Button.Visible = true;
                Bank2Button.Visible = true;
                Bank3Button.Visible = true;
                Bank4Button.Visible = true;
                BankNumeric.Enabled = false;
                SecondViewRadio.Visible = false;
                Bank1Button.Text = StringTable.Get(9147);
                Bank2Button.Text = StringTable.Get(51037);
                Bank3Button.Text = StringTable.Get(44264);
                Bank4Button.Text = StringTable.Get(51046);
                if (ActiveMemoryBank == 1)
                {
                    Bank1Button.ForeColor = HighlightColor;
                    Bank1Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 2)
                {
                    Bank2Button.ForeColor = HighlightColor;
                    Bank2Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 3)
                {
                    Bank3Button.ForeColor = HighlightColor;
                    Bank3Button.FlatStyle = FlatStyle.Standard;
                }
                if (ActiveMemoryBank == 4)
                {
                    Bank4Button.ForeColor = HighlightColor;
                    Bank4Button.FlatStyle = FlatStyle.Standard;
                }
            }
            try
            {
                // When device commands are inactive, the same load runs in the else branch without
                // the bracketing commands.
                if (DeviceCommands.IsActive)
                {
                    // The load is bracketed by two device commands sent before and after it. An
                    // exception in the load still sends the second command, because it is in a
                    // finally block.
                    string dd = DeviceCommands.SetEnabled(
                        StringTable.Get(18625)
                        );
                    try
                    {
                        // Only this combination, the third mode with bank 4, uses ImportRecords;
                        // every other mode and bank pair uses LoadRecords.
                        if (currentMode == StringTable.Get(20791) && ActiveMemoryBank == 4)
                        {
                            ImportRecords();
                        }
                        else
                        {
                            LoadRecords();
                        }
                    }
                    finally
                    {
                        string dj = DeviceCommands.SetEnabled(
                            StringTable.Get(18632)
                            );
                    }
                    // The refresh runs after the finally block, so it happens only when the load
                    // finished without an exception.
                    MemoryGrid.Refresh();
                }
                else
                {
                    if (currentMode == StringTable.Get(20791) && ActiveMemoryBank == 4)
                    {
                        ImportRecords();
                    }
                    else
                    {
                        LoadRecords();
                    }
                    MemoryGrid.Refresh();
                }
                // Needs at least one row; with an empty grid Rows[0] throws, and the catch below
                // then skips the speech and the dwell update.
                MemoryGrid.CurrentCell = MemoryGrid.Rows[0].Cells[0];
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    // Any speech still in progress is stopped first, so the two new phrases are
                    // not queued behind older output.
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(
                        StringTable.Get(179883)
                        );
                    // The second phrase ends with the first row's value from a column looked up by
                    // name, so the row that was just focused is announced.
                    SpeechService.Speak(
                        StringTable.Get(180091)
                            + MemoryGrid.Rows[0].Cells[StringTable.Get(138471)].Value
                        );
                }
                // ScanDwell is cast to decimal because NumericUpDown.Value is decimal; like
                // BankNumeric above, it throws if the value is outside the control's range.
                DwellNumeric.Value = (decimal)WelveTor.Properties.Settings.Default.ScanDwell;
            }
            catch (Exception) { }
        }
    }
}
