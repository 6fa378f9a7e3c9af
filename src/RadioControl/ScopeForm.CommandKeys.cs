/*
 * Handles the form's keyboard shortcuts and two button clicks by sending commands to a device or
 * data source. ProcessCmdKey maps F1–F8 to stored macros that RunMacro sends, F9 and F10 to a
 * frequency stepped down or up by TuneIncrement, and the plus keys to CycleTuneIncrement. Tuning
 * keys and cycling both update rateLabel through ShowTuneIncrement. TuneIncrement is shared state
 * that cycling changes and F9/F10 read.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : Form
    {
        /// <summary>
        /// Returning true marks the key as handled. Unlisted keys return false without calling the
        /// base method.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            switch (keyData)
            {
                case Keys.F1:
                    return RunMacro(WelveTor.Properties.Settings.Default.F1Macro);
                case Keys.F2:
                    return RunMacro(WelveTor.Properties.Settings.Default.F2Macro);
                case Keys.F3:
                    return RunMacro(WelveTor.Properties.Settings.Default.F3Macro);
                case Keys.F4:
                    return RunMacro(WelveTor.Properties.Settings.Default.F4Macro);
                case Keys.F5:
                    return RunMacro(WelveTor.Properties.Settings.Default.F5Macro);
                case Keys.F6:
                    return RunMacro(WelveTor.Properties.Settings.Default.F6Macro);
                case Keys.F7:
                    return RunMacro(WelveTor.Properties.Settings.Default.F7Macro);
                case Keys.F8:
                    return RunMacro(WelveTor.Properties.Settings.Default.F8Macro);
                case Keys.F9:
                    ShowTuneIncrement();
                    // With CenterFrequency 7.1 and TuneIncrement 100, this writes the string form
                    // of 7100 − 100 = 7000, formatted by the current culture.
                    DeviceCommands.WriteCounterValue(Convert.ToString(CenterFrequency * 1000d - TuneIncrement));
                    return true;
                case Keys.F10:
                    ShowTuneIncrement();
                    DeviceCommands.WriteCounterValue(Convert.ToString(CenterFrequency * 1000d + TuneIncrement));
                    return true;
                // Shift plus the main-keyboard plus key and the numpad plus key both cycle the
                // increment.
                case Keys.Oemplus | Keys.Shift:
                case Keys.Add:
                    CycleTuneIncrement();
                    return true;
                default:
                    return false;
            }
        }

        private bool RunMacro(string macro)
        {
            try
            {
                // A macro is sent only if its last character matches this table entry. Otherwise
                // nothing is sent but the key still counts as handled.
                if (macro.Substring(macro.Length - 1, 1) == StringTable.GetString(5796))
                {
                    dataSource.SendCommand(macro);
                }
                return true;
            }
            catch (Exception)
            {
                // A null or empty macro throws here, because Substring gets start −1 on an empty
                // string. The key is then reported as unhandled.
                return false;
            }
        }

        private void CycleTuneIncrement()
        {
            string current = Convert.ToString(TuneIncrement);
            // This compares the increment's text against five table entries. If none matches,
            // TuneIncrement stays the same but is still stored and shown.
            if (current == StringTable.GetString(18471))
            {
                TuneIncrement = 10;
            }
            else if (current == StringTable.GetString(18440))
            {
                TuneIncrement = 100;
            }
            else if (current == StringTable.GetString(44179))
            {
                TuneIncrement = 1000;
            }
            else if (current == StringTable.GetString(50537))
            {
                TuneIncrement = 10000;
            }
            else if (current == StringTable.GetString(48614))
            {
                TuneIncrement = 1;
            }

            WelveTor.Properties.Settings.Default.IQS_KeyboardTuneIncrement = TuneIncrement;
            ShowTuneIncrement();
        }

        private void ShowTuneIncrement()
        {
            // The label is made visible here and is never hidden in this code.
            rateLabel.Text = StringTable.GetString(77001) + TuneIncrement;
            rateLabel.Visible = true;
        }

        private void OnFirstButtonClick(object sender, EventArgs e)
        {
            actionRunner.SendCommand(StringTable.GetString(148895));
        }

        private void OnSecondButtonClick(object sender, EventArgs e)
        {
            actionRunner.SendCommand(StringTable.GetString(148904));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
