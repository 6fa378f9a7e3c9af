/*
 * Handles the band-selection buttons on the main form and resets their highlight. Each click
 * handler can first speak the band's name, then, unless currentMode equals string 20791, it
 * highlights its own button, refreshes labels, picks a frequency, saves band state and sends the
 * frequency and three mode-filter values to the radio through DeviceCommands. A band's first click
 * after its pending flag (isEntryNNEnabled) is set reads the frequency from WriteBandStack and
 * clears the flag. Later clicks send the band's stored entry field instead. The value of activeVFO
 * picks which write methods and which settings key are used. ResetButtonStyles2 must run before a
 * handler highlights its own button.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Handles the 30 m button. The speech check compares currentBand against string 20791,
        /// while the button and radio update compares currentMode, so the two are gated separately.
        /// For example, with speech on, currentBand different and currentMode equal to that string,
        /// the band is spoken but no button, label, state or radio change happens.
        /// </summary>
        private void OnBand30mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                // Each band handler speaks its own string id. Here it is 226998, and the 20 m
                // handler uses 227035.
                SpeechService.Speak(StringTable.Get(226998));
            }
            // If currentMode equals string 20791, the click ends here. There is no highlight, no
            // SaveBandState and no write to the radio.
            if (currentMode != StringTable.Get(20791))
            {
                // ResetButtonStyles2 also resets btnBand30m, so it must run before the highlight
                // below. In the reverse order, the pressed button would be left unhighlighted.
                ResetButtonStyles2();
                btnBand30m.ForeColor = activeColor;
                btnBand30m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                // When the pending flag is set, the frequency is read once through
                // WriteBandStack with the key for this band, and the flag is cleared so later
                // clicks fall back to the stored value.
                if (isEntry04Enabled)
                {
                    // The string returned for key 18415 with argument 1 is passed unchanged to the
                    // frequency write below. Whatever form WriteBandStack returns is what the
                    // radio receives.
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18415), 1);
                    isEntry04Enabled = false;
                }
                else frequency = entry05;
                // SaveBandState runs after the frequency has been chosen but before any frequency
                // or mode-filter write of this click.
                SaveBandState();
                // activeVFO selects the receiver side: a match writes the frequency with
                // WriteCounterValue and the settings under key 21223, and any other value,
                // including null, takes the else path with WriteVfoBFrequency and key 21226.
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    // The mode-filter values go out with the same receiver key as the frequency,
                    // so both writes of one click target the same side.
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry05Alpha, entry05Beta, entry05Gamma);
                }
                else
                {
                    // On this side the frequency is written with WriteVfoBFrequency instead of
                    // WriteCounterValue. The entry05 filter values are the same on either side.
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry05Alpha, entry05Beta, entry05Gamma);
                }
            }
        }

        /// <summary>
        /// Same steps as OnBand30mClick, using flag isEntry05Enabled, read key 18420 and stored
        /// entry06.
        /// </summary>
        private void OnBand20mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227035));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand20m.ForeColor = activeColor;
                btnBand20m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                // Trace: with isEntry05Enabled true, a click reads key 18420 and sets the flag
                // false. A second click then sends entry06, until other code sets the flag again.
                if (isEntry05Enabled)
                {
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18420), 1);
                    isEntry05Enabled = false;
                }
                else frequency = entry06;
                SaveBandState();
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry06Alpha, entry06Beta, entry06Gamma);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry06Alpha, entry06Beta, entry06Gamma);
                }
            }
        }

        /// <summary>
        /// Same steps as OnBand30mClick, using flag isEntry06Enabled, read key 18425 and stored
        /// entry07.
        /// </summary>
        private void OnBand17mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227072));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand17m.ForeColor = activeColor;
                btnBand17m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                // Each band keeps its own pending flag, so clearing isEntry06Enabled leaves the
                // other bands' pending reads as they are.
                if (isEntry06Enabled)
                {
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18425), 1);
                    isEntry06Enabled = false;
                }
                else frequency = entry07;
                // If WriteBandStack throws on the line above, the flag is not cleared and
                // SaveBandState is never reached. The next click of this button then tries the
                // read again.
                SaveBandState();
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry07Alpha, entry07Beta, entry07Gamma);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry07Alpha, entry07Beta, entry07Gamma);
                }
            }
        }

        /// <summary>
        /// Same steps as OnBand30mClick, using flag isEntry07Enabled, read key 18430 and stored
        /// entry08.
        /// </summary>
        private void OnBand15mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227109));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand15m.ForeColor = activeColor;
                btnBand15m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                // The flag is tested before entry08 is touched. While the flag is set, entry08 is
                // neither read nor sent.
                if (isEntry07Enabled)
                {
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18430), 1);
                    isEntry07Enabled = false;
                }
                else frequency = entry08;
                SaveBandState();
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry08Alpha, entry08Beta, entry08Gamma);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry08Alpha, entry08Beta, entry08Gamma);
                }
            }
        }

        /// <summary>
        /// Same steps as OnBand30mClick, using flag isEntry08Enabled, read key 18435 and stored
        /// entry09.
        /// </summary>
        private void OnBand12mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227146));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand12m.ForeColor = activeColor;
                btnBand12m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                if (isEntry08Enabled)
                {
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18435), 1);
                    isEntry08Enabled = false;
                }
                else frequency = entry09;
                // entry09 is copied into frequency before SaveBandState runs. If SaveBandState
                // changes entry09, this click still sends the value read earlier.
                SaveBandState();
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry09Alpha, entry09Beta, entry09Gamma);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry09Alpha, entry09Beta, entry09Gamma);
                }
            }
        }

        /// <summary>
        /// Same steps as OnBand30mClick, using flag isEntry09Enabled, read key 18440 and stored
        /// entry10.
        /// </summary>
        private void OnBand10mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227183));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand10m.ForeColor = activeColor;
                btnBand10m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                // Key 18440 and entry10 belong to the 10 m button. In this file, read key n pairs
                // with flag isEntry(n−1)Enabled and stored entry n.
                if (isEntry09Enabled)
                {
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18440), 1);
                    isEntry09Enabled = false;
                }
                else frequency = entry10;
                SaveBandState();
                // A null or unmatched activeVFO takes the else branch. The radio therefore always
                // gets exactly one frequency write and one mode-filter write per click.
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry10Alpha, entry10Beta, entry10Gamma);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry10Alpha, entry10Beta, entry10Gamma);
                }
            }
        }

        /// <summary>
        /// Same steps as OnBand30mClick, using flag isEntry10Enabled, read key 18445 and stored
        /// entry11.
        /// </summary>
        private void OnBand6mClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227220));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                btnBand6m.ForeColor = activeColor;
                btnBand6m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                string frequency;
                // Same pending-flag step as the other bands, with key 18445 for the 6 m button.
                if (isEntry10Enabled)
                {
                    frequency = DeviceCommands.WriteBandStack(StringTable.Get(18445), 1);
                    isEntry10Enabled = false;
                }
                else frequency = entry11;
                // As in the other band handlers, the state is saved between choosing the frequency
                // and writing it.
                SaveBandState();
                if (activeVFO == StringTable.Get(21223))
                {
                    DeviceCommands.WriteCounterValue(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry11Alpha, entry11Beta, entry11Gamma);
                }
                else
                {
                    DeviceCommands.WriteVfoBFrequency(frequency);
                    DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry11Alpha, entry11Beta, entry11Gamma);
                }
            }
        }

        /// <summary>
        /// Unlike the other band handlers, this one saves band state before the pending-flag check,
        /// and when the flag is set it clears it and sends only the default 4 m frequency from the
        /// settings (kHz, scaled by 1000) to the side selected by activeVFO.
        /// </summary>
        private void OnFourMetersClick(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable && currentBand != StringTable.Get(20791))
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(227255));
            }
            if (currentMode != StringTable.Get(20791))
            {
                ResetButtonStyles2();
                // The highlight in this handler goes to btnBand2m.
                btnBand2m.ForeColor = activeColor;
                btnBand2m.FlatStyle = FlatStyle.Standard;
                UpdateInfoLabels();
                // Here SaveBandState runs before the flag is checked. Both the default-frequency
                // path and the stored-entry path save state before writing.
                SaveBandState();
                // A second click with the flag now false writes entry12 and its settings to the
                // side selected by activeVFO.
                if (isEntry11Enabled)
                {
                    string defaultFrequency = Convert.ToString(Convert.ToDouble(WelveTor.Properties.Settings.Default.Default4MFrequency) * 1000);
                    // Only the frequency is written on this path. The side still follows
                    // activeVFO, matching key 21223 or otherwise the VFO-B write.
                    if (activeVFO == StringTable.Get(21223))
                        DeviceCommands.WriteCounterValue(defaultFrequency);
                    else
                        DeviceCommands.WriteVfoBFrequency(defaultFrequency);
                    // The flag is cleared only after the write. If the conversion or the write
                    // throws, the flag stays set and the next click tries the default frequency
                    // again.
                    isEntry11Enabled = false;
                }
                else
                {
                    if (activeVFO == StringTable.Get(21223))
                    {
                        // entry12 is passed straight to the radio. Unlike the other handlers, it
                        // is not copied into a local first.
                        DeviceCommands.WriteCounterValue(entry12);
                        DeviceCommands.WriteModeFilter(StringTable.Get(21223), entry12Alpha, entry12Beta, entry12Gamma);
                    }
                    else
                    {
                        DeviceCommands.WriteVfoBFrequency(entry12);
                        // The entry12 filter values go with key 21226 on this path, matching the
                        // VFO-B frequency write.
                        DeviceCommands.WriteModeFilter(StringTable.Get(21226), entry12Alpha, entry12Beta, entry12Gamma);
                    }
                }
            }
        }

        /// <summary>
        /// Returns fifteen band buttons to the unselected look, inactiveColor with FlatStyle.Popup.
        /// The handlers mark the chosen band with activeColor and FlatStyle.Standard, so both color
        /// and style show which band is active. Because every listed button is reset, at most one
        /// of them keeps the active look after a handler finishes.
        /// </summary>
        private void ResetButtonStyles2()
        {
            btnBand160m.ForeColor = inactiveColor;
            btnBand160m.FlatStyle = FlatStyle.Popup;
            btnBand80m.ForeColor = inactiveColor;
            btnBand80m.FlatStyle = FlatStyle.Popup;
            btnBand60m.ForeColor = inactiveColor;
            btnBand60m.FlatStyle = FlatStyle.Popup;
            btnBand40m.ForeColor = inactiveColor;
            btnBand40m.FlatStyle = FlatStyle.Popup;
            btnBand30m.ForeColor = inactiveColor;
            btnBand30m.FlatStyle = FlatStyle.Popup;
            btnBand20m.ForeColor = inactiveColor;
            btnBand20m.FlatStyle = FlatStyle.Popup;
            btnBand17m.ForeColor = inactiveColor;
            btnBand17m.FlatStyle = FlatStyle.Popup;
            btnBand15m.ForeColor = inactiveColor;
            btnBand15m.FlatStyle = FlatStyle.Popup;
            btnBand12m.ForeColor = inactiveColor;
            btnBand12m.FlatStyle = FlatStyle.Popup;
            btnBand10m.ForeColor = inactiveColor;
            btnBand10m.FlatStyle = FlatStyle.Popup;
            btnBand6m.ForeColor = inactiveColor;
            btnBand6m.FlatStyle = FlatStyle.Popup;
            btnBand2m.ForeColor = inactiveColor;
            btnBand2m.FlatStyle = FlatStyle.Popup;
            // The buttons below are reset the same way, so selecting any band in this file clears
            // their highlight as well.
            btnBand70cm.ForeColor = inactiveColor;
            btnBand70cm.FlatStyle = FlatStyle.Popup;
            btnBand33cm.ForeColor = inactiveColor;
            btnBand33cm.FlatStyle = FlatStyle.Popup;
            btnBand23cm.ForeColor = inactiveColor;
            btnBand23cm.FlatStyle = FlatStyle.Popup;
        }
    }
}
