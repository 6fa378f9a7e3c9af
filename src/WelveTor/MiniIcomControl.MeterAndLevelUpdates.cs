/*
 * Takes values reported by the radio back end and applies them to the form's controls and to the
 * cached fields that mirror them. Each method takes one string. When called off the UI thread,
 * each method re-invokes itself through Invoke so that its body runs on the thread that owns the
 * form; UpdateAGC does this only while continuePolling is true. Most methods parse the string to
 * an int, set a slider or gauge, and store the same number in a field. Toggle methods compare the
 * string with fixed words and switch a button between the selected colour with Standard style and
 * the unselected colour with Popup style. Several methods read fields written elsewhere, such as
 * mode, activeVFO, ifBandwidth, icomModel and vfoAFrequency. The passband pair needs UpdatePTInner
 * to run before UpdatePTOuter, because the outer update combines dspInnerShift with its own shift.
 */
using System;
using System.Windows.Forms;
namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        /// <summary>
        /// Turns the raw filter index from the radio into a slider position and a width label in
        /// Hz; the range and step size depend on mode. ifRawBandwidth keeps the raw index, while
        /// ifBandwidth ends up holding the converted width as text. The passband methods below
        /// divide by ifBandwidth, so they give correct shifts only after this method has stored the
        /// converted value.
        /// </summary>
        private void UpdateIFFilterWidth(string result)
        {

            if (this.InvokeRequired)
            {
                // Invoke runs the same call on the form's UI thread and waits for it to finish, so
                // the control writes below never happen on the caller's thread.
                this.Invoke(new Action<string>(UpdateIFFilterWidth), new object[] { result });
            }
            else
            {
                try
                {
                    // A non-numeric result throws here, before any field is written; the catch at
                    // the end absorbs it, so ifBandwidth and ifRawBandwidth keep their earlier
                    // values.
                    int val = Convert.ToInt32(result);
                    // ifBandwidth briefly holds the raw index text; it is replaced by the
                    // converted width at the end. If the mode matches no branch, the raw index is
                    // what stays.
                    ifBandwidth = result;
                    ifRawBandwidth = val;
                    // WFM is not a case here; it is handled by the separate check after the
                    // switch. A mode that matches neither leaves the slider alone.
                    switch (mode)

                    {
                        case "USB":
                        case "LSB":
                        case "CW":
                        case "CW-R":
                        case "PSK":
                        case "PSK-R":
                            // Minimum and Maximum are set before Value so that the new value is
                            // checked against this mode group's range of 0 to 40, not against a
                            // range left by another mode.
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 40;
                            ifBandwidthCS.Value = val;
                            // Indexes 0 to 9 map to 50 Hz steps starting at 50, so 0 gives 50 and
                            // 9 gives 500. For an index in neither band, the label is left as it
                            // was and val stays raw.
                            if (val >= 0 && val <= 9)
                            {
                                val = (val * 50) + 50;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);
                            }
                            else if (val >= medTuneMultiplier && val <= 40)
                            {
                                // The upper band starts at 600 Hz and rises by
                                // courseTuneMultiplier for each index above medTuneMultiplier. An
                                // index two above medTuneMultiplier gives 600 plus twice
                                // courseTuneMultiplier.
                                val = ((val - medTuneMultiplier) * courseTuneMultiplier) + 600;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);

                            }
                            break;
                        case "RTTY":
                        case "RTTY-R":
                            // The RTTY modes use the same two-band mapping as SSB and CW, but the
                            // slider and the upper band stop at 31 instead of 40.
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 31;
                            ifBandwidthCS.Value = val;
                            if (val >= 0 && val <= 9)
                            {
                                val = (val * 50) + 50;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);
                            }
                            else if (val >= medTuneMultiplier && val <= 31)
                            {
                                val = ((val - medTuneMultiplier) * courseTuneMultiplier) + 600;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);

                            }
                            break;
                        case "AM":
                            // AM uses 200 Hz steps starting at 200: index 0 gives 200 Hz, index 11
                            // gives 2400 and index 49 gives 10000.
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 49;
                            ifBandwidthCS.Value = val;
                            val = (val * 200) + 200;
                            ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);
                            break;
                        case "FM":
                            // FM uses the same 0 to 49 range and 200 Hz mapping as AM.
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 49;
                            ifBandwidthCS.Value = val;
                            val = (val * 200) + 200;
                            ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);
                            break;
                        case "DV":
                            // DV uses the same 0 to 49 range and 200 Hz mapping as AM.
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 49;
                            ifBandwidthCS.Value = val;
                            val = (val * 200) + 200;
                            ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);
                            break;
                    }
                    if (mode == "WFM")
                    {
                        // WFM is handled outside the switch with the same range and 200 Hz mapping
                        // as AM.
                        ifBandwidthCS.Minimum = 0;
                        ifBandwidthCS.Maximum = 49;
                        ifBandwidthCS.Value = val;
                        val = (val * 200) + 200;
                        ifBandwidthLBL.Text = "BW:" + Convert.ToString(val);
                    }
                    // From here on, ifBandwidth holds the width in Hz, for example "500" for SSB
                    // index 9 or "2400" for AM index 11.
                    ifBandwidth = Convert.ToString(val);
                }
                catch (Exception) { }
            }
        }

        /// <summary>
        /// Stores the inner passband-tuning knob position and converts it to a frequency offset in
        /// dspInnerShift. Position 128 is the centre with zero shift, and the number of positions
        /// per step comes from ifBandwidth in Hz. Only the stored shift changes here; the shift and
        /// bandwidth text boxes are redrawn by UpdatePTOuter.
        /// </summary>
        private void UpdatePTInner(string result)
        {

            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePTInner), new object[] { result });
            }
            else
            {
                // There is no try block here. A parse failure, a rejected slider value or a
                // non-numeric ifBandwidth surfaces to the caller, and through Invoke it reaches
                // the thread that made the call.
                ptInnerValue = Convert.ToInt32(result);
                innerPbtCS.Value = ptInnerValue;
                if (mode == "AM")
                {
                    int val;
                    // AM: increment is the number of knob positions per step, 128 divided by
                    // ifBandwidth/400. With ifBandwidth "6000", increment is 128/15, about 8.53. A
                    // result of 111 gives 17/8.53, about 1.99, which rounds to 2, so the shift is
                    // 2 times courseTuneMultiplier, stored negated.
                    double increment = 128 / (Convert.ToDouble(ifBandwidth) / 400);
                    // AwayFromZero makes halves round outward, so 2.5 steps becomes 3 and -2.5
                    // becomes -3. Knobs above and below the centre therefore round the same way.
                    double val2 = Math.Round((128 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero); 
                    val = Convert.ToInt32(val2) * courseTuneMultiplier;
                    dspInnerShift = -val;
                }
                else if (mode == "CW")
                {
                    int val;
                    double increment;
                    double val2;
                    // Because the test is strictly greater than 500, a width of exactly 500 takes
                    // the narrower branch, which uses centre 128. Wider filters use centre 189.
                    if (Convert.ToInt32(ifBandwidth) > 500)
                    {
                        // Wide CW example: ifBandwidth "660" gives increment 189/10 = 18.9. A
                        // result of 151 gives 38/18.9, about 2.01, which rounds to 2, giving a 50
                        // Hz shift.
                        increment = 189 / (Convert.ToDouble(ifBandwidth) / 66);     // range +/- 66Hz
                        val2 = Math.Round((189 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);
                    }
                    else                                                            // for narrower ifBW
                    {                                                               // range is smaller, +/- 50Hz
                        increment = 128 / (Convert.ToDouble(ifBandwidth) / 100);    // (range/128)Hz per step
                        // Narrow CW example: ifBandwidth "400" gives increment 128/4 = 32. A
                        // result of 64 gives (128-64)/32 = 2, which is 2 steps of 25 Hz, so
                        // dspInnerShift becomes -50.
                        val2 = Math.Round((128 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);

                    }
                    val = Convert.ToInt32(val2) * 25; //freq shift fixed at 25Hz steps            
                    // The inner shift is stored negated, while the outer shift is stored as
                    // computed. UpdatePTOuter relies on this sign difference when it builds
                    // inOffset and outOffset.
                    dspInnerShift = -val;
                }
                else
                {
                    int val;
                    // Other modes use centre 128 and 25 Hz steps. With ifBandwidth "2400",
                    // increment is 128/24, about 5.33. A result of 96 gives 32/5.33 = 6 steps, or
                    // 150 Hz, so dspInnerShift becomes -150.
                    double increment = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                    double val2 = Math.Round((128 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);
                    val = Convert.ToInt32(val2) * 25; //freq shift fixed at 25Hz steps            
                    dspInnerShift = -val;
                }
            }
        }
        /// <summary>
        /// Converts the outer knob with the same formulas as UpdatePTInner but keeps the sign. It
        /// then combines that shift with dspInnerShift to show the net shift and the narrowed DSP
        /// bandwidth. Both results go to the main fields when activeVFO is "A" and to the sub
        /// fields otherwise. The three mode branches differ only in how they compute the step.
        /// </summary>
        private void UpdatePTOuter(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePTOuter), new object[] { result });
            }
            else
            {
                // The outer position is stored before the inner and outer positions are compared
                // below, so the comparison always uses the value just received.
                ptOuterValue = Convert.ToInt32(result);
                outerPbtCS.Value = ptOuterValue;
                if (mode == "AM")
                {
                    int val;
                    double increment = 128 / (Convert.ToDouble(ifBandwidth) / 400);
                    double val2 = Math.Round((128 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);
                    val = Convert.ToInt32(val2) * courseTuneMultiplier;
                    dspOuterShift = val;
                    // The shift shown is dspInnerShift minus dspOuterShift. If both knobs sit at
                    // the same off-centre position worth s Hz, the inner shift is -s and the outer
                    // is s, so the box shows -2s.
                    dspShiftTB.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                    // Any activeVFO value other than "A" is treated as the sub receiver.
                    if (activeVFO == "A")
                    {
                        dspShift = dspShiftTB.Text;
                    }
                    else
                    {
                        dspSubShift = dspShiftTB.Text;
                    }

                    int inOffset, outOffset;

                    // The two choices below set diff to the step gap between the knobs, counted in
                    // the direction that narrows the passband. When the knobs are at equal
                    // positions, both offsets equal dspOuterShift, diff is 0 and the bandwidth
                    // equals ifBandwidth.
                    if (ptOuterValue > ptInnerValue)
                    {
                        inOffset = -dspInnerShift;
                    }
                    else
                    {
                        inOffset = dspOuterShift;
                    }

                    // When the outer knob is below the inner one, the roles swap: inOffset takes
                    // the outer step value and outOffset the inner one. For a positive
                    // ifBandwidth, both knobs use the same increment, so diff stays zero or
                    // positive in either order.
                    if (ptOuterValue < ptInnerValue)
                    {
                        outOffset = -dspInnerShift;
                    }
                    else
                    {
                        outOffset = dspOuterShift;
                    }
                    // diff is subtracted twice, once for each edge of the passband. Example: width
                    // 2400, inner at 128 (0 Hz) and outer at 96 (150 Hz) gives diff 150 and a
                    // bandwidth of 2400-300 = 2100.
                    int diff = inOffset - outOffset;
                    // AM parses ifBandwidth as a double here. The CW and default branches use
                    // ToInt32, which throws on text with a decimal point.
                    dspBandwidthTB.Text = Convert.ToString(Convert.ToDouble(ifBandwidth) - (diff * 2));
                    if (activeVFO == "A")
                    {
                        dspBandwidth = dspBandwidthTB.Text;
                    }
                    else
                    {
                        dspSubBandwidth = dspBandwidthTB.Text;
                    }
                }
                else if (mode == "CW")
                {
                    int val;
                    double increment;
                    double val2;
                    // This uses the same wide and narrow CW split as UpdatePTInner. A width of
                    // exactly 500 again counts as narrow.
                    if (Convert.ToInt32(ifBandwidth) > 500)
                    {
                        increment = 189 / (Convert.ToDouble(ifBandwidth) / 66);     // range +/- 66Hz
                        val2 = Math.Round((189 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);
                    }
                    else                                                            // for narrower ifBW
                    {                                                               // range is smaller, +/- 50Hz
                        increment = 128 / (Convert.ToDouble(ifBandwidth) / 100);    // (range/128)Hz per step
                        val2 = Math.Round((128 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);

                    }
                    val = Convert.ToInt32(val2) * 25; //freq shift fixed at 25Hz steps            
                    dspOuterShift = val;
                    // The CW branch shows and stores the shift and bandwidth exactly as the AM
                    // branch does; only the step calculation above differs.
                    dspShiftTB.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                    if (activeVFO == "A")
                    {
                        dspShift = dspShiftTB.Text;
                    }
                    else
                    {
                        dspSubShift = dspShiftTB.Text;
                    }

                    int inOffset, outOffset;

                    if (ptOuterValue > ptInnerValue)
                    {
                        inOffset = -dspInnerShift;
                    }
                    else
                    {
                        inOffset = dspOuterShift;
                    }

                    if (ptOuterValue < ptInnerValue)
                    {
                        outOffset = -dspInnerShift;
                    }
                    else
                    {
                        outOffset = dspOuterShift;
                    }
                    int diff = inOffset - outOffset;
                    dspBandwidthTB.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - (diff * 2));
                    if (activeVFO == "A")
                    {
                        dspBandwidth = dspBandwidthTB.Text;
                    }
                    else
                    {
                        dspSubBandwidth = dspBandwidthTB.Text;
                    }
                }
                else
                {
                    int val;
                    // This is the default step calculation from UpdatePTInner: centre 128, 25 Hz
                    // steps, with a slope set by ifBandwidth/100.
                    double increment = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                    double val2 = Math.Round((128 - Convert.ToDouble(result)) / increment, MidpointRounding.AwayFromZero);
                    val = Convert.ToInt32(val2) * 25; //freq shift fixed at 25Hz steps            
                    dspOuterShift = val;
                    dspShiftTB.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                    if (activeVFO == "A")
                    {
                        dspShift = dspShiftTB.Text;
                    }
                    else
                    {
                        dspSubShift = dspShiftTB.Text;
                    }

                    int inOffset, outOffset;

                    if (ptOuterValue > ptInnerValue)
                    {
                        inOffset = -dspInnerShift;
                    }
                    else
                    {
                        inOffset = dspOuterShift;
                    }

                    if (ptOuterValue < ptInnerValue)
                    {
                        outOffset = -dspInnerShift;
                    }
                    else
                    {
                        outOffset = dspOuterShift;
                    }
                    int diff = inOffset - outOffset;
                    // With ifBandwidth at 2400 and knobs 4 steps apart, diff is 100, so the box
                    // shows 2200.
                    dspBandwidthTB.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - (diff * 2));
                    if (activeVFO == "A")
                    {
                        dspBandwidth = dspBandwidthTB.Text;
                    }
                    else
                    {
                        dspSubBandwidth = dspBandwidthTB.Text;
                    }
                }
            }
        }

        /// <summary>
        /// Only the exact text "ON" turns the digital selector on. Any other text, including a null
        /// string, shows it as off and stores "OFF".
        /// </summary>
        private void UpdateDigiSel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDigiSel), new object[] { result });
            }
            else
            {
                if (result == "ON")
                {
                    digiSelCB.Checked = true;
                    digiSelStatus = "ON";
                }
                else
                {
                    digiSelCB.Checked = false;
                    digiSelStatus = "OFF";
                }
            }
        }
        private void UpdateDigiSelLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDigiSelLevel), new object[] { result });
            }
            else
            {
                // The slider is written before the field. If parsing or the slider throws,
                // digiSelLevel keeps its earlier value.
                digiSelLevelCS.Value = Convert.ToInt32(result);
                digiSelLevel = Convert.ToInt32(result);
            }
        }

        /// <summary>
        /// Sets the FM bandwidth label and the stored DSP bandwidth from the filter field, not from
        /// the argument. The argument is only passed through to Invoke, which lets the method match
        /// Action&lt;string&gt;.
        /// </summary>
        private void updateFM_Filter(string dummy)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(updateFM_Filter), new object[] { dummy });
            }
            else
            {
                if (activeVFO == "A")
                {
                    // "01" gives 12000 and "02" gives 10000; any other filter value, including an
                    // unset one, falls to 7000.
                    if (filter == "01")
                    {
                        ifBandwidthLBL.Text = "BW:12000";
                        dspBandwidth = "12000";
                    }
                    else if (filter == "02")
                    {
                        ifBandwidthLBL.Text = "BW:10000";
                        dspBandwidth = "10000";
                    }
                    else
                    {
                        ifBandwidthLBL.Text = "BW:7000";
                        dspBandwidth = "7000";
                    }
                    // Only the slider range is reset here. The slider's value and ifBandwidth are
                    // not changed, so they keep whatever the last width update set.
                    ifBandwidthCS.Minimum = 0;
                    ifBandwidthCS.Maximum = 49;
                }
                else
                {
                    // The sub-receiver branch repeats the same filter mapping but writes
                    // dspSubBandwidth.
                    if (filter == "01")
                    {
                        ifBandwidthLBL.Text = "BW:12000";
                        dspSubBandwidth = "12000";
                    }
                    else if (filter == "02")
                    {
                        ifBandwidthLBL.Text = "BW:10000";
                        dspSubBandwidth = "10000";
                    }
                    else
                    {
                        ifBandwidthLBL.Text = "BW:7000";
                        dspSubBandwidth = "7000";
                    }
                    ifBandwidthCS.Minimum = 0;
                    ifBandwidthCS.Maximum = 49;
                }
            }
        }
        private void UpdateIFFilterType(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIFFilterType), new object[] { result });
            }
            else
            {
                // Only the exact text "SHARP" selects the sharp filter; any other value selects
                // soft. Each case styles both buttons, so exactly one of them looks selected.
                if (result == "SHARP")
                {
                    sharpIFBTN.ForeColor = selectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Standard;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    ifFilterType = "SHARP";
                }
                else
                {
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = selectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Standard;
                    ifFilterType = "SOFT";
                }
            }
        }



        private void UpdateVolume(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVolume), new object[] { value });
            }
            else
            {
                // The control is set before the field, so a failed parse or a rejected value
                // leaves volume unchanged.
                afGainCS.Value = Convert.ToInt32(value);
                volume = Convert.ToInt32(value);
            }
        }

        private void UpdateSMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSMeter), new object[] { value });
            }
            else
            {
                // Errors are swallowed here, unlike most meter methods. A bad reading leaves the
                // gauge and s_Meter as they were, which keeps a stream of readings from
                // interrupting the caller.
                try
                {
                    int val = Convert.ToInt32(value);
                    sMeter.Value = val;
                    // s_Meter stores the original text, not the parsed number, and it is written
                    // only after the gauge has accepted the value.
                    s_Meter = value;
                }
                catch (Exception) { }
            }
        }
        private void UpdatePOMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePOMeter), new object[] { value });
            }
            else
            {
                // Parse failures and gauge rejections are caught, so a bad reading just leaves
                // both power gauges unchanged.
                try
                {
                    int v = Convert.ToInt32(value);
                    // vfoAFrequency must parse as an int. Text that is not a number, or that does
                    // not fit in an int, throws, the catch absorbs it and the gauges stay as they
                    // were.
                    int f = Convert.ToInt32(vfoAFrequency);
                    // Inside the inclusive range 70000000 to 70500000, the reading is halved with
                    // integer division before it is shown, so 101 becomes 50. Outside that range
                    // it is shown as received.
                    if ((f >= 70000000) && (f <= 70500000))
                    {
                        poGaugeV.Value = v / 2;
                        powerGauge2.Value = v / 2;
                    }
                    else
                    {
                        poGaugeV.Value = v;
                        powerGauge2.Value = v;
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// This applies the same frequency-range halving as UpdatePOMeter, but writes only
        /// powerGauge2 and has no catch, so bad input surfaces to the caller.
        /// </summary>
        private void UpdateMainPOMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainPOMeter), new object[] { value });
            }
            else
            {
                int v = Convert.ToInt32(value);
                int f = Convert.ToInt32(vfoAFrequency);
                if ((f >= 70000000) && (f <= 70500000))
                {
                    powerGauge2.Value = v / 2;
                }
                else
                {
                    powerGauge2.Value = v;
                }
            }
        }
        private void UpdateALCMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateALCMeter), new object[] { value });
            }
            else
            {
                // The raw value goes straight to the gauge with no scaling; UpdateMainALCMeter
                // does the same for alcGauge2.
                int v = Convert.ToInt32(value);
                alcGaugeV.Value = v;
            }
        }
        private void UpdateMainALCMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainALCMeter), new object[] { value });
            }
            else
            {

                int v = Convert.ToInt32(value);
                alcGauge2.Value = v;
            }
        }

        private void UpdateCOMPMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCOMPMeter), new object[] { value });
            }
            else
            {
                // The COMP gauge pair follows the ALC pattern: this method writes compGaugeV and
                // UpdateMainCOMPMeter writes compGauge2.
                int v = Convert.ToInt32(value);
                compGaugeV.Value = v;
            }
        }
        private void UpdateMainCOMPMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainCOMPMeter), new object[] { value });
            }
            else
            {

                int v = Convert.ToInt32(value);
                compGauge2.Value = v;
            }
        }

        private void UpdateSWRMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSWRMeter), new object[] { value });
            }
            else
            {
                // The SWR gauge pair works the same way, with no scaling and no catch, writing
                // swrGaugeV here and swrGauge2 in UpdateMainSWRMeter.
                int v = Convert.ToInt32(value);
                swrGaugeV.Value = v;
            }
        }

        private void UpdateMainSWRMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainSWRMeter), new object[] { value });
            }
            else
            {

                int v = Convert.ToInt32(value);
                swrGauge2.Value = v;
            }
        }
        private void UpdateVDDMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVDDMeter), new object[] { value });
            }
            else
            {
                int v = Convert.ToInt32(value);
                // The gauge offset depends on icomModel. The first model adds 30, the second
                // subtracts medTuneMultiplier, and every other model adds medTuneMultiplier. For
                // example, a raw 100 becomes 130 on the first model.
                if (icomModel == "IC-7300")
                {
                    vddGaugeV.Value = v + 30;
                }
                else if (icomModel == "IC-705")
                {
                    vddGaugeV.Value = v - medTuneMultiplier;
                }
                else
                {
                    vddGaugeV.Value = v + medTuneMultiplier;
                }
            }
        }

        private void UpdateMainVDDMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainVDDMeter), new object[] { value });
            }
            else
            {
                int v = Convert.ToInt32(value);
                // This uses the same model offsets as UpdateVDDMeter, applied to vddGauge2. Both
                // methods must change together to keep the two gauges in step.
                if (icomModel == "IC-7300")
                {
                    vddGauge2.Value = v + 30;
                }
                else if (icomModel == "IC-705")
                {
                    vddGauge2.Value = v - medTuneMultiplier;
                }
                else
                {
                    vddGauge2.Value = v + medTuneMultiplier;
                }
            }
        }

        private void UpdateIDMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIDMeter), new object[] { value });
            }
            else
            {
                // The ID gauge pair takes raw values: idGaugeV here and idGauge2 in
                // UpdateMainIDMeter.
                int v = Convert.ToInt32(value);
                idGaugeV.Value = v;
            }
        }

        private void UpdateMainIDMeter(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainIDMeter), new object[] { value });
            }
            else
            {

                int v = Convert.ToInt32(value);
                idGauge2.Value = v;
            }
        }

        /// <summary>
        /// Drive gain is stored only in the field; no control in this method shows it.
        /// </summary>
        private void UpdateDriveGain(string gain)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDriveGain), new object[] { gain });
            }
            else
                driveGain = Convert.ToInt32(gain);
        }
        private void UpdateRFGain(string gain)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRFGain), new object[] { gain });
            }
            else
            {
                // The slider is written first. If it rejects the value, rfGain is not updated.
                rfGainCS.Value = Convert.ToInt32(gain);
                rfGain = Convert.ToInt32(gain);
            }
        }
        private void UpdateSquelch(string squelch)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSquelch), new object[] { squelch });
            }
            else
            {
                // The squelch slider and squelchLevel follow the same order: the control first,
                // then the field.
                squelchCS.Value = Convert.ToInt32(squelch);
                squelchLevel = Convert.ToInt32(squelch);
            }
        }

        private void UpdateNB(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNB), new object[] { result });
            }
            else
            {
                // As with the other toggles, only the exact text "ON" counts as on.
                if (result == "ON")
                {
                    noiseBlankerCB.Checked = true;
                    noiseBlankerStatus = "ON";
                }
                else
                {
                    noiseBlankerCB.Checked = false;
                    noiseBlankerStatus = "OFF";
                }
            }
        }
        private void UpdateMicGain(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMicGain), new object[] { result });
            }
            else
            {
                // The mic gain slider is written before micGain, so a rejected value leaves the
                // stored gain unchanged.
                micGainCS.Value = Convert.ToInt32(result);
                micGain = Convert.ToInt32(result);
            }
        }

        private void UpdateKeyerType(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateKeyerType), new object[] { result });
            }
            else
                keyerCB.Text = result;
        }

        private void UpdateAttenuator(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAttenuator), new object[] { result });
            }
            else
            {
                // attenuator is stored for every model before the label is set, so the button
                // shows the value just received. Models not listed keep the old button look but
                // still store the value.
                attenuator = result;
                if (icomModel == "IC-7610")
                {
                    // The text "0" means the attenuator is off and shows a plain "Att" label. Any
                    // other text is appended after "Att-", so "12" shows as "Att-12".
                    if (result != "0")
                    {
                        attenuatorBTN.Text = "Att-" + attenuator;
                        attenuatorBTN.ForeColor = selectedButtonColor;
                        attenuatorBTN.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorBTN.Text = "Att";
                        attenuatorBTN.ForeColor = unselectedButtonColor;
                        attenuatorBTN.FlatStyle = FlatStyle.Popup;
                    }
                }
                else if (icomModel == "IC-7300")
                {
                    if (result != "0")
                    {
                        attenuatorBTN.Text = "Att-" + attenuator;
                        attenuatorBTN.ForeColor = selectedButtonColor;
                        attenuatorBTN.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorBTN.Text = "Att";
                        attenuatorBTN.ForeColor = unselectedButtonColor;
                        attenuatorBTN.FlatStyle = FlatStyle.Popup;
                    }
                }
                else if (icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7600" || icomModel == "IC-7100" || icomModel == "IC-9700" || icomModel == "IC-7700" || icomModel == "IC-7800" || icomModel == "IC-705")
                {
                    if (result != "0")
                    {
                        attenuatorBTN.Text = "Att-" + attenuator;
                        attenuatorBTN.ForeColor = selectedButtonColor;
                        attenuatorBTN.FlatStyle = FlatStyle.Standard;
                    }
                    else
                    {
                        attenuatorBTN.Text = "Att";
                        attenuatorBTN.ForeColor = unselectedButtonColor;
                        attenuatorBTN.FlatStyle = FlatStyle.Popup;
                    }
                }
            }
        }
        //Update Mini Meter panel type(0 - Comp), (1 - ALC)
        private void updateMeterType(string type)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(updateMeterType), new object[] { type });
            }
            else
            {
                // Only the third character (index 2) of type is read, so "001" selects case "1". A
                // string shorter than three characters makes Substring throw
                // ArgumentOutOfRangeException. A character other than 0 to 5 changes nothing.
                switch (type.Substring(2, 1))
                {
                    case "0":
                        //minimal meter panel type
                        compPanelV.BringToFront();
                        alcStripMenuItem1.Checked = false;
                        compStripMenuItem5.Checked = true;
                        idStripMenuItem3.Checked = false;
                        poStripMenuItem1.Checked = false;
                        swrStripMenuItem2.Checked = false;
                        vddStripMenuItem4.Checked = false;
                        break;
                    case "1":
                        //minimal meter panel type
                        alcPanelV.BringToFront();
                        alcStripMenuItem1.Checked = true;
                        compStripMenuItem5.Checked = false;
                        idStripMenuItem3.Checked = false;
                        poStripMenuItem1.Checked = false;
                        swrStripMenuItem2.Checked = false;
                        vddStripMenuItem4.Checked = false;
                        break;
                    case "2":
                        //minimal meter panel type
                        poPanelV.BringToFront();
                        alcStripMenuItem1.Checked = false;
                        compStripMenuItem5.Checked = false;
                        idStripMenuItem3.Checked = false;
                        poStripMenuItem1.Checked = true;
                        swrStripMenuItem2.Checked = false;
                        vddStripMenuItem4.Checked = false;
                        break;
                    case "3":
                        //minimal meter panel type
                        swrPanelV.BringToFront();
                        alcStripMenuItem1.Checked = false;
                        compStripMenuItem5.Checked = false;
                        idStripMenuItem3.Checked = false;
                        poStripMenuItem1.Checked = false;
                        swrStripMenuItem2.Checked = true;
                        vddStripMenuItem4.Checked = false;
                        break;
                    case "4":
                        //minimal meter panel type
                        idPanelV.BringToFront();
                        alcStripMenuItem1.Checked = false;
                        compStripMenuItem5.Checked = false;
                        idStripMenuItem3.Checked = true;
                        poStripMenuItem1.Checked = false;
                        swrStripMenuItem2.Checked = false;
                        vddStripMenuItem4.Checked = false;
                        break;
                    case "5":
                        //minimal meter panel type
                        vddPanelV.BringToFront();
                        alcStripMenuItem1.Checked = false;
                        compStripMenuItem5.Checked = false;
                        idStripMenuItem3.Checked = false;
                        poStripMenuItem1.Checked = false;
                        swrStripMenuItem2.Checked = false;
                        vddStripMenuItem4.Checked = true;
                        break;
                }
            }
        }

        private void UpdateAGC(string result)
        {
            // When continuePolling is false, the method returns at once, before any Invoke, and
            // the button and agc stay as they were.
            if (continuePolling)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateAGC), new object[] { result });
                }
                else
                {

                    // When agcTimeConstant is 0, the button is shown unselected and neither its
                    // text nor agc is updated, whatever result says.
                    if (agcTimeConstant == 0)
                    {
                        agcBTN.ForeColor = unselectedButtonColor;
                        agcBTN.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        agcBTN.ForeColor = selectedButtonColor;
                        agcBTN.FlatStyle = FlatStyle.Standard;
                        // Results other than FAST, MID and SLOW still show the button as selected,
                        // but its text and agc keep their earlier values.
                        if (result == "FAST")
                        {
                            agcBTN.Text = "AGC-F";
                            agcBTN.ForeColor = selectedButtonColor;
                            agcBTN.FlatStyle = FlatStyle.Standard;
                            agc = "FAST";
                        }
                        else if (result == "MID")
                        {
                            agcBTN.Text = "AGC-M";
                            agcBTN.ForeColor = selectedButtonColor;
                            agcBTN.FlatStyle = FlatStyle.Standard;
                            agc = "MID";
                        }
                        else if (result == "SLOW")
                        {
                            agcBTN.Text = "AGC-S";
                            agcBTN.ForeColor = selectedButtonColor;
                            agcBTN.FlatStyle = FlatStyle.Standard;
                            agc = "SLOW";
                        }
                    }
                }
            }
        }

        private void UpdateNR(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNR), new object[] { result });
            }
            else
            {
                // Noise reduction uses the same rule: exact "ON", or off for anything else.
                if (result == "ON")
                {
                    noiseReductionCB.Checked = true;
                    noiseReductionStatus = "ON";
                }
                else
                {
                    noiseReductionCB.Checked = false;
                    noiseReductionStatus = "OFF";
                }
            }
        }
        private void UpdateSplit(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSplit), new object[] { result });
            }
            else
            {
                // Split uses button styling instead of a checkbox, with the same "ON" rule.
                if (result == "ON")
                {
                    splitBTN.ForeColor = selectedButtonColor;
                    splitBTN.FlatStyle = FlatStyle.Standard;
                    splitStatus = "ON";
                }
                else
                {
                    splitBTN.ForeColor = unselectedButtonColor;
                    splitBTN.FlatStyle = FlatStyle.Popup;
                    splitStatus = "OFF";
                }
            }
        }

        private void UpdateAutoNotch(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAutoNotch), new object[] { result });
            }
            else
            {
                // When auto notch turns on, the shared manualNotchCB is ticked and relabelled
                // "Notch - AUTO". When it turns off, only the fields are cleared; the checkbox and
                // its label stay as they were until UpdateManualNotch runs.
                if (result == "ON")
                {
                    autoNotch = "ON";
                    manualNotchCB.Checked = true;
                    manualNotchCB.Text = "Notch - AUTO";
                    autoNotchStatus = "ON";
                }
                else
                {
                    autoNotch = "OFF";
                    autoNotchStatus = "OFF";
                }
            }
        }
        private void UpdateManualNotch(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateManualNotch), new object[] { result });
            }
            else
            {
                // The box is ticked before the switch, so an unrecognised width leaves it ticked
                // with its previous label. "OFF" unticks it but keeps manualNotchWidth and the
                // label text.
                manualNotchCB.Checked = true;
                switch (result)
                {
                    case "WIDE":
                        manualNotchCB.Text = "Notch - WIDE";
                        manualNotchWidth = "WIDE";
                        break;
                    case "MID":
                        manualNotchCB.Text = "Notch - MID";
                        manualNotchWidth = "MID";
                        break;
                    case "NAR":
                        manualNotchCB.Text = "Notch - NAR";
                        manualNotchWidth = "NAR";
                        break;
                    case "OFF":
                        manualNotchCB.Checked = false;
                        break;
                }
            }
        }
        private void UpdateAntiVOXLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAntiVOXLevel), new object[] { result });
            }
            else
            {
                // The control is written first, then antivoxGain, so a rejected value leaves the
                // field unchanged.
                antiVOXGainCS.Value = Convert.ToInt32(result);
                antivoxGain = Convert.ToInt32(result);
            }
        }
        private void UpdateVOXVoiceDelay(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXVoiceDelay), new object[] { result });
            }
            else
                voxVoiceDelay = result;
        }

        private void UpdateVOXDelay(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXDelay), new object[] { result });
            }
            else
            {
                // Here the field is written before the slider, so voxDelay keeps the new text even
                // if parsing or the slider throws afterwards.
                voxDelay = result;
                voxDelayCS.Value = Convert.ToInt32(result);
            }
        }

        private void UpdateBreakIn(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateBreakIn), new object[] { result });
            }
            else
            {
                // "OFF" and "SEMI" are matched exactly; any other text, including unexpected
                // values, is shown and stored as FULL.
                if (result == "OFF")
                {
                    breakInBTN.Text = "OFF";
                    breakInBTN.ForeColor = unselectedButtonColor;
                    breakInBTN.FlatStyle = FlatStyle.Popup;
                    breakInStatus = "OFF";
                }
                else if (result == "SEMI")
                {
                    breakInBTN.Text = "SEMI";
                    breakInBTN.ForeColor = selectedButtonColor;
                    breakInBTN.FlatStyle = FlatStyle.Standard;
                    breakInStatus = "SEMI";
                }
                else
                {
                    breakInBTN.Text = "FULL";
                    breakInBTN.ForeColor = selectedButtonColor;
                    breakInBTN.FlatStyle = FlatStyle.Standard;
                    breakInStatus = "FULL";
                }
            }
        }
        private void UpdateCWSpeed(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCWSpeed), new object[] { result });
            }
            else
            {
                int val = Convert.ToInt32(result);
                cwSpeedCS.Value = val;
                cwSpeed = val;
                // The label shows val/6 + 6 using integer division, so 0 shows 6 WPM, 60 shows 16
                // and 255 shows 48. The slider and cwSpeed keep the raw value.
                cwSpeedLBL.Text = "WPM=" + Convert.ToString(val / 6 + 6);
            }
        }
        private void UpdateCWPitch(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCWPitch), new object[] { result });
            }
            else
            {
                cwPitchCS.Value = Convert.ToInt32(result);
                // cwPitch stores the original text, while the slider gets the parsed number.
                cwPitch = result;
            }
        }

        private void UpdateManualNotchLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateManualNotchLevel), new object[] { result });
            }
            else
            {
                // The manual notch level follows the usual order: the slider first, then
                // manualNotchLevel.
                manualNotchCS.Value = Convert.ToInt32(result);
                manualNotchLevel = Convert.ToInt32(result);
            }
        }

        private void UpdateRFPower(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRFPower), new object[] { result });
            }
            else
            {
                // With a transverter active, the new report is checked, and the radio is told to
                // lower power when it exceeds transverterPower.
                int newPower = Convert.ToInt32(result);
                if (transverterActive)
                {
                    if (newPower > transverterPower)
                    {
                        // The limit is sent to the radio before the control is updated. With a
                        // report of 80 and transverterPower 20, the radio is set to 20 and the
                        // form shows 20.
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                        newPower = Convert.ToInt32(transverterPower);
                    }
                }
                else
                    CheckRFPower();
                // The control and the stored value take the reported power, capped to
                // transverterPower when the limit above was applied.
                rfPowerCS.Value = newPower;
                rfPower = newPower;
            }
        }
    }
}
