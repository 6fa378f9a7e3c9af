/*
 * Applies status values reported by the radio to the form. Each handler takes a string result,
 * re-runs itself on the UI thread through Invoke when called from another thread, and then updates
 * controls and the matching cached status field. UpdateVFOA and UpdateVFOB turn a frequency in
 * hertz into a highlighted band button, a band code and a dotted display string. UpdateVFOA can
 * also push a tracked change to the other VFO through IcomBackEnd. Several handlers share
 * fmToneBTN, trackBTN, the APF controls and the eight labels, so the order in which results arrive
 * decides what ends up shown. Mode, model, satellite and transverter flags set elsewhere steer
 * every branch.
 */
using System;
using System.Windows.Forms;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        /// <summary>
        /// Handles a VFO A frequency string in hertz. When continuePolling is false it returns
        /// without touching anything, not even previousVfoA. Otherwise it may drag VFO B along.
        /// When A is the active VFO it updates the band highlight and labels. It then applies the
        /// transverter offset and writes the dotted form to vfoATextBox.
        /// </summary>
        public void UpdateVFOA(String value)
        {
            if (continuePolling)
            {
                // Invoke runs this same method on the UI thread and waits for it to finish; the
                // return stops the calling thread from touching the controls itself. Every handler
                // below follows the same pattern.
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateVFOA), new object[] { value });
                    return;
                }
                // Satellite mode picks the branch. Outside it the backend handles the tracked
                // change; inside it this method writes both VFOs itself.
                if (satelliteModeActive == false)
                {
                    // VFO B only moves when tracking is on and A actually changed. Because the
                    // test compares strings, an identical repeated poll result sends nothing to
                    // the radio.
                    if (trackingActive == true && value != previousVfoA)
                    {
                        try
                        {
                            // The backend receives the new and previous A values, the current B
                            // value and trackMode, and works out the radio-side change itself.
                            IcomBackEnd.SetVFOATracking(value, vfoBFrequency, previousVfoA, trackMode);

                            // The local copy of B shifts by A's change. For example, A going from
                            // 14070000 to 14074000 with B at 14100000 gives 14104000. Every value
                            // is parsed as Int32, which holds frequencies up to about 2.1 GHz. If
                            // a parse throws, vfoBFrequency keeps its old value because the
                            // assignment only happens after the whole expression is evaluated.
                            vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(value) - Convert.ToInt32(previousVfoA)));
                        }
                        catch (Exception e) { }
                    }
                }
                else
                {
                    if (trackingActive == true && value != previousVfoA)
                    {
                        try
                        {
                            // In satellite mode A is written directly and B is recomputed here
                            // rather than by the backend.
                            IcomBackEnd.SetBasicVFOAFrequency(value);

                            // POS moves B with A; any other trackMode moves it against A. For
                            // example, A going from 145900000 to 145901000 with B at 435800000
                            // gives 435801000 under POS and 435799000 otherwise.
                            if (trackMode == "POS")
                            {
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(value) - Convert.ToInt32(previousVfoA)));
                            }
                            else
                            {
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) - (Convert.ToInt32(value) - Convert.ToInt32(previousVfoA)));
                            }

                            // The B write goes through the same setter as A, so it sits between
                            // the sub-band and main-band calls. The last call leaves the radio on
                            // the main band for the next A update.
                            IcomBackEnd.Set_Sub_Band();
                            IcomBackEnd.SetBasicVFOAFrequency(vfoBFrequency);
                            IcomBackEnd.Set_Main_Band();
                        }
                        catch (Exception e) { }
                    }
                }
                // This is the raw radio value, before any transverter offset, so the next
                // difference is taken between reported frequencies. It is updated even when the
                // tracking code above threw.
                previousVfoA = value;
                // The caret position is read before the text is replaced, because assigning Text
                // resets the selection.
                int start = vfoATextBox.SelectionStart;
                // The band highlight and labels follow whichever VFO is active. When B is active,
                // UpdateVFOB does this instead and bnBand is left alone.
                if (activeVFO == "A")
                {
                    clearBandButtons();
                    double freqValue = Convert.ToDouble(value);

                    // These two model checks cover everything below 144 MHz. For 144 MHz and up,
                    // the band branches further down set the labels instead.
                    if (icomModel == "IC-7100" && freqValue < 144000000)
                    {
                        label23.Text = "10";
                        label24.Text = "50";
                        label31.Text = "100";
                        label36.Text = "150";
                        label41.Text = "10";
                        label42.Text = "50";
                        label43.Text = "100";
                        label44.Text = "150";
                    }
                    if (icomModel == "IC-705" && freqValue < 144000000)
                    {
                        label23.Text = "1";
                        label24.Text = "5";
                        label31.Text = "10";
                        label36.Text = "15";
                        label41.Text = "1";
                        label42.Text = "5";
                        label43.Text = "10";
                        label44.Text = "15";
                    }
                    // The ranges are tested in order, so each frequency lands in the first one it
                    // fits. A value above 1300000000 matches none, so no button is marked and
                    // bnBand keeps its previous code.
                    if (freqValue < 3500000)
                    {
                        btn160m.ForeColor = selectedButtonColor;
                        btn160m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN00";
                    }
                    else if (freqValue >= 3500000 && freqValue < 5260000)
                    {
                        btn80m.ForeColor = selectedButtonColor;
                        btn80m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN01";
                    }
                    else if (freqValue >= 5260000 && freqValue < 7000000)
                    {
                        btn60m.ForeColor = selectedButtonColor;
                        btn60m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN02";
                    }
                    else if (freqValue >= 7000000 && freqValue < 9999999)
                    {
                        btn40m.ForeColor = selectedButtonColor;
                        btn40m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN03";
                    }
                    else if (freqValue >= 10000000 && freqValue < 14000000)
                    {
                        btn30m.ForeColor = selectedButtonColor;
                        btn30m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN04";
                    }
                    else if (freqValue >= 14000000 && freqValue < 18068000)
                    {
                        btn20m.ForeColor = selectedButtonColor;
                        btn20m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN05";
                    }
                    else if (freqValue >= 18068000 && freqValue < 21000000)
                    {
                        btn17m.ForeColor = selectedButtonColor;
                        btn17m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN06";
                    }
                    else if (freqValue >= 21000000 && freqValue < 24890000)
                    {
                        btn15m.ForeColor = selectedButtonColor;
                        btn15m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN07";
                    }
                    else if (freqValue >= 24890000 && freqValue < 28000000)
                    {
                        btn12m.ForeColor = selectedButtonColor;
                        btn12m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN08";
                    }
                    else if (freqValue >= 28000000 && freqValue < 50000000)
                    {
                        btn10m.ForeColor = selectedButtonColor;
                        btn10m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN09";
                    }
                    else if (freqValue >= 50000000 && freqValue < 70000000)
                    {
                        btn6m.ForeColor = selectedButtonColor;
                        btn6m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN10";
                    }
                    else if (freqValue >= 70000000 && freqValue < 144000000)
                    {
                        btn4m.ForeColor = selectedButtonColor;
                        btn4m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN11";
                    }
                    else if (freqValue >= 144000000 && freqValue <= 420000000)
                    {
                        btn2m.ForeColor = selectedButtonColor;
                        btn2m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN12";

                        if (icomModel == "IC-7100")
                        {
                            label23.Text = "10";
                            label24.Text = "25";
                            label31.Text = "50";
                            label36.Text = "75";
                            label41.Text = "10";
                            label42.Text = "25";
                            label43.Text = "50";
                            label44.Text = "75";
                        }
                        else  if (icomModel == "IC-9700" && satelliteModeActive == false)
                        {
                            label23.Text = "10";
                            label24.Text = "50";
                            label31.Text = "100";
                            label36.Text = "150";
                            label41.Text = "10";
                            label42.Text = "50";
                            label43.Text = "100";
                            label44.Text = "150";
                        }
                        else if (icomModel == "IC-705")
                        {
                            label23.Text = "1";
                            label24.Text = "5";
                            label31.Text = "10";
                            label36.Text = "15";
                            label41.Text = "1";
                            label42.Text = "5";
                            label43.Text = "10";
                            label44.Text = "15";
                        }
                    }
                    else if (freqValue >= 420000000 && freqValue < 1240000000)
                    {
                        btn70cm.ForeColor = selectedButtonColor;
                        btn70cm.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN13";

                        if (icomModel == "IC-7100")
                        {
                            label23.Text = "10";
                            label24.Text = "20";
                            label31.Text = "35";
                            label36.Text = "50";
                            label41.Text = "10";
                            label42.Text = "20";
                            label43.Text = "35";
                            label44.Text = "50";
                        }
                        else if (icomModel == "IC-9700" && satelliteModeActive == false)
                        {
                            label23.Text = "8";
                            label24.Text = "38";
                            label31.Text = "75";
                            label36.Text = "115";
                            label41.Text = "8";
                            label42.Text = "38";
                            label43.Text = "75";
                            label44.Text = "115";
                        }
                        else if (icomModel == "IC-705")
                        {
                            label23.Text = "1";
                            label24.Text = "5";
                            label31.Text = "10";
                            label36.Text = "15";
                            label41.Text = "1";
                            label42.Text = "5";
                            label43.Text = "10";
                            label44.Text = "15";
                        }
                    }
                    else if (freqValue >= 1240000000 && freqValue <= 1300000000)
                    {
                        xvtBTN.ForeColor = selectedButtonColor;
                        xvtBTN.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN14";

                        if (icomModel == "IC-9700" && satelliteModeActive == false)
                        {
                            label23.Text = "1";
                            label24.Text = "5";
                            label31.Text = "10";
                            label36.Text = "15";
                            label41.Text = "1";
                            label42.Text = "5";
                            label43.Text = "10";
                            label44.Text = "15";
                        }
                    }
                }
                // The offset only changes what is shown and what is stored in vfoAFrequencyText.
                // Band selection, tracking and previousVfoA above all used the unshifted value.
                // For example, 28100000 with an offset of 116000000 displays 144100000.
                if (transverterActive == true)
                {
                    double num = Convert.ToDouble(value) + transverterOffset;
                    value = Convert.ToString(num);
                }
                vfoAFrequencyText = value;
                // Inserts a dot every three digits from the right and pads short values with a
                // leading 0. For example, 14074000 becomes 14.074.000, 12345 becomes 0.012.345 and
                // 1296000000 becomes 1.296.000.000. Lengths outside 5 to 12 are shown unchanged.
                switch (value.Length)
                {
                    case 5:
                        value = "0.0" + value.Substring(0, 2) + "." + value.Substring(2, 3);
                        break;
                    case 6:
                        value = "0." + value.Substring(0, 3) + "." + value.Substring(3, 3);
                        break;
                    case 7:
                        value = value.Substring(0, 1) + "." + value.Substring(1, 3) + "." + value.Substring(4, 3);
                        break;
                    case 8:
                        value = value.Substring(0, 2) + "." + value.Substring(2, 3) + "." + value.Substring(5, 3);
                        break;
                    case 9:
                        value = value.Substring(0, 3) + "." + value.Substring(3, 3) + "." + value.Substring(6, 3);
                        break;
                    case 10:
                        value = value.Substring(0, 1) + "." + value.Substring(1, 3) + "." + value.Substring(4, 3) + "." + value.Substring(7, 3);
                        break;
                    case 11:
                        value = value.Substring(0, 2) + "." + value.Substring(2, 3) + "." + value.Substring(5, 3) + "." + value.Substring(8, 3);
                        break;
                    case 12:
                        value = value.Substring(0, 3) + "." + value.Substring(3, 3) + "." + value.Substring(6, 3) + "." + value.Substring(9, 3);
                        break;
                }
                vfoATextBox.Text = value;
                // The caret is restored, with one character selected, only while the box has
                // focus, so a poll arriving during typing keeps the edit position.
                if (vfoATextBox.Focused == true)
                {
                    vfoATextBox.SelectionStart = start;
                    vfoATextBox.SelectionLength = 1;
                }
            }
        }

        /// <summary>
        /// Handles a VFO B frequency in hertz. Unlike UpdateVFOA, it runs even when polling is
        /// stopped and never sends anything to the radio. It only updates the form, bnSubBand and
        /// vfoBFrequencyText.
        /// </summary>
        public void UpdateVFOB(String value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVFOB), new object[] { value });
                return;
            }
            // The caret is saved before the text is replaced, for the same reason as in
            // UpdateVFOA.
            int start = vfoBTextBox.SelectionStart;

            // Uses the same band table as VFO A but writes bnSubBand, and it makes no per-model
            // label changes apart from the satellite case below.
            if (activeVFO == "B")
            {
                clearBandButtons();
                double freqValue = Convert.ToDouble(value);
                if (freqValue < 3500000)
                {
                    btn160m.ForeColor = selectedButtonColor;
                    btn160m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN00";
                }
                else if (freqValue >= 3500000 && freqValue < 5260000)
                {
                    btn80m.ForeColor = selectedButtonColor;
                    btn80m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN01";
                }
                else if (freqValue >= 5260000 && freqValue < 7000000)
                {
                    btn60m.ForeColor = selectedButtonColor;
                    btn60m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN02";
                }
                else if (freqValue >= 7000000 && freqValue < 9999999)
                {
                    btn40m.ForeColor = selectedButtonColor;
                    btn40m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN03";
                }
                else if (freqValue >= 10000000 && freqValue < 14000000)
                {
                    btn30m.ForeColor = selectedButtonColor;
                    btn30m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN04";
                }
                else if (freqValue >= 14000000 && freqValue < 18068000)
                {
                    btn20m.ForeColor = selectedButtonColor;
                    btn20m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN05";
                }
                else if (freqValue >= 18068000 && freqValue < 21000000)
                {
                    btn17m.ForeColor = selectedButtonColor;
                    btn17m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN06";
                }
                else if (freqValue >= 21000000 && freqValue < 24890000)
                {
                    btn15m.ForeColor = selectedButtonColor;
                    btn15m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN07";
                }
                else if (freqValue >= 24890000 && freqValue < 28000000)
                {
                    btn12m.ForeColor = selectedButtonColor;
                    btn12m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN08";
                }
                else if (freqValue >= 28000000 && freqValue < 50000000)
                {
                    btn10m.ForeColor = selectedButtonColor;
                    btn10m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN09";
                }
                else if (freqValue >= 50000000 && freqValue < 70000000)
                {
                    btn6m.ForeColor = selectedButtonColor;
                    btn6m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN10";
                }
                else if (freqValue >= 70000000 && freqValue <= 144000000)
                {
                    btn4m.ForeColor = selectedButtonColor;
                    btn4m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN11";
                }
                else if (freqValue >= 144000000 && freqValue <= 420000000)
                {
                    btn2m.ForeColor = selectedButtonColor;
                    btn2m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN12";
                }
                else if (freqValue >= 420000000 && freqValue < 1240000000)
                {
                    btn70cm.ForeColor = selectedButtonColor;
                    btn70cm.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN13";
                }
                else if (freqValue >= 1240000000 && freqValue <= 1300000000)
                {
                    xvtBTN.ForeColor = selectedButtonColor;
                    xvtBTN.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN14";
                }
            }

            // In IC-9700 satellite mode the labels follow B whichever VFO is active. This covers
            // the branches UpdateVFOA skips in that mode.
            if (satelliteModeActive == true && icomModel == "IC-9700")
            {
                double num = Convert.ToDouble(value);
                if (num >= 144000000 && num <= 420000000)
                {
                    label23.Text = "10";
                    label24.Text = "50";
                    label31.Text = "100";
                    label36.Text = "150";
                    label41.Text = "10";
                    label42.Text = "50";
                    label43.Text = "100";
                    label44.Text = "150";
                }
                else if (num >= 420000000 && num < 1240000000)
                {
                    label23.Text = "8";
                    label24.Text = "38";
                    label31.Text = "75";
                    label36.Text = "115";
                    label41.Text = "8";
                    label42.Text = "38";
                    label43.Text = "75";
                    label44.Text = "115";
                }
                else if (num >= 1240000000 && num <= 1300000000)
                {
                    label23.Text = "1";
                    label24.Text = "5";
                    label31.Text = "10";
                    label36.Text = "15";
                    label41.Text = "1";
                    label42.Text = "5";
                    label43.Text = "10";
                    label44.Text = "15";
                }
            }
            // B gets the transverter offset only with split ON and outside satellite mode.
            // Otherwise vfoBFrequencyText holds the value as reported.
            if (transverterActive == true && splitStatus == "ON" && satelliteModeActive == false)
            {
                double num = Convert.ToDouble(value) + transverterOffset;
                value = Convert.ToString(num);
            }
            vfoBFrequencyText = value;
            // Uses the same three-digit grouping as VFO A; lengths outside 5 to 12 pass through
            // unchanged.
            switch (value.Length)
            {
                case 5:
                    value = "0.0" + value.Substring(0, 2) + "." + value.Substring(2, 3);
                    break;
                case 6:
                    value = "0." + value.Substring(0, 3) + "." + value.Substring(3, 3);
                    break;
                case 7:
                    value = value.Substring(0, 1) + "." + value.Substring(1, 3) + "." + value.Substring(4, 3);
                    break;
                case 8:
                    value = value.Substring(0, 2) + "." + value.Substring(2, 3) + "." + value.Substring(5, 3);
                    break;
                case 9:
                    value = value.Substring(0, 3) + "." + value.Substring(3, 3) + "." + value.Substring(6, 3);
                    break;
                case 10:
                    value = value.Substring(0, 1) + "." + value.Substring(1, 3) + "." + value.Substring(4, 3) + "." + value.Substring(7, 3);
                    break;
                case 11:
                    value = value.Substring(0, 2) + "." + value.Substring(2, 3) + "." + value.Substring(5, 3) + "." + value.Substring(8, 3);
                    break;
                case 12:
                    value = value.Substring(0, 3) + "." + value.Substring(3, 3) + "." + value.Substring(6, 3) + "." + value.Substring(9, 3);
                    break;
            }
            vfoBTextBox.Text = value;
            if (vfoBTextBox.Focused == true)
            {
                vfoBTextBox.SelectionStart = start;
                vfoBTextBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Expects at least five digits: the first two and the next three become the text. For
        /// example, 01500 shows as 01.500 and sets incTuningCS to 1500. A shorter string makes
        /// Substring throw before anything is updated.
        /// </summary>
        private void UpdateITFrequency(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateITFrequency), new object[] { result });
                return;
            }

            incrementalTuningTB.Text = result.Substring(0, 2) + "." + result.Substring(2, 3);
            // itFrequency caches the same dotted text that the box shows, not the numeric value.
            itFrequency = result.Substring(0, 2) + "." + result.Substring(2, 3);
            incTuningCS.Value = Convert.ToInt32(result);
        }

        private void UpdateAPFPosition(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFPosition), new object[] { result });
                return;
            }

            // Results for the IC-7600 and IC-7700 are ignored here, leaving apfPositionCS and
            // apfPosition as they were. UpdateAPFStatus and UpdateTwinPeak also skip that control
            // for the same two models.
            if (icomModel != "IC-7600" && icomModel != "IC-7700")
            {
                apfPositionCS.Value = Convert.ToInt32(result);
                apfPosition = Convert.ToInt32(result);
            }
        }

        private void UpdateAPFLevel(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFLevel), new object[] { result });
                return;
            }

            // The control and apfLevel get the same parsed integer, so a non-numeric result throws
            // before either one changes.
            apfLevelCS.Value = Convert.ToInt32(result);
            apfLevel = Convert.ToInt32(result);
        }

        private void UpdateAPFType(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFType), new object[] { result });
                return;
            }

            // Any value other than SHARP is shown and stored as SOFT, so the two checkboxes always
            // end up opposite each other.
            if (result == "SHARP")
            {
                apfSharpCB.Checked = true;
                apfSoftCB.Checked = false;
                apfType = "SHARP";
            }
            else
            {
                apfSharpCB.Checked = false;
                apfSoftCB.Checked = true;
                apfType = "SOFT";
            }
        }

        /// <summary>
        /// Puts the shared panel back into APF form, re-enabling and showing what UpdateTwinPeak
        /// disables and hides, before it reads the result.
        /// </summary>
        private void UpdateAPFStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFStatus), new object[] { result });
                return;
            }

            apf_tpb_LBL.Text = "APF";

            if (icomModel != "IC-7600" && icomModel != "IC-7700")
            {
                apfPositionCS.Enabled = true;
            }
            apfLevelCS.Enabled = true;
            apfSharpCB.Enabled = true;
            apfSoftCB.Enabled = true;
            apfSharpCB.Visible = true;
            apfSoftCB.Visible = true;

            // Only OFF, WIDE, MID and NAR are recognised. Any other result still re-enables the
            // controls above but leaves the checkbox and apfStatus unchanged.
            if (result == "OFF")
            {
                apfStatusCB.Checked = false;
                apfStatusCB.Text = "OFF";
                apfStatus = "OFF";
            }
            else if (result == "WIDE")
            {
                apfStatusCB.Checked = true;
                apfStatusCB.Text = "WIDE";
                apfStatus = "WIDE";
            }
            else if (result == "MID")
            {
                apfStatusCB.Checked = true;
                apfStatusCB.Text = "MID";
                apfStatus = "MID";
            }
            else if (result == "NAR")
            {
                apfStatusCB.Checked = true;
                apfStatusCB.Text = "NAR";
                apfStatus = "NAR";
            }
        }

        /// <summary>
        /// Reuses apfStatusCB and apf_tpb_LBL for the twin peak state, so whichever of this method
        /// and UpdateAPFStatus runs last decides how the panel looks.
        /// </summary>
        private void UpdateTwinPeak(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTwinPeak), new object[] { result });
                return;
            }

            // The raw result is kept here even though the checkbox below treats anything but ON as
            // OFF.
            twinPeakStatus = result;

            if (icomModel != "IC-7600" && icomModel != "IC-7700")
            {
                apfPositionCS.Enabled = false;
            }
            apfLevelCS.Enabled = false;
            apfSharpCB.Enabled = false;
            apfSoftCB.Enabled = false;
            apfSharpCB.Visible = false;
            apfSoftCB.Visible = false;
            apf_tpb_LBL.Text = "TPF";

            if (result == "ON")
            {
                apfStatusCB.Checked = true;
                apfStatusCB.Text = "ON";
            }
            else
            {
                apfStatusCB.Checked = false;
                apfStatusCB.Text = "OFF";
            }
        }

        private void UpdateTQSLStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTQSLStatus), new object[] { result });
                return;
            }

            // Acts only in FM mode. In other modes the result is dropped and tqslStatus is not
            // changed.
            if (mode == "FM")
            {
                if (result == "ON")
                {
                    fmToneBTN.Text = "TSQL";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                    tqslStatus = "ON";
                }
                else
                {
                    // An OFF clears the button only when it currently reads TSQL, so it does not
                    // overwrite a Tone or DTCS state shown by the other handlers.
                    if (fmToneBTN.Text == "TSQL")
                    {
                        fmToneBTN.Text = "Tone";
                        fmToneBTN.ForeColor = unselectedButtonColor;
                        fmToneBTN.FlatStyle = FlatStyle.Popup;
                        tqslStatus = "OFF";
                    }
                }
            }
        }

        /// <summary>
        /// Shares fmToneBTN with the tone and TSQL handlers and sets tqslStatus to OFF in both
        /// branches. Its OFF branch resets the button to an unselected Tone whatever the button
        /// shows, so when it runs after a tone ON update, that display is replaced.
        /// </summary>
        private void UpdateDTCSStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDTCSStatus), new object[] { result });
                return;
            }

            if (mode == "FM")
            {
                if (result == "ON")
                {
                    fmToneBTN.Text = "DTCS";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                    tqslStatus = "OFF";
                }
                else
                {
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                    tqslStatus = "OFF";
                }
            }
        }

        /// <summary>
        /// Outside satellite mode, it reflects the duplex result on trackBTN in FM and DV only. In
        /// satellite mode the result is ignored and the button shows the tracking direction.
        /// </summary>
        private void UpdateDuplexStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDuplexStatus), new object[] { result });
                return;
            }
            if (satelliteModeActive == false)
            {
                if ((mode == "FM" && satelliteModeActive == false)|| (mode == "DV" && satelliteModeActive == false))
                {
                    if (result == "DUP+")
                    {
                        trackBTN.Text = "DUP+";
                        trackBTN.ForeColor = selectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Standard;
                        // Clearing trackingActive stops UpdateVFOA from moving VFO B while a
                        // duplex shift is reported.
                        trackingActive = false;
                    }
                    else
                    {
                        if (result == "DUP-")
                        {
                            trackBTN.Text = "DUP-";
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = FlatStyle.Standard;
                            trackingActive = false;
                        }
                        else
                        {
                            // When neither DUP+ nor DUP- is reported, the button is reset only if
                            // tracking is off, so an active tracking display is left alone.
                            if (trackingActive == false)
                            {
                                trackBTN.Text = "Tr-Du";
                                trackBTN.ForeColor = unselectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Popup;
                            }
                        }
                    }
                }
            }
            else
            {
                // Any trackMode other than NEG reads Track+, matching the POS versus other split
                // used in UpdateVFOA.
                if (trackMode == "NEG")
                {
                    trackBTN.Text = "Track-";

                }
                else
                {
                    trackBTN.Text = "Track+";
                }
                
            }
        }

        private void UpdateAFC(String status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAFC), new object[] { status });
                return;
            }

            // Any status other than ON is shown as off. No field keeps the AFC state, only the
            // button style.
            if (status == "ON")
            {
                afcBTN.ForeColor = selectedButtonColor;
                afcBTN.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                afcBTN.ForeColor = unselectedButtonColor;
                afcBTN.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Follows the same pattern as UpdateTQSLStatus: it acts in FM only, and an off result
        /// clears the button only when it reads Tone, leaving a TSQL or DTCS display in place.
        /// </summary>
        private void UpdateRepeaterToneStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRepeaterToneStatus), new object[] { result });
                return;
            }

            if (mode == "FM")
            {
                if (result == "ON")
                {
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                    repeaterToneStatus = "ON";
                }
                else
                {
                    if (fmToneBTN.Text == "Tone")
                    {
                        fmToneBTN.Text = "Tone";
                        fmToneBTN.ForeColor = unselectedButtonColor;
                        fmToneBTN.FlatStyle = FlatStyle.Popup;
                        repeaterToneStatus = "OFF";
                    }
                }
            }
        }

        private void UpdateXITStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateXITStatus), new object[] { result });
                return;
            }
            
            // Only the exact value OFF counts as off; any other result turns the XIT indicator on
            // and stores ON.
            if (result == "OFF")
            {
                xitBTN.ForeColor = unselectedButtonColor;
                xitBTN.FlatStyle = FlatStyle.Popup;
                xitStatus = "OFF";
            }
            else
            {
                xitBTN.ForeColor = selectedButtonColor;
                xitBTN.FlatStyle = FlatStyle.Standard;
                xitStatus = "ON";
            }
        }

        private void UpdateRITStatus(String result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRITStatus), new object[] { result });
                return;
            }
            
            // Same rule as XIT: anything but OFF marks RIT on and sets ritStatus to ON.
            if (result == "OFF")
            {
                ritBTN.ForeColor = unselectedButtonColor;
                ritBTN.FlatStyle = FlatStyle.Popup;
                ritStatus = "OFF";
            }
            else
            {
                ritBTN.ForeColor = selectedButtonColor;
                ritBTN.FlatStyle = FlatStyle.Standard;
                ritStatus = "ON";
            }
        }
    }
}
