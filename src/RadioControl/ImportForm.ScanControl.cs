using System;
using System.Linq;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Turns the two hex digits of a CI-V mode byte into the mode name. Codes without a
        /// mapping are returned unchanged.
        /// </summary>
        private string NormalizeCode(string code)
        {
            switch (code)
            {
                case "00": return "LSB";
                case "01": return "USB";
                case "02": return "AM";
                case "03": return "CW";
                case "04": return "RTTY";
                case "05": return "FM";
                case "06": return "WFM";
                case "07": return "CW-R";
                case "08": return "RTTY-R";
                case "17": return "DV";
            }
            return code;
        }

        private bool IsAllDigits(string text)
        {
            return text.All(char.IsDigit);
        }

        /// <summary>
        /// While a scan runs, its start button is disabled and the cancel button enabled.
        /// </summary>
        private void SetRunning(bool running)
        {
            StartScanButton.Enabled = !running;
            CancelScanButton.Enabled = running;
        }

        private void CancelRun()
        {
            if (CanCancel)
                CancelSource.Cancel();
        }

        /// <summary>
        /// Ends the hold on the current channel, so the scan moves on to the next one.
        /// </summary>
        private void RequestStop()
        {
            IsBusy = true;
        }

        /// <summary>
        /// Tunes the radio to a resultTable row in the first block layout, in the order of the
        /// button-cell click in HandleGridCellClick.
        /// </summary>
        private void ReadPrimaryCode(int index, bool applyStatus)
        {
            System.Data.DataRow row = resultTable.Rows[index];
            DeviceCommands.WriteCounterValue(Convert.ToString(row[StringTable.Get(179324)]).Replace(StringTable.Get(18390), ""));
            string dadosOk = Convert.ToString(row[StringTable.Get(179355)]);
            DeviceCommands.WriteModeFilter(StringTable.Get(21223), dadosOk, TranslateDirection(Convert.ToString(row[StringTable.Get(179376)])), TranslateMode(Convert.ToString(row[StringTable.Get(179399)])));
            if (applyStatus && dadosOk == StringTable.Get(8370))
                ApplyRowSettings(row);
        }

        /// <summary>
        /// Tunes the radio to a resultTable row in the two block layout.
        /// </summary>
        private void ProcessRecord(int index)
        {
            System.Data.DataRow row = resultTable.Rows[index];
            ReadPrimaryCode(index, false);
            DeviceCommands.WriteVfoBFrequency(Convert.ToString(row[StringTable.Get(179424)]).Replace(StringTable.Get(18390), ""));
            string dadosOk = Convert.ToString(row[StringTable.Get(179455)]);
            DeviceCommands.WriteModeFilter(StringTable.Get(21226), dadosOk, TranslateDirection(Convert.ToString(row[StringTable.Get(179501)])), TranslateMode(Convert.ToString(row[StringTable.Get(179476)])));
            DeviceCommands.WriteSplit(Convert.ToString(row[StringTable.Get(37998)]) == StringTable.Get(18632) ? StringTable.Get(18632) : StringTable.Get(18625));
            if (Convert.ToString(row[StringTable.Get(179355)]) == StringTable.Get(8370))
                ApplyRowSettings(row);
        }

        /// <summary>
        /// Reads the raw block of a selected channel when its row is flagged for it; otherwise
        /// returns an empty string.
        /// </summary>
        private string ReadSecondaryCode(int index, bool setResultType)
        {
            if (Convert.ToString(resultTable.Rows[index][StringTable.Get(179355)]) != StringTable.Get(21357))
                return "";
            if (setResultType)
                DeviceCommands.WriteSplit(StringTable.Get(18625));
            return Convert.ToString(DeviceCommands.ReadDvTxCs());
        }

        /// <summary>
        /// Reloads the grid from the radio, for the group now set in BankNumeric.
        /// </summary>
        private void OnReloadClicked(object sender, EventArgs e)
        {
            resultTable.Rows.Clear();
            LoadRecords();
            MemoryGrid.Refresh();
        }

        /// <summary>
        /// Speaks the text of the control that takes the focus, when speech is on.
        /// </summary>
        private void SpeakFocusedControl(object sender)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(((Control)sender).Text);
            }
        }

        private void OnReloadButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnBankNumericEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnFirstViewRadioEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnSecondViewRadioEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnMemoryRadioEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnBank1ButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnBank2ButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnBank3ButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnBank4ButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnBank5ButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnHelpLinkButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
        private void OnExitButtonEnter(object sender, EventArgs e) { SpeakFocusedControl(sender); }
    }

    /// <summary>
    /// Character test used to tell a stored frequency from an all-zero one.
    /// </summary>
    public sealed class NonZeroDigitFilter
    {
        public static readonly NonZeroDigitFilter Instance = new NonZeroDigitFilter();

        public bool IsNonZeroDigit(char c)
        {
            return c >= '1' && c <= '9';
        }
    }
}
