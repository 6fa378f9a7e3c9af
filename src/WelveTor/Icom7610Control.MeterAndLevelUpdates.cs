/*
 * Applies readings from the radio to the form. Each method takes one value as a string and re-runs
 * itself on the UI thread through Invoke when needed. It then sets the matching control and a
 * field that mirrors the radio state. Most methods parse with Convert.ToInt32 and let a bad value
 * throw to the caller. The filter and passband methods share state. UpdateIFFilterWidth turns the
 * raw width step into Hz in ifBandwidth, and UpdatePTInner derives dspInnerShift from that width.
 * UpdatePTOuter combines both into the DSP shift and bandwidth, so the three need to run in that
 * order for fresh results.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using WelveTor.Properties;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using Mitov;
using Mitov.InstrumentLab;
using Mitov.PlotLab;
using Mitov.Threading;

using FTD3XX_NET;

using Mitov.AudioLab;
using Mitov.AudioLabEssential;
using Mitov.AudioLabBasic;

using System.ServiceProcess;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        /// <summary>
        /// Converts the radio's IF filter width step, passed in result, into a width in Hz for the
        /// label and for ifBandwidth, using a step scale chosen by mode. The slider gets the raw
        /// step, and its range is set for the mode before its value so the step fits.
        /// </summary>
        private void UpdateIFFilterWidth(string result)
        {
            // A call from a worker thread is re-posted to the UI thread with the same argument,
            // and this call returns. The control updates below must run only on the UI thread.
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIFFilterWidth), new object[] { result });
                return;
            }
            // Any exception, such as one from a non-numeric result, is swallowed. Fields assigned
            // before the throw keep their new values.
            try
            {
                var res = Convert.ToInt32(result);
                // ifBandwidth first holds the raw step and is replaced at the end by the converted
                // value. ifRawBandwidth keeps the raw step for later use.
                ifBandwidth = result;
                ifRawBandwidth = res;
                // mode picks the slider range and the step scale. A mode not listed here leaves
                // res as the raw step.
                switch (mode)
                {
                    case "USB":
                    case "LSB":
                    case "CW":
                    case "CW-R":
                    case "PSK":
                    case "PSK-R":
                        {
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 40;
                            ifBandwidthCS.Value = res;
                            // Steps 0 to 9 are 50 Hz apart, starting at 50 Hz. For example, step 4
                            // gives 4*50+50 = 250, and the label shows BW:250. Higher steps use
                            // the coarser formula below, which is based at 600 Hz. A step that
                            // matches neither range leaves the label as it was and res
                            // unconverted.
                            if ((res >= 0) && (res <= 9))
                            {
                                res = (res * 50) + 50;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            }
                            else if ((res >= medTuneMultiplier) && (res <= 40))
                            {
                                res = ((res - medTuneMultiplier) * courseTuneMultiplier) + 600;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            }
                            break;
                        }
                    case "RTTY":
                    case "RTTY-R":
                        {
                            ifBandwidthCS.Minimum = 0;
                            // RTTY uses the same two-part scale as SSB and CW, but its slider only
                            // goes up to step 31.
                            ifBandwidthCS.Maximum = 31;
                            ifBandwidthCS.Value = res;
                            if ((res >= 0) && (res <= 9))
                            {
                                res = (res * 50) + 50;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            }
                            else if ((res >= medTuneMultiplier) && (res <= 31))
                            {
                                res = ((res - medTuneMultiplier) * courseTuneMultiplier) + 600;
                                ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            }
                            break;
                        }
                    case "AM":
                        {
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 49;
                            ifBandwidthCS.Value = res;
                            // AM uses a single 200 Hz scale. For example, step 10 gives 10*200+200
                            // = 2200 Hz.
                            res = (res * 200) + 200;
                            ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            break;
                        }
                    case "FM":
                        {
                            // FM and DV use the same 0 to 49 range and 200 Hz scale as AM.
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 49;
                            ifBandwidthCS.Value = res;
                            res = (res * 200) + 200;
                            ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            break;
                        }
                    case "DV":
                        {
                            ifBandwidthCS.Minimum = 0;
                            ifBandwidthCS.Maximum = 49;
                            ifBandwidthCS.Value = res;
                            res = (res * 200) + 200;
                            ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                            break;
                        }
                }
                // FM and DV were already converted to Hz in the switch, so only WFM is converted
                // in this block.
                if (mode == "WFM")
                {
                    ifBandwidthCS.Minimum = 0;
                    ifBandwidthCS.Maximum = 49;
                    ifBandwidthCS.Value = res;
                    res = (res * 200) + 200;
                    ifBandwidthLBL.Text = "BW:" + Convert.ToString(res);
                }
                // From here on, ifBandwidth holds the converted width. The passband methods read
                // it as Hz, except when the mode matched no case and it still holds the raw step.
                ifBandwidth = Convert.ToString(res);
            }
            catch (Exception) { };
        }
        /// <summary>
        /// Turns the inner passband-tuning reading into dspInnerShift in Hz, scaled by the IF width
        /// held in ifBandwidth. For this to work, UpdateIFFilterWidth must already have stored a
        /// width in Hz. The reading is measured from a centre value. A reading below centre gives a
        /// positive step count, which is negated, so the shift comes out negative. Non-numeric
        /// input throws, because there is no catch here.
        /// </summary>
        private void UpdatePTInner(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePTInner), new object[] { result });
                return;
            }
            // ptInnerValue is kept because UpdatePTOuter compares the outer reading against it.
            ptInnerValue = Convert.ToInt32(result);
            innerPbtCS.Value = ptInnerValue;
            if (mode == "AM")
            {
                // AM splits the width into 400 Hz units and multiplies the steps by
                // courseTuneMultiplier. For a 6000 Hz width, calc = 128/15 ≈ 8.53. A reading of 0
                // then gives round(128/8.53) = 15 steps.
                double calc = 128 / (Convert.ToDouble(ifBandwidth) / 400);
                // AwayFromZero rounds halves outward, so 2.5 steps become 3 and -2.5 steps become
                // -3.
                double calc2 = Math.Round((128 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                int resi = Convert.ToInt32(calc2) * courseTuneMultiplier;
                dspInnerShift = -resi;
            }
            else if (mode == "CW")
            {
                double calc;
                double res;
                // CW filters wider than 500 Hz are measured from 189 and use 66 Hz units. For a
                // 1200 Hz width, calc = 189/(1200/66) ≈ 10.4. A reading of 100 then gives
                // round(89/10.4) = 9 steps, which is 9*25 = 225, so the shift is -225.
                if (Convert.ToInt32(ifBandwidth) > 500)
                {
                    calc = 189 / (Convert.ToDouble(ifBandwidth) / 66);
                    res = Math.Round((189 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                }
                else
                {
                    // Narrow CW filters, 500 Hz and below, use the same 128-centred scale and 100
                    // Hz units as the default branch.
                    calc = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                    res = Math.Round((128 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                }
                int resi = Convert.ToInt32(res) * 25;
                dspInnerShift = -resi;
            }
            else
            {
                // For a 2400 Hz width, calc = 128/24 ≈ 5.33. A reading of 64 gives round(64/5.33)
                // = 12 steps, which is 12*25 = 300, so dspInnerShift = -300. A reading of exactly
                // 128 gives no shift.
                double calc = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                double calc2 = Math.Round((128 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                int resi = Convert.ToInt32(calc2) * 25;
                dspInnerShift = -resi;
            }
        }
        /// <summary>
        /// Stores the outer passband-tuning reading and then recomputes two derived values. The DSP
        /// shift is dspInnerShift minus dspOuterShift. The DSP bandwidth is the IF width minus
        /// twice an overlap term, which depends on which reading is larger. Both use dspInnerShift
        /// and ptInnerValue as UpdatePTInner last set them, so a change to the inner value only
        /// reaches the text boxes once this runs. Results go to the main fields for VFO A and to
        /// the sub fields for the other VFO.
        /// </summary>
        private void UpdatePTOuter(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePTOuter), new object[] { result });
                return;
            }
            ptOuterValue = Convert.ToInt32(result);
            outerPbtCS.Value = ptOuterValue;
            int a;
            int b;
            if (mode == "AM")
            {
                double calc = 128 / (Convert.ToDouble(ifBandwidth) / 400);
                double calc2 = Math.Round((128 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                int res = Convert.ToInt32(calc2) * courseTuneMultiplier;
                // Unlike the inner shift, the outer shift is stored without negation.
                dspOuterShift = res;
                // The text box is set first and the stored field copies its text, so dspShift and
                // dspSubShift hold strings rather than numbers.
                dspShiftTB.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                if (activeVFO == "A")
                {
                    dspShift = dspShiftTB.Text;
                }
                else
                {
                    dspSubShift = dspShiftTB.Text;
                }

                // a and b are picked by comparing the two readings. If outer is above inner, resi
                // = -dspInnerShift - dspOuterShift. If outer is below inner, resi = dspOuterShift
                // + dspInnerShift. If they are equal, a and b are both dspOuterShift, resi is 0,
                // and the full IF width is kept.
                if (ptOuterValue > ptInnerValue)
                {
                    a = -dspInnerShift;
                }
                else
                {
                    a = dspOuterShift;
                }
                if (ptOuterValue < ptInnerValue)
                {
                    b = -dspInnerShift;
                }
                else
                {
                    b = dspOuterShift;
                }
                int resi = a - b;
                dspBandwidthTB.Text = Convert.ToString(Convert.ToDouble(ifBandwidth) - (resi * 2));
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
                double calc;
                double res;
                if (Convert.ToInt32(ifBandwidth) > 500)
                {
                    calc = 189 / (Convert.ToDouble(ifBandwidth) / 66);
                    res = Math.Round((189 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                }
                else
                {
                    calc = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                    res = Math.Round((128 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                }
                int resi = Convert.ToInt32(res) * 25;
                dspOuterShift = resi;
                // The shift and bandwidth steps match the AM branch; only the scaling, taken from
                // the CW rules in UpdatePTInner, differs.
                dspShiftTB.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                if (activeVFO == "A")
                {
                    dspShift = dspShiftTB.Text;
                }
                else
                {
                    dspSubShift = dspShiftTB.Text;
                }

                if (ptOuterValue > ptInnerValue)
                {
                    a = -dspInnerShift;
                }
                else
                {
                    a = dspOuterShift;
                }
                if (ptOuterValue < ptInnerValue)
                {
                    b = -dspInnerShift;
                }
                else
                {
                    b = dspOuterShift;
                }
                int resi2 = a - b;
                dspBandwidthTB.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - (resi2 * 2));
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
                // Worked example: the width is 2400 Hz and the inner shift is -300. An outer
                // reading of 32 gives round(96/5.33) = 18 steps, so dspOuterShift = 450 and the
                // shift text is -750. Since 32 is below the inner reading of 64, a = 450 and b =
                // 300. That makes resi = 150 and the bandwidth 2400 - 300 = 2100.
                double calc = 128 / (Convert.ToDouble(ifBandwidth) / 100);
                double calc2 = Math.Round((128 - Convert.ToDouble(result)) / calc, MidpointRounding.AwayFromZero);
                int res = Convert.ToInt32(calc2) * 25;
                dspOuterShift = res;
                dspShiftTB.Text = Convert.ToString(dspInnerShift - dspOuterShift);
                if (activeVFO == "A")
                {
                    dspShift = dspShiftTB.Text;
                }
                else
                {
                    dspSubShift = dspShiftTB.Text;
                }

                if (ptOuterValue > ptInnerValue)
                {
                    a = -dspInnerShift;
                }
                else
                {
                    a = dspOuterShift;
                }
                if (ptOuterValue < ptInnerValue)
                {
                    b = -dspInnerShift;
                }
                else
                {
                    b = dspOuterShift;
                }
                int resi = a - b;
                dspBandwidthTB.Text = Convert.ToString(Convert.ToInt32(ifBandwidth) - (resi * 2));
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
        private void UpdateDigiSel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDigiSel), new object[] { result });
                return;
            }
            // Any value other than "ON" is shown and stored as OFF.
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
        private void UpdateDigiSelLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDigiSelLevel), new object[] { result });
                return;
            }
            // The slider and digiSelLevel get the same parsed number. A non-numeric string throws
            // before either one is set.
            digiSelLevelCS.Value = Convert.ToInt32(result);
            digiSelLevel = Convert.ToInt32(result);
        }
        /// <summary>
        /// The argument is ignored, and the width comes from the filter field instead. "01" gives
        /// 12000 Hz, "02" gives 10000 Hz, and any other value gives 7000 Hz. The width is stored in
        /// dspBandwidth for VFO A and in dspSubBandwidth otherwise. The slider range is reset, but
        /// its value is left alone.
        /// </summary>
        private void updateFM_Filter(string dummy)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(updateFM_Filter), new object[] { dummy });
                return;
            }
            if (activeVFO == "A")
            {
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
                ifBandwidthCS.Minimum = 0;
                ifBandwidthCS.Maximum = 49;
            }
            else
            {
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
        private void UpdateIFFilterType(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIFFilterType), new object[] { result });
                return;
            }
            // Only "SHARP" selects the sharp button; every other value selects SOFT. The selected
            // button gets the highlight colour and standard style, and the other gets the popup
            // style.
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
        private void UpdateVolume(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVolume), new object[] { value });
                return;
            }
            afGainCS.Value = Convert.ToInt32(value);
            volume = Convert.ToInt32(value);
        }

        private void UpdateSMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSMeter), new object[] { value });
                return;
            }
            // Any exception here is swallowed. s_Meter only takes the new string when the parse
            // and the meter update both succeed.
            try
            {
                int r = Convert.ToInt32(value);
                sMeter.Value = r;
                s_Meter = value;

            }
            catch (Exception) { }

        }
        /// <summary>
        /// Updates both power gauges. When VFO A is between 70,000,000 and 70,500,000 Hz inclusive,
        /// the reading is halved with integer division, so 151 becomes 75. The check uses
        /// vfoAFrequency whichever VFO is active, and parse errors are swallowed.
        /// </summary>
        private void UpdatePOMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePOMeter), new object[] { value });
                return;
            }

            try
            {
                int r = Convert.ToInt32(value);
                int vfoAFrequencyHz = Convert.ToInt32(vfoAFrequency);
                if ((vfoAFrequencyHz >= 70000000) && (vfoAFrequencyHz <= 70500000))
                {
                    powerGauge.Value = r / 2;
                    powerGauge2.Value = r / 2;
                }
                else
                {
                    powerGauge.Value = r;
                    powerGauge2.Value = r;
                }
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Uses the same scaling as UpdatePOMeter, but only for powerGauge2. It has no try block,
        /// so a bad reading or frequency throws to the caller.
        /// </summary>
        private void UpdateMainPOMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainPOMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            int vfoAFrequencyHz = Convert.ToInt32(vfoAFrequency);
            if ((vfoAFrequencyHz >= 70000000) && (vfoAFrequencyHz <= 70500000))
            {
                powerGauge2.Value = r / 2;

            }
            else
            {
                powerGauge2.Value = r;
            }
        }
        /// <summary>
        /// The ALC, COMP, SWR and ID updates pass the reading to their gauge unchanged. Each Main
        /// variant drives the matching gauge in the second set.
        /// </summary>
        private void UpdateALCMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateALCMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            alcGauge.Value = r;
        }
        private void UpdateMainALCMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainALCMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            alcGauge2.Value = r;
        }
        private void UpdateCOMPMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCOMPMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            compGauge.Value = r;
        }
        private void UpdateMainCOMPMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainCOMPMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            compGauge2.Value = r;
        }
        private void UpdateSWRMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSWRMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            swrGauge.Value = r;
        }
        private void UpdateMainSWRMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainSWRMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            swrGauge2.Value = r;
        }
        /// <summary>
        /// The supply-voltage gauge gets an offset that depends on the model. IC-7300 adds 30,
        /// IC-705 subtracts medTuneMultiplier, and every other model adds medTuneMultiplier.
        /// </summary>
        private void UpdateVDDMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVDDMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            if (icomModel == "IC-7300")
            {
                vddGauge.Value = r + 30;
            }
            else if (icomModel == "IC-705")
            {
                vddGauge.Value = r - medTuneMultiplier;
            }
            else
            {
                vddGauge.Value = r + medTuneMultiplier;
            }
        }
        /// <summary>
        /// Applies the same model offsets as UpdateVDDMeter, but to vddGauge2.
        /// </summary>
        private void UpdateMainVDDMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainVDDMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            if (icomModel == "IC-7300")
            {
                vddGauge2.Value = r + 30;
            }
            else if (icomModel == "IC-705")
            {
                vddGauge2.Value = r - medTuneMultiplier;
            }
            else
            {
                vddGauge2.Value = r + medTuneMultiplier;

            }
        }
        private void UpdateIDMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIDMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            idGauge.Value = r;
        }
        private void UpdateMainIDMeter(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMainIDMeter), new object[] { value });
                return;
            }
            int r = Convert.ToInt32(value);
            idGauge2.Value = r;
        }
        /// <summary>
        /// Only the driveGain field is updated; no control changes here.
        /// </summary>
        private void UpdateDriveGain(string gain)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDriveGain), new object[] { gain });
                return;
            }
            driveGain = Convert.ToInt32(gain);
        }
        private void UpdateRFGain(string gain)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRFGain), new object[] { gain });
                return;
            }
            rfGainCS.Value = Convert.ToInt32(gain);
            rfGain = Convert.ToInt32(gain);
        }
        private void UpdateSquelch(string squelch)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSquelch), new object[] { squelch });
                return;
            }
            squelchCS.Value = Convert.ToInt32(squelch);
            squelchLevel = Convert.ToInt32(squelch);
        }
        private void UpdateNB(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNB), new object[] { result });
                return;
            }
            // Same two-state rule as the other switches: only "ON" turns the noise blanker box and
            // its status on.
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
        private void UpdateMicGain(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMicGain), new object[] { result });
                return;
            }
            micGainCS.Value = Convert.ToInt32(result);
            micGain = Convert.ToInt32(result);
        }
        private void UpdateKeyerType(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateKeyerType), new object[] { result });
                return;
            }
            // The string is shown as received. The code does not check it against the combo box
            // items.
            keyerCB.Text = result;
        }
        /// <summary>
        /// The button label uses the new attenuator value, which is stored before the label is set.
        /// Models not listed leave the button unchanged.
        /// </summary>
        private void UpdateAttenuator(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAttenuator), new object[] { result });
                return;
            }
            attenuator = result;
            // All three model branches use the same display. A non-zero value such as "6" shows a
            // highlighted "Att-6", and "0" shows a plain, unhighlighted "Att". The branches differ
            // only in which model names they match.
            if (icomModel == "IC-7610")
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
            else if ((icomModel == "IC-7850") || (icomModel == "IC-7851") || (icomModel == "IC-7600") || (icomModel == "IC-7100") || (icomModel == "IC-9700") ||
                         (icomModel == "IC-7700") || (icomModel == "IC-7800") || (icomModel == "IC-705"))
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
        /// <summary>
        /// Picks which transmit-meter panel is in front from the third character of type; for
        /// example, "xx3" brings the SWR panel forward. Each case checks exactly one of the six
        /// menu items and clears the other five. A string shorter than three characters throws from
        /// Substring. A character outside 0 to 5 changes nothing.
        /// </summary>
        private void updateMeterType(string type)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(updateMeterType), new object[] { type });
                return;
            }
            string newType = type.Substring(2, 1);
            switch (newType)
            {
                case "0":   // comp
                    compPanel.BringToFront();
                    alcStripMenuItem1.Checked = false;
                    compStripMenuItem5.Checked = true;
                    idStripMenuItem3.Checked = false;
                    poStripMenuItem1.Checked = false;
                    swrStripMenuItem2.Checked = false;
                    vddStripMenuItem4.Checked = false;
                    break;
                case "1":   // alc
                    alcPanel.BringToFront();
                    alcStripMenuItem1.Checked = true;
                    compStripMenuItem5.Checked = false;
                    idStripMenuItem3.Checked = false;
                    poStripMenuItem1.Checked = false;
                    swrStripMenuItem2.Checked = false;
                    vddStripMenuItem4.Checked = false;
                    break;
                case "2":   // power output
                    poPanel.BringToFront();
                    alcStripMenuItem1.Checked = false;
                    compStripMenuItem5.Checked = false;
                    idStripMenuItem3.Checked = false;
                    poStripMenuItem1.Checked = true;
                    swrStripMenuItem2.Checked = false;
                    vddStripMenuItem4.Checked = false;
                    break;
                case "3":   // swr
                    swrPanel.BringToFront();
                    alcStripMenuItem1.Checked = false;
                    compStripMenuItem5.Checked = false;
                    idStripMenuItem3.Checked = false;
                    poStripMenuItem1.Checked = false;
                    swrStripMenuItem2.Checked = true;
                    vddStripMenuItem4.Checked = false;
                    break;
                case "4":   // id
                    idPanel.BringToFront();
                    alcStripMenuItem1.Checked = false;
                    compStripMenuItem5.Checked = false;
                    idStripMenuItem3.Checked = true;
                    poStripMenuItem1.Checked = false;
                    swrStripMenuItem2.Checked = false;
                    vddStripMenuItem4.Checked = false;
                    break;
                case "5":   // vdd
                    vddPanel.BringToFront();
                    alcStripMenuItem1.Checked = false;
                    compStripMenuItem5.Checked = false;
                    idStripMenuItem3.Checked = false;
                    poStripMenuItem1.Checked = false;
                    swrStripMenuItem2.Checked = false;
                    vddStripMenuItem4.Checked = true;
                    break;
            }
        }
        /// <summary>
        /// continuePolling is tested before the Invoke and again when the call re-enters on the UI
        /// thread. A reading that arrives after polling stops is therefore dropped.
        /// </summary>
        private void UpdateAGC(string result)
        {
            if (continuePolling)
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateAGC), new object[] { result });
                    return;
                }
                // When agcTimeConstant is 0, the button is shown unselected and its text and agc
                // are left as they were, whatever result says. Otherwise the button is
                // highlighted, and FAST, MID or SLOW set its text and agc. Any other value changes
                // only the highlight.
                if (agcTimeConstant == 0)
                {
                    agcBTN.ForeColor = unselectedButtonColor;
                    agcBTN.FlatStyle = FlatStyle.Popup;
                }
                else
                {
                    agcBTN.ForeColor = selectedButtonColor;
                    agcBTN.FlatStyle = FlatStyle.Standard;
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
        private void UpdateNR(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNR), new object[] { result });
                return;
            }
            // Only "ON" checks the noise reduction box; anything else clears it and records OFF.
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
        private void UpdateSplit(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSplit), new object[] { result });
                return;
            }
            // Split only changes the button style and splitStatus. Anything other than "ON" counts
            // as off.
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
        private void UpdateAutoNotch(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAutoNotch), new object[] { result });
                return;
            }
            // "ON" checks the notch box and labels it AUTO. "OFF" only clears the two status
            // fields; the box's check state and text are left for UpdateManualNotch to set.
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
        private void UpdateManualNotch(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateManualNotch), new object[] { result });
                return;
            }
            // The box is checked first and only unchecked again for "OFF". A width that is not
            // listed leaves it checked with its previous text. "OFF" leaves manualNotchWidth
            // unchanged.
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
        private void UpdateAntiVOXLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAntiVOXLevel), new object[] { result });
                return;
            }
            antiVOXGainCS.Value = Convert.ToInt32(result);
            antivoxGain = Convert.ToInt32(result);
        }
        private void UpdateVOXVoiceDelay(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXVoiceDelay), new object[] { result });
                return;
            }
            // Stored as the raw string; no control is updated.
            voxVoiceDelay = result;
        }
        private void UpdateVOXDelay(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXDelay), new object[] { result });
                return;
            }
            // The string is stored before it is parsed. A non-numeric value therefore stays in
            // voxDelay even though the slider update throws.
            voxDelay = result;
            voxDelayCS.Value = Convert.ToInt32(result);
        }
        private void UpdateBreakIn(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateBreakIn), new object[] { result });
                return;
            }
            // "OFF" and "SEMI" are matched by name; any other value is shown and stored as FULL.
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
        private void UpdateCWSpeed(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCWSpeed), new object[] { result });
                return;
            }
            int res = Convert.ToInt32(result);
            cwSpeedCS.Value = res;
            cwSpeed = res;
            // The label converts the speed reading with integer division. A reading of 120 gives
            // 120/6+6 = 26 WPM, 0 gives 6, and 255 gives 48.
            cwSpeedLBL.Text = "WPM=" + Convert.ToString(res / 6 + 6);
        }
        private void UpdateCWPitch(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCWPitch), new object[] { result });
                return;
            }
            cwPitchCS.Value = Convert.ToInt32(result);
            // cwPitch keeps the string as received, while the slider gets the parsed number.
            cwPitch = result;
        }
        private void UpdateManualNotchLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateManualNotchLevel), new object[] { result });
                return;
            }
            manualNotchCS.Value = Convert.ToInt32(result);
            manualNotchLevel = Convert.ToInt32(result);
        }
        /// <summary>
        /// When a transverter is active, the stored power is capped to the transverter limit, and
        /// the radio is told if it is higher. The comparison uses the new reading, before it is
        /// stored below. Without a transverter, CheckRFPower applies its own limits.
        /// </summary>
        private void UpdateRFPower(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRFPower), new object[] { result });
                return;
            }
            // newPower is the value the slider and rfPower receive. After capping, they show
            // transverterPower rather than the reported reading.
            int newPower = Convert.ToInt32(result);
            if (transverterActive)
            {
                if (newPower > transverterPower)
                {
                    IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                    newPower = Convert.ToInt32(transverterPower);
                }
            }
            else
            {
                CheckRFPower();
            }
            rfPowerCS.Value = newPower;
            rfPower = newPower;
        }
    }
}
