/*
 * Reloads one grid row's channel from the radio along a path picked by model checks. Models A and
 * B read or process the zero-based channel and return. Other models write the memory channel and
 * reset the device, may get a split write on an APRS row, and read the secondary code only in mode
 * "0". Each device call is followed by a cancellable 100 ms pause.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        private async Task ReloadRowAsync(DataGridViewRow row, CancellationToken cancellationToken)
        {
            // Convert.ToInt32 yields 0 for a null cell and throws on non-numeric text.
            int pageId = Convert.ToInt32(row.Cells["Channel"].Value);
            
            if (IsSupportedModelA())
            {
                ReadPrimaryCode(ToZeroBasedChannel(pageId), true);
                await Task.Delay(100, cancellationToken);
                return;
            }
            else if (IsSupportedModelB())
            {
                ProcessRecord(ToZeroBasedChannel(pageId));
                await Task.Delay(100, cancellationToken);
                return;
            }
            else
            {
                string thresholdReply = DeviceCommands.WriteMemoryChannel(pageId);
                await Task.Delay(100, cancellationToken);

                string resetReply = DeviceCommands.Reset();
                await Task.Delay(100, cancellationToken);
            }

            if (IsSupportedModelC())
            {
                int retryCount = ToZeroBasedChannel(pageId);
                // The bounds check keeps an out-of-range channel from indexing resultTable.
                if (retryCount >= 0 && retryCount < resultTable.Rows.Count && 
                    Convert.ToString(resultTable.Rows[retryCount]["Nature"]) == "APRS")
                {
                    DeviceCommands.WriteSplit("1600");
                }
            }


            if (currentMode != "0")
            {
                return;
            }

            string secondaryCode = ReadSecondaryCode(ToZeroBasedChannel(pageId), true);
            await Task.Delay(100, cancellationToken);
        }
    }
}
