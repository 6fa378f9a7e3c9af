/*
 * Applies stored channel presets 3 to 10 to the radio and switches a DigiSel setting from a
 * checkbox. Each ApplyChannel handler does three things in order. It reads its NewChannel setting
 * and writes it as a frequency to the VFO that activeVFO selects. It then writes a mode and filter
 * to that same VFO. Last, it speaks a confirmation when speech is enabled. The filter fields are
 * state shared across the form: a handler fills a null one with a default, and that value stays in
 * place for later calls.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {



        /// <summary>
        /// Every ApplyChannel handler follows the same order: frequency first, then mode and
        /// filter, then speech. activeVFO is compared with string-table entry 21223. Any other
        /// value, including null, takes the second path, since string equality with null is simply
        /// false.
        /// </summary>
        private void ApplyChannel3(object sender, EventArgs e)
        {
            // The setting is passed to the device as text, with no range or format check in this
            // method.
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel3);
            // When activeVFO matches entry 21223, the value goes out through WriteCounterValue;
            // otherwise it goes through WriteVfoBFrequency. The same test is repeated just below,
            // so the frequency and the filter write land on the same side.
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                // A null filter means none has been chosen yet. The default from entry 37679 is
                // stored into the field itself, not just used for this call. It therefore persists
                // for later presets and for any other code that reads vfoA_USB_Filter.
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.Get(37679);
                }
                // The first WriteModeFilter argument names the VFO that is written. It must match
                // the branch taken, or the filter lands on the other VFO.
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), StringTable.Get(21362), vfoA_USB_Filter);
            }
            else
            {
                // Same lazy default as on the first path, applied to the field for the other VFO.
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                // Entry 21226 is the VFO argument on this path, matching the else side of the
                // frequency write above. Channels 3 to 5 pass entry 7439 as the second argument,
                // while channels 6 to 10 pass 7230.
                DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);
            }
            // Speech is checked on every call, so changing the setting takes effect on the next
            // preset without restarting.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                // StopSpeaking is called before Speak on every announcement path in this file.
                SpeechService.StopSpeaking();
                // Each handler speaks its own entry: 52472 here, then 52529, 52586 and onward in
                // steps of 57, up to 52871 for channel 10.
                SpeechService.Speak(StringTable.Get(52472));
            }
        }

        /// <summary>
        /// Same sequence as ApplyChannel3, with NewChannel4 and the USB filter fields.
        /// </summary>
        private void ApplyChannel4(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel4);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), StringTable.Get(21362), vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52529));
            }
        }

        /// <summary>
        /// Same sequence as ApplyChannel3, with NewChannel5 and the USB filter fields.
        /// </summary>
        private void ApplyChannel5(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel5);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_USB_Filter == null)
                {
                    vfoA_USB_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7439), StringTable.Get(21362), vfoA_USB_Filter);
            }
            else
            {
                if (vfoB_USB_Filter == null)
                {
                    vfoB_USB_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7439), StringTable.Get(21362), vfoB_USB_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52586));
            }
        }

        /// <summary>
        /// From channel 6 on, the handlers use the CW filter fields and pass entry 7230 as the
        /// second WriteModeFilter argument. Otherwise the sequence matches ApplyChannel3.
        /// </summary>
        private void ApplyChannel6(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel6);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                // The CW fields default to the same entry 37679 as the USB fields. Each field is
                // filled on its own, so a null CW field gets set even when the USB field already
                // holds a value.
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), StringTable.Get(21362), vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7230), StringTable.Get(21362), vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52643));
            }
        }

        /// <summary>
        /// Same CW sequence as ApplyChannel6, reading NewChannel7.
        /// </summary>
        private void ApplyChannel7(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel7);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), StringTable.Get(21362), vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7230), StringTable.Get(21362), vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52700));
            }
        }

        /// <summary>
        /// Same CW sequence as ApplyChannel6, reading NewChannel8.
        /// </summary>
        private void ApplyChannel8(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel8);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), StringTable.Get(21362), vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7230), StringTable.Get(21362), vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52757));
            }
        }

        /// <summary>
        /// Same CW sequence as ApplyChannel6, reading NewChannel9.
        /// </summary>
        private void ApplyChannel9(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel9);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), StringTable.Get(21362), vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.Get(37679);
                }
                DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7230), StringTable.Get(21362), vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52814));
            }
        }

        /// <summary>
        /// Same CW sequence as ApplyChannel6, reading NewChannel10.
        /// </summary>
        private void ApplyChannel10(object sender, EventArgs e)
        {
            string channelValue = Convert.ToString(WelveTor.Properties.Settings.Default.NewChannel10);
            string counterReply = activeVFO == StringTable.Get(21223) ? DeviceCommands.WriteCounterValue(channelValue) : DeviceCommands.WriteVfoBFrequency(channelValue);

            if (activeVFO == StringTable.Get(21223))
            {
                if (vfoA_CW_Filter == null)
                {
                    vfoA_CW_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(7230), StringTable.Get(21362), vfoA_CW_Filter);
            }
            else
            {
                if (vfoB_CW_Filter == null)
                {
                    vfoB_CW_Filter = StringTable.Get(37679);
                }
                string settingsReply = DeviceCommands.WriteModeFilter(StringTable.Get(21226), StringTable.Get(7230), StringTable.Get(21362), vfoB_CW_Filter);
            }
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(52871));
            }
        }

        /// <summary>
        /// Sends the DigiSel state that matches checkBoxChannelF, then announces it when speech is
        /// enabled.
        /// </summary>
        private void OnDigiSelCheckedChanged(object sender, EventArgs e)
        {
            // When currentMode equals entry 20791, the checkbox change is ignored and nothing is
            // written. The box can then differ from the state the device was last given.
            if (currentMode != StringTable.Get(20791))
            {
                // In WinForms, CheckedChanged also fires when code sets Checked, so a change made
                // in code sends the command too.
                if (checkBoxChannelF.Checked)
                {
                    // Checked sends entry 18632, and unchecked sends entry 18625 below. Each state
                    // has its own spoken entry, 231816 or 231869.
                    string statusReply = DeviceCommands.WriteDigiSel(StringTable.Get(18632));

                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231816));
                    };
                }
                else
                {
                    // The unchecked branch follows the same steps as the checked one, with the
                    // other command value and spoken entry.
                    string statusReply = DeviceCommands.WriteDigiSel(StringTable.Get(18625));

                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(231869));
                    };
                }
            }
        }
    }
}
