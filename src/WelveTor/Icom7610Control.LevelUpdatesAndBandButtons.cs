/*
 * Keeps the radio control form in step with status reports from the radio and handles the HF band
 * buttons. Each Update method takes a report as text, moves itself onto the UI thread with Invoke
 * when needed, then sets a control and a cached field. The band buttons first read the target
 * band's frequency, either from the radio's band stack on the first press or from that band's
 * saved slot. They then call setBandFrequency to store VFO A's current frequency, mode, data mode
 * and filter under the band VFO A is on, and send the target settings through IcomBackEnd.
 * CheckRFPower separately lowers transmit power to the limit for the current band.
 */
using System;
using System.Windows.Forms;

namespace WelveTor
{
    #region ICOM Suites

    public partial class Icom7610Control : Form, ControlRadio
    {

        /// <summary>
        /// Caps transmit power at the limit for the band in bnBand. It only lowers power and never
        /// raises it: Set_RF_Power is sent only when rfPower is above the band's limit, and nothing
        /// is sent when it is equal or below. Example: on "BN05" with rfPower 80 and power20m 50,
        /// Set_RF_Power(50) is sent; with rfPower 40 nothing is sent.
        /// </summary>
        private void CheckRFPower()
        {
            // First check if the power limits have changed and load them
            if(Properties.Settings.Default.PowerLimitsChanged)
            {
                UpdatePowerLimits();
                Properties.Settings.Default.PowerLimitsChanged = false;
            }

            // Only the codes BN00 to BN11 are handled. Any other value, including null, matches no
            // case and leaves power where it is.
            switch (bnBand)
            {
                case "BN00": // 160m
                    if (rfPower > power160m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power160m));
                    }
                    break;

                case "BN01": // 80m
                    if (rfPower > power80m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power80m));
                    }
                    break;

                case "BN02": // 60m
                    if (rfPower > power60m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power60m));
                    }
                    break;

                case "BN03": // 40m
                    if (rfPower > power40m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power40m));
                    }
                    break;

                case "BN04": // 30m
                    if (rfPower > power30m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power30m));
                    }
                    break;

                case "BN05": // 20m
                    if (rfPower > power20m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power20m));
                    }
                    break;

                case "BN06": // 17m
                    if (rfPower > power17m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power17m));
                    }
                    break;

                case "BN07": // 15m
                    if (rfPower > power15m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power15m));
                    }
                    break;

                case "BN08": // 12m
                    if (rfPower > power12m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power12m));
                    }
                    break;

                case "BN09": // 10m
                    if (rfPower > power10m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power10m));
                    }
                    break;

                case "BN10": // 6m
                    if (rfPower > power6m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power6m));
                    }
                    break;

                case "BN11": // 4m
                    if (rfPower > power4m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power4m));
                    }
                    break;
            }
        }


        /// <summary>
        /// Called with the level as decimal text. When it is called off the UI thread, it re-enters
        /// itself through Invoke, which blocks the caller until the UI thread has run it, so the
        /// slider and compressionLevel are written only on the UI thread. Example: "35" sets both
        /// to 35. Convert.ToInt32 throws FormatException for non-numeric text and yields 0 for
        /// null.
        /// </summary>
        private void UpdateCompressionLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCompressionLevel), new object[] { result });
                return;
            }
            // The text is parsed twice, once for the slider and once for the cached field, so both
            // receive the same number.
            compressionLevelCS.Value = Convert.ToInt32(result);
            compressionLevel = Convert.ToInt32(result);
        }


        /// <summary>
        /// Same marshal, parse and store steps as the compression level, writing monitorLevelCS and
        /// monitorLevel. Example: "12" gives 12 in both.
        /// </summary>
        private void UpdateMonitorLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMonitorLevel), new object[] { result });
                return;
            }
            monitorLevelCS.Value = Convert.ToInt32(result);
            monitorLevel = Convert.ToInt32(result);
        }

        /// <summary>
        /// Only the exact, case-sensitive text "ON" shows the overload label. Any other text,
        /// including "on" or null, hides it and records "OFF", so overflowStatus only ever holds
        /// "ON" or "OFF".
        /// </summary>
        private void UpdateOverflowStatus(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateOverflowStatus), new object[] { result });
                return;
            }
            if (result == "ON")
            {
                overloadLBL.Visible = true;
                overflowStatus = "ON";
            }
            else
            {
                overloadLBL.Visible = false;
                overflowStatus = "OFF";
            }
        }

        /// <summary>
        /// One lock state drives both VFO lock labels together. As with overflow, only "ON" counts
        /// as locked and everything else is stored as "OFF".
        /// </summary>
        private void UpdateDialLock(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDialLock), new object[] { result });
                return;
            }
            if (result == "ON")
            {
                vfoALockLBL.Visible = true;
                vfoBLockLBL.Visible = true;
                dialLock = "ON";
            }
            else
            {
                vfoALockLBL.Visible = false;
                vfoBLockLBL.Visible = false;
                dialLock = "OFF";
            }
        }
        /// <summary>
        /// Four values are recognised: "OFF", "1", "2" and "3". Any other text changes neither the
        /// button nor preAmpStatus, so the previous display and value stay.
        /// </summary>
        private void UpdatePreamp(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePreamp), new object[] { result });
                return;
            }
            if (result == "OFF")
            {
                // The off look is the unselected colour with Popup style, and the on look is the
                // selected colour with Standard style. The other toggle buttons in this file use
                // the same pairing.
                preampBTN.Text = "Pre";
                preampBTN.ForeColor = unselectedButtonColor;
                preampBTN.FlatStyle = FlatStyle.Popup;
                preAmpStatus = "OFF";
            }
            else if (result == "1")
            {
                preampBTN.Text = "Pre1";
                preampBTN.ForeColor = selectedButtonColor;
                preampBTN.FlatStyle = FlatStyle.Standard;
                preAmpStatus = "1";
            }
            else if (result == "2")
            {
                preampBTN.Text = "Pre2";
                preampBTN.ForeColor = selectedButtonColor;
                preampBTN.FlatStyle = FlatStyle.Standard;
                preAmpStatus = "2";
            }
            else if (result == "3")
            {
                preampBTN.Text = "Pre3";
                preampBTN.ForeColor = selectedButtonColor;
                preampBTN.FlatStyle = FlatStyle.Standard;
                preAmpStatus = "3";
            }
        }
        /// <summary>
        /// "ON" lights ipBTN. Any other text, null included, unlights it and stores "OFF".
        /// </summary>
        private void UpdateIPStatus(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIPStatus), new object[] { result });
                return;
            }
            if (result == "ON")
            {
                ipBTN.ForeColor = selectedButtonColor;
                ipBTN.FlatStyle = FlatStyle.Standard;
                ipStatus = "ON";
            }
            else
            {
                ipBTN.ForeColor = unselectedButtonColor;
                ipBTN.FlatStyle = FlatStyle.Popup;
                ipStatus = "OFF";
            }
        }

        /// <summary>
        /// Noise blanker level from decimal text, with the same parse and store steps as the other
        /// level setters. Example: "40" sets noiseBlankerLevelCS and noiseBlankerLevel to 40.
        /// </summary>
        private void UpdateNoiseBlankerLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlankerLevel), new object[] { result });
                return;
            }
            noiseBlankerLevelCS.Value = Convert.ToInt32(result);
            noiseBlankerLevel = Convert.ToInt32(result);
        }

        /// <summary>
        /// Writes the width slider and noiseBlankerWidthLevel with the same parsed number.
        /// </summary>
        private void UpdateNoiseBlankerWidth(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlankerWidth), new object[] { result });
                return;
            }
            noiseBlankerWidthCS.Value = Convert.ToInt32(result);
            noiseBlankerWidthLevel = Convert.ToInt32(result);
        }

        /// <summary>
        /// Writes the depth slider and noiseBlankerDepthLevel with the same parsed number.
        /// </summary>
        private void UpdateNoiseBlankerDepth(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlankerDepth), new object[] { result });
                return;
            }
            noiseBlankerDepthCS.Value = Convert.ToInt32(result);
            noiseBlankerDepthLevel = Convert.ToInt32(result);
        }

        /// <summary>
        /// Writes the noise reduction slider and noiseReductionLevel with the same parsed number.
        /// </summary>
        private void UpdateNoiseReductionLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseReductionLevel), new object[] { result });
                return;
            }
            noiseReductionLevelCS.Value = Convert.ToInt32(result);
            noiseReductionLevel = Convert.ToInt32(result);
        }

        /// <summary>
        /// Three states are shown with two buttons. "OFF" unlights both. "ON" lights only tunerBTN.
        /// "TUNING" lights both. Any other text leaves both buttons and tunerStatus unchanged.
        /// </summary>
        private void UpdateTunerStatus(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTunerStatus), new object[] { result });
                return;
            }
            if (result == "OFF")
            {
                tunerBTN.ForeColor = unselectedButtonColor;
                tunerBTN.FlatStyle = FlatStyle.Popup;
                doTuneBTN.ForeColor = unselectedButtonColor;
                doTuneBTN.FlatStyle = FlatStyle.Popup;
                tunerStatus = "OFF";
            }
            else if (result == "ON")
            {
                tunerBTN.ForeColor = selectedButtonColor;
                tunerBTN.FlatStyle = FlatStyle.Standard;
                // While the tuner is merely on, the tune button is shown as idle, so a later "ON"
                // report after tuning unlights it again.
                doTuneBTN.ForeColor = unselectedButtonColor;
                doTuneBTN.FlatStyle = FlatStyle.Popup;
                tunerStatus = "ON";
            }
            else if (result == "TUNING")
            {
                tunerBTN.ForeColor = selectedButtonColor;
                tunerBTN.FlatStyle = FlatStyle.Standard;
                doTuneBTN.ForeColor = selectedButtonColor;
                doTuneBTN.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Here only "OFF" is tested, so any other text, null included, counts as on and is stored
        /// as "ON".
        /// </summary>
        private void UpdateVOXStatus(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXStatus), new object[] { result });
                return;
            }
            if (result == "OFF")
            {
                voxBTN.ForeColor = unselectedButtonColor;
                voxBTN.FlatStyle = FlatStyle.Popup;
                voxStatus = "OFF";
            }
            else
            {
                voxBTN.ForeColor = selectedButtonColor;
                voxBTN.FlatStyle = FlatStyle.Standard;
                voxStatus = "ON";
            }
        }

        /// <summary>
        /// Maps "WIDE", "MID" and "NAR" to the captions "SSB-W", "SSB-M" and "SSB-N", which go both
        /// on the button and into txBandwidth.
        /// </summary>
        private void UpdateTXBW(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTXBW), new object[] { result });
                return;
            }
            // Standard style is applied before the value is checked, so unrecognised text still
            // leaves the button in this style, while its caption, colour and txBandwidth keep
            // their previous values.
            txBandwidthBTN.FlatStyle = FlatStyle.Standard;
            if (result == "WIDE")
            {
                txBandwidthBTN.ForeColor = selectedButtonColor;
                txBandwidthBTN.Text = "SSB-W";
                txBandwidth = "SSB-W";
            }
            else if (result == "MID")
            {
                txBandwidthBTN.ForeColor = selectedButtonColor;
                txBandwidthBTN.Text = "SSB-M";
                txBandwidth = "SSB-M";
            }
            else if (result == "NAR")
            {
                txBandwidthBTN.ForeColor = selectedButtonColor;
                txBandwidthBTN.Text = "SSB-N";
                txBandwidth = "SSB-N";
            }
        }

        /// <summary>
        /// Only "OFF" unchecks moniCB. Any other text checks it and stores "ON".
        /// </summary>
        private void UpdateMonitorStatus(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMonitorStatus), new object[] { result });
                return;
            }
            if (result == "OFF")
            {
                moniCB.Checked = false;
                monitorStatus = "OFF";
            }
            else
            {
                moniCB.Checked = true;
                monitorStatus = "ON";
            }
        }

        /// <summary>
        /// Only "OFF" unchecks compressionCB. Any other text checks it and records "ON".
        /// </summary>
        private void UpdateCompressionStatus(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCompressionStatus), new object[] { result });
                return;
            }
            if (result == "OFF")
            {
                compressionCB.Checked = false;

                compressionStatus = "OFF";
            }
            else
            {
                compressionCB.Checked = true;

                compressionStatus = "ON";
            }
        }

        /// <summary>
        /// VOX gain from decimal text, written to voxGainCS and voxGain. Example: "50" sets both to
        /// 50.
        /// </summary>
        private void UpdateVOXLevel(string result)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXLevel), new object[] { result });
                return;
            }
            voxGainCS.Value = Convert.ToInt32(result);
            voxGain = Convert.ToInt32(result);
        }
        /// <summary>
        /// Returns at once when continuePolling is false. The test comes before the Invoke, so no
        /// call is queued onto the UI thread after polling stops. The captions are chosen from the
        /// activeVFO field.
        /// </summary>
        private void updateVFO_Labels(String vfo)
        {
            if (continuePolling)
            {
                if (this.InvokeRequired)
                {
                    this.Invoke(new Action<String>(updateVFO_Labels), new object[] { vfo });
                    return;
                }
                // "B" selects the VFO-B captions, and any other value selects the plain ones.
                if (activeVFO == "B")
                {
                    // Each longer caption is moved further left: bandLBL goes from 194 to 179,
                    // rfinLBL from 76 to 59, modeLBL from 155 to 137 and filterLBL from 215 to
                    // 195. vfoLBL stays at 76 in both layouts.
                    bandLBL.Text = "Bnd VFO-B";
                    bandLBL.Left = 179;
                    rfinLBL.Text = "RF VFO-B";
                    rfinLBL.Left = 59;
                    modeLBL.Text = "Mode VFO-B";
                    modeLBL.Left = 137;
                    filterLBL.Text = "Filters VFO-B";
                    filterLBL.Left = 195;
                    vfoLBL.Text = "VFO B";
                    vfoLBL.Left = 76;
                }
                else
                {
                    bandLBL.Text = "Band";
                    bandLBL.Left = 194;
                    rfinLBL.Text = "RF";
                    rfinLBL.Left = 76;
                    modeLBL.Text = "Mode";
                    modeLBL.Left = 155;
                    filterLBL.Text = "Filters";
                    filterLBL.Left = 215;
                    vfoLBL.Text = "VFO A";
                    vfoLBL.Left = 76;
                }
            }
        }

        public void setK3VFOA(String k3Frequency)
        {
        }

        /// <summary>
        /// Stores VFO A's current frequency, mode, data mode and filter into the slot of the band
        /// that frequency falls in, so a later press of that band's button can restore them.
        /// Example: "14074000" lands in the 20m slot. It always uses vfoAFrequency, even when VFO B
        /// is active.
        /// </summary>
        private void setBandFrequency()
        {
            Double dbTest = Convert.ToDouble(vfoAFrequency);

            // The ranges are tested from low to high, and each match returns, so the first range
            // that fits wins. Anything below 3500000, with no lower bound, counts as 160m.
            if (dbTest < 3500000)
            {
                band160Frequency = vfoAFrequency;
                band160Mode = mode;
                band160Data = dataModeMode;
                band160Filter = dataModeFilter;
                // When firstFrequency is set, the band just saved now holds a real frequency, so
                // its first-press band-stack lookup is turned off and the button will recall this
                // slot instead.
                if (firstFrequency)
                {
                    firstBandChange160 = false;
                }
                return;
            }
            if (dbTest >= 3500000 && dbTest < 5260000)
            {
                band80Frequency = vfoAFrequency;
                band80Mode = mode;
                band80Data = dataModeMode;
                band80Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange80 = false;
                }
                return;
            }
            if (dbTest >= 5260000 && dbTest < 7000000)
            {
                band60Frequency = vfoAFrequency;
                band60Mode = mode;
                band60Data = dataModeMode;
                band60Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange60 = false;
                }
                return;
            }
            if (dbTest >= 7000000 && dbTest < 9999999)
            {
                band40Frequency = vfoAFrequency;
                band40Mode = mode;
                band40Data = dataModeMode;
                band40Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange40 = false;
                }
                return;
            }
            if (dbTest >= 10000000 && dbTest < 14000000)
            {
                band30Frequency = vfoAFrequency;
                band30Mode = mode;
                band30Data = dataModeMode;
                band30Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange30 = false;
                }
                return;
            }
            if (dbTest >= 14000000 && dbTest < 18068000)
            {
                band20Frequency = vfoAFrequency;
                band20Mode = mode;
                band20Data = dataModeMode;
                band20Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange20 = false;
                }
                return;
            }
            if (dbTest >= 18068000 && dbTest < 21000000)
            {
                band17Frequency = vfoAFrequency;
                band17Mode = mode;
                band17Data = dataModeMode;
                band17Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange17 = false;
                }
                return;
            }
            if (dbTest >= 21000000 && dbTest < 24890000)
            {
                band15Frequency = vfoAFrequency;
                band15Mode = mode;
                band15Data = dataModeMode;
                band15Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange15 = false;
                }
                return;
            }
            if (dbTest >= 24890000 && dbTest < 28000000)
            {
                band12Frequency = vfoAFrequency;
                band12Mode = mode;
                band12Data = dataModeMode;
                band12Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange12 = false;
                }
                return;
            }
            if (dbTest >= 28000000 && dbTest < 50000000)
            {
                band10Frequency = vfoAFrequency;
                band10Mode = mode;
                band10Data = dataModeMode;
                band10Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange10 = false;
                }
                return;
            }
            if (dbTest >= 50000000 && dbTest < 70000000)
            {
                band6Frequency = vfoAFrequency;
                band6Mode = mode;
                band6Data = dataModeMode;
                band6Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange6 = false;
                }
                return;
            }
            // The 4m slot covers only 70000000 to 70050000, both ends included. Frequencies above
            // that and below 144000000 match no range and fall through to the final test.
            if (dbTest >= 70000000 && dbTest <= 70050000)
            {
                band4Frequency = vfoAFrequency;
                band4Mode = mode;
                band4Data = dataModeMode;
                band4Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange4 = false;
                }
                return;
            }
            // Both ends are inclusive here, so 146000000 is still stored as 2m.
            if (dbTest >= 144000000 && dbTest <= 146000000)
            {
                band2Frequency = vfoAFrequency;
                band2Mode = mode;
                band2Data = dataModeMode;
                band2Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange2 = false;
                }
                return;
            }
            // This range runs up to but not including 1240000000, where the 23 slot begins.
            if (dbTest >= 430000000 && dbTest < 1240000000)
            {
                band70Frequency = vfoAFrequency;
                band70Mode = mode;
                band70Data = dataModeMode;
                band70Filter = dataModeFilter;
                if (firstFrequency)
                {
                    firstBandChange70 = false;
                }
                return;
            }
            // Any value left here either sits in a gap between the earlier ranges or is at or
            // above 1295000000, and it returns without saving anything. Only 1240000000 up to but
            // not including 1295000000 reaches the 23 slot.
            if (dbTest < 1240000000 || dbTest >= 1295000000)
            {
                return;
            }
            band23Frequency = vfoAFrequency;
            band23Mode = mode;
            band23Data = dataModeMode;
            band23Filter = dataModeFilter;
            if (firstFrequency)
            {
                firstBandChange23 = false;
            }
        }

        /// <summary>
        /// Does nothing when icomModel is "IC-9700". Otherwise it relabels the meters, picks the
        /// 160m frequency, saves the band being left, then sends the frequency, mode, data mode and
        /// filter to the active VFO.
        /// </summary>
        private void btn160m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                // The first press asks the radio's band stack for "160" entry 1 and uses the
                // returned string as the frequency. Later presses reuse band160Frequency.
                if (firstBandChange160)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("160", 1);
                    firstBandChange160 = false;
                }
                else
                {
                    newFrequency = band160Frequency;
                }
                // The target frequency is read before this save, but the mode, data mode and
                // filter sent below are read after it. So when VFO A is already on 160m, the
                // slot's earlier frequency is sent together with the mode and filter just taken
                // from VFO A.
                setBandFrequency();
                // Any activeVFO other than "A" sends to VFO B.
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band160Mode, band160Data, band160Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band160Mode, band160Data, band160Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "80" band stack entry and the 80m slot.
        /// </summary>
        private void btn80m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange80)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("80", 1);
                    firstBandChange80 = false;
                }
                else
                {
                    newFrequency = band80Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band80Mode, band80Data, band80Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band80Mode, band80Data, band80Filter);
                }
            }
        }

        /// <summary>
        /// Differs from the other HF buttons in two ways. The current band is saved before the 60m
        /// frequency is chosen, and every command goes to VFO A whatever activeVFO holds. On the
        /// first press the frequency comes from the stored channel numbered by Default60MChannel
        /// rather than from the band stack.
        /// </summary>
        private void btn60m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                setBandFrequency();
                if (firstBandChange60)
                {
                    // The flag is cleared before the channel lookup. So if no channel number
                    // matches, this press sends nothing, and the next press recalls
                    // band60Frequency.
                    firstBandChange60 = false;
                    string tempFrequency = "";
                    if (Properties.Settings.Default.Default60MChannel == 1)
                    {
                        // The stored channel value is multiplied by 1000 before it is sent.
                        // Example: a setting of "5000.5" becomes "5000500".
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel1) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        // Channels 1 to 5 are sent in USB. Data mode and filter come from the 60m
                        // slot.
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 2)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel2) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 3)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel3) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 4)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel4) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 5)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel5) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 6)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel6) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        // Channels from 6 upward are sent in CW instead of USB.
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 7)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel7) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 8)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel8) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == 9)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel9) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);

                    }
                    else if (Properties.Settings.Default.Default60MChannel == medTuneMultiplier)
                    {
                        tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Channel10) * 1000);
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);

                    }
                }
                else
                {
                    // Later presses restore the 60m slot's frequency and mode on VFO A.
                    IcomBackEnd.SetVFOAFrequency(band60Frequency);
                    IcomBackEnd.Set_Mode_Filter("A", band60Mode, band60Data, band60Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "40" band stack entry and the 40m slot.
        /// </summary>
        private void btn40m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange40)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("40", 1);
                    firstBandChange40 = false;
                }
                else
                {
                    newFrequency = band40Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band40Mode, band40Data, band40Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band40Mode, band40Data, band40Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "30" band stack entry and the 30m slot.
        /// </summary>
        private void btn30m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string newFrequency = "";
                if (firstBandChange30)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("30", 1);
                    firstBandChange30 = false;
                }
                else
                {
                    newFrequency = band30Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band30Mode, band30Data, band30Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band30Mode, band30Data, band30Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "20" band stack entry and the 20m slot.
        /// </summary>
        private void btn20m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange20)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("20", 1);
                    firstBandChange20 = false;
                }
                else
                {
                    newFrequency = band20Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band20Mode, band20Data, band20Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band20Mode, band20Data, band20Filter);
                }
            }
        }


        /// <summary>
        /// Same steps as the 160m button, using the "17" band stack entry and the 17m slot.
        /// </summary>
        private void btn17m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange17)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("17", 1);
                    firstBandChange17 = false;
                }
                else
                {
                    newFrequency = band17Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band17Mode, band17Data, band17Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band17Mode, band17Data, band17Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "15" band stack entry and the 15m slot.
        /// </summary>
        private void btn15m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange15)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("15", 1);
                    firstBandChange15 = false;
                }
                else
                {
                    newFrequency = band15Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band15Mode, band15Data, band15Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band15Mode, band15Data, band15Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "12" band stack entry and the 12m slot.
        /// </summary>
        private void btn12m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange12)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("12", 1);
                    firstBandChange12 = false;
                }
                else
                {
                    newFrequency = band12Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band12Mode, band12Data, band12Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band12Mode, band12Data, band12Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "10" band stack entry and the 10m slot.
        /// </summary>
        private void btn10m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange10)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("10", 1);
                    firstBandChange10 = false;
                }
                else
                {
                    newFrequency = band10Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band10Mode, band10Data, band10Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band10Mode, band10Data, band10Filter);
                }
            }
        }

        /// <summary>
        /// Same steps as the 160m button, using the "6" band stack entry and the 6m slot.
        /// </summary>
        private void btn6m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                string newFrequency = "";
                if (firstBandChange6)
                {
                    newFrequency = IcomBackEnd.Set_Band_Stack("6", 1);
                    firstBandChange6 = false;
                }
                else
                {
                    newFrequency = band6Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("A", band6Mode, band6Data, band6Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFrequency);
                    IcomBackEnd.Set_Mode_Filter("B", band6Mode, band6Data, band6Filter);
                }
            }
        }

        /// <summary>
        /// Like the 60m button, it saves the current band first and takes its first frequency from
        /// settings rather than the band stack, but it sends to the active VFO. Later presses
        /// recall the 4m slot together with its mode, data mode and filter.
        /// </summary>
        private void btn4m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                setBandFrequency();
                if (firstBandChange4)
                {
                    string tempFrequency = "";
                    // Scaled by 1000 in the same way as the 60m channels. Example: "70200.5"
                    // becomes "70200500".
                    tempFrequency = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Default4MFrequency) * 1000);
                    firstBandChange4 = false;
                    // The first press sends only the frequency, since the 4m mode and filter
                    // fields are filled only when the 4m band is left.
                    if (activeVFO == "A")
                        IcomBackEnd.SetVFOAFrequency(tempFrequency);
                    else
                        IcomBackEnd.SetVFOBFrequency(tempFrequency);

                }
                else
                {
                    if (activeVFO == "A")
                    {
                        IcomBackEnd.SetVFOAFrequency(band4Frequency);
                        IcomBackEnd.Set_Mode_Filter("A", band4Mode, band4Data, band4Filter);
                    }
                    else
                    {
                        IcomBackEnd.SetVFOBFrequency(band4Frequency);
                        IcomBackEnd.Set_Mode_Filter("B", band4Mode, band4Data, band4Filter);
                    }
                }
            }
        }



        /// <summary>
        /// Puts every band button, including 2m, 70cm and xvtBTN, into the unselected look: the
        /// unselected colour with Popup style.
        /// </summary>
        private void clearBandButtons()
        {
            this.btn160m.ForeColor = unselectedButtonColor;
            this.btn160m.FlatStyle = FlatStyle.Popup;
            this.btn80m.ForeColor = unselectedButtonColor;
            this.btn80m.FlatStyle = FlatStyle.Popup;
            this.btn60m.ForeColor = unselectedButtonColor;
            this.btn60m.FlatStyle = FlatStyle.Popup;
            this.btn40m.ForeColor = unselectedButtonColor;
            this.btn40m.FlatStyle = FlatStyle.Popup;
            this.btn30m.ForeColor = unselectedButtonColor;
            this.btn30m.FlatStyle = FlatStyle.Popup;
            this.btn20m.ForeColor = unselectedButtonColor;
            this.btn20m.FlatStyle = FlatStyle.Popup;
            this.btn17m.ForeColor = unselectedButtonColor;
            this.btn17m.FlatStyle = FlatStyle.Popup;
            this.btn15m.ForeColor = unselectedButtonColor;
            this.btn15m.FlatStyle = FlatStyle.Popup;
            this.btn12m.ForeColor = unselectedButtonColor;
            this.btn12m.FlatStyle = FlatStyle.Popup;
            this.btn10m.ForeColor = unselectedButtonColor;
            this.btn10m.FlatStyle = FlatStyle.Popup;
            this.btn6m.ForeColor = unselectedButtonColor;
            this.btn6m.FlatStyle = FlatStyle.Popup;
            this.btn4m.ForeColor = unselectedButtonColor;
            this.btn4m.FlatStyle = FlatStyle.Popup;
            this.btn2m.ForeColor = unselectedButtonColor;
            this.btn2m.FlatStyle = FlatStyle.Popup;
            this.btn70cm.ForeColor = unselectedButtonColor;
            this.btn70cm.FlatStyle = FlatStyle.Popup;
            this.xvtBTN.ForeColor = unselectedButtonColor;
            this.xvtBTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Runs at the start of each HF band press. For the IC-7100, IC-9700 and IC-705 it sets two
        /// groups of four scale labels to 10, 50, 100 and 150. Other models keep their labels
        /// unchanged. It tests modelOfIcom, while the band buttons test icomModel.
        /// </summary>
        private void UpdateMeters ()
        {
            if (modelOfIcom == "IC-7100" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-705")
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
        }
    }
    #endregion
}
