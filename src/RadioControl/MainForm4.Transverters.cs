/*
 * Six click handlers each switch the radio to one transverter setup, and each setup is driven
 * entirely by its own group of settings: enabled flag, radio frequency in kHz, low and high edges,
 * RF percent, antenna and output flag. A handler does nothing unless its enabled setting is on.
 * When it is on, the handler optionally announces itself and calls SaveLastFrequency, then marks
 * split and its own active flag and recolors its button. It then writes the radio frequency, RF
 * power and antenna or output choice through DeviceCommands. All six share the fields
 * splitEnabled, splitOffset, lowFrequencyHz, highFrequencyHz and rfLevel, so whichever handler ran
 * last decides their values.
 */
namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Selects the transverter described by the TV630 settings; the other five handlers repeat
        /// this sequence step for step with their own settings, button and active flag.
        /// </summary>
        private void OnTv630Click(object sender, System.EventArgs e)
        {
            // When TV630Enabled is false the click is ignored entirely: no speech, no field change
            // and no device write.
            if (WelveTor.Properties.Settings.Default.TV630Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    // StopSpeaking is called before Speak so the prompt for this transverter is
                    // not left behind an earlier one.
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53508));
                }

                // SaveLastFrequency runs before any field or device value changes here, so it sees
                // the state from before this transverter is selected.
                SaveLastFrequency();
                // Only the flags and the button for this transverter are set; none of these
                // handlers resets the other tv*Active flags or the other buttons' color and style.
                splitEnabled = true;
                tv630Active = true;
                buttonTv630.ForeColor = activeColor;
                buttonTv630.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                // Settings hold kilohertz and the device is written in hertz, so a radio setting
                // of 28000 becomes 28000000, which Convert.ToString formats with the current
                // culture.
                double radioHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV630RadioKhz) * 1000d;
                DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));
                // splitOffset is the distance in hertz from the radio frequency up to the
                // transverter's low edge: low 144000 and radio 28000 give (144000 − 28000) × 1000
                // = 116000000.
                splitOffset = (System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV630Low) - System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV630RadioKhz)) * 1000d;
                // lowFrequencyHz and highFrequencyHz hold the band edges in hertz, so 144000 and
                // 146000 kHz become 144000000 and 146000000.
                lowFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV630Low) * 1000d;
                highFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV630High) * 1000d;
                rfLevel = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV630Rf);
                // The RF setting is treated as a percentage and scaled onto 0–256: a setting of 10
                // gives 10 × 0.01 × 256 + 0.5 = 26.1.
                rfLevel = rfLevel * 0.01 * 256d + 0.5;
                // Convert.ToInt32 rounds to nearest with halves going to even. So 26.1 becomes 26,
                // 50 % gives 128.5 → 128, 100 % gives 256.5 → 256, and 0 % gives 0.5 → 0.
                string rfResult = DeviceCommands.WriteRfPower(System.Convert.ToInt32(rfLevel));

                // currentMode2 is compared by exact string equality against five table entries. In
                // any of those modes only the antenna is saved, and no transverter output command
                // is sent.
                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
                {
                    string antenna = WelveTor.Properties.Settings.Default.TV630Ant;
                    DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                }
                else
                {
                    // With TV630Output on, only the output command with the 18632 entry is sent
                    // and the antenna is not written. With it off, the output command uses the
                    // 18625 entry and the antenna is saved as well.
                    if (WelveTor.Properties.Settings.Default.TV630Output)
                    {
                        DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        // The output is written before the antenna, and both calls pass the same
                        // 18625 entry that the mode branch above uses for the antenna.
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string antenna = WelveTor.Properties.Settings.Default.TV630Ant;
                        string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the OnTv630Click sequence using the TV6 settings, buttonTv6 and tv6Active.
        /// </summary>
        private void OnTv6Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV6Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53547));
                }

                SaveLastFrequency();
                splitEnabled = true;
                tv6Active = true;
                buttonTv6.ForeColor = activeColor;
                buttonTv6.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                // Fractional kilohertz carry through: a TV6RadioKhz of 28000.5 gives 28000500 Hz.
                double radioHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6RadioKhz) * 1000d;
                string frequencyResult = DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));
                // With TV6Low at 50000 and TV6RadioKhz at 28000, splitOffset is (50000 − 28000) ×
                // 1000 = 22000000.
                splitOffset = (System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6Low) - System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6RadioKhz)) * 1000d;
                lowFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6Low) * 1000d;
                highFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6High) * 1000d;
                rfLevel = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV6Rf);
                // A TV6Rf of 75 gives 75 × 2.56 + 0.5 = 192.5, and the half-to-even rounding below
                // turns that into 192.
                rfLevel = rfLevel * 0.01 * 256d + 0.5;
                string rfResult = DeviceCommands.WriteRfPower(System.Convert.ToInt32(rfLevel));

                // The extra parentheses around the last three comparisons do not change the
                // result, because every operator is ||. Evaluation stops at the first matching
                // entry.
                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || (currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262)))
                {
                    string antenna = WelveTor.Properties.Settings.Default.TV6Ant;
                    string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                }
                else
                {
                    if (WelveTor.Properties.Settings.Default.TV6Output)
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string antenna = WelveTor.Properties.Settings.Default.TV6Ant;
                        string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the OnTv630Click sequence using the TV4 settings, buttonTv4 and tv4Active.
        /// </summary>
        private void OnTv4Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV4Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53582));
                }

                SaveLastFrequency();
                splitEnabled = true;
                tv4Active = true;
                buttonTv4.ForeColor = activeColor;
                buttonTv4.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                double radioHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV4RadioKhz) * 1000d;
                string frequencyResult = DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));
                // A low edge below the radio frequency makes splitOffset negative: low 10000 and
                // radio 28000 give −18000000.
                splitOffset = (System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV4Low) - System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV4RadioKhz)) * 1000d;
                lowFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV4Low) * 1000d;
                highFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV4High) * 1000d;
                rfLevel = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV4Rf);
                // A TV4Rf of 33 gives 33 × 2.56 + 0.5 = 84.98, which rounds to 85.
                rfLevel = rfLevel * 0.01 * 256d + 0.5;
                string rfResult = DeviceCommands.WriteRfPower(System.Convert.ToInt32(rfLevel));

                // This five-entry mode list is written out again in every handler, so a change to
                // the list has to be made in all six.
                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
                {
                    string antenna = WelveTor.Properties.Settings.Default.TV4Ant;
                    DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                }
                else
                {
                    if (WelveTor.Properties.Settings.Default.TV4Output)
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string antenna = WelveTor.Properties.Settings.Default.TV4Ant;
                        string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the OnTv630Click sequence using the TV2 settings, buttonTv2 and tv2Active.
        /// </summary>
        private void OnTv2Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV2Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53617));
                }

                SaveLastFrequency();
                splitEnabled = true;
                tv2Active = true;
                buttonTv2.ForeColor = activeColor;
                buttonTv2.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                double radioHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2RadioKhz) * 1000d;
                string frequencyResult = DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));
                splitOffset = (System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2Low) - System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2RadioKhz)) * 1000d;
                lowFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2Low) * 1000d;
                highFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2High) * 1000d;
                rfLevel = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2Rf);
                rfLevel = rfLevel * 0.01 * 256d + 0.5;
                // The RF write comes after the frequency write and before the antenna or output
                // choice, the same order as in every handler here.
                string rfResult = DeviceCommands.WriteRfPower(System.Convert.ToInt32(rfLevel));

                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
                {
                    string antenna = WelveTor.Properties.Settings.Default.TV2Ant;
                    string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                }
                else
                {
                    // The TV2Output choice works as in OnTv630Click: the on branch leaves the
                    // antenna untouched, and the off branch writes output and then antenna.
                    if (WelveTor.Properties.Settings.Default.TV2Output)
                    {
                        DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string antenna = WelveTor.Properties.Settings.Default.TV2Ant;
                        DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the OnTv630Click sequence using the TV70 settings, buttonTv70 and tv70Active. It
        /// adds a second frequency write before the split values are computed.
        /// </summary>
        private void OnTv70Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV70Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53652));
                }

                SaveLastFrequency();
                splitEnabled = true;
                tv70Active = true;
                buttonTv70.ForeColor = activeColor;
                buttonTv70.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                double radioHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV70RadioKhz) * 1000d;
                DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));

                // The IF frequency has already been written once above. This branch writes the
                // same value a second time, through WriteBasicVfoFrequency when isAltMode is set and through
                // WriteCounterValue otherwise.
                if (isAltMode)
                {
                    DeviceCommands.WriteBasicVfoFrequency(System.Convert.ToString(radioHz));
                }
                else
                {
                    DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));
                }

                // splitOffset and the band edges are derived only after both frequency writes,
                // from the same TV70RadioKhz value that produced radioHz.
                splitOffset = (System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV70Low) - System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV70RadioKhz)) * 1000d;
                lowFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV70Low) * 1000d;
                highFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV70High) * 1000d;
                rfLevel = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV70Rf);
                // The scaling is identical to the other handlers, so the same TV70Rf percent gives
                // the same device level as any other transverter.
                rfLevel = rfLevel * 0.01 * 256d + 0.5;
                DeviceCommands.WriteRfPower(System.Convert.ToInt32(rfLevel));

                // In these modes, TV70Output is never consulted and only the antenna is saved.
                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
                {
                    string antenna = WelveTor.Properties.Settings.Default.TV70Ant;
                    string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                }
                else
                {
                    // With TV70Output off, the order is the output command first and then the
                    // antenna save, both using the 18625 entry.
                    if (WelveTor.Properties.Settings.Default.TV70Output)
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string antenna = WelveTor.Properties.Settings.Default.TV70Ant;
                        string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                    }
                }
            }
        }

        /// <summary>
        /// Follows the OnTv70Click sequence, including the second frequency write, using the TV23
        /// settings, buttonTv23 and tv23Active.
        /// </summary>
        private void OnTv23Click(object sender, System.EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV23Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53699));
                }

                SaveLastFrequency();
                splitEnabled = true;
                tv23Active = true;
                buttonTv23.ForeColor = activeColor;
                buttonTv23.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                double radioHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV23RadioKhz) * 1000d;
                string frequencyResult = DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));

                // As in OnTv70Click, isAltMode picks the command for a second write of the same
                // radioHz already sent to WriteCounterValue just above.
                if (isAltMode)
                {
                    string settingResult = DeviceCommands.WriteBasicVfoFrequency(System.Convert.ToString(radioHz));
                }
                else
                {
                    string counterResult = DeviceCommands.WriteCounterValue(System.Convert.ToString(radioHz));
                }

                // With TV23Low at 1296000 and TV23RadioKhz at 144000, splitOffset is (1296000 −
                // 144000) × 1000 = 1152000000.
                splitOffset = (System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV23Low) - System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV23RadioKhz)) * 1000d;
                lowFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV23Low) * 1000d;
                highFrequencyHz = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV23High) * 1000d;
                rfLevel = System.Convert.ToDouble(WelveTor.Properties.Settings.Default.TV23Rf);
                rfLevel = rfLevel * 0.01 * 256d + 0.5;
                // rfLevel keeps the scaled double after this write, so other code reading it sees,
                // for example, 128.5 rather than the 128 actually sent.
                string rfResult = DeviceCommands.WriteRfPower(System.Convert.ToInt32(rfLevel));

                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
                {
                    string antenna = WelveTor.Properties.Settings.Default.TV23Ant;
                    string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                }
                else
                {
                    // Only the mode test above decides whether TV23Output matters. In the listed
                    // modes the antenna is saved whatever this flag says.
                    if (WelveTor.Properties.Settings.Default.TV23Output)
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        string outputResult = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string antenna = WelveTor.Properties.Settings.Default.TV23Ant;
                        string antennaResult = DeviceCommands.SaveOptions(antenna, StringTable.Get(18625));
                    }
                }
            }
        }
    }
}
