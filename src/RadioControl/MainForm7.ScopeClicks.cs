/*
 * Turns mouse actions on the spectrum chart into tuner commands and stores per-band waterfall
 * slider settings. Both click handlers map the pointer's X pixel to an axis value through the
 * current zoom range. They pick a voice or digital mode group from currentMode and round the value
 * according to that group's QSY setting. The value is then scaled by 1000 and sent to the main or
 * sub VFO, depending on which VFO button is highlighted, with transverterOffset applied when a
 * transverter is active. The wheel handler steps the chosen VFO by whole tune increments, while
 * the reset and save methods write the application's settings and the capture methods copy chart
 * axis and zoom limits into form fields.
 */
using System;
using System.Windows.Forms;
using Mitov;
using Mitov.PlotLab;

namespace RadioControl
{
    public partial class MainForm7 : Form
    {
        // FUNCTIONS =======================================================================================

        private void SaveWaterfallSettings(String value)
        {
            // When called from a thread other than the form's, the method runs itself again on the
            // form's thread through Invoke and returns, so the sliders and settings are touched
            // only on the UI thread. Invoke blocks until that run finishes.
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(SaveWaterfallSettings), new object[] { value });
                return;
            }

            // When TuneUnit equals this table entry, FrequencyText is cut to its characters at
            // index 2 and 3 before the band comparison, and a table prefix is put back in front at
            // the end. FrequencyText must then hold at least four characters, or Substring throws.
            if (TuneUnit == StringTable.Get(148666))
            {
                FrequencyText = FrequencyText.Substring(2, 2);
            }
            string band = FrequencyText;
            // The band text is compared with eleven table entries, and each entry selects its own
            // KX3Waterfall setting. Any text that matches none of them, including an empty one,
            // falls through to KX3Waterfall2.
            if (band == StringTable.Get(48281))
            {
                // Each stored value is the voice slider value, then a separator from the table,
                // then the digital slider value. With the sliders at 30 and 45, the stored text is
                // 30, the separator, then 45.
                WelveTor.Properties.Settings.Default.KX3Waterfall160 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48290))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall80 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48299))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall60 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48308))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall40 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48317))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall30 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48326))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall20 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48335))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall17 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48344))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall15 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48353))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall12 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48362))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall10 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else if (band == StringTable.Get(48371))
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall6 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }
            else
            {
                WelveTor.Properties.Settings.Default.KX3Waterfall2 = Convert.ToString(voiceSlider.Value) + StringTable.Get(18387) + Convert.ToString(digitalSlider.Value);
            }

            // The same TuneUnit test as above decides whether to put the prefix back.
            // FrequencyText then ends as that prefix followed by the two characters kept earlier.
            if (TuneUnit == StringTable.Get(148666))
            {
                FrequencyText = StringTable.Get(76103) + FrequencyText;
            }
            // Save writes the changed settings to the user's settings store, so the value survives
            // a restart.
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Copies the current minimum and maximum of both chart axes into the savedXAxis and
        /// savedYAxis fields, overwriting any earlier copy.
        /// </summary>
        private void CaptureAxisLimits()
        {
            savedXAxisMin = ((DisplayAxis)chart.XAxis).CurrentMin;
            savedXAxisMax = ((DisplayAxis)chart.XAxis).CurrentMax;
            savedYAxisMin = ((DisplayAxis)chart.YAxis).CurrentMin;
            savedYAxisMax = ((DisplayAxis)chart.YAxis).CurrentMax;
        }

        /// <summary>
        /// Copies the chart's Zooming limits on both axes into the zoom fields. These are the zoom
        /// limits, which can differ from the CurrentMin and CurrentMax values that
        /// CaptureAxisLimits takes.
        /// </summary>
        private void CaptureZoomRange()
        {
            zoomXMin = ((DataDisplay)chart).Zooming.XMin;
            zoomXMax = ((DataDisplay)chart).Zooming.XMax;
            zoomYMin = ((DataDisplay)chart).Zooming.YMin;
            zoomYMax = ((DataDisplay)chart).Zooming.YMax;
        }
        /// <summary>
        /// Handles a left click by turning the click's X position into an axis value, rounding it
        /// per the QSY setting and sending it to the highlighted VFO. If the trace buffer is
        /// locked, it is emptied afterwards.
        /// </summary>
        private void OnScopeClick(object sender, EventArgs e)
        {
            // EventArgs carries no position, so Control.MousePosition is read in screen
            // coordinates at handling time and converted to chart coordinates.
            System.Drawing.Point mousePoint = chart.PointToClient(Control.MousePosition);
            // The plot area is taken as the chart width less 80 pixels, with its left edge 56
            // pixels in. For example, a width of 880 gives 800 pixels, and a zoom span of 100 then
            // gives 0.125 axis units per pixel.
            double plotWidth = chart.Size.Width - 80;
            double span = ((DisplayAxis)chart.XAxis).Zooming.Max - ((DisplayAxis)chart.XAxis).Zooming.Min;
            double unitsPerPixel = span / plotWidth;
            // Continuing the example, a click at X 456 lies 400 pixels into the plot, so
            // clickFrequency is the zoom minimum plus 50.
            double clickFrequency = ((DisplayAxis)chart.XAxis).Zooming.Min + unitsPerPixel * (mousePoint.X - 56);


            // Six currentMode values from the table count as the voice group and use qsyVoice.
            // Every other mode uses qsyDigital.
            bool isVoiceMode;
            if ((currentMode == StringTable.Get(7205))
                || (currentMode == StringTable.Get(7439))
                || (currentMode == StringTable.Get(8365))
                || (currentMode == StringTable.Get(8370))
                || (currentMode == StringTable.Get(42783)))
            {
                isVoiceMode = true;
            }
            else
            {
                isVoiceMode = (currentMode == StringTable.Get(21357));
            }


            // The group's QSY setting picks the rounding. One table value rounds to whole axis
            // units, another rounds to tenths, and anything else leaves the value unrounded.
            // qsySnap and qsy1kHzSnap are form fields, so the choice stays set after the handler
            // returns.
            if (isVoiceMode)
            {
                if (qsyVoice == StringTable.Get(50537))
                {
                    qsySnap = false;
                    qsy1kHzSnap = true;
                }
                else if (qsyVoice == StringTable.Get(44179))
                {
                    qsySnap = true;
                    qsy1kHzSnap = false;
                }
                else
                {
                    qsySnap = false;
                    qsy1kHzSnap = false;
                }
            }
            else
            {
                if (qsyDigital == StringTable.Get(50537))
                {
                    qsySnap = false;
                    qsy1kHzSnap = true;
                }
                else if (qsyDigital == StringTable.Get(44179))
                {
                    qsySnap = true;
                    qsy1kHzSnap = false;
                }
                else
                {
                    qsySnap = false;
                    qsy1kHzSnap = false;
                }
            }

            if (qsySnap)
            {
                // Rounding to one decimal place scales by 10, rounds half up, then scales back.
                // For example, 7074.26 becomes 70742.6, whose fraction 0.6 rounds up to 70743,
                // giving 7074.3.
                clickFrequency = clickFrequency * 10;
                double fraction = clickFrequency - Math.Floor(clickFrequency);
                double whole = Math.Truncate(clickFrequency);
                if (fraction >= 0.5)
                {
                    clickFrequency = whole + 1;
                }
                else
                {
                    clickFrequency = whole;
                }

                clickFrequency = clickFrequency / 10;
            }

            // Rounding to a whole unit rounds half up, so 7074.5 becomes 7075 and 7074.49 becomes
            // 7074. At most one of the two flags is set, so only one rounding runs.
            if (qsy1kHzSnap)
            {
                double fraction = clickFrequency - Math.Floor(clickFrequency);
                double whole = Math.Truncate(clickFrequency);
                if (fraction >= 0.5)
                {
                    clickFrequency = whole + 1;
                }
                else
                {
                    clickFrequency = whole;
                }
            }

            // The axis value is scaled by 1000 and truncated, so 7074.3 gives 7074300.
            double frequencyHz = Convert.ToDouble(clickFrequency * 1000.0);
            frequencyHz = Math.Truncate(frequencyHz);
            // The highlighted VFO button sends the frequency through SetFrequency, and otherwise
            // through SetSubFrequency.
            if (VfoToggleButton.ForeColor == highlightColor)
            {
                if (transverterActive)
                {
                    // With a transverter, a tune happens only when the click falls within the tuner's
                    // reported limits. It is then shifted by transverterOffset. A click outside the
                    // limits is ignored.
                    double lowerLimit = tuner.GetLowerEdge();
                    double upperLimit = tuner.GetUpperEdge();
                    if ((frequencyHz >= lowerLimit) && (frequencyHz <= upperLimit))
                    {
                        // The offset is subtracted from the unrounded clickFrequency times 1000,
                        // and Convert.ToInt32 rounds the result to the nearest integer, with
                        // halves going to even. For example, 144200 times 1000 less an offset of
                        // 116000000 gives 28200000. A result outside the int range makes
                        // Convert.ToInt32 throw.
                        frequencyHz = Convert.ToInt32((clickFrequency * 1000) - transverterOffset);
                        tuner.SetFrequency(frequencyHz);
                    }
                }
                else
                {
                    // Without a transverter, the rounded Hz value is sent directly.
                    tuner.SetFrequency(frequencyHz);
                }
            }
            else
            {
                // The sub VFO path repeats the main VFO steps exactly, but calls SetSubFrequency
                // instead of SetFrequency.
                if (transverterActive)
                {
                    double lowerLimit = tuner.GetLowerEdge();
                    double upperLimit = tuner.GetUpperEdge();
                    if ((frequencyHz >= lowerLimit) && (frequencyHz <= upperLimit))
                    {
                        frequencyHz = Convert.ToInt32((clickFrequency * 1000) - transverterOffset);
                        tuner.SetSubFrequency(frequencyHz);
                    }
                }
                else
                {
                    tuner.SetSubFrequency(frequencyHz);
                }
            }
            // lastSampleTime is set to centerFrequency after every click, even when a transverter
            // click fell outside the limits and nothing was tuned.
            lastSampleTime = centerFrequency;
            // When the buffer is locked, the first bufferLength entries of traceBufferB and all
            // data of chart channel 2 are cleared. bufferLocked is lowered for the clear and set
            // back to true, so it ends as it started. bufferLength must fit in an int and not
            // exceed the array length, or Convert.ToInt32 or Array.Clear throws.
            if (bufferLocked)
            {
                bufferLocked = false;
                Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));
                chart.Channels[2].Data.Clear();
                bufferLocked = true;
            }
        }

        /// <summary>
        /// Handles a right click with the same steps as OnScopeClick. The only difference is that
        /// the plot's left edge is taken as 55 pixels instead of 56, which shifts the computed
        /// value by one pixel's worth of axis units.
        /// </summary>
        private void OnScopeRightClick(object sender, EventArgs e)
        {
            System.Drawing.Point mousePoint = chart.PointToClient(Control.MousePosition);
            double plotWidth = chart.Size.Width - 80;
            double span = ((DisplayAxis)chart.XAxis).Zooming.Max - ((DisplayAxis)chart.XAxis).Zooming.Min;
            double unitsPerPixel = span / plotWidth;
            double clickFrequency = ((DisplayAxis)chart.XAxis).Zooming.Min + unitsPerPixel * (mousePoint.X - 55);


            bool isVoiceMode;
            if ((currentMode == StringTable.Get(7205))
                || (currentMode == StringTable.Get(7439))
                || (currentMode == StringTable.Get(8365))
                || (currentMode == StringTable.Get(8370))
                || (currentMode == StringTable.Get(42783)))
            {
                isVoiceMode = true;
            }
            else
            {
                isVoiceMode = (currentMode == StringTable.Get(21357));
            }

            if (isVoiceMode)
            {
                if (qsyVoice == StringTable.Get(50537))
                {
                    qsySnap = false;
                    qsy1kHzSnap = true;
                }
                else if (qsyVoice == StringTable.Get(44179))
                {
                    qsySnap = true;
                    qsy1kHzSnap = false;
                }
                else
                {
                    qsySnap = false;
                    qsy1kHzSnap = false;
                }
            }
            else
            {
                if (qsyDigital == StringTable.Get(50537))
                {
                    qsySnap = false;
                    qsy1kHzSnap = true;
                }
                else if (qsyDigital == StringTable.Get(44179))
                {
                    qsySnap = true;
                    qsy1kHzSnap = false;
                }
                else
                {
                    qsySnap = false;
                    qsy1kHzSnap = false;
                }
            }

            if (qsySnap)
            {
                clickFrequency = clickFrequency * 10;
                double fraction = clickFrequency - Math.Floor(clickFrequency);
                double whole = Math.Truncate(clickFrequency);
                if (fraction >= 0.5)
                {
                    clickFrequency = whole + 1;
                }
                else
                {
                    clickFrequency = whole;
                }

                clickFrequency = clickFrequency / 10;
            }

            if (qsy1kHzSnap)
            {
                double fraction = clickFrequency - Math.Floor(clickFrequency);
                double whole = Math.Truncate(clickFrequency);
                if (fraction >= 0.5)
                {
                    clickFrequency = whole + 1;
                }
                else
                {
                    clickFrequency = whole;
                }
            }

            double frequencyHz = Convert.ToDouble(clickFrequency * 1000.0);
            frequencyHz = Math.Truncate(frequencyHz); // To remove just 0.1 or 0.5 Hz errors

            if (VfoToggleButton.ForeColor == highlightColor)
            {
                // The frequency must lie within the tuner limits with a transverter, otherwise nothing
                // is tuned.
                if (transverterActive)
                {
                    double lowerLimit = tuner.GetLowerEdge();
                    double upperLimit = tuner.GetUpperEdge();
                    if ((frequencyHz >= lowerLimit) && (frequencyHz <= upperLimit))
                    {
                        // As in OnScopeClick, the range check uses the value before the offset.
                        // The offset is then taken from clickFrequency times 1000, and the result
                        // is rounded to an int.
                        frequencyHz = Convert.ToInt32((clickFrequency * 1000) - transverterOffset);
                        tuner.SetFrequency(frequencyHz);
                    }
                }
                else
                {
                    tuner.SetFrequency(frequencyHz);
                }
            }
            else
            {
                if (transverterActive)
                {
                    double lowerLimit = tuner.GetLowerEdge();
                    double upperLimit = tuner.GetUpperEdge();
                    if ((frequencyHz >= lowerLimit) && (frequencyHz <= upperLimit))
                    {
                        frequencyHz = Convert.ToInt32((clickFrequency * 1000) - transverterOffset);
                        tuner.SetSubFrequency(frequencyHz);
                    }
                }
                else
                {
                    tuner.SetSubFrequency(frequencyHz);
                }
            }

            // As after a left click, lastSampleTime and the locked trace buffer are reset whether
            // or not a frequency was sent.
            lastSampleTime = centerFrequency;
            if (bufferLocked)
            {
                bufferLocked = false;
                Array.Clear(traceBufferB, 0, Convert.ToInt32(bufferLength));
                chart.Channels[2].Data.Clear();
                bufferLocked = true;
            }
        }

        // Fractions of a wheel step carried over to the next wheel event.
        private double wheelRemainder;

        private void OnScopeMouseWheel(object sender, MouseEventArgs e)
        {
            // One 120-unit notch with 3 scroll lines gives 120*3/120/3 = 1 step. Fractions of a
            // step, from 1 or 2 scroll lines or small deltas, add up until they make whole steps,
            // so the frequency stays on whole multiples of the increment.
            wheelRemainder += e.Delta * SystemInformation.MouseWheelScrollLines / 120.0 / 3.0;
            // Math.Truncate rounds toward zero, so scrolling up and down behave alike. For
            // example, a remainder of -1.33 gives -1 step and keeps -0.33 for the next event.
            double wheelSteps = Math.Truncate(wheelRemainder);
            wheelRemainder -= wheelSteps;
            // The same six voice-group modes as in the click handlers select TuneIncrementVoice,
            // and every other mode selects TuneIncrementDigital. The increment is read from
            // settings again on every wheel event.
            if ((currentMode == StringTable.Get(7205))
                || (currentMode == StringTable.Get(7439))
                || (currentMode == StringTable.Get(8365))
                || (currentMode == StringTable.Get(8370))
                || (currentMode == StringTable.Get(42783))
                || (currentMode == StringTable.Get(21357)))
            {
                tuneIncrement = WelveTor.Properties.Settings.Default.TuneIncrementVoice;
            }
            else
            {
                tuneIncrement = WelveTor.Properties.Settings.Default.TuneIncrementDigital;
            }


            if (VfoToggleButton.ForeColor == highlightColor)
            {
                // centerFrequency is scaled by 1000 and moved by whole steps. With centerFrequency
                // at 7074.0, two steps of increment 10 send 7074020. An event that yields zero
                // steps still calls SetFrequency with the unchanged value.
                double newFrequency = centerFrequency * 1000.0;
                newFrequency = newFrequency + (wheelSteps * tuneIncrement);
                tuner.SetFrequency(newFrequency);
            }
            else
            {
                // The non-highlighted VFO is stepped from alternateCenterFrequency and set through
                // SetSubFrequency.
                double newFrequency = alternateCenterFrequency * 1000.0;
                newFrequency = newFrequency + (wheelSteps * tuneIncrement);
                tuner.SetSubFrequency(newFrequency);
            }
        }

        /// <summary>
        /// Sets the tune step back to 1 and stores that in the current mode group's setting,
        /// leaving the other group's setting unchanged. The settings are not saved by this method.
        /// </summary>
        private void ResetTuneIncrement(object sender, EventArgs e)
        {
            tuneIncrement = 1;
            if ((currentMode == StringTable.Get(7205))
                || (currentMode == StringTable.Get(7439))
                || (currentMode == StringTable.Get(8365))
                || (currentMode == StringTable.Get(8370))
                || (currentMode == StringTable.Get(42783))
                || (currentMode == StringTable.Get(21357)))
            {
                WelveTor.Properties.Settings.Default.TuneIncrementVoice = 1;
            }
            else
            {
                WelveTor.Properties.Settings.Default.TuneIncrementDigital = 1;
            }
            // The step menu is set so that 1 is the only checked step. Each of the eight step
            // items is set explicitly.
            step1MenuItem.Checked = true;
            step10MenuItem.Checked = false;
            step100MenuItem.Checked = false;
            step500MenuItem.Checked = false;
            step1000MenuItem.Checked = false;
            step10000MenuItem.Checked = false;
            step5000MenuItem.Checked = false;
            step9000MenuItem.Checked = false;
        }
    }


} // Namespace
