/*
 * Helpers for the import form that send a data row's settings to the device through
 * DeviceCommands, map mode and direction values through StringTable lookups, and count or test
 * rows in MemoryGrid against resultTable. Button handlers hand control to RunLoop, CancelRun and
 * RequestStop. The dwell value is saved to application settings each time SaveScanDwell runs.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Linq;

namespace RadioControl
{
    public partial class ImportForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Picks one of three branches from the row's type column. The first two branches write the
        /// two status values in swapped roles and then write a serial number, each read from a
        /// different column. Any other type, including an empty cell, writes status values only and
        /// no serial number.
        /// </summary>
        private void ApplyRowSettings(System.Data.DataRow row)
        {
            string rowType = System.Convert.ToString(row[StringTable.Get(179524)]);

            if (rowType == StringTable.Get(75803))
            {
                string firstStatus = DeviceCommands.WriteStatus2(StringTable.Get(18632));
                string secondStatus = DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                DeviceCommands.WriteSerialNumber(System.Convert.ToString(row[StringTable.Get(179547)]));
            }
            else if (rowType == StringTable.Get(48419))
            {
                string firstStatus = DeviceCommands.WriteStatusChecked(StringTable.Get(18632));
                string secondStatus = DeviceCommands.WriteStatus2(StringTable.Get(18625));
                DeviceCommands.WriteSerialNumberLocked(System.Convert.ToString(row[StringTable.Get(179578)]));
            }
            else
            {
                string firstStatus = DeviceCommands.WriteStatusChecked(StringTable.Get(18625));
                string secondStatus = DeviceCommands.WriteStatus2(StringTable.Get(18625));
            }
        }
        private string TranslateMode(string mode)
        {
            if (mode == StringTable.Get(180114)) return StringTable.Get(21367);
            if (mode == StringTable.Get(180125)) return StringTable.Get(37679);
            if (mode == StringTable.Get(180136)) return StringTable.Get(39598);
            // Values that match none of the three keys, null included, come back unchanged.
            return mode;
        }

        private string TranslateDirection(string direction)
        {
            if (direction == StringTable.Get(18625)) return StringTable.Get(21362);
            if (direction == StringTable.Get(39677)) return StringTable.Get(21367);
            if (direction == StringTable.Get(39682)) return StringTable.Get(37679);
            if (direction == StringTable.Get(39687)) return StringTable.Get(39598);
            // As in TranslateMode, any value that is not recognised is passed through as it is.
            return direction;
        }

        private int GetDataRowCount()
        {
            // When users may add rows, the grid keeps a placeholder row at the end. Skipping it
            // turns 5 rows into 4 data rows, and the count > 0 check keeps the result from
            // dropping below zero.
            int count = MemoryGrid.Rows.Count;
            if (MemoryGrid.AllowUserToAddRows && count > 0)
                count--;

            return count;
        }

        /// <summary>
        /// Checks run in order, and the first one that fails marks the row blank. The channel cell
        /// must parse as an integer, its zero-based index must fall inside resultTable, and that
        /// row's memory text must contain at least one character the filter accepts.
        /// </summary>
        private bool IsRowBlank(System.Windows.Forms.DataGridViewRow row)
        {
            if (row.IsNewRow) return true;

            int channel;
            object cellValue = row.Cells[StringTable.Get(180274)].Value;
            if (cellValue == null || !int.TryParse(cellValue.ToString(), out channel))
                return true;

            int index = ToZeroBasedChannel(channel);
            if (index < 0 || index >= resultTable.Rows.Count)
                return true;

            string memory = System.Convert.ToString(resultTable.Rows[index][StringTable.Get(179324)]);
            return string.IsNullOrWhiteSpace(memory) || !memory.Any(NonZeroDigitFilter.Instance.IsNonZeroDigit);
        }

        private void OnStartScanClick(object sender, System.EventArgs e)
        {
            RunLoop();
        }

        private void OnCancelScanClick(object sender, System.EventArgs e)
        {
            CancelRun();
        }

        private void OnNextChannelClick(object sender, System.EventArgs e)
        {
            RequestStop();
        }

        private bool IsConnectionReady()
        {
            // An exception from the read is treated as not ready, so callers get false rather than
            // an error.
            try
            {
                string edition = DeviceCommands.ReadSquelchStatus();
                if (edition == StringTable.Get(18632)) { return true; }
                return false;
            }
            catch { return false; }
        }

        private void SaveScanDwell(object sender, System.EventArgs e)
        {
            WelveTor.Properties.Settings.Default.ScanDwell = System.Convert.ToInt32(DwellNumeric.Value);
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Releases the container's components only on an explicit dispose, then always runs the
        /// base class cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
