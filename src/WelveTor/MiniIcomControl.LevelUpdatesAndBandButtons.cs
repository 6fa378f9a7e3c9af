/*
 * Keeps the form's controls and cached status fields in line with values reported by the radio,
 * caps RF power per band, and handles the 160 m through 4 m band buttons. Each Update method takes
 * a reply string, re-invokes itself on the UI thread when needed, then sets a control and its
 * matching field, so those fields mirror what was last shown. The band buttons work with
 * setBandFrequency, which saves VFO A's current frequency, mode, data mode and filter into the
 * slot of the band that frequency falls in. On the first press of a band, the start frequency
 * comes from the band stack or from settings, and a per-band flag is cleared. Later presses recall
 * that band's saved slot through IcomBackEnd.
 */
using Newtonsoft.Json;
using System;
using System.IO.Ports;
using System.Windows.Forms;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        /// <summary>
        /// Lowers the radio's RF power to the current band's cap when rfPower exceeds it. It never
        /// raises power. Example: bnBand "BN05", rfPower 100 and power20m 50 send Set_RF_Power(50);
        /// with rfPower 40 nothing is sent. A bnBand matching no case, including null, sends
        /// nothing.
        /// </summary>
        private void CheckRFPower()
        {
            // Reloads the caps first when settings report a change, so the comparison below uses
            // the new limits. The flag is cleared right after, so the reload runs once per change
            // rather than on every call.
            if (Properties.Settings.Default.PowerLimitsChanged)
            {
                UpdatePowerLimits();
                Properties.Settings.Default.PowerLimitsChanged = false;
            }
            // bnBand is matched by exact string. In order, "BN00" to "BN11" select power160m,
            // power80m, power60m, power40m, power30m, power20m, power17m, power15m, power12m,
            // power10m, power6m and power4m.
            switch (bnBand)
            {
                case "BN00":
                    // The test is strictly greater, so a power equal to the cap sends no command.
                    if (rfPower > power160m)
                    {
                        // Only the radio is told here; the rfPower field itself is not changed by
                        // this method.
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power160m));
                    }
                    break;
                case "BN01":
                    if (rfPower > power80m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power80m));
                    }
                    break;
                case "BN02":
                    if (rfPower > power60m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power60m));
                    }
                    break;
                case "BN03":
                    if (rfPower > power40m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power40m));
                    }
                    break;
                case "BN04":
                    if (rfPower > power30m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power30m));
                    }
                    break;
                case "BN05":
                    if (rfPower > power20m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power20m));
                    }
                    break;
                case "BN06":
                    if (rfPower > power17m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power17m));
                    }
                    break;
                case "BN07":
                    if (rfPower > power15m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power15m));
                    }
                    break;
                case "BN08":
                    if (rfPower > power12m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power12m));
                    }
                    break;
                case "BN09":
                    if (rfPower > power10m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power10m));
                    }
                    break;
                case "BN10":
                    if (rfPower > power6m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power6m));
                    }
                    break;
                case "BN11":
                    if (rfPower > power4m)
                    {
                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(power4m));
                    }
                    break;
            }
        }
        /// <summary>
        /// Shows a compression level, reported as a decimal string, in compressionLevelCS and
        /// caches it in compressionLevel. The numeric Update methods below share this shape.
        /// Convert.ToInt32 turns null into 0 and throws FormatException on non-numeric text such as
        /// "ON".
        /// </summary>
        private void UpdateCompressionLevel(string result)
        {
            if (InvokeRequired)
            {
                // Invoke runs this same method on the UI thread with the same string and blocks
                // until it finishes. The return that follows keeps the calling thread from
                // touching the controls itself.
                this.Invoke(new Action<string>(UpdateCompressionLevel), new object[] { result });
                return;
            }
            else
            {
                // Parsing happens in this first statement, so a bad string throws before either
                // the control or compressionLevel changes.
                compressionLevelCS.Value = Convert.ToInt32(result);
                compressionLevel = Convert.ToInt32(result);
            }

        }
        /// <summary>
        /// Same shape as UpdateCompressionLevel, for the monitor level: a reply "35" puts 35 into
        /// both monitorLevelCS and monitorLevel.
        /// </summary>
        private void UpdateMonitorLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMonitorLevel), new object[] { result });
                return;
            }
            else
            {
                monitorLevelCS.Value = Convert.ToInt32(result);
                monitorLevel = Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// Only the exact string "ON" shows overloadLBL. Any other reply, including null or
        /// lower-case "on", hides it. Either way, overflowStatus is normalised to "ON" or "OFF".
        /// </summary>
        private void UpdateOverflowStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateOverflowStatus), new object[] { result });
                return;
            }
            else
            {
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
        }
        /// <summary>
        /// One reply toggles the lock labels of VFO A and VFO B together. As with the overflow
        /// flag, only exact "ON" counts as locked, and dialLock stores the normalised text.
        /// </summary>
        private void UpdateDialLock(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateDialLock), new object[] { result });
                return;
            }
            else
            {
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
        }

        /// <summary>
        /// Maps the preamp reply to the button caption and look. "OFF" gives "Pre" in the
        /// unselected look (unselectedButtonColor, Popup). "1" to "3" give "Pre1" to "Pre3" in the
        /// selected look (selectedButtonColor, Standard). Any other reply matches no branch, so the
        /// button and preAmpStatus keep their previous state.
        /// </summary>
        private void UpdatePreamp(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdatePreamp), new object[] { result });
                return;
            }
            else
            {
                if (result == "OFF")
                {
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
        }
        /// <summary>
        /// ipBTN uses the same selected/unselected pair. Only "ON" selects it, and ipStatus stores
        /// "ON" or "OFF".
        /// </summary>
        private void UpdateIPStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateIPStatus), new object[] { result });
                return;
            }
            else
            {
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
        }
        /// <summary>
        /// Noise blanker level, width and depth each arrive as a separate reply and are handled by
        /// three methods of the same shape. Each writes one control and one cached field from the
        /// parsed integer.
        /// </summary>
        private void UpdateNoiseBlankerLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlankerLevel), new object[] { result });
                return;
            }
            else
            {
                noiseBlankerLevelCS.Value = Convert.ToInt32(result);
                noiseBlankerLevel = Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// The width value is cached in noiseBlankerWidthLevel. A failed parse leaves both the
        /// control and the field unchanged.
        /// </summary>
        private void UpdateNoiseBlankerWidth(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlankerWidth), new object[] { result });
                return;
            }
            else
            {
                noiseBlankerWidthCS.Value = Convert.ToInt32(result);
                noiseBlankerWidthLevel = Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// The depth value is cached in noiseBlankerDepthLevel, set from the same parsed value as
        /// noiseBlankerDepthCS.
        /// </summary>
        private void UpdateNoiseBlankerDepth(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseBlankerDepth), new object[] { result });
                return;
            }
            else
            {
                noiseBlankerDepthCS.Value = Convert.ToInt32(result);
                noiseBlankerDepthLevel = Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// Same shape for noise reduction: result is parsed once per assignment into
        /// noiseReductionLevelCS and noiseReductionLevel.
        /// </summary>
        private void UpdateNoiseReductionLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateNoiseReductionLevel), new object[] { result });
                return;
            }
            else
            {
                noiseReductionLevelCS.Value = Convert.ToInt32(result);
                noiseReductionLevel = Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// The tuner has three states. "OFF" unselects both buttons. "ON" selects tunerBTN and
        /// leaves doTuneBTN unselected. "TUNING" selects both. Any other reply changes nothing.
        /// </summary>
        private void UpdateTunerStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTunerStatus), new object[] { result });
                return;
            }
            else
            {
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
        }
        /// <summary>
        /// Here the test is on "OFF" rather than "ON". That exact string unselects voxBTN; every
        /// other reply, including null, selects it and records "ON".
        /// </summary>
        private void UpdateVOXStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXStatus), new object[] { result });
                return;
            }
            else
            {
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
        }
        /// <summary>
        /// Maps the transmit bandwidth reply to a caption: "WIDE", "MID" and "NAR" become "SSB-W",
        /// "SSB-M" and "SSB-N". txBandwidth stores the caption, not the raw reply.
        /// </summary>
        private void UpdateTXBW(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateTXBW), new object[] { result });
                return;
            }
            else
            {
                // The style is set before the reply is examined. An unrecognised value therefore
                // still gets Standard style, while the text, colour and txBandwidth stay as they
                // were.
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
        }
        /// <summary>
        /// Mirrors the monitor state in moniCB. Only "OFF" unchecks it, every other reply checks
        /// it, and monitorStatus is normalised to "ON" or "OFF".
        /// </summary>
        private void UpdateMonitorStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMonitorStatus), new object[] { result });
                return;
            }
            else
            {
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
        }

        /// <summary>
        /// Same rule as UpdateMonitorStatus, applied to compressionCB and compressionStatus.
        /// </summary>
        private void UpdateCompressionStatus(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateCompressionStatus), new object[] { result });
                return;
            }
            else
            {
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
        }
        /// <summary>
        /// Same numeric shape as the other level updates: the reply is parsed into voxGainCS and
        /// voxGain.
        /// </summary>
        private void UpdateVOXLevel(string result)
        {
            if (InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVOXLevel), new object[] { result });
                return;
            }
            else
            {
                voxGainCS.Value = Convert.ToInt32(result);
                voxGain = Convert.ToInt32(result);
            }
        }
        /// <summary>
        /// Swaps the caption and Left position of five labels between a VFO-B layout and a default
        /// layout. The continuePolling check comes before the thread check, so while it is false
        /// nothing is marshalled or changed.
        /// </summary>
        private void updateVFO_Labels(string vfo)
        {
            if (continuePolling)
            {
                if (InvokeRequired)
                {
                    this.Invoke(new Action<string>(updateVFO_Labels), new object[] { vfo });
                    return;
                }
                else
                {
                    // The layout follows the activeVFO field: "B" gives the VFO-B captions, and
                    // any other value gives the default ones. Each Left value goes with its
                    // caption (for example, bandLBL sits at 185 for "Bnd VFO-B" and at 199 for
                    // "Band"), so change them together.
                    if (activeVFO == "B")
                    {
                        bandLBL.Text = "Bnd VFO-B";
                        bandLBL.Left = 185;
                        rfinLBL.Text = "RF VFO-B";
                        rfinLBL.Left = 59;
                        modeLBL.Text = "Mode VFO-B";
                        modeLBL.Left = 142;
                        filterLBL.Text = "Filters VFO-B";
                        filterLBL.Left = 195;
                        vfoLBL.Text = "VFO B";
                        vfoLBL.Left = 76;
                    }
                    else
                    {
                        bandLBL.Text = "Band";
                        bandLBL.Left = 199;
                        rfinLBL.Text = "RF";
                        rfinLBL.Left = 76;
                        modeLBL.Text = "Mode";
                        modeLBL.Left = 160;
                        filterLBL.Text = "Filters";
                        filterLBL.Left = 215;
                        vfoLBL.Text = "VFO A";
                        vfoLBL.Left = 76;
                    }
                }
            }
        }

        public void setK3VFOA(string k3Frequency)
        {
        }

        /// <summary>
        /// Saves the current VFO A frequency, together with mode, dataModeMode and dataModeFilter,
        /// into the slot of the band that frequency lies in. The thresholds show the frequency is
        /// in hertz. After the first range, each range includes its lower bound: 14074000 lands in
        /// the 20 m slot because 14000000 &lt;= 14074000 &lt; 18068000. A frequency in no range,
        /// such as 100000000, stores nothing.
        /// </summary>
        private void setBandFrequency()
        {
            double doubleFrequency = Convert.ToDouble(vfoAFrequency);
            if (doubleFrequency < 3500000)
            {
                band160Frequency = vfoAFrequency;
                band160Mode = mode;
                band160Data = dataModeMode;
                band160Filter = dataModeFilter;
                // While firstFrequency is true, storing a slot also clears that band's
                // firstBandChange flag. The next press of that band's button then recalls the
                // saved slot instead of asking the band stack or settings for a start frequency.
                if (firstFrequency == true)
                {
                    firstBandChange160 = false;
                }
            }
            else if (doubleFrequency >= 3500000 && doubleFrequency < 5260000)
            {
                band80Frequency = vfoAFrequency;
                band80Mode = mode;
                band80Data = dataModeMode;
                band80Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange80 = false;
                }
            }
            else if (doubleFrequency >= 5260000 && doubleFrequency < 7000000)
            {
                band60Frequency = vfoAFrequency;
                band60Mode = mode;
                band60Data = dataModeMode;
                band60Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange60 = false;
                }
            }
            else if (doubleFrequency >= 7000000 && doubleFrequency < 9999999)
            {
                band40Frequency = vfoAFrequency;
                band40Mode = mode;
                band40Data = dataModeMode;
                band40Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange40 = false;
                }
            }
            else if (doubleFrequency >= 10000000 && doubleFrequency < 14000000)
            {
                band30Frequency = vfoAFrequency;
                band30Mode = mode;
                band30Data = dataModeMode;
                band30Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange30 = false;
                }
            }
            else if (doubleFrequency >= 14000000 && doubleFrequency < 18068000)
            {
                band20Frequency = vfoAFrequency;
                band20Mode = mode;
                band20Data = dataModeMode;
                band20Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange20 = false;
                }
            }
            else if (doubleFrequency >= 18068000 && doubleFrequency < 21000000)
            {
                band17Frequency = vfoAFrequency;
                band17Mode = mode;
                band17Data = dataModeMode;
                band17Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange17 = false;
                }
            }
            else if (doubleFrequency >= 21000000 && doubleFrequency < 24890000)
            {
                band15Frequency = vfoAFrequency;
                band15Mode = mode;
                band15Data = dataModeMode;
                band15Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange15 = false;
                }
            }
            else if (doubleFrequency >= 24890000 && doubleFrequency < 28000000)
            {
                band12Frequency = vfoAFrequency;
                band12Mode = mode;
                band12Data = dataModeMode;
                band12Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange12 = false;
                }
            }
            else if (doubleFrequency >= 28000000 && doubleFrequency < 50000000)
            {
                band10Frequency = vfoAFrequency;
                band10Mode = mode;
                band10Data = dataModeMode;
                band10Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange10 = false;
                }
            }
            else if (doubleFrequency >= 50000000 && doubleFrequency < 70000000)
            {
                band6Frequency = vfoAFrequency;
                band6Mode = mode;
                band6Data = dataModeMode;
                band6Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange6 = false;
                }
            }
            else if (doubleFrequency >= 70000000 && doubleFrequency <= 70500000)
            {
                band4Frequency = vfoAFrequency;
                band4Mode = mode;
                band4Data = dataModeMode;
                band4Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange4 = false;
                }
            }
            else if (doubleFrequency >= 144000000 && doubleFrequency <= 146000000)
            {
                band2Frequency = vfoAFrequency;
                band2Mode = mode;
                band2Data = dataModeMode;
                band2Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange2 = false;
                }
            }
            else if (doubleFrequency >= 430000000 && doubleFrequency < 1240000000)
            {
                band70Frequency = vfoAFrequency;
                band70Mode = mode;
                band70Data = dataModeMode;
                band70Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange70 = false;
                }
            }
            else if (doubleFrequency >= 1240000000 && doubleFrequency < 1295000000)
            {
                band23Frequency = vfoAFrequency;
                band23Mode = mode;
                band23Data = dataModeMode;
                band23Filter = dataModeFilter;
                if (firstFrequency == true)
                {
                    firstBandChange23 = false;
                }
            }

        }
        /// <summary>
        /// Switches the active VFO to 160 m. The 80, 40, 30, 20, 17, 15, 12, 10 and 6 m handlers
        /// repeat this shape with their own band key, slot and flag. Nothing happens when icomModel
        /// is "IC-9700".
        /// </summary>
        private void btn160m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                // UpdateMeters only rewrites scale label text, so calling it here does not change
                // what is sent to the radio.
                UpdateMeters();
                string setBandFreq;
                // The first press asks IcomBackEnd.Set_Band_Stack for the band's frequency and
                // clears the flag. Later presses reuse band160Frequency as last saved.
                if (firstBandChange160)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("160", 1);
                    firstBandChange160 = false;
                }
                else
                {
                    setBandFreq = band160Frequency;
                }
                // Saves the band being left. It runs after setBandFreq has been read, so the
                // frequency sent is the one stored before this press. The mode, data and filter
                // passed below are read after this save.
                setBandFrequency();
                // Only "A" selects VFO A; any other activeVFO value sends the frequency and mode
                // to VFO B.
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band160Mode, band160Data, band160Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band160Mode, band160Data, band160Filter);
                }
            }
        }

        /// <summary>
        /// Same flow as btn160m_Click, using band stack key "80", firstBandChange80 and the 80 m
        /// slot.
        /// </summary>
        private void btn80m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange80)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("80", 1);
                    firstBandChange80 = false;
                }
                else
                {
                    setBandFreq = band80Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band80Mode, band80Data, band80Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band80Mode, band80Data, band80Filter);
                }
            }
        }

        /// <summary>
        /// 60 m differs from the other bands. setBandFrequency runs before anything is read, and
        /// every path writes VFO A and sets the mode on "A" whatever activeVFO holds. Later presses
        /// recall band60Frequency and band60Mode.
        /// </summary>
        private void btn60m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();

                setBandFrequency();
                // On the first press, a stored channel is picked by Default60MChannel and
                // multiplied by 1000. Channels 1 to 5 get "USB" and the rest get "CW". Data and
                // filter still come from the 60 m slot.
                if (firstBandChange60)
                {
                    // The flag is cleared before the channel lookup. If Default60MChannel matches
                    // no branch, nothing is sent on this press, and the next press recalls
                    // band60Frequency.
                    firstBandChange60 = false;
                    string setBandFreq;
                    if (Properties.Settings.Default.Default60MChannel == 1)
                    {
                        // Example: a Channel1 of 5357 becomes 5357000 and is sent as the string
                        // "5357000".
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel1) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 2)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel2) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 3)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel3) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 4)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel4) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 5)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel5) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "USB", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 6)
                    {
                        // From channel 6 onward the forced mode is "CW" instead of "USB"; the
                        // frequency is scaled the same way.
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel6) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 7)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel7) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 8)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel8) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == 9)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel9) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);
                    }
                    else if (Properties.Settings.Default.Default60MChannel == medTuneMultiplier)
                    {
                        setBandFreq = Convert.ToString(
                            Convert.ToDouble(Properties.Settings.Default.Channel10) * 1000);
                        IcomBackEnd.SetVFOAFrequency(setBandFreq);
                        IcomBackEnd.Set_Mode_Filter("A", "CW", band60Data, band60Filter);
                    }
                }
                else
                {
                    // Later presses send the saved 60 m slot as is, again only to VFO A.
                    IcomBackEnd.SetVFOAFrequency(band60Frequency);
                    IcomBackEnd.Set_Mode_Filter("A", band60Mode, band60Data, band60Filter);
                }
            }
        }

        /// <summary>
        /// Same flow as btn160m_Click for 40 m. On the first press Set_Band_Stack("40", 1) supplies
        /// the frequency; afterwards band40Frequency does.
        /// </summary>
        private void btn40m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange40)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("40", 1);
                    firstBandChange40 = false;
                }
                else
                {
                    setBandFreq = band40Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band40Mode, band40Data, band40Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band40Mode, band40Data, band40Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 30 m, with band stack key "30", firstBandChange30 and the 30 m slot.
        /// </summary>
        private void btn30m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange30)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("30", 1);
                    firstBandChange30 = false;
                }
                else
                {
                    setBandFreq = band30Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band30Mode, band30Data, band30Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band30Mode, band30Data, band30Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 20 m. Example: with firstBandChange20 already cleared and band20Frequency
        /// "14074000", a press while activeVFO is "B" sends SetVFOBFrequency("14074000"), then
        /// Set_Mode_Filter("B", ...) with the 20 m slot values.
        /// </summary>
        private void btn20m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange20)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("20", 1);
                    firstBandChange20 = false;
                }
                else
                {
                    setBandFreq = band20Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band20Mode, band20Data, band20Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band20Mode, band20Data, band20Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 17 m, with band stack key "17" and the 17 m slot.
        /// </summary>
        private void btn17m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange17)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("17", 1);
                    firstBandChange17 = false;
                }
                else
                {
                    setBandFreq = band17Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band17Mode, band17Data, band17Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band17Mode, band17Data, band17Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 15 m, with band stack key "15" and the 15 m slot.
        /// </summary>
        private void btn15m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange15)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("15", 1);
                    firstBandChange15 = false;
                }
                else
                {
                    setBandFreq = band15Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band15Mode, band15Data, band15Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band15Mode, band15Data, band15Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 12 m, with band stack key "12" and the 12 m slot.
        /// </summary>
        private void btn12m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange12)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("12", 1);
                    firstBandChange12 = false;
                }
                else
                {
                    setBandFreq = band12Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band12Mode, band12Data, band12Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band12Mode, band12Data, band12Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 10 m, with band stack key "10" and the 10 m slot.
        /// </summary>
        private void btn10m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange10)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("10", 1);
                    firstBandChange10 = false;
                }
                else
                {
                    setBandFreq = band10Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band10Mode, band10Data, band10Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band10Mode, band10Data, band10Filter);
                }
            }
        }

        /// <summary>
        /// Same flow for 6 m, with band stack key "6" and the 6 m slot.
        /// </summary>
        private void btn6m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                if (firstBandChange6)
                {
                    setBandFreq = IcomBackEnd.Set_Band_Stack("6", 1);
                    firstBandChange6 = false;
                }
                else
                {
                    setBandFreq = band6Frequency;
                }
                setBandFrequency();
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("A", band6Mode, band6Data, band6Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(setBandFreq);
                    IcomBackEnd.Set_Mode_Filter("B", band6Mode, band6Data, band6Filter);
                }
            }
        }

        /// <summary>
        /// Switches to 4 m. Like the 60 m handler, it saves the current slot before reading
        /// anything. Later presses follow activeVFO like the other bands, recalling band4Frequency
        /// with the 4 m slot's mode, data and filter.
        /// </summary>
        private void btn4m_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                UpdateMeters();
                string setBandFreq;

                setBandFrequency();
                if (firstBandChange4)
                {
                    // The first press sends Default4MFrequency times 1000 to VFO A only, and no
                    // Set_Mode_Filter call is made on this path. Example: a setting of 70200
                    // becomes "70200000".
                    setBandFreq = Convert.ToString(Convert.ToDouble(Properties.Settings.Default.Default4MFrequency) * 1000);
                    IcomBackEnd.SetVFOAFrequency(setBandFreq);
                    firstBandChange4 = false;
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
        /// Resets every band button, including 2 m, 70 cm and xvtBTN, to the unselected look
        /// (unselectedButtonColor with Popup style). This is the same pair the toggle updates use
        /// for off, and it leaves no button highlighted.
        /// </summary>
        private void clearBandButtons()
        {
            btn160m.ForeColor = unselectedButtonColor;
            btn160m.FlatStyle = FlatStyle.Popup;
            btn80m.ForeColor = unselectedButtonColor;
            btn80m.FlatStyle = FlatStyle.Popup;
            btn60m.ForeColor = unselectedButtonColor;
            btn60m.FlatStyle = FlatStyle.Popup;
            btn40m.ForeColor = unselectedButtonColor;
            btn40m.FlatStyle = FlatStyle.Popup;
            btn30m.ForeColor = unselectedButtonColor;
            btn30m.FlatStyle = FlatStyle.Popup;
            btn20m.ForeColor = unselectedButtonColor;
            btn20m.FlatStyle = FlatStyle.Popup;
            btn17m.ForeColor = unselectedButtonColor;
            btn17m.FlatStyle = FlatStyle.Popup;
            btn15m.ForeColor = unselectedButtonColor;
            btn15m.FlatStyle = FlatStyle.Popup;
            btn12m.ForeColor = unselectedButtonColor;
            btn12m.FlatStyle = FlatStyle.Popup;
            btn10m.ForeColor = unselectedButtonColor;
            btn10m.FlatStyle = FlatStyle.Popup;
            btn6m.ForeColor = unselectedButtonColor;
            btn6m.FlatStyle = FlatStyle.Popup;
            btn4m.ForeColor = unselectedButtonColor;
            btn4m.FlatStyle = FlatStyle.Popup;
            btn2m.ForeColor = unselectedButtonColor;
            btn2m.FlatStyle = FlatStyle.Popup;
            btn70cm.ForeColor = unselectedButtonColor;
            btn70cm.FlatStyle = FlatStyle.Popup;
            xvtBTN.ForeColor = unselectedButtonColor;
            xvtBTN.FlatStyle = FlatStyle.Popup;
        }
        /// <summary>
        /// Sets two groups of four scale labels to 10, 50, 100 and 150, but only when modelOfIcom
        /// is "IC-7100", "IC-9700" or "IC-705". For any other model the labels keep their current
        /// text. Running it again writes the same text, so repeated calls from the band buttons
        /// give the same result.
        /// </summary>
        private void UpdateMeters()
        {
            if (modelOfIcom == "IC-7100" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-705")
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
        }
    }
}
