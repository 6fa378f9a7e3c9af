namespace RadioControl
{
    using System;
    using System.Windows.Forms;

    public partial class MainForm4 : Form, IDocumentModel
    {
        private void ApplyChannel3(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel3);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52472));
            }
        }

        private void ApplyChannel4(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel4);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.GetString(37679);
                }
                string text3 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52529));
            }
        }

        private void ApplyChannel5(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel5);
            DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.GetString(37679);
                }
                string text = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7439),
                    StringTable.GetString(21362),
                    vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52586));
            }
        }

        private void ApplyChannel6(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel6);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                string text3 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52643));
            }
        }

        private void ApplyChannel7(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel7);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52700));
            }
        }

        private void ApplyChannel8(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel8);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52757));
            }
        }

        private void ApplyChannel9(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel9);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52814));
            }
        }

        private void ApplyChannel10(object sender, EventArgs e)
        {
            string newChannel = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel10);
            string text = DeviceCommands.WriteCounterValue(newChannel);
            if (activeVFO == StringTable.GetString(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.GetString(37679);
                }
                string text2 = DeviceCommands.WriteSettings(
                    StringTable.GetString(21223),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.GetString(37679);
                }
                DeviceCommands.WriteSettings(
                    StringTable.GetString(21226),
                    StringTable.GetString(7230),
                    StringTable.GetString(21362),
                    vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(52871));
            }
        }

        private void UpdateSpeechState(object sender, EventArgs e)
        {
            if (currentMode != StringTable.GetString(20791))
            {
                if (speechCheckBox.Checked)
                {
                    string text = DeviceCommands.SetStatus(
                        StringTable.GetString(18632));
                }
                else
                {
                    string text2 = DeviceCommands.SetStatus(
                        StringTable.GetString(18625));
                }
            }
        }

        private void PopulateFilterItems(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int num = DeviceCommands.GetStatusCode();
                filterComboBox.Items.Clear();
                string text = Mode;
                if (text == StringTable.GetString(7439)
                    || text == StringTable.GetString(7205)
                    || text == StringTable.GetString(7230)
                    || text == StringTable.GetString(11235)
                    || text == StringTable.GetString(7260)
                    || text == StringTable.GetString(11244)
                    || text == StringTable.GetString(7253)
                    || text == StringTable.GetString(11257))
                {
                    filterComboBox.Items.Add(StringTable.GetString(18625));
                    filterComboBox.Items.Add(StringTable.GetString(52930));
                    filterComboBox.Items.Add(StringTable.GetString(52937));
                    filterComboBox.Items.Add(StringTable.GetString(52944));
                    filterComboBox.Items.Add(StringTable.GetString(52951));
                    filterComboBox.Items.Add(StringTable.GetString(52958));
                    filterComboBox.Items.Add(StringTable.GetString(52965));
                    filterComboBox.Items.Add(StringTable.GetString(52972));
                    filterComboBox.Items.Add(StringTable.GetString(52979));
                    filterComboBox.Items.Add(StringTable.GetString(52986));
                    filterComboBox.Items.Add(StringTable.GetString(52993));
                    filterComboBox.Items.Add(StringTable.GetString(53000));
                    filterComboBox.Items.Add(StringTable.GetString(11163));
                    filterComboBox.Items.Add(StringTable.GetString(53007));
                    filterComboBox.SelectedIndex = num;
                }
                else if (text == StringTable.GetString(8365))
                {
                    filterComboBox.Items.Add(StringTable.GetString(18625));
                    filterComboBox.Items.Add(StringTable.GetString(52944));
                    filterComboBox.Items.Add(StringTable.GetString(52951));
                    filterComboBox.Items.Add(StringTable.GetString(52958));
                    filterComboBox.Items.Add(StringTable.GetString(52965));
                    filterComboBox.Items.Add(StringTable.GetString(52972));
                    filterComboBox.Items.Add(StringTable.GetString(52979));
                    filterComboBox.Items.Add(StringTable.GetString(52986));
                    filterComboBox.Items.Add(StringTable.GetString(52993));
                    filterComboBox.Items.Add(StringTable.GetString(53000));
                    filterComboBox.Items.Add(StringTable.GetString(11163));
                    filterComboBox.Items.Add(StringTable.GetString(53007));
                    filterComboBox.Items.Add(StringTable.GetString(53014));
                    filterComboBox.Items.Add(StringTable.GetString(53021));
                    filterComboBox.SelectedIndex = num;
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnFilterSelectionChanged(object sender, EventArgs e)
        {
            string text = DeviceCommands.SetCommandCode(filterComboBox.SelectedIndex);
        }
    }
}
