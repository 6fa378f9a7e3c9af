/*
 * Switches the radio between transverter bands. Each band button handler first calls
 * SaveAndResetBands, which stores the current VFO A frequency under whichever band flag is set,
 * then clears every band flag, the button highlights and the offset. The handler then marks its
 * own band active, tunes the radio to that band's configured radio frequency, derives offsetHz,
 * lowFrequencyHz and highFrequencyHz from the band settings, scales and sends the RF power, and
 * selects the antenna output. These flags and values are MainForm6 fields shared with the rest of
 * the form, so the save-then-reset call must come before the new band's flag is set.
 */
using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        // ---- TV Reset Code ----
        private void SaveAndResetBands()
        {
            // The else-if chain saves only for the first set flag, in this fixed order. When no
            // flag is set, nothing is saved and the method goes straight to the reset below.
            if (isFlagNineteen)  // 2200
            {
                // VFO A is divided by 1000, the inverse of the ×1000 the click handlers apply to
                // band settings, so 50125000 becomes "50125". Convert.ToString uses the current
                // culture, so any decimal separator in a fractional result follows the machine's
                // locale.
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV2200LastFrequency = inputText;
            }
            else if (isFlagTwenty)  // 630
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV630LastFrequency = inputText;
            }
            else if (isFlagTwentyOne)  // 6
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV6LastFrequency = inputText;
            }
            else if (isFlagTwentyTwo)  // 4M
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV4LastFrequency = inputText;
            }
            else if (tv2Active)  // 2
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV2LastFrequency = inputText;
            }
            else if (isFlagTwentyFour)  // 1.25
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV12mLastFrequency = inputText;
            }
            else if (tv70Active)  // 70
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV70LastFrequency = inputText;
            }
            else if (tv23Active)   // 23
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV23LastFrequency = inputText;
            }
            else if (tv13Active)    // 13
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV13LastFrequency = inputText;
            }
            else if (tv9Active)   // 9
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV9LastFrequency = inputText;
            }
            else if (tv6cmActive)    // 6
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV6cmLastFrequency = inputText;
            }
            else if (isFlagThirty)   // 3
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV3LastFrequency = inputText;
            }
            else if (isFlagThirtyOne)  // 24
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV24LastFrequency = inputText;
            }
            else if (isFlagThirtyTwo)   // 47
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV47LastFrequency = inputText;
            }
            else if (isFlagThirtyThree)  // 76
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV76LastFrequency = inputText;
            }
            else if (isFlagThirtyFour)   // 2.3
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV2mmLastFrequency = inputText;
            }
            else if (isFlagThirtyFive)   // 1.3
            {
                string inputText = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                Settings.Default.TV1mmLastFrequency = inputText;
            }

            // Reset The Transverter Configuration
            offsetEnabled = false;
            // The offset is zeroed together with offsetEnabled so nothing from the previous band
            // lingers. A click handler computes the new offset only after this method returns.
            offsetHz = 0;

            // Reset The 2200 Button
            tv2200Button.ForeColor = inactiveColor;
            // Popup style with inactiveColor is the deselected look. Each handler switches its own
            // button to Standard with activeColor.
            tv2200Button.FlatStyle = FlatStyle.Popup;

            // Reset the 2200 Button
            isFlagNineteen = false;
            tv630Button.ForeColor = inactiveColor;
            tv630Button.FlatStyle = FlatStyle.Popup;

            // Reset The 630 Button
            isFlagTwenty = false;
            tv6Button.ForeColor = inactiveColor;
            tv6Button.FlatStyle = FlatStyle.Popup;

            // Reset The 6 Button
            isFlagTwentyOne = false;
            tv4Button.ForeColor = inactiveColor;
            tv4Button.FlatStyle = FlatStyle.Popup;

            // Reset The 4M Button
            isFlagTwentyTwo = false;
            tv2Button.ForeColor = inactiveColor;
            tv2Button.FlatStyle = FlatStyle.Popup;

            // Reset The 2M Button
            tv2Active = false;
            tuneButton.ForeColor = inactiveColor;
            tuneButton.FlatStyle = FlatStyle.Popup;

            // Reset The 1.25 Button
            isFlagTwentyFour = false;
            tv70Button.ForeColor = inactiveColor;
            tv70Button.FlatStyle = FlatStyle.Popup;

            // Reset The 70 Button
            tv70Active = false;
            tv23Button.ForeColor = inactiveColor;
            tv23Button.FlatStyle = FlatStyle.Popup;

            // Reset The 23 Button
            tv23Active = false;
            tv13Button.ForeColor = inactiveColor;
            tv13Button.FlatStyle = FlatStyle.Popup;

            // Reset The 13 Button
            tv13Active = false;
            tv9Button.ForeColor = inactiveColor;
            tv9Button.FlatStyle = FlatStyle.Popup;

            // Reset The 9 Button
            tv9Active = false;
            button6cm.ForeColor = inactiveColor;
            button6cm.FlatStyle = FlatStyle.Popup;

            // Reset The 6.3 Button
            tv6cmActive = false;
            tv3Button.ForeColor = inactiveColor;
            tv3Button.FlatStyle = FlatStyle.Popup;

            // Reset The 3 Button
            isFlagThirty = false;
            tv24Button.ForeColor = inactiveColor;
            tv24Button.FlatStyle = FlatStyle.Popup;

            // Reset The 24 Button
            isFlagThirtyOne = false;
            tv47Button.ForeColor = inactiveColor;
            tv47Button.FlatStyle = FlatStyle.Popup;

            // Reset The 47 Button
            isFlagThirtyTwo = false;
            tv76Button.ForeColor = inactiveColor;
            tv76Button.FlatStyle = FlatStyle.Popup;

            // Reset The 76 Button
            isFlagThirtyThree = false;
            tv2mmButton.ForeColor = inactiveColor;
            tv2mmButton.FlatStyle = FlatStyle.Popup;

            // Reset The 2.3 Button
            isFlagThirtyFour = false;
            tv1mmButton.ForeColor = inactiveColor;
            tv1mmButton.FlatStyle = FlatStyle.Popup;

            // Reset The 1.3 Button
            isFlagThirtyFive = false;
        }

        // 2200 Button Code
        private void OnTv2200Click(object sender, EventArgs e)
        {
            // When the band is disabled, the click does nothing: the active band, offset and radio
            // frequency stay as they were.
            if (Settings.Default.TV2200Enabled)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(0xD0DB));  //2200 Meters on
                }

                // Reset The TV Configuration
                SaveAndResetBands();

                // Enable TV Mode
                offsetEnabled = true;

                // The flag must be set after SaveAndResetBands. The reset clears every flag, and
                // its save step has to see the previous band's flag so the old frequency is stored
                // under the old band, not this one.
                isFlagNineteen = true;
                tv2200Button.ForeColor = activeColor;
                tv2200Button.FlatStyle = FlatStyle.Standard;

                // Move Radio to 2200
                double radioHz;
                // A TV2200RadioKhz of 28136 gives radioHz 28136000, which is sent to the radio as
                // the string "28136000".
                radioHz = Convert.ToDouble(Settings.Default.TV2200RadioKhz) * 1000;
                // The offset below is the band's low edge minus the radio frequency, scaled by
                // 1000. With TV2200Low 136, (136 − 28136) × 1000 = −28000000, so the offset is
                // negative whenever the band lies below the radio frequency, and 28136000 plus
                // that offset equals lowFrequencyHz, 136000.
                DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));

                // Get The Transverter Offset (In Hertz)
                offsetHz = (Convert.ToDouble(Settings.Default.TV2200Low) - Convert.ToDouble(Settings.Default.TV2200RadioKhz)) * 1000;

                // Set The TV Band
                lowFrequencyHz = Convert.ToDouble(Settings.Default.TV2200Low) * 1000;
                // Band edges use the same ×1000 scale, so TV2200Low 136 and TV2200High 138 give
                // 136000 and 138000.
                highFrequencyHz = Convert.ToDouble(Settings.Default.TV2200High) * 1000;

                // RF Power
                rfLevel = Convert.ToDouble(Settings.Default.TV2200Rf);
                // The setting is multiplied by 0.01 × 256 and then 0.5 is added. A setting of 10
                // gives about 25.6 + 0.5 = 26.1, which is sent as 26.
                rfLevel = (rfLevel * 0.01 * 256) + 0.5;
                // Convert.ToInt32 rounds to the nearest integer, with ties to even, instead of
                // truncating. It throws OverflowException if the scaled value falls outside the
                // int range.
                DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));

                // 2200 Output Use Front Ant Jack
                if (currentBand == StringTable.Get(0x95EA) ||
                    currentBand == StringTable.Get(0x95F9) ||
                    currentBand == StringTable.Get(0x5137) ||
                    currentBand == StringTable.Get(0xA514) ||
                    currentBand == StringTable.Get(0x9576))
                {
                    // When currentBand equals any of these five table strings, only the CAT
                    // antenna selection is sent and the relay output is never written.
                    DeviceCommands.SaveOptions(Settings.Default.TV2200Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }
                else if (Settings.Default.TV2200Output)
                {
                    // Otherwise TV2200Output decides. True writes only the relay output and sends
                    // no CAT antenna command.
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C8));   // Select The Antenna Jack via Oprelay - Front Ant Jack  1
                }
                else
                {
                    // False writes the other relay value and then also selects TV2200Ant over CAT,
                    // so this path sends two commands in order.
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C1));   // Select The Antenna Jack via Oprelay - Rear Ant Jack  0
                    DeviceCommands.SaveOptions(Settings.Default.TV2200Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }
            }
        }

        // 630 Button Code
        private void OnTv630Click(object sender, EventArgs e)
        {
            // Repeats the 2200 sequence step for step with the TV630 settings, including doing
            // nothing when the band is disabled.
            if (Settings.Default.TV630Enabled)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(0xD104));  // 630 Meters On
                }

                // Reset The TV Configuration
                SaveAndResetBands();

                // Enable TV Mode
                offsetEnabled = true;

                // Set after the reset so the previous band's frequency is saved under that band
                // first.
                isFlagTwenty = true;
                tv630Button.ForeColor = activeColor;
                tv630Button.FlatStyle = FlatStyle.Standard;

                // Move Radio to 630
                double radioHz;
                // TV630RadioKhz 28472 gives 28472000, and with TV630Low 472 the offset below is
                // (472 − 28472) × 1000 = −28000000.
                radioHz = Convert.ToDouble(Settings.Default.TV630RadioKhz) * 1000;
                DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));

                // Get The Transverter Offset (In Hertz)
                offsetHz = (Convert.ToDouble(Settings.Default.TV630Low) - Convert.ToDouble(Settings.Default.TV630RadioKhz)) * 1000;

                // Set The TV Band
                lowFrequencyHz = Convert.ToDouble(Settings.Default.TV630Low) * 1000;
                highFrequencyHz = Convert.ToDouble(Settings.Default.TV630High) * 1000;

                // RF Power
                rfLevel = Convert.ToDouble(Settings.Default.TV630Rf);
                // A setting of 20 gives 51.2 + 0.5 = 51.7, which Convert.ToInt32 rounds up to 52.
                rfLevel = (rfLevel * 0.01 * 256) + 0.5;
                DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));

                // 630 Output Use Front Ant Jack
                if (currentBand == StringTable.Get(0x95EA) ||
                    currentBand == StringTable.Get(0x95F9) ||
                    currentBand == StringTable.Get(0x5137) ||
                    currentBand == StringTable.Get(0xA514) ||
                    currentBand == StringTable.Get(0x9576))
                {
                    // Uses the same three-way antenna choice as 2200, driven by TV630Ant and
                    // TV630Output.
                    DeviceCommands.SaveOptions(Settings.Default.TV630Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }
                else if (Settings.Default.TV630Output)
                {
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C8));   // Select The Antenna Jack via Oprelay - Front Ant Jack  1
                }
                else
                {
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C1));   // Select The Antenna Jack via Oprelay - Rear Ant Jack  0
                    DeviceCommands.SaveOptions(Settings.Default.TV630Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }
            }

        }
        // 6M Button Code
        private void OnTv6Click(object sender, EventArgs e)
        {
            // Follows the same order as the other handlers; only the TV6 settings, isFlagTwentyOne
            // and tv6Button differ.
            if (Settings.Default.TV6Enabled) 
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(0xD12B));  // 6 meters on
                }

                // Reset The TV Configuration
                SaveAndResetBands();

                // Enable TV Mode
                offsetEnabled = true;

                // Placed after SaveAndResetBands for the same reason as in the other handlers,
                // because the reset clears this flag.
                isFlagTwentyOne = true;
                tv6Button.ForeColor = activeColor;
                tv6Button.FlatStyle = FlatStyle.Standard;

                // Move Radio To 6M
                double radioHz;
                // TV6RadioKhz 28000 with TV6Low 50000 gives radioHz 28000000 and an offset of
                // +22000000. The offset is positive here because the band lies above the radio
                // frequency.
                radioHz = Convert.ToDouble(Settings.Default.TV6RadioKhz) * 1000;
                DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));

                // Get The Transverter Offset (In Hertz)
                offsetHz = (Convert.ToDouble(Settings.Default.TV6Low) - Convert.ToDouble(Settings.Default.TV6RadioKhz)) * 1000;

                // Set The TV Band
                lowFrequencyHz = Convert.ToDouble(Settings.Default.TV6Low) * 1000;
                highFrequencyHz = Convert.ToDouble(Settings.Default.TV6High) * 1000;

                // RF Power
                rfLevel = Convert.ToDouble(Settings.Default.TV6Rf);
                // A setting of 0 gives exactly 0.5, which Convert.ToInt32 rounds to even, so 0 is
                // sent.
                rfLevel = (rfLevel * 0.01 * 256) + 0.5;

                DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));

                // 6 Meter Output Use Front Ant Jack
                if (currentBand == StringTable.Get(0x95EA) ||
                    currentBand == StringTable.Get(0x95F9) ||
                    currentBand == StringTable.Get(0x5137) ||
                    currentBand == StringTable.Get(0xA514) ||
                    currentBand == StringTable.Get(0x9576))
                {
                    DeviceCommands.SaveOptions(Settings.Default.TV6Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }
                else if (Settings.Default.TV6Output)
                {
                    // TV6Output true means a relay write only. False sends the relay write and
                    // then the CAT selection, as for the other bands.
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C8));   // Select The Antenna Jack via Oprelay - Front Ant Jack  1
                }
                else
                {
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C1));   // Select The Antenna Jack via Oprelay - Rear Ant Jack  0
                    DeviceCommands.SaveOptions(Settings.Default.TV6Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }
            }
        }

        // 4m Button Code
        private void OnTv4Click(object sender, EventArgs e)
        {
            // Follows the same sequence. As elsewhere, nothing is saved or reset when TV4Enabled
            // is false.
            if (Settings.Default.TV4Enabled)
            {
                if (Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(0xD14E));  // 4m Meters On
                }

                // Reset The Tv Configuration
                SaveAndResetBands();

                // Enable Tv Mode
                offsetEnabled = true;

                isFlagTwentyTwo = true;
                tv4Button.ForeColor = activeColor;
                tv4Button.FlatStyle = FlatStyle.Standard;

                // Move Radio To 4M
                double radioHz;
                // TV4RadioKhz 28000 with TV4Low 70000 gives an offset of 42000000 and a
                // lowFrequencyHz of 70000000.
                radioHz = Convert.ToDouble(Settings.Default.TV4RadioKhz) * 1000;
                DeviceCommands.WriteCounterValue(Convert.ToString(radioHz));


                // Get The Transverter Offset (In Hertz)
                offsetHz = (Convert.ToDouble(Settings.Default.TV4Low) - Convert.ToDouble(Settings.Default.TV4RadioKhz)) * 1000;

                // Set The TV Band
                lowFrequencyHz = Convert.ToDouble(Settings.Default.TV4Low) * 1000;
                highFrequencyHz = Convert.ToDouble(Settings.Default.TV4High) * 1000;

                // RF Power
                rfLevel = Convert.ToDouble(Settings.Default.TV4Rf);
                // A setting of 100 gives about 256.5 before conversion, the top of the 0 to 256
                // scale.
                rfLevel = (rfLevel * 0.01 * 256) + 0.5;
                DeviceCommands.WriteRfPower(Convert.ToInt32(rfLevel));

                // 4 Meter Output Use Front Ant Jack
                if (currentBand == StringTable.Get(0x95EA) ||
                    currentBand == StringTable.Get(0x95F9) ||
                    currentBand == StringTable.Get(0x5137) ||
                    currentBand == StringTable.Get(0xA514) ||
                    currentBand == StringTable.Get(0x9576))
                {
                    // Uses the same five-string check on currentBand, and a match skips the relay
                    // write entirely.
                    DeviceCommands.SaveOptions(Settings.Default.TV4Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via Cat
                }
                else if (Settings.Default.TV4Output)
                {
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C8));   // Select The Antenna Jack via Oprelay - Front Ant Jack  1
                }
                else
                {
                    DeviceCommands.WriteTransverterOutput(StringTable.Get(0x48C1));   // Select The Antenna Jack via Oprelay - Rear Ant Jack  0
                    DeviceCommands.SaveOptions(Settings.Default.TV4Ant, StringTable.Get(0x48C1));   // Select The Antenna Jack via CAT
                }

            }
        }
    }
}
