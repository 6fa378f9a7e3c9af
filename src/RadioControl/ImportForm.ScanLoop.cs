/*
 * Runs a repeating scan over the memory grid's rows. RunLoop creates a cancellation source,
 * ProcessAllAsync prepares the device according to the current mode, and ProcessRecordAsync then
 * cycles through the rows from the selected one, reloading each non-blank row and holding on it
 * through SaveRowAsync. The scan ends only by cancellation or an exception, after which
 * CancelSource is cleared and the running state is reset.
 */
using System;
using System.Linq;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Threading;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        async void RunLoop()
        {
            if (CanCancel)
                return;

            int rowCount = GetDataRowCount();
            if (rowCount == 0)
                return;

            // A selected row at or beyond the data row count falls back to row 0.
            int startIndex = MemoryGrid.CurrentRow != null ? MemoryGrid.CurrentRow.Index : 0;
            if (startIndex >= rowCount)
                startIndex = 0;

            CancelSource = new CancellationTokenSource();
            var cancelToken = CancelSource.Token;
            SetRunning(true);
            try
            {
                await ProcessAllAsync(cancelToken);
                await ProcessRecordAsync(startIndex, cancelToken);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception caughtError)
            {
                // Cancellation ends the scan silently; any other failure, including the all-blank
                // error from ProcessRecordAsync, is shown with the exception message appended.
                MessageBox.Show(this, StringTable.Get(283038) + caughtError.Message, StringTable.Get(283067), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                // Runs on every exit path, so the source is always disposed and cleared and the
                // running state reset.
                CancelSource.Dispose();
                CancelSource = null;
                SetRunning(false);
            }
        }

        /// <summary>
        /// Holds on a row until the dwell time has passed, or until IsBusy is set during the wait.
        /// With auto read on, each ready check colors the row blue and restarts a 2-second timer,
        /// so the wait needs both the dwell and 2 seconds since the last ready check: a 5-second
        /// dwell with the last ready check at 4.5 s ends near 6.5 s.
        /// </summary>
        async Task SaveRowAsync(DataGridViewRow row, CancellationToken cancelToken)
        {
            var totalTimer = Stopwatch.StartNew();
            var blinkTimer = Stopwatch.StartNew();
            bool blinkActive = false;
            var originalColor = row.DefaultCellStyle.BackColor;
            // Cleared first so only a setting made during this wait ends it early.
            IsBusy = false;
            try
            {
                while (true)
                {
                    cancelToken.ThrowIfCancellationRequested();
                    if (IsBusy)
                    {
                        IsBusy = false;
                        break;
                    }

                    // Read on every pass, so a dwell change applies to the row already waiting.
                    var durationMs = (long)DwellNumeric.Value * 1000L;
                    bool blinkEnabled = AutoReadCheckBox.Checked;
                    if (blinkEnabled)
                    {
                        if (IsConnectionReady())
                        {
                            blinkActive = true;
                            blinkTimer.Restart();
                            row.DefaultCellStyle.BackColor = Color.Blue;
                        }
                        else if (blinkActive)
                        {
                        row.DefaultCellStyle.BackColor = Color.Purple;
                        }
                    }
                    NextChannelButton.Enabled = blinkActive;

                    bool timeUp = totalTimer.ElapsedMilliseconds >= durationMs;
                    bool shouldStop = !(blinkEnabled && blinkActive) || blinkTimer.ElapsedMilliseconds >= 2000;
                    if (timeUp && shouldStop)
                        break;

                    // The token lets cancellation interrupt the delay instead of waiting it out.
                    await Task.Delay(blinkEnabled ? PollIntervalMs : 100, cancelToken);
                }
            }
            finally
            {
                // Restores the row color and disables the button whether the wait finished, was
                // cancelled or threw.
                row.DefaultCellStyle.BackColor = originalColor;
                NextChannelButton.Enabled = false;
            }
        }

        /// <summary>
        /// Sends bank or mode setup once before scanning, then waits 100 ms in each matched branch.
        /// </summary>
        async Task ProcessAllAsync(CancellationToken cancelToken)
        {
            if (currentMode == "AP5925_CONTROL")
            {
                if (ActiveMemoryBank == 1)
                    Radio.SendCommand("UP");
                else if (ActiveMemoryBank == 2)
                    Radio.SendCommand("DOWN");
                else if (ActiveMemoryBank == 3)
                    Radio.SendCommand("RIGHT");

                // Bank 4 selects the save macro, any other bank the delete macro.
                string key = DeviceCommands.WriteSatelliteMode(ActiveMemoryBank == 4 ? "RunMacro_SAVE" : "RunMacro_DELETE");
                await Task.Delay(100, cancelToken);
            }
            else if (currentMode == "DA19")
            {
                DeviceCommands.WriteMemoryBank(Convert.ToByte(BankNumeric.Value));
                await Task.Delay(100, cancelToken);
            }
            else if (!( 
                IsSupportedModelA() || IsSupportedModelB()))
            {
                string v = DeviceCommands.WriteMemoryBank(ActiveMemoryBank);
                await Task.Delay(100, cancelToken);
            }
        }

        /// <summary>
        /// Cycles rows by modulo from initialRow, so 5 rows starting at 3 go 3, 4, 0, 1, 2, 3 and
        /// so on.
        /// </summary>
        async Task ProcessRecordAsync(int initialRow, CancellationToken cancelToken)
        {
            var rowCount = GetDataRowCount();
            var currentIndex = initialRow;
            int skipCount = 0;

            while(true)
            {
                cancelToken.ThrowIfCancellationRequested();

                DataGridViewRow currentRow = MemoryGrid.Rows[currentIndex];
                if (IsRowBlank(currentRow))
                {
                    skipCount++;
                    // Counts consecutive blank rows; after rowCount of them every row has been
                    // seen blank, so the scan throws rather than spinning.
                    if (skipCount >= rowCount)
                        throw new InvalidOperationException(StringTable.Get(283090));
                }
                else
                {
                    skipCount = 0;

                    MemoryGrid.CurrentCell = currentRow.Cells["Name"];
                    // Clamped so the scroll index stays within the grid's rows.
                    MemoryGrid.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(currentIndex, MemoryGrid.RowCount - 1));
                    await ReloadRowAsync(currentRow, cancelToken);
                    await SaveRowAsync(currentRow, cancelToken);
                }

                currentIndex = (currentIndex + 1) % rowCount;
            }
        }
    }
}
