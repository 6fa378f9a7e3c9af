/*
 * Handles the clicks of five transverter buttons, each driven by its own group of settings: an
 * enabled flag, a radio frequency in kHz, low and high band edges in kHz, an RF percentage, an
 * antenna value and an output flag. Every handler runs the same sequence: optional speech,
 * SaveLastFrequency, setting splitEnabled and its own active flag, marking its button, writing the
 * radio frequency, computing the split offset and band limits, writing RF power, then choosing
 * antenna or transverter-output commands from currentMode2. The fields set here are shared with
 * the rest of the form. Device reply strings are only stored in locals, and no handler checks
 * them.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Selects the transverter configured by the TV13 settings, provided TV13Enabled is set.
        /// </summary>
        private void OnTv13Click(object sender, System.EventArgs e)
        {
            // When the transverter is disabled the click does nothing at all, not even the spoken
            // announcement.
            if (WelveTor.Properties.Settings.Default.TV13Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53746));
                }
                // Called before any field below changes, so it still sees the state from before
                // this transverter was selected.
                SaveLastFrequency();
                splitEnabled = true;
                tv13Active = true;
                // The active colour plus Standard flat style is how the button shows it is
                // selected; nothing here resets the look of the other transverter buttons.
                tv13Button.ForeColor = activeColor;
                tv13Button.FlatStyle = FlatStyle.Standard;
                // Settings hold kHz and the device commands take Hz, so 144000 kHz becomes
                // 144,000,000 Hz before being sent as text.
                double radioHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV13RadioKhz) * 1000.0;

                // This counter write happens in both modes; the branch below adds a second write
                // of the same value.
                string counterReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                // In alt mode the IF also goes through WriteBasicVfoFrequency. Otherwise it goes through
                // WriteCounterValue again.
                if (isAltMode)
                {
                    string frequencyReply = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(radioHz));
                }
                else
                {
                    string frequencyReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                }
                // The offset is the gap between the band's low edge and the radio frequency, in
                // Hz: Low 2320000 kHz with radio 144000 kHz gives (2320000 − 144000) × 1000 =
                // 2,176,000,000 Hz.
                splitOffset = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV13Low) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV13RadioKhz)) * 1000.0;
                // The low and high edges are kept in Hz, the same unit as splitOffset.
                lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV13Low) * 1000.0;
                highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV13High) * 1000.0;
                rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV13Rf);
                // Maps a 0–100 percentage onto 0–256. Convert.ToInt32 also rounds to nearest, with
                // ties to even, so 50 gives 128.5 → 128, 10 gives 26.1 → 26, and 100 gives 256.5 →
                // 256.
                rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
                string rfReply = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                // If the mode matches any of these five table strings, only the antenna setting is
                // sent and TV13Output is ignored.
                if ((currentMode2 == StringTable.Get(38378)) || (currentMode2 == StringTable.Get(38393)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(38262)))
                {
                    string text = WelveTor.Properties.Settings.Default.TV13Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
                else if (WelveTor.Properties.Settings.Default.TV13Output)
                {
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                }
                else
                {
                    // Otherwise the output command gets the other option and the antenna setting
                    // is also written, with the same second argument as in the mode branch.
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                    string text = WelveTor.Properties.Settings.Default.TV13Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
            }
        }

        /// <summary>
        /// Same sequence as OnTv13Click, driven by the TV9 settings.
        /// </summary>
        private void OnTv9Click(object sender, System.EventArgs e)
        {
            // Unlike the other handlers, the announcement comes before the enabled check, so it is
            // spoken even when TV9Enabled is false.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(53793));
            }
            // Only this check guards the device commands; with TV9 disabled, the speech above is
            // the only effect.
            if (WelveTor.Properties.Settings.Default.TV9Enabled)
            {
                SaveLastFrequency();
                splitEnabled = true;
                tv9Active = true;
                tv9Button.ForeColor = activeColor;
                tv9Button.FlatStyle = FlatStyle.Standard;
                double radioHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV9RadioKhz) * 1000.0;

                string counterReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                if (isAltMode)
                {
                    string frequencyReply = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(radioHz));
                }
                else
                {
                    string frequencyReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                }
                // The TV9 offset and band limits are all in Hz, computed as for TV13.
                splitOffset = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV9Low) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV9RadioKhz)) * 1000.0;
                lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV9Low) * 1000.0;
                highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV9High) * 1000.0;
                rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV9Rf);
                // Same 0–100 to 0–256 scaling as in OnTv13Click.
                rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
                DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                // The same five-mode test decides whether only the TV9 antenna is sent or the
                // output flag is consulted.
                if ((currentMode2 == StringTable.Get(38378)) || (currentMode2 == StringTable.Get(38393)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(38262)))
                {
                    string text = WelveTor.Properties.Settings.Default.TV9Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
                else if (WelveTor.Properties.Settings.Default.TV9Output)
                {
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                }
                else
                {
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                    string text = WelveTor.Properties.Settings.Default.TV9Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
            }
        }

        /// <summary>
        /// Same sequence as OnTv13Click, driven by the TV6cm settings, with the enabled check
        /// wrapping the announcement too.
        /// </summary>
        private void OnTv6cmClick(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV6cmEnabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53838));
                }
                SaveLastFrequency();
                splitEnabled = true;
                tv6cmActive = true;
                tv6cmButton.ForeColor = activeColor;
                tv6cmButton.FlatStyle = FlatStyle.Standard;
                // The TV6cm radio frequency is converted from kHz to Hz and then written once or
                // twice, depending on isAltMode.
                double radioHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6cmRadioKhz) * 1000.0;

                string counterReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                if (isAltMode)
                {
                    string frequencyReply = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(radioHz));
                }
                else
                {
                    string frequencyReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                }
                // The TV6cm split offset is its low edge minus its radio frequency, in Hz.
                splitOffset = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6cmLow) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6cmRadioKhz)) * 1000.0;
                lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6cmLow) * 1000.0;
                highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6cmHigh) * 1000.0;
                rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6cmRf);
                // Same percentage scaling as OnTv13Click, rounded by Convert.ToInt32 below.
                rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
                string rfReply = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                // The mode list is repeated here; changing it in one handler does not change it in
                // the others.
                if ((currentMode2 == StringTable.Get(38378)) || (currentMode2 == StringTable.Get(38393)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(38262)))
                {
                    string text = WelveTor.Properties.Settings.Default.TV6cmAnt;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
                else if (WelveTor.Properties.Settings.Default.TV6cmOutput)
                {
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                }
                else
                {
                    // Output option and antenna write as in the final branch of OnTv13Click.
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                    string text = WelveTor.Properties.Settings.Default.TV6cmAnt;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
            }
        }

        /// <summary>
        /// Same sequence as OnTv13Click, driven by the TV3 settings, and doing nothing while
        /// TV3Enabled is false.
        /// </summary>
        private void OnTv3Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV3Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53883));
                }
                SaveLastFrequency();
                splitEnabled = true;
                tv3Active = true;
                tv3Button.ForeColor = activeColor;
                tv3Button.FlatStyle = FlatStyle.Standard;
                // The TV3 radio frequency in Hz is the value both frequency writes receive.
                double radioHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV3RadioKhz) * 1000.0;

                string counterReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                if (isAltMode)
                {
                    string frequencyReply = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(radioHz));
                }
                else
                {
                    string frequencyReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                }
                // The TV3 offset and band edges are derived from the same three kHz settings as in
                // the other handlers.
                splitOffset = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV3Low) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV3RadioKhz)) * 1000.0;
                lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV3Low) * 1000.0;
                highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV3High) * 1000.0;
                rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV3Rf);
                // The TV3Rf percentage becomes a 0–256 device level, e.g. 75 gives 192.5 → 192.
                rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
                string rfReply = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                // This is the same five-mode test as in the other handlers, deciding how the TV3
                // antenna and output are set.
                if ((currentMode2 == StringTable.Get(38378)) || (currentMode2 == StringTable.Get(38393)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(38262)))
                {
                    string text = WelveTor.Properties.Settings.Default.TV3Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
                else if (WelveTor.Properties.Settings.Default.TV3Output)
                {
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                }
                else
                {
                    // Output option and TV3 antenna written as in the final branch of OnTv13Click.
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                    string text = WelveTor.Properties.Settings.Default.TV3Ant;
                    DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
            }
        }

        /// <summary>
        /// Same sequence as OnTv13Click, driven by the TV47 settings, with the whole body guarded
        /// by TV47Enabled.
        /// </summary>
        private void OnTv47Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV47Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53928));
                }
                SaveLastFrequency();
                splitEnabled = true;
                tv47Active = true;
                tv47Button.ForeColor = activeColor;
                tv47Button.FlatStyle = FlatStyle.Standard;
                // The TV47 radio frequency is converted to Hz as in the other handlers.
                double radioHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV47RadioKhz) * 1000.0;

                string counterReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                if (isAltMode)
                {
                    string frequencyReply = DeviceCommands.WriteBasicVfoFrequency(Convert.ToString(radioHz));
                }
                else
                {
                    string frequencyReply = DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));
                }
                // The TV47 offset in Hz is its low edge minus its radio frequency.
                splitOffset = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV47Low) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV47RadioKhz)) * 1000.0;
                lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV47Low) * 1000.0;
                highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV47High) * 1000.0;
                rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV47Rf);
                // The TV47Rf percentage is scaled to 0–256 as above.
                rfLevel = rfLevel * 0.01 * 256.0 + 0.5;
                string rfReply = DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));
                // The mode match sends only the TV47 antenna, skipping the output flag.
                if ((currentMode2 == StringTable.Get(38378)) || (currentMode2 == StringTable.Get(38393)) || (currentMode2 == StringTable.Get(20791)) || (currentMode2 == StringTable.Get(42260)) || (currentMode2 == StringTable.Get(38262)))
                {
                    string text = WelveTor.Properties.Settings.Default.TV47Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
                else if (WelveTor.Properties.Settings.Default.TV47Output)
                {
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                }
                else
                {
                    // With TV47Output false, the output option is written first and then the
                    // antenna.
                    string outputReply = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                    string text = WelveTor.Properties.Settings.Default.TV47Ant;
                    string antennaReply = DeviceCommands.SaveOptions(text, StringTable.Get(18625));
                }
            }
        }
    }
}
