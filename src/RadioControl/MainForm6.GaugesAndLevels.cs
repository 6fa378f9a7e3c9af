/*
 * Applies radio readings and settings, which arrive as strings, to the form's sliders, checkboxes,
 * buttons, labels and gauges, and copies many of them into fields of the partial class. Each
 * method first checks InvokeRequired; when called from another thread it re-invokes itself on the
 * UI thread with the same argument and returns, so the rest of each body runs only on the UI
 * thread. Numbers are parsed with Convert, so a non-numeric or out-of-range string throws, except
 * in the two gauge methods that catch every exception. The branch each method takes depends on
 * shared state read at call time: Mode, currentMode, currentBand, activeVFO, filter, ifBandwidth,
 * vfoAFrequency, and the inner passband values used by UpdateDspShift.
 */
using System;
using System.Data;
using System.Speech.Synthesis;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Turns the outer passband slider position into a shift in whole steps. It shows the inner
        /// shift minus the outer shift and the bandwidth that results, and stores both texts in the
        /// main or sub fields chosen by activeVFO. The three mode branches differ only in scale:
        /// 128 positions over bandwidth/400 steps of 100, 189 over bandwidth/66 steps of 25 for
        /// wide filters, or 128 over bandwidth/100 steps of 25.
        /// </summary>
        private void UpdateDspShift(string value)
        {
            if (this.InvokeRequired)
            {
                // Invoke blocks the calling thread until the UI thread has run this method; the
                // return stops the body from running a second time on the calling thread.
                this.Invoke(new Action<string>(UpdateDspShift), new object[] { value });
                return;
            }

            // ptOuterValue is stored before the slider is set, so a value outside the slider's
            // range throws after the field has already changed.
            ptOuterValue = Convert.ToInt32(value);
            ptOuterSlider.Value = ptOuterValue;

            if (Mode == StringTable.Get(8365))
            {
                // Step arithmetic example: with a bandwidth of 3200 the divisor is 3200/400 = 8,
                // so each step is 128/8 = 16 units of the passband value. A value of 96 gives
                // (128-96)/16 = 2 steps, which becomes an outer shift of 2 * 100. A
                // bandwidth of zero makes stepWidth infinite and steps zero.
                double stepWidth = 128 / (Convert.ToDouble(ifBandwidth) / 400);
                // AwayFromZero rounds 2.5 steps to 3 and -2.5 to -3, instead of to the even
                // neighbour.
                double steps = Math.Round((128 - Convert.ToDouble(value)) / stepWidth, MidpointRounding.AwayFromZero);
                int outerShift = Convert.ToInt32(steps) * 100;
                dspOuterShift = outerShift;
                // For example, an inner shift of 300 and an outer shift of 200 display as 100.
                dspShiftLabel.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                if (activeVFO == StringTable.Get(21223))
                    dspShift = dspShiftLabel.Text;
                else dspSubShift = dspShiftLabel.Text;

                int lowEdge, highEdge;
                // Which shift bounds each edge depends on which slider sits higher. With outer
                // above inner, dspInnerShift -100 and dspOuterShift 200: lowEdge 100, highEdge
                // 200, narrowing -100, so a bandwidth of 3200 shows as 3400. When the two sliders
                // are equal, both edges are the outer shift, so narrowing is 0 and the label
                // equals ifBandwidth.
                if (ptOuterValue > ptInnerValue) lowEdge = -dspInnerShift; else lowEdge = dspOuterShift;
                if (ptOuterValue < ptInnerValue) highEdge = -dspInnerShift; else highEdge = dspOuterShift;
                int narrowing = lowEdge - highEdge;
                dspBandwidthLabel.Text = Convert.ToString(Convert.ToDouble(ifBandwidth) - (narrowing * 2));

                if (activeVFO == StringTable.Get(21223)) dspBandwidth = dspBandwidthLabel.Text;
                else dspSubBandwidth = dspBandwidthLabel.Text;

            }
            else if (Mode == StringTable.Get(7230))
            {
                int outerShift;
                double stepWidth;
                // Bandwidths above 500 use the 189-position scale. For example, at 660 the step
                // width is 189/(660/66) = 18.9, and a value of 170 gives 19/18.9 ≈ 1.005, so 1
                // step and an outer shift of 25.
                if (Convert.ToInt32(ifBandwidth) > 500)
                {
                    stepWidth = (double)189 / ((double)Convert.ToInt32(ifBandwidth) / (double)66);
                    var steps = Math.Round((189 - Convert.ToDouble(value)) / stepWidth, MidpointRounding.AwayFromZero);
                    outerShift = Convert.ToInt32(steps) * 25;
                }
                else
                {
                    // At 500 or below, for example 500, the step width is 128/5 = 25.6, and a
                    // value of 77 gives 51/25.6 ≈ 1.99, so 2 steps and an outer shift of 50.
                    stepWidth = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                    var steps = Math.Round((128 - Convert.ToDouble(value)) / stepWidth, MidpointRounding.AwayFromZero);
                    outerShift = Convert.ToInt32(steps) * 25;
                }
                dspOuterShift = outerShift;
                dspShiftLabel.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                if (activeVFO == StringTable.Get(21223))
                    dspShift = dspShiftLabel.Text;
                else dspSubShift = dspShiftLabel.Text;

                int lowEdge, highEdge;
                if (ptOuterValue > ptInnerValue) lowEdge = -dspInnerShift; else lowEdge = dspOuterShift;
                if (ptOuterValue < ptInnerValue) highEdge = -dspInnerShift; else highEdge = dspOuterShift;
                int narrowing = lowEdge - highEdge;
                dspBandwidthLabel.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - (narrowing * 2));

                if (activeVFO == StringTable.Get(21223)) dspBandwidth = dspBandwidthLabel.Text;
                else dspSubBandwidth = dspBandwidthLabel.Text;

            }
            else
            {
                // Default branch example: a bandwidth of 2400 gives a step width of 128/24 ≈ 5.33,
                // and a value of 112 gives 16/5.33 = 3 steps, so an outer shift of 75.
                double stepWidth = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                double steps = Math.Round((128 - Convert.ToDouble(value)) / stepWidth, MidpointRounding.AwayFromZero);
                int outerShift = Convert.ToInt32(steps) * 25;
                dspOuterShift = outerShift;
                dspShiftLabel.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                if (activeVFO == StringTable.Get(21223))
                    dspShift = dspShiftLabel.Text;
                else dspSubShift = dspShiftLabel.Text;

                int lowEdge, highEdge;
                if (ptOuterValue > ptInnerValue) lowEdge = -dspInnerShift; else lowEdge = dspOuterShift;
                if (ptOuterValue < ptInnerValue) highEdge = -dspInnerShift; else highEdge = dspOuterShift;
                int narrowing = lowEdge - highEdge;
                dspBandwidthLabel.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - (narrowing * 2));

                if (activeVFO == StringTable.Get(21223)) dspBandwidth = dspBandwidthLabel.Text;
                else dspSubBandwidth = dspBandwidthLabel.Text;
            }

        }
        /// <summary>
        /// Turns the checkbox on only when the value exactly matches one table string. Any other
        /// value, including null, turns it off and stores the other string, so digiSelStatus always
        /// holds one of the two.
        /// </summary>
        private void SetDigiSelected(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDigiSelected), new object[] { value });
                return;
            }

            if (value == StringTable.Get(18632))
            {
                checkBoxChannelF.Checked = true;
                digiSelStatus = StringTable.Get(18632);
            }
            else
            {
                checkBoxChannelF.Checked = false;
                digiSelStatus = StringTable.Get(18625);
            }
        }
        private void SetDigiSelLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDigiSelLevel), new object[] { value });
                return;
            }
            // The slider is set before the field, so an out-of-range value throws and leaves
            // digiSelLevel unchanged.
            offsetSlider.Value = Convert.ToInt32(value);
            digiSelLevel = Convert.ToInt32(value);
        }
        /// <summary>
        /// The label and the stored bandwidth text come from the current filter field, with three
        /// cases; any unmatched filter falls through to the third. activeVFO decides whether
        /// dspBandwidth or dspSubBandwidth receives the text.
        /// </summary>
        private void UpdateFilterBandwidth(string bandwidth)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateFilterBandwidth), new object[] { bandwidth });
                return;
            }


            if (activeVFO == StringTable.Get(21223))
            {
                if (filter == StringTable.Get(21367))
                {
                    bandwidthLabel.Text = StringTable.Get(48569);
                    dspBandwidth = StringTable.Get(48586);
                }
                else if (filter == StringTable.Get(37679))
                {
                    bandwidthLabel.Text = StringTable.Get(48597);
                    dspBandwidth = StringTable.Get(48614);
                }
                else
                {
                    bandwidthLabel.Text = StringTable.Get(48625);
                    dspBandwidth = StringTable.Get(7341);
                }
                // Both VFO branches give the slider the same 0 to 49 range.
                bandwidthSlider.Minimum = 0;
                bandwidthSlider.Maximum = 49;
            }
            else
            {
                if (filter == StringTable.Get(21367))
                {
                    bandwidthLabel.Text = StringTable.Get(48569);
                    dspSubBandwidth = StringTable.Get(48586);
                }
                else if (filter == StringTable.Get(37679))
                {
                    bandwidthLabel.Text = StringTable.Get(48597);
                    dspSubBandwidth = StringTable.Get(48614);
                }
                else
                {
                    bandwidthLabel.Text = StringTable.Get(48625);
                    dspSubBandwidth = StringTable.Get(7341);
                }

                bandwidthSlider.Minimum = 0;
                bandwidthSlider.Maximum = 49;
            }
        }
        /// <summary>
        /// Toggles two buttons as a pair: the selected one gets activeColor and Standard style, the
        /// other inactiveColor and Popup. Any value other than the first table string selects the
        /// second state and stores the second string in ifFilterType.
        /// </summary>
        private void SetIfFilterType(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetIfFilterType), new object[] { value });
                return;
            }

            if (value == StringTable.Get(43125))
            {
                buttonSideA.ForeColor = activeColor;
                buttonSideA.FlatStyle = FlatStyle.Standard;
                buttonLock.ForeColor = inactiveColor;
                buttonLock.FlatStyle = FlatStyle.Popup;
                ifFilterType = StringTable.Get(43125);
            }
            else
            {
                buttonSideA.ForeColor = inactiveColor;
                buttonSideA.FlatStyle = FlatStyle.Popup;
                buttonLock.ForeColor = activeColor;
                buttonLock.FlatStyle = FlatStyle.Standard;
                ifFilterType = StringTable.Get(42892);
            }
        }
        private void SetVolume(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVolume), new object[] { level });
                return;
            }
            // When the connection type setting equals the compared table string, the call changes
            // nothing, and both the slider and the volume field keep their previous values.
            if (WelveTor.Properties.Settings.Default.ConnectionType != StringTable.Get(46649))
            {
                scrollSlider.Value = Convert.ToInt32(level);
                volume = Convert.ToInt32(level);
            }
        }
        /// <summary>
        /// s_Meter keeps the raw string, assigned only after the gauge has accepted the parsed
        /// value.
        /// </summary>
        private void SetMeterValue(string level)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(SetMeterValue), new object[] { level });
                return;
            }

            try
            {
                int reading = Convert.ToInt32(level);
                sMeterGauge.Value = reading;
                s_Meter = level;
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Scales the reading for one band, halves it in one frequency range, and writes the same
        /// value to two gauges. Exceptions from parsing the level or the frequency are discarded,
        /// so bad input leaves the gauges unchanged.
        /// </summary>
        private void SetDualGaugesByFrequency(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDualGaugesByFrequency), new object[] { level });
                return;
            }

            try
            {
                int reading;
                if (currentBand == StringTable.Get(38393))
                {
                    // Example: 50 × 0.87 = 43.5, which Convert.ToInt32 rounds to the even 44; 100
                    // becomes 87.
                    double scaled = Convert.ToDouble(level) * 0.87;
                    reading = Convert.ToInt32(scaled);
                }
                else
                {
                    reading = Convert.ToInt32(level);
                }
                // vfoAFrequency must fit in an Int32; a larger value throws an OverflowException,
                // which the catch below swallows.
                int current = Convert.ToInt32(vfoAFrequency);
                // The range check is inclusive at both ends, and reading/2 is integer division, so
                // 87 shows as 43.
                if ((current >= 70000000) && (current <= 70500000))
                {
                    forwardPowerGauge.Value = Convert.ToDouble(reading/2);
                    powerMeterGauge.Value = Convert.ToDouble(reading/2);
                } else {
                    forwardPowerGauge.Value = Convert.ToDouble(reading);
                    powerMeterGauge.Value = Convert.ToDouble(reading);
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Uses the same band scaling and frequency halving as SetDualGaugesByFrequency but updates
        /// only powerMeterGauge. It has no try block, so a bad level or frequency throws to the
        /// caller, and Invoke raises it again on the calling thread.
        /// </summary>
        private void SetGaugeByFrequency(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetGaugeByFrequency), new object[] { level });
                return;
            }

            int reading;
            if (currentBand == StringTable.Get(38393))
            {
                double scaled = Convert.ToDouble(level) * 0.87;
                reading = Convert.ToInt32(scaled);
            }
            else
            {
                reading = Convert.ToInt32(level);
            }
            int current = Convert.ToInt32(vfoAFrequency);
            if ((current >= 70000000) && (current <= 70500000))
            { 
                // Integer division truncates before the double conversion: a reading of 45 shows
                // as 22.
                powerMeterGauge.Value =  Convert.ToDouble(reading/2);
            } else {
                powerMeterGauge.Value =  Convert.ToDouble(reading);
            }
        }
        private void SetSecondaryGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetSecondaryGauge), new object[] { level });
                return;
            }

            // The value is parsed as an integer first, so text such as "12.5" throws instead of
            // showing a fraction.
            int reading = Convert.ToInt32(level);
            secondaryGauge.Value = Convert.ToDouble(reading);

        }
        private void SetTertiaryGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetTertiaryGauge), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);
            tertiaryGauge.Value = Convert.ToDouble(reading);

        }
        /// <summary>
        /// Same pattern as the neighbouring gauge setters, writing to RightGauge.
        /// </summary>
        private void SetQuaternaryGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetQuaternaryGauge), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);
            RightGauge.Value = Convert.ToDouble(reading);

        }
        private void SetQuinaryGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetQuinaryGauge), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);
            quinaryGauge.Value = Convert.ToDouble(reading);

        }
        /// <summary>
        /// Writes one reading to two gauges. Only readings of 81 and above post the status message,
        /// and each such call posts it again.
        /// </summary>
        private void SetDualGaugesWithAlarm(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDualGaugesWithAlarm), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);
            LeftGauge.Value = Convert.ToDouble(reading);
            alarmGauge.Value = Convert.ToDouble(reading);
            if (reading > 80) UpdateStatus(StringTable.Get(48640));
        }
        /// <summary>
        /// Updates alarmGauge alone, without the status check done by SetDualGaugesWithAlarm.
        /// </summary>
        private void SetAlarmGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetAlarmGauge), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);

            alarmGauge.Value = Convert.ToDouble(reading);
        }
        private void SetTransmitGaugeOffset(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetTransmitGaugeOffset), new object[] { level });
                return;
            }

            // The branch is chosen from currentMode, not the Mode field that UpdateDspShift reads.
            int reading = Convert.ToInt32(level);
            // Each mode group shifts the gauge by its own offset: plus 30, minus 10, plus
            // 40, or plus 10 for every other mode. For example, a reading of 10 in the
            // first group shows as 40.
            if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393)) transmitOffsetGauge.Value = (double)(reading + 30);
            else if (currentMode == StringTable.Get(38262)) transmitOffsetGauge.Value = (double)(reading - 10);
            else if (currentMode == StringTable.Get(20791)) transmitOffsetGauge.Value = (double)(reading + 40);
            else transmitOffsetGauge.Value = (double)(reading + 10);
        }
        /// <summary>
        /// Uses the same offsets as SetTransmitGaugeOffset. Changing an offset in one method
        /// without the other makes the two gauges show different values for the same reading.
        /// </summary>
        private void SetAltTransmitGaugeOffset(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetAltTransmitGaugeOffset), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);
            if (currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393)) altTransmitOffsetGauge.Value = (double)(reading + 30);
            else if (currentMode == StringTable.Get(38262)) altTransmitOffsetGauge.Value = (double)(reading - 10);
            else if (currentMode == StringTable.Get(20791)) altTransmitOffsetGauge.Value = (double)(reading + 40);
            else altTransmitOffsetGauge.Value = (double)(reading + 10);
        }
        private void SetLevelGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetLevelGauge), new object[] { level });
                return;
            }

            // An integer reading is converted to double for the gauge, so the gauge never receives
            // a fraction.
            int reading = Convert.ToInt32(level);
            CenterGauge.Value = Convert.ToDouble(reading);
        }
        private void SetAuxLevelGauge(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetAuxLevelGauge), new object[] { level });
                return;
            }

            int reading = Convert.ToInt32(level);
            auxLevelGauge.Value = Convert.ToDouble(reading);

        }
        /// <summary>
        /// Only stores the parsed value; no control is updated here.
        /// </summary>
        private void SetDriveGain(string gain)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDriveGain), new object[] { gain });
                return;
            }
            driveGain = Convert.ToInt32(gain);
        }

        /// <summary>
        /// The parsed value goes to sliderMicGain and rfGain, with the slider set first so an
        /// out-of-range value leaves rfGain unchanged.
        /// </summary>
        private void SetRfGain(string gain)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetRfGain), new object[] { gain });
                return;
            }
            sliderMicGain.Value = Convert.ToInt32(gain);
            rfGain = Convert.ToInt32(gain);
        }
        private void SetSquelchLevel(string level)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetSquelchLevel), new object[] { level });
                return;
            }

            // The slider is set before the field, so a rejected value leaves squelchLevel as it
            // was.
            sliderSquelch.Value = Convert.ToInt32(level);
            squelchLevel = Convert.ToInt32(level);
        }
        /// <summary>
        /// Uses the same two-state rule as SetDigiSelected, applied to checkBoxChannelA and
        /// noiseBlankerStatus.
        /// </summary>
        private void SetNoiseBlankerState(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseBlankerState), new object[] { value });
                return;
            }

            if (value == StringTable.Get(18632))
            {
                checkBoxChannelA.Checked = true;
                noiseBlankerStatus = StringTable.Get(18632);
            }
            else
            {
                checkBoxChannelA.Checked = false;
                noiseBlankerStatus = StringTable.Get(18625);
            }
        }
        private void SetMicGain(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetMicGain), new object[] { value });
                return;
            }
            // As in the other slider setters, an out-of-range value throws before micGain is
            // updated.
            micGainSlider.Value = Convert.ToInt32(value);
            micGain = Convert.ToInt32(value);
        }
    }
}
