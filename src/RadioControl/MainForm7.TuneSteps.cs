/*
 * Handles tuning menu actions on the main form. One group of handlers picks the tuning step size,
 * two move the centre frequency to the next or previous half-unit mark, and two toggle QSY snap
 * options. The step and QSY handlers share one test: if currentMode equals any of six StringTable
 * entries, the choice goes to the voice setting, otherwise to the digital one. The frequency
 * handlers read centerFrequency, compute a new value, pass it times 1000 to the tuner, rebuild the
 * chart's X range and zoom to IqBandwidthKhz around it, then write the value back to
 * centerFrequency.
 */
using System;

namespace RadioControl
{
    public partial class MainForm7 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Sets a step of 10 in tuneIncrement and also records it under the current mode family, so
        /// voice and digital modes each keep their own remembered step size.
        /// </summary>
        private void OnTuneStep10Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 10;
            // A mode that matches none of the six StringTable entries falls through to the digital
            // branch, and so does a null currentMode, because string == compares by value and
            // returns false for null.
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 10;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 10;
            }
            // Unchecks every other step item and checks only step10MenuItem, so the menu marks
            // this size as active.
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = true;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 50 in tuneIncrement and in the voice or digital setting, using the same
        /// mode test as the other step handlers.
        /// </summary>
        private void OnTuneStep50Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 50;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 50;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 50;
            }
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 100 and stores it under the current mode family.
        /// </summary>
        private void OnTuneStep100Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 100;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 100;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 100;
            }
            // Only step100MenuItem ends up checked among the eight step items.
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = true;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 500 and stores it in TuneIncrementVoice or TuneIncrementDigital depending
        /// on currentMode.
        /// </summary>
        private void OnTuneStep500Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 500;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 500;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 500;
            }
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = true;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 1000 with the same per-family storage and menu update as the smaller
        /// steps.
        /// </summary>
        private void OnTuneStep1000Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 1000;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 1000;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 1000;
            }
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = true;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 5000 and marks step5000MenuItem as the only checked step item.
        /// </summary>
        private void OnTuneStep5000Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 5000;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 5000;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 5000;
            }
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = true;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 9000 and stores it under the current mode family.
        /// </summary>
        private void OnTuneStep9000Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 9000;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 9000;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 9000;
            }
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = true;
            step10000MenuItem.Checked = false;
        }

        /// <summary>
        /// Sets a step of 10000, the largest size handled here, and checks only step10000MenuItem.
        /// </summary>
        private void OnTuneStep10000Click(object sender, System.EventArgs e)
        {
            tuneIncrement = 10000;
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 10000;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 10000;
            }
            step1MenuItem.Checked = false;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
            step10000MenuItem.Checked = true;
        }

        /// <summary>
        /// Moves centerFrequency up to the next multiple of 0.5. It always advances, even when the
        /// value already lies on such a mark.
        /// </summary>
        private void OnFrequencyStepUpClick(object sender, System.EventArgs e)
        {
            double frequency = centerFrequency;
            // The fraction comes from Floor and the whole part from Truncate; for zero or positive
            // frequencies the two agree, so whole + fraction equals the original value.
            double fraction = frequency - Math.Floor(frequency);
            double whole = Math.Truncate(frequency);
            // Worked values: 7074.3 has fraction 0.3 and goes to 7074.5; 7074.5 has fraction 0.5
            // and goes to 7075; 7074.0 goes to 7074.5; 7074.7 goes to 7075.
            if (fraction >= 0.5)
            {
                frequency = whole + 1;
            }
            else
            {
                frequency = whole + 0.5;
            }
            // The tuner takes the value multiplied by 1000, so 7074.5 is sent as 7074500.
            tuner.SetFrequency((frequency) * 1000);
            // The X axis spans samplingRate / 2000 on each side of the new frequency, shifted by
            // the sum of the three offsets. For example, a samplingRate of 48000 gives 24 on each
            // side, so 7074.5 with zero offsets spans 7050.5 to 7098.5.
            chart.XAxis.Min.Tick.Value = (frequency) - (samplingRate / 2000) + (centerOffset + channelOffset + baseOffset);
            chart.XAxis.Max.Tick.Value = (frequency) + (samplingRate / 2000) + (centerOffset + channelOffset + baseOffset);
            // Stores the stepped value so that the next step up or down starts from it.
            centerFrequency = frequency;
            // Zooms horizontally to the IQ bandwidth centred on the new frequency and keeps the
            // saved Y limits, so the vertical scale does not change with each step.
            chart.ZoomTo(frequency - IqBandwidthKhz / 2, frequency + IqBandwidthKhz / 2,
                savedYAxisMin, savedYAxisMax);
        }

        /// <summary>
        /// Moves centerFrequency down to the previous multiple of 0.5, always going lower,
        /// including when the value already lies on such a mark.
        /// </summary>
        private void OnFrequencyStepDownClick(object sender, System.EventArgs e)
        {
            double frequency = centerFrequency;
            double fraction = (centerFrequency) - Math.Floor(frequency);
            double whole = Math.Truncate(frequency);
            // A fraction in (0, 0.5] drops to the whole part: 7074.3 and 7074.5 both become 7074.
            if (fraction <= 0.5 && fraction > 0)
            {
                frequency = whole;
            }
            else if (fraction == 0)
            {
                // A value with no fraction steps down half a unit, so 7074.0 becomes 7073.5. The
                // exact comparison with 0 works for values produced by these handlers, because
                // multiples of 0.5 are exact in a double.
                frequency = whole - 0.5;
            }
            else
            {
                // Any fraction above 0.5 goes to the half mark below it, so 7074.8 becomes 7074.5.
                frequency = whole + 0.5;
            }
            // Retuning, axis range, stored centre and zoom follow the same steps as the step-up
            // handler, so both directions leave the chart and tuner in the same state.
            tuner.SetFrequency(frequency * 1000);
            chart.XAxis.Min.Tick.Value = (frequency) - (samplingRate / 2000) + (centerOffset + channelOffset + baseOffset);
            chart.XAxis.Max.Tick.Value = (frequency) + (samplingRate / 2000) + (centerOffset + channelOffset + baseOffset);
            centerFrequency = frequency;
            chart.ZoomTo(frequency - IqBandwidthKhz / 2, frequency + IqBandwidthKhz / 2,
                savedYAxisMin, savedYAxisMax);
        }

        /// <summary>
        /// Toggles the first QSY option and records the result in qsySnap, the QSYSnap setting, and
        /// the per-family QSY string for the current mode.
        /// </summary>
        private void OnQsySnapVoiceClick(object sender, System.EventArgs e)
        {
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                // The menu item's current check state decides the direction: a checked item is
                // switched off, an unchecked one is switched on.
                if (qsyOptionOne.Checked)
                {
                    qsyOptionOne.Checked = false;
                    qsySnap = false;
                    WelveTor.Properties.Settings.Default.QSYSnap = false;
                    // Switching off writes StringTable entry 18625 into the voice choice, and
                    // switching on writes entry 44179.
                    qsyVoice = StringTable.GetString(18625);
                    WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.GetString(18625);
                }
                else
                {
                    qsyOptionOne.Checked = true;
                    qsySnap = true;
                    WelveTor.Properties.Settings.Default.QSYSnap = true;
                    qsyVoice = StringTable.GetString(44179);
                    WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.GetString(44179);
                }

            }
            else
            {
                // QSYSnap is a single setting shared by both families; only the QSY string is kept
                // separately per family.
                if (qsyOptionOne.Checked)
                {
                    qsyOptionOne.Checked = false;
                    qsySnap = false;
                    WelveTor.Properties.Settings.Default.QSYSnap = false;
                    // In digital modes the choice goes to qsyDigital and QSY_Digital
                    // instead. The voice values are left untouched, so switching mode family
                    // brings back that family's own choice.
                    qsyDigital = StringTable.GetString(18625);
                    WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.GetString(18625);
                }
                else
                {
                    qsyOptionOne.Checked = true;
                    qsySnap = true;
                    WelveTor.Properties.Settings.Default.QSYSnap = true;
                    qsyDigital = StringTable.GetString(44179);
                    WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.GetString(44179);
                }
            }

        }

        /// <summary>
        /// Toggles the second QSY option the same way as the first, updating qsy1kHzSnap and
        /// QSY1kHzSnap together with the per-family QSY string.
        /// </summary>
        private void OnQsySnap1kHzClick(object sender, System.EventArgs e)
        {
            if (currentMode == StringTable.GetString(7205) ||
                currentMode == StringTable.GetString(7439) ||
                currentMode == StringTable.GetString(8365) ||
                currentMode == StringTable.GetString(8370) ||
                currentMode == StringTable.GetString(42783) ||
                currentMode == StringTable.GetString(21357))
            {
                // The direction again comes from the item's own check state, so repeated clicks
                // alternate between on and off.
                if (qsyOptionTwo.Checked)
                {
                    qsyOptionTwo.Checked = false;
                    qsy1kHzSnap = false;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
                    // qsyVoice and QSY_Voice are also written by the first option's handler, so
                    // they hold whichever option was clicked last. Switching either option off
                    // writes entry 18625 even if the other option is still checked.
                    qsyVoice = StringTable.GetString(18625);
                    WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.GetString(18625);
                }
                else
                {
                    qsyOptionTwo.Checked = true;
                    qsy1kHzSnap = true;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
                    // Switching this option on writes StringTable entry 50537, which differs from
                    // the entry the first option writes.
                    qsyVoice = StringTable.GetString(50537);
                    WelveTor.Properties.Settings.Default.QSY_Voice = StringTable.GetString(50537);
                }

            }
            else
            {
                // In digital modes the same toggle writes qsyDigital and QSY_Digital instead, and
                // leaves the voice values as they are.
                if (qsyOptionTwo.Checked)
                {
                    qsyOptionTwo.Checked = false;
                    qsy1kHzSnap = false;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = false;
                    qsyDigital = StringTable.GetString(18625);
                    WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.GetString(18625);
                }
                else
                {
                    qsyOptionTwo.Checked = true;
                    qsy1kHzSnap = true;
                    WelveTor.Properties.Settings.Default.QSY1kHzSnap = true;
                    qsyDigital = StringTable.GetString(50537);
                    WelveTor.Properties.Settings.Default.QSY_Digital = StringTable.GetString(50537);
                }
            }
        }
    }
}
