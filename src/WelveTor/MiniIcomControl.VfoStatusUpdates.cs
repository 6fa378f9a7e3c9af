/*
 * Mirrors radio status values, which arrive as strings, into this form's controls and into
 * matching string and number fields. Every handler first re-invokes itself on the UI thread when
 * called from another thread, then updates buttons, sliders, check boxes and text boxes. The two
 * VFO handlers take a frequency in Hz. They highlight the band button that covers it, record a
 * band code in bnBand or bnSubBand, and set eight labels to number sets chosen by model and band.
 * They add a transverter offset when one is active, then show the frequency with dot-separated
 * digit groups while keeping the text box cursor in place. UpdateVFOA also moves VFO B along with
 * VFO A when tracking is on, measuring each step from previousVfoA. The other handlers share
 * controls such as fmToneBTN, apfStatusCB and trackBTN, so which state is shown depends on which
 * handler ran last and on what the control already shows.
 */
using ColorSlider;
using Mitov.AudioLab;
using Mitov.BasicLab;
using Mitov.InstrumentLab;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Data.SqlClient;
using System.IO.Ports;
using System.Net.Mail;
using System.Windows.Forms;
using WelveTor;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        /// <summary>
        /// Takes the VFO A frequency as a string of whole Hz, keeps VFO B in step when tracking is
        /// on, updates the band indication and labels when A is the active VFO, and then shows the
        /// formatted frequency in vfoATextBox.
        /// </summary>
        public void UpdateVFOA(string value)
        {
            // When continuePolling is false the whole update is skipped, previousVfoA included, so
            // the next tracking step is measured from the last value that was handled.
            if (continuePolling == true)
            {
                // Invoke re-runs this method on the UI thread with the same value. The return
                // stops the background-thread call from touching controls a second time.
                if (InvokeRequired)
                {
                    this.Invoke(new Action<string>(UpdateVFOA), new object[] { value });
                    return;
                }

                // Outside satellite mode the back end receives the new and old A values, the
                // current B value and trackMode. The local B value is then shifted by the same
                // delta and always in the same direction; for example, A moving from 14,200,000 to
                // 14,201,000 turns a B of 14,250,000 into 14,251,000.
                if (satelliteModeActive == false)
                {
                    // Tracking only acts when the frequency string differs from the last one, so
                    // repeated polls of an unchanged frequency send nothing to the radio.
                    if (trackingActive == true && value != previousVfoA)
                    {
                        try
                        {
                            IcomBackEnd.SetVFOATracking(value, vfoBFrequency, previousVfoA, trackMode);
                            // If Convert.ToInt32 meets a value above 2,147,483,647 Hz, or the back
                            // end call throws, the exception is swallowed and vfoBFrequency keeps
                            // its old value.
                            vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(value) - Convert.ToInt32(previousVfoA)));
                        }
                        catch (Exception)
                        {

                        }
                    }
                }
                else
                {
                    // In satellite mode the new A value is written directly. B is then moved by
                    // the same delta for trackMode "POS" and by the opposite delta for any other
                    // mode, so A rising by 1,000 Hz turns a B of 435,300,000 into 435,299,000.
                    if (trackingActive == true && value != previousVfoA)
                    {
                        try
                        {
                            IcomBackEnd.SetBasicVFOAFrequency(value);
                            if (trackMode == "POS")
                            {
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(value) - Convert.ToInt32(previousVfoA)));
                            }
                            else
                            {
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) - (Convert.ToInt32(value) - Convert.ToInt32(previousVfoA)));
                            }
                            // B's new value is written through the same SetBasicVFOAFrequency
                            // call, placed between the switch to the sub band and the switch back
                            // to the main band. The order of these three calls is therefore part
                            // of how B gets its frequency.
                            IcomBackEnd.Set_Sub_Band();
                            IcomBackEnd.SetBasicVFOAFrequency(vfoBFrequency);
                            IcomBackEnd.Set_Main_Band();
                        }
                        catch (Exception)
                        {

                        }
                    }

                }
                // Stored whether or not tracking ran or succeeded, so the next tracking step is
                // measured from this reading.
                previousVfoA = value;

                // Saved before the text box is rewritten, because assigning Text resets the caret;
                // the position is restored at the end if the box has focus.
                int cursorPosition = vfoATextBox.SelectionStart;

                // The band buttons show the active VFO only, so A's frequency drives them only
                // while A is active. clearBandButtons runs first so that at most one button stays
                // highlighted.
                if (activeVFO == "A")
                {

                    clearBandButtons();

                    double freq = Convert.ToDouble(value);

                    // Below 144 MHz only the IC-7100 and IC-705 get label sets; for other models
                    // these labels keep whatever was last written.
                    if (icomModel == "IC-7100" & freq < 144000000)
                    {
                        label87.Text = "10";
                        label86.Text = "50";
                        label45.Text = "100";
                        label38.Text = "150";
                        label41.Text = "10";
                        label42.Text = "50";
                        label43.Text = "100";
                        label44.Text = "150";
                    }
                    if (icomModel == "IC-705" & freq < 144000000)
                    {
                        label87.Text = "1";
                        label86.Text = "5";
                        label45.Text = "10";
                        label38.Text = "15";
                        label41.Text = "1";
                        label42.Text = "5";
                        label43.Text = "10";
                        label44.Text = "15";
                    }
                    // The band ranges are checked in ascending order. For example, 7,074,000 Hz
                    // selects btn40m and "BN03". Above 1,300,000,000 Hz no branch matches, so no
                    // button is highlighted and bnBand keeps its previous code.
                    if (freq < 3500000)
                    {


                        btn160m.ForeColor = selectedButtonColor;
                        btn160m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN00";

                    }
                    else if (freq >= 3500000 & freq < 5260000)
                    {


                        btn80m.ForeColor = selectedButtonColor;
                        btn80m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN01";
                    }
                    else if (freq >= 5260000 & freq < 7000000)
                    {

                        btn60m.ForeColor = selectedButtonColor;
                        btn60m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN02";
                    }
                    else if (freq >= 7000000 & freq < 9999999)
                    {

                        btn40m.ForeColor = selectedButtonColor;
                        btn40m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN03";
                    }
                    else if (freq >= 10000000 & freq < 14000000)
                    {

                        btn30m.ForeColor = selectedButtonColor;
                        btn30m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN04";
                    }
                    else if (freq >= 14000000 & freq < 18068000)
                    {

                        btn20m.ForeColor = selectedButtonColor;
                        btn20m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN05";
                    }
                    else if (freq >= 18068000 & freq < 21000000)
                    {

                        btn17m.ForeColor = selectedButtonColor;
                        btn17m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN06";
                    }
                    else if (freq >= 21000000 & freq < 24890000)
                    {

                        btn15m.ForeColor = selectedButtonColor;
                        btn15m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN07";
                    }
                    else if (freq >= 24890000 & freq < 28000000)
                    {

                        btn12m.ForeColor = selectedButtonColor;
                        btn12m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN08";
                    }
                    else if (freq >= 28000000 & freq < 50000000)
                    {

                        btn10m.ForeColor = selectedButtonColor;
                        btn10m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN09";
                    }
                    else if (freq >= 50000000 & freq < 70000000)
                    {
                        btn6m.ForeColor = selectedButtonColor;
                        btn6m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN10";
                    }
                    else if (freq >= 70000000 & freq < 144000000)
                    {
                        btn4m.ForeColor = selectedButtonColor;
                        btn4m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN11";
                    }
                    else if (freq >= 144000000 & freq <= 420000000)
                    {
                        btn2m.ForeColor = selectedButtonColor;
                        btn2m.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN12";
                        if (icomModel == "IC-7100")
                        {
                            label87.Text = "10";
                            label86.Text = "25";
                            label45.Text = "50";
                            label38.Text = "75";
                            label41.Text = "10";
                            label42.Text = "25";
                            label43.Text = "50";
                            label44.Text = "75";
                        }
                        else if (icomModel == "IC-9700" & satelliteModeActive == false)
                        {
                            label87.Text = "10";
                            label86.Text = "50";
                            label45.Text = "100";
                            label38.Text = "150";
                            label41.Text = "10";
                            label42.Text = "50";
                            label43.Text = "100";
                            label44.Text = "150";
                        }
                        else if (icomModel == "IC-705")
                        {
                            label87.Text = "1";
                            label86.Text = "5";
                            label45.Text = "10";
                            label38.Text = "15";
                            label41.Text = "1";
                            label42.Text = "5";
                            label43.Text = "10";
                            label44.Text = "15";
                        }
                    }
                    else if (freq >= 420000000 & freq < 1240000000)
                    {
                        btn70cm.ForeColor = selectedButtonColor;
                        btn70cm.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN13";
                        if (icomModel == "IC-7100")
                        {
                            label87.Text = "10";
                            label86.Text = "20";
                            label45.Text = "35";
                            label38.Text = "50";
                            label41.Text = "10";
                            label42.Text = "20";
                            label43.Text = "35";
                            label44.Text = "50";
                        }
                        else if (icomModel == "IC-9700" & satelliteModeActive == false)
                        {
                            label87.Text = "8";
                            label86.Text = "38";
                            label45.Text = "75";
                            label38.Text = "115";
                            label41.Text = "8";
                            label42.Text = "38";
                            label43.Text = "75";
                            label44.Text = "115";
                        }
                        else if (icomModel == "IC-705")
                        {
                            label87.Text = "1";
                            label86.Text = "5";
                            label45.Text = "10";
                            label38.Text = "15";
                            label41.Text = "1";
                            label42.Text = "5";
                            label43.Text = "10";
                            label44.Text = "15";
                        }
                    }
                    else if (freq >= 1240000000 & freq <= 1300000000)
                    {
                        xvtBTN.ForeColor = selectedButtonColor;
                        xvtBTN.FlatStyle = FlatStyle.Standard;
                        bnBand = "BN14";
                        if (icomModel == "IC-9700" & satelliteModeActive == false)
                        {
                            label87.Text = "1";
                            label86.Text = "5";
                            label45.Text = "10";
                            label38.Text = "15";
                            label41.Text = "1";
                            label42.Text = "5";
                            label43.Text = "10";
                            label44.Text = "15";
                        }
                    }
                }

                // The offset is added after band selection, so the buttons reflect the frequency
                // the radio reported while the display and vfoAFrequencyText show the shifted
                // value; for example, 28,125,000 plus an offset of 116,000,000 shows 144,125,000.
                if (transverterActive == true)
                {
                    double trans = Convert.ToDouble(value) + transverterOffset;
                    value = Convert.ToString(trans);
                }

                // vfoAFrequencyText keeps the plain Hz digits (offset included) because the switch
                // below replaces value with the dotted display form.
                vfoAFrequencyText = value; // store in variable because value gets messed with below

                switch (value.Length) // value is a string in Hz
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

                // The caret is restored only while the user is in the box, and SelectionLength 1
                // highlights the single digit at that position. This way a poll that arrives
                // during editing does not move the user's place.
                if (vfoATextBox.Focused)
                {
                    vfoATextBox.SelectionStart = cursorPosition;
                    vfoATextBox.SelectionLength = 1;
                }
            }
        }

        /// <summary>
        /// The VFO B counterpart of UpdateVFOA. It has no continuePolling gate and no tracking
        /// logic, and it writes the band code to bnSubBand instead of bnBand.
        /// </summary>
        public void UpdateVFOB(string value)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVFOB), new object[] { value });
                return;
            }

            int cursorPosition = vfoBTextBox.SelectionStart;

            // The band buttons follow B only while B is the active VFO. The same ranges as for A
            // are used, and none of the per-model label sets are applied here.
            if (activeVFO == "B")
            {
                clearBandButtons();

                double freq = Convert.ToDouble(value);

                if (freq < 3500000)
                {


                    btn160m.ForeColor = selectedButtonColor;
                    btn160m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN00";

                }
                else if (freq >= 3500000 & freq < 5260000)
                {


                    btn80m.ForeColor = selectedButtonColor;
                    btn80m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN01";
                }
                else if (freq >= 5260000 & freq < 7000000)
                {

                    btn60m.ForeColor = selectedButtonColor;
                    btn60m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN02";
                }
                else if (freq >= 7000000 & freq < 9999999)
                {

                    btn40m.ForeColor = selectedButtonColor;
                    btn40m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN03";
                }
                else if (freq >= 10000000 & freq < 14000000)
                {

                    btn30m.ForeColor = selectedButtonColor;
                    btn30m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN04";
                }
                else if (freq >= 14000000 & freq < 18068000)
                {

                    btn20m.ForeColor = selectedButtonColor;
                    btn20m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN05";
                }
                else if (freq >= 18068000 & freq < 21000000)
                {

                    btn17m.ForeColor = selectedButtonColor;
                    btn17m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN06";
                }
                else if (freq >= 21000000 & freq < 24890000)
                {

                    btn15m.ForeColor = selectedButtonColor;
                    btn15m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN07";
                }
                else if (freq >= 24890000 & freq < 28000000)
                {

                    btn12m.ForeColor = selectedButtonColor;
                    btn12m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN08";
                }
                else if (freq >= 28000000 & freq < 50000000)
                {

                    btn10m.ForeColor = selectedButtonColor;
                    btn10m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN09";
                }
                else if (freq >= 50000000 & freq < 70000000)
                {
                    btn6m.ForeColor = selectedButtonColor;
                    btn6m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN10";
                }
                else if (freq >= 70000000 & freq < 144000000)
                {
                    btn4m.ForeColor = selectedButtonColor;
                    btn4m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN11";
                }
                else if (freq >= 144000000 & freq <= 420000000)
                {
                    btn2m.ForeColor = selectedButtonColor;
                    btn2m.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN12";
                }
                else if (freq >= 420000000 & freq < 1240000000)
                {
                    btn70cm.ForeColor = selectedButtonColor;
                    btn70cm.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN13";
                }
                else if (freq >= 1240000000 & freq <= 1300000000)
                {
                    xvtBTN.ForeColor = selectedButtonColor;
                    xvtBTN.FlatStyle = FlatStyle.Standard;
                    bnSubBand = "BN14";
                }

            }
            // In satellite mode on the IC-9700 the labels follow VFO B's band whatever VFO is
            // active. This is why UpdateVFOA skips the IC-9700 label sets in satellite mode.
            if (satelliteModeActive == true && icomModel == "IC-9700")
            {
                double freq = Convert.ToDouble(value);
                if (freq >= 144000000 & freq <= 420000000)
                {
                    label87.Text = "10";
                    label86.Text = "50";
                    label45.Text = "100";
                    label38.Text = "150";
                    label41.Text = "10";
                    label42.Text = "50";
                    label43.Text = "100";
                    label44.Text = "150";
                }
                else if (freq >= 420000000 & freq < 1240000000)
                {
                    label87.Text = "8";
                    label86.Text = "38";
                    label45.Text = "75";
                    label38.Text = "115";
                    label41.Text = "8";
                    label42.Text = "38";
                    label43.Text = "75";
                    label44.Text = "115";
                }
                else if (freq >= 1240000000 & freq <= 1300000000)
                {
                    label87.Text = "1";
                    label86.Text = "5";
                    label45.Text = "10";
                    label38.Text = "15";
                    label41.Text = "1";
                    label42.Text = "5";
                    label43.Text = "10";
                    label44.Text = "15";
                }
            }



            // The transverter offset is added to B only when split is "ON" and satellite mode is
            // off. Otherwise B is shown exactly as reported.
            if (transverterActive == true && splitStatus == "ON" && satelliteModeActive == false)
            {
                double trans = Convert.ToDouble(value) + transverterOffset;
                value = Convert.ToString(trans);
            }

            // Keeps the unformatted Hz digits, offset included, before value is turned into the
            // dotted display form.
            vfoBFrequencyText = value; // store in variable because value gets messed with below

            // Uses the same digit grouping as for VFO A; for example, "145800000" becomes
            // "145.800.000".
            switch (value.Length) // value is a string in Hz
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
            // The caret is restored as for VFO A, so a poll that arrives during editing keeps the
            // highlighted digit in place.
            if (vfoBTextBox.Focused)
            {
                vfoBTextBox.SelectionStart = cursorPosition;
                vfoBTextBox.SelectionLength = 1;
            }


        }
        /// <summary>
        /// Expects at least five digits. The first two and the next three are joined with a dot for
        /// the text box and itFrequency, and the slider gets the whole string as an integer; for
        /// example, "01250" shows "01.250" and sets the slider to 1250. A shorter string makes
        /// Substring throw.
        /// </summary>
        private void UpdateITFrequency(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateITFrequency), new object[] { result });
                return;
            }
            incrementalTuningTB.Text = result.Substring(0, 2) + "." + result.Substring(2, 3);
            itFrequency = result.Substring(0, 2) + "." + result.Substring(2, 3);
            incTuningCS.Value = Convert.ToInt32(result);

        }

        /// <summary>
        /// For the IC-7600 and IC-7700 the reported position is ignored, and neither the slider nor
        /// apfPosition changes.
        /// </summary>
        private void UpdateAPFPosition(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFPosition), new object[] { result });
                return;
            }
            if (icomModel != "IC-7600" & icomModel != "IC-7700")
            {
                apfPositionCS.Value = Convert.ToInt32(result);
                apfPosition = Convert.ToInt32(result);
            }

        }
        /// <summary>
        /// The slider and apfLevel get the same integer, parsed from the reported string.
        /// </summary>
        private void UpdateAPFLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFLevel), new object[] { result });
                return;
            }
            apfLevelCS.Value = Convert.ToInt32(result);
            apfLevel = Convert.ToInt32(result);
        }

        /// <summary>
        /// Only "SHARP" selects the sharp option. Any other string, empty included, is shown and
        /// stored as "SOFT", and the two check boxes are always set to opposite states.
        /// </summary>
        private void UpdateAPFType(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFType), new object[] { result });
                return;
            }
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
        /// Undoes what UpdateTwinPeak does to the shared controls: the label goes back to "APF" and
        /// the level, type and (where the model has it) position controls are enabled and shown
        /// again. A result other than OFF, WIDE, MID or NAR still re-enables them but leaves
        /// apfStatusCB and apfStatus as they were.
        /// </summary>
        private void UpdateAPFStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAPFStatus), new object[] { result });
                return;
            }

            apf_tpb_LBL.Text = "APF";
            if (icomModel != "IC-7600" & icomModel != "IC-7700")
            {
                apfPositionCS.Enabled = true;
            }
            apfLevelCS.Enabled = true;
            apfSharpCB.Enabled = true;
            apfSoftCB.Enabled = true;
            apfSharpCB.Visible = true;
            apfSoftCB.Visible = true;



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
        /// Shares apfStatusCB and apf_tpb_LBL with UpdateAPFStatus, so the label, the check box and
        /// the enabled controls show whichever of the two ran last. twinPeakStatus stores the raw
        /// string, and only "ON" is shown as checked.
        /// </summary>
        private void UpdateTwinPeak(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTwinPeak), new object[] { result });
                return;
            }
            twinPeakStatus = result;
            if (icomModel != "IC-7600" & icomModel != "IC-7700")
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
        /// <summary>
        /// Acts only in FM mode. An "ON" report marks the tone button "TSQL". Any other report
        /// resets the button only if it currently shows "TSQL", so a Tone or DTCS indication set by
        /// the other handlers is not cleared, and tqslStatus then stays unchanged.
        /// </summary>
        private void UpdateTQSLStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTQSLStatus), new object[] { result });
                return;
            }
            if (mode == "FM")
            {
                if (result == "ON")
                {
                    fmToneBTN.Text = "TSQL";
                    fmToneBTN.ForeColor = selectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Standard;
                    tqslStatus = "ON";

                }
                else if (fmToneBTN.Text == "TSQL")
                {
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                    tqslStatus = "OFF";
                }
            }
        }

        /// <summary>
        /// Acts only in FM mode. Unlike the TSQL and repeater-tone handlers, any report other than
        /// "ON" always resets the button to an unselected "Tone", whatever it showed before. Both
        /// branches set tqslStatus to "OFF".
        /// </summary>
        private void UpdateDTCSStatus(string result)
        {
            if (InvokeRequired)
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
        /// Outside satellite mode it acts only for FM or DV. "DUP+" or "DUP-" marks the track
        /// button and switches tracking off. Any other report resets the button to "Tr-Du" only
        /// while tracking is off, so an active tracking indication is not overwritten.
        /// </summary>
        private void UpdateDuplexStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDuplexStatus), new object[] { result });
                return;
            }
            if (satelliteModeActive == false)
            {
                if (mode == "FM" || mode == "DV")
                {
                    if (result == "DUP+")
                    {
                        trackBTN.Text = "DUP+";
                        trackBTN.ForeColor = selectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Standard;
                        trackingActive = false;
                    }
                    else if (result == "DUP-")
                    {
                        trackBTN.Text = "DUP-";
                        trackBTN.ForeColor = selectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Standard;
                        trackingActive = false;
                    }
                    else if (trackingActive == false)
                    {
                        trackBTN.Text = "Tr-Du";
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                }
            }
            else
            {
                // In satellite mode the reported duplex value is ignored. The button shows
                // "Track-" only for trackMode "NEG" and "Track+" for any other mode.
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

        /// <summary>
        /// Only "ON" highlights the AFC button; any other status, empty included, shows it as
        /// unselected.
        /// </summary>
        private void UpdateAFC(string status)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateAFC), new object[] { status });
                return;
            }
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
        /// Acts only in FM mode. An "OFF" report resets the button only when it already shows
        /// "Tone", so a TSQL or DTCS indication is left alone and repeaterToneStatus then keeps its
        /// old value.
        /// </summary>
        private void UpdateRepeaterToneStatus(string result)
        {
            if (InvokeRequired)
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
                else if (fmToneBTN.Text == "Tone")
                {
                    fmToneBTN.Text = "Tone";
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                    repeaterToneStatus = "OFF";
                }
            }
        }
        /// <summary>
        /// Only the exact string "OFF" clears XIT. Any other report, empty included, highlights the
        /// button and sets xitStatus to "ON".
        /// </summary>
        private void UpdateXITStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateXITStatus), new object[] { result });
                return;
            }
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

        /// <summary>
        /// Works like UpdateXITStatus: only "OFF" clears RIT, and every other string highlights the
        /// button and sets ritStatus to "ON".
        /// </summary>
        private void UpdateRITStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateRITStatus), new object[] { result });
                return;
            }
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
