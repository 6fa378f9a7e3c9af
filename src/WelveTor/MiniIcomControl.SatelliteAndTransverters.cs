/*
 * Turns the form's sliders, buttons and menu clicks into IcomBackEnd commands for noise, notch,
 * APF and IF filter levels, satellite mode with a timed VFO B refresh, and transverter band
 * selection. Several on/off states live in the controls themselves: satelliteBTN and afcBTN use
 * their ForeColor, and the scanning and DStar menu items use Checked. Transverter mode and DStar
 * mode block each other through transverterActive and the DStar menu check, and satellite mode is
 * refused while transverterActive is set. Each transverter band handler clears every band first,
 * then writes transverterOffset, minTransverter, maxTransverter and transverterPower from that
 * band's saved settings. satellite_update_timer is driven by autoVFOBUpdate and
 * vfoBUpdateSpeedValue, and its Elapsed handler stores each good VFO B reading in frequencyVFO_B.
 */
using System;
using System.Resources;
using System.Timers;
using System.Windows.Forms;


namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        #region Main Controls
        #region Noise Controls
        /// <summary>
        /// Sends the noise blanker depth. The one model string tested uses a per-band command, with
        /// the band picked from bnBand, and every other model uses the generic command.
        /// </summary>
        private void noiseBlankerDepthCS_Scroll(object sender, ScrollEventArgs e)
        {
            // Any model other than the one tested goes to the generic call, which takes no band
            // argument.
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.Set_Noise_Depth_Level(noiseBlankerDepthCS.Value);
            }
            else
            {
                // Each bnBand code maps to a band identifier string for the backend. A bnBand
                // value not matched here sends nothing, but the tooltip below is still updated.
                if (bnBand == "BN12")
                {
                    IcomBackEnd.Set_9700_Noise_Depth_Level("2", noiseBlankerDepthCS.Value);
                }
                else if (bnBand == "BN13")
                {
                    IcomBackEnd.Set_9700_Noise_Depth_Level("70", noiseBlankerDepthCS.Value);
                }
                else if (bnBand == "BN14")
                {
                    IcomBackEnd.Set_9700_Noise_Depth_Level("23", noiseBlankerDepthCS.Value);
                }
            }
            // The tooltip is one-based: a raw value of 0 shows "1" and 9 shows "10".
            Int32 scale = noiseBlankerDepthCS.Value + 1;
            ttValue.SetToolTip(noiseBlankerDepthCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Uses the same model and bnBand routing as the depth handler, but for noise blanker
        /// width.
        /// </summary>
        private void noiseBlankerWidthCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.Set_Noise_Width_Level(noiseBlankerWidthCS.Value);
            }
            else
            {
                if (bnBand == "BN12")
                {
                    IcomBackEnd.Set_9700_Noise_Width_Level("2", noiseBlankerWidthCS.Value);
                }
                else if (bnBand == "BN13")
                {
                    IcomBackEnd.Set_9700_Noise_Width_Level("70", noiseBlankerWidthCS.Value);
                }
                else if (bnBand == "BN14")
                {
                    IcomBackEnd.Set_9700_Noise_Width_Level("23", noiseBlankerWidthCS.Value);
                }
            }
            // Maps the raw 0..255 slider onto 1..100 with integer division. For example, 0 gives
            // 1, 128 gives 12672/255 = 49 plus 1 = 50, and 255 gives 100.
            Int32 scale = (noiseBlankerWidthCS.Value * 99 / 255) + 1;
            ttValue.SetToolTip(noiseBlankerWidthCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sent for every model, with no band routing.
        /// </summary>
        private void noiseBlankerLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Noise_Blanker_Level(Convert.ToInt32(noiseBlankerLevelCS.Value));
            // Multiplying before dividing keeps small slider values from truncating to zero too
            // early. The tooltip reaches courseTuneMultiplier only at 255 and is truncated below
            // that.
            Int32 scale = (noiseBlankerLevelCS.Value * courseTuneMultiplier) / 255;
            ttValue.SetToolTip(noiseBlankerLevelCS, Convert.ToString(scale));
        }

        /// <summary>
        /// For the tested model the slider moves but no command is sent. No tooltip is set for any
        /// model.
        /// </summary>
        private void digiSelLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.Set_Digi_Sel_Level(digiSelLevelCS.Value);
            }
        }

        private void noiseReductionLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Noise_Reduction_Level(noiseReductionLevelCS.Value);
            // Integer scaling to 0..15: 100 gives 1500/255 = 5, and 255 gives 15.
            Int32 scale = (noiseReductionLevelCS.Value * 15) / 255;
            ttValue.SetToolTip(noiseReductionLevelCS, Convert.ToString(scale));
        }

        private void manualNotchCS_Scroll(object sender, ScrollEventArgs e)
        {
            // The raw slider value is sent for every model, and no tooltip is shown.
            IcomBackEnd.Set_Manual_Notch_Level(manualNotchCS.Value);
        }


        private void apfPositionCS_Scroll(object sender, ScrollEventArgs e)
        {
            // The two listed model strings get no APF position command. All other models receive
            // the raw value.
            if (icomModel != "IC-7600" && icomModel != "IC-7700")
            {
                IcomBackEnd.Set_APF_Position(apfPositionCS.Value);
            }
        }

        private void apfLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            // The level is passed as a string, while the other handlers pass integers. The tooltip
            // shows the raw value unscaled.
            IcomBackEnd.Set_APF_Level(Convert.ToString(apfLevelCS.Value));
            Int32 scale = apfLevelCS.Value;
            ttValue.SetToolTip(apfLevelCS, Convert.ToString(scale));
        }

        private void ifBandwidthCS_Scroll(object sender, ScrollEventArgs e)
        {
            // The raw value is sent for every model.
            IcomBackEnd.Set_IF_Filter_Width(ifBandwidthCS.Value);
        }

        #endregion
        #region Functions
        /// <summary>
        /// The menu item's Checked mark records whether a ScanForm is open. The first click creates
        /// one and keeps it in _scanning, so the next click can close that same instance.
        /// </summary>
        private void scanningToolStripMenuItem1_Click(System.Object sender, EventArgs e)
        {
            if (!scanningToolStripMenuItem1.Checked)
            {
                Form scanning = new ScanForm(this);
                _scanning = scanning;
                _scanning.Show();
                scanningToolStripMenuItem1.Checked = true;
            }
            else
            {
                // Reached only when Checked is true, which relies on _scanning having been set by
                // an earlier click.
                _scanning.Close();
                scanningToolStripMenuItem1.Checked = false;
            }
        }
        /// <summary>
        /// DStar mode and transverter mode exclude each other. This handler refuses while
        /// transverterActive is set, and transvertersToolStripMenuItem_Click refuses while this
        /// item is checked.
        /// </summary>
        private void dStarRepeaterModeToolStripMenuItem_Click(System.Object sender, EventArgs e)
        {
            if (transverterActive)
            {
                MessageBox.Show("You must exit transverter mode before using DStar!");
            }
            else
            {
                // Uses the same open/close toggle as scanning, keeping the window in _drMode so
                // satelliteBTN_Click can also close it.
                if (!dStarRepeaterModeToolStripMenuItem.Checked)
                {
                    Form drMode = new DStarRepeaterMode(this);
                    _drMode = drMode;
                    _drMode.Show();
                    dStarRepeaterModeToolStripMenuItem.Checked = true;
                }
                else
                {
                    _drMode.Close();
                    dStarRepeaterModeToolStripMenuItem.Checked = false;
                }
            }
        }

        private void mainBTN_Click(object sender, EventArgs e)
        {
            // Swaps main and sub before setting the main band. subBTN_Click sends the same two
            // calls in the same order.
            IcomBackEnd.Exchange_Main_Sub();
            IcomBackEnd.Set_Main_Band();
        }

        private void subBTN_Click(object sender, EventArgs e)
        {
            // Sends the same pair of commands as mainBTN_Click, so the button pressed does not
            // change what reaches the radio.
            IcomBackEnd.Exchange_Main_Sub();
            IcomBackEnd.Set_Main_Band();
        }


        /// <summary>
        /// Acts only for the one tested model string, and refuses while a transverter is active.
        /// satelliteBTN's ForeColor is the on/off state, so its colour must stay in step with the
        /// mode actually sent.
        /// </summary>
        private void satelliteBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-9700")
            {
                if (transverterActive)
                {
                    MessageBox.Show("Satelitte mode is currently not available with transverters");
                }
                else
                {
                    // When tracking is not active, the track button is reset to its unselected
                    // look before either branch runs.
                    if (!trackingActive)
                    {
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                    if (satelliteBTN.ForeColor == selectedButtonColor)
                    {
                        // When turning off, the timer is stopped first so it stops requesting VFO
                        // B updates. Then satellite mode is switched off, the VFO B controls are
                        // updated, and tracking and its button are cleared.
                        satellite_update_timer.Stop();
                        satellite_update_timer.Enabled = false;
                        IcomBackEnd.Set_Satellite_Mode("OFF");
                        UpdateVFOBControls("OFF");
                        satelliteBTN.ForeColor = unselectedButtonColor;
                        satelliteBTN.FlatStyle = FlatStyle.Popup;
                        trackingActive = false;
                        trackBTN.ForeColor = unselectedButtonColor;
                        trackBTN.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        // When turning on, any open DStar repeater window is closed and its menu
                        // check cleared, keeping that menu consistent.
                        if (dStarRepeaterModeToolStripMenuItem.Checked)
                        {
                            _drMode.Close();
                            dStarRepeaterModeToolStripMenuItem.Checked = false;
                        }

                        // Split is forced off, and splitStatus is kept in step, before satellite
                        // mode is enabled.
                        IcomBackEnd.Set_Split("OFF");
                        splitStatus = "OFF";
                        IcomBackEnd.Set_Satellite_Mode("ON");
                        UpdateVFOBControls("ON");
                        satelliteBTN.ForeColor = selectedButtonColor;
                        satelliteBTN.FlatStyle = FlatStyle.Standard;
                        // The timer runs only if automatic VFO B updating was chosen. Setting
                        // Enabled to true starts a System.Timers.Timer just as Start() does.
                        if (autoVFOBUpdate)
                        {
                            satellite_update_timer.Enabled = true;
                        }
                        else
                        {
                            satellite_update_timer.Enabled = false;
                        }
                    }
                }
            }
        }

        private void afcBTN_Click(object sender, EventArgs e)
        {
            // Only for the tested model. The button's colour is read as the current AFC state and
            // the opposite is sent. The colour itself is not changed here.
            if (icomModel == "IC-9700")
            {
                if (afcBTN.ForeColor == unselectedButtonColor)
                {
                    IcomBackEnd.Set_AFC("ON");
                }
                else
                {
                    IcomBackEnd.Set_AFC("OFF");
                }
            }
        }
        private void autoVFOBCB_Click(object sender, EventArgs e)
        {
            // Applies vfoBUpdateSpeedValue as the interval before starting, so the timer runs at
            // the selected speed. This starts the timer whether or not satellite mode is on.
            if (autoVFOBCB.Checked)
            {
                autoVFOBUpdate = true;
                satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                satellite_update_timer.Start();
            }
            else { autoVFOBUpdate = false; satellite_update_timer.Stop(); }
        }

        /// <summary>
        /// Each click advances FAST to MED (5000 ms), MED to SLOW (10000 ms), and SLOW back to FAST
        /// (1000 ms). The label, the speed name, the stored value and the live timer interval all
        /// change together. Any other text leaves everything unchanged.
        /// </summary>
        private void vfoBSpeedCB_Click(object sender, EventArgs e)
        {
            if (vfoBSpeedCB.Text == "FAST")
            {
                vfoBSpeedCB.Text = "MED"; vfoBUpdateSpeed = "MED"; vfoBUpdateSpeedValue = 5000; satellite_update_timer.Interval = 5000; vfoBSpeedCB.Checked = true;
            }
            else if (vfoBSpeedCB.Text == "MED")
            {
                vfoBSpeedCB.Text = "SLOW"; vfoBUpdateSpeed = "SLOW"; vfoBUpdateSpeedValue = 10000; satellite_update_timer.Interval = 10000; vfoBSpeedCB.Checked = true;
            }
            else if (vfoBSpeedCB.Text == "SLOW")
            {
                vfoBSpeedCB.Text = "FAST"; vfoBUpdateSpeed = "FAST"; vfoBUpdateSpeedValue = 1000; satellite_update_timer.Interval = 1000; vfoBSpeedCB.Checked = true;
            }
        }

        /// <summary>
        /// Polls the backend for VFO B. The string "FAILED" means skip, which keeps the last good
        /// frequency. Any other reply is shown and stored in frequencyVFO_B.
        /// </summary>
        public void satellite_update_timer_Elapsed(object source, ElapsedEventArgs e)
        {
            string s = IcomBackEnd.UpdateVfoBSatMode();
            if (s != "FAILED")
            {
                UpdateVFOB(s);
                frequencyVFO_B = s;
            }
        }
        private void button1_Click(object sender, EventArgs e)
        {
            // Starts the timer without checking autoVFOBUpdate or whether satellite mode is on.
            satellite_update_timer.Start();
        }

        #endregion

        #region Transverters
        /// <summary>
        /// Returns to normal band selection. The listed model strings first get transverter output
        /// switched off. Then the band panel comes forward, "Band" is recorded in the BandPanel
        /// setting, and every transverter selection is cleared with its offset reset to 0.
        /// </summary>
        private void bandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if ((modelOfIcom == "IC-7610" || modelOfIcom == "IC-7600" || modelOfIcom == "IC-7700" || modelOfIcom == "IC-7800" || modelOfIcom == "IC-7650") || modelOfIcom == "IC-7851")
            {
                IcomBackEnd.Set_XVTOutput("OFF");
            }
            bandPanel.BringToFront();
            Properties.Settings.Default.BandPanel = "Band";
            transverterButtonsClear();
            transverterActive = false;
        }

        /// <summary>
        /// Only switches the visible panel and records "Transverter". transverterActive stays false
        /// until a band button is pressed, so DStar is not blocked by this step alone.
        /// </summary>
        private void transvertersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (dStarRepeaterModeToolStripMenuItem.Checked)
            {
                MessageBox.Show("You must exit DStar mode before using transverters!");
            }
            else
            {

                transverterPanel.BringToFront();
                Properties.Settings.Default.BandPanel = "Transverter";
            }
        }

        /// <summary>
        /// Resets every transverter button to the unselected look, clears each band flag, clears
        /// transverterActive and sets transverterOffset to 0. Each band handler calls this first,
        /// so at most one band shows as selected.
        /// </summary>
        private void transverterButtonsClear()
        {
            transverterActive = false;
            transverterOffset = 0;
            tv2200BTN.ForeColor = unselectedButtonColor;
            tv2200BTN.FlatStyle = FlatStyle.Popup;
            tv2200Active = false;
            tv630BTN.ForeColor = unselectedButtonColor;
            tv630BTN.FlatStyle = FlatStyle.Popup;
            tv630Active = false;
            tv6BTN.ForeColor = unselectedButtonColor;
            tv6BTN.FlatStyle = FlatStyle.Popup;
            tv6Active = false;
            tv4BTN.ForeColor = unselectedButtonColor;
            tv4BTN.FlatStyle = FlatStyle.Popup;
            tv4Active = false;
            tv2BTN.ForeColor = unselectedButtonColor;
            tv2BTN.FlatStyle = FlatStyle.Popup;
            tv2Active = false;
            tv70BTN.ForeColor = unselectedButtonColor;
            tv70BTN.FlatStyle = FlatStyle.Popup;
            tv70Active = false;
            tv23BTN.ForeColor = unselectedButtonColor;
            tv23BTN.FlatStyle = FlatStyle.Popup;
            tv23Active = false;
            tv13BTN.ForeColor = unselectedButtonColor;
            tv13BTN.FlatStyle = FlatStyle.Popup;
            tv13Active = false;
            tv9BTN.ForeColor = unselectedButtonColor;
            tv9BTN.FlatStyle = FlatStyle.Popup;
            tv9Active = false;
            tv6cmBTN.ForeColor = unselectedButtonColor;
            tv6cmBTN.FlatStyle = FlatStyle.Popup;
            tv6cmActive = false;
            tv3BTN.ForeColor = unselectedButtonColor;
            tv3BTN.FlatStyle = FlatStyle.Popup;
            tv3Active = false;
            tv24BTN.ForeColor = unselectedButtonColor;
            tv24BTN.FlatStyle = FlatStyle.Popup;
            tv24Active = false;
            tv47BTN.ForeColor = unselectedButtonColor;
            tv47BTN.FlatStyle = FlatStyle.Popup;
            tv47Active = false;
            tv76BTN.ForeColor = unselectedButtonColor;
            tv76BTN.FlatStyle = FlatStyle.Popup;
            tv76Active = false;
            tv2mmBTN.ForeColor = unselectedButtonColor;
            tv2mmBTN.FlatStyle = FlatStyle.Popup;
            tv2mmActive = false;
            tv1mmBTN.ForeColor = unselectedButtonColor;
            tv1mmBTN.FlatStyle = FlatStyle.Popup;
            tv1mmActive = false;
        }

        /// <summary>
        /// Runs only if this band is enabled in settings; otherwise the click does nothing and the
        /// previous selection stays. The steps run in order: clear all bands, mark this one, tune
        /// VFO A, store the offset and limits, set RF power, then route the antenna.
        /// </summary>
        private void tv2200BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV2200Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv2200BTN.ForeColor = selectedButtonColor;
                tv2200BTN.FlatStyle = FlatStyle.Standard;
                // The kHz setting is multiplied by 1000. For example, a RadioKhz of 28000 becomes
                // 28000000, which is passed as a string.
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV2200RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                // The offset is (Low − RadioKhz) × 1000. For example, Low 144000 with RadioKhz
                // 28000 gives 116000000, so the band's low edge lines up with the radio frequency
                // just set.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV2200Low) - Convert.ToDouble(Properties.Settings.Default.TV2200RadioKhz)) * 1000;
                // The band limits use the same ×1000 scaling as the offset.
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV2200Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV2200High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV2200Rf);
                // Converts a percentage to a 0..256 scale. For example, Rf 10 gives 25.6 + .5 =
                // 26.1, which Convert.ToInt32 rounds to 26. Rf 50 gives 128.5, which
                // Convert.ToInt32 rounds half-to-even to 128.
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                // For the four listed model strings the antenna is always set and no XVT command
                // is sent. Other models depend on the band's Output setting.
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV2200Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    // With Output on, only the XVT output is switched on and the antenna is left
                    // as it is. With Output off, the XVT output is switched off first and then the
                    // antenna is set.
                    if (Properties.Settings.Default.TV2200Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV2200Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as tv2200BTN_Click, reading the TV630 settings instead.
        /// </summary>
        private void tv630BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV630Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv630BTN.ForeColor = selectedButtonColor;
                tv630BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV630RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV630Low) - Convert.ToDouble(Properties.Settings.Default.TV630RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV630Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV630High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV630Rf);
                // For example, Rf 100 gives 256 + .5 = 256.5, which Convert.ToInt32 rounds
                // half-to-even to 256.
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV630Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    if (Properties.Settings.Default.TV630Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV630Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as tv2200BTN_Click, using the TV6 settings.
        /// </summary>
        private void tv6BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV6Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv6BTN.ForeColor = selectedButtonColor;
                tv6BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV6RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                // For example, Low 50000 with RadioKhz 28000 gives an offset of 22000 × 1000 =
                // 22000000.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV6Low) - Convert.ToDouble(Properties.Settings.Default.TV6RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV6Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV6High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV6Rf);
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV6Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    if (Properties.Settings.Default.TV6Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV6Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as tv2200BTN_Click, using the TV4 settings.
        /// </summary>
        private void tv4BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV4Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv4BTN.ForeColor = selectedButtonColor;
                tv4BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV4RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV4Low) - Convert.ToDouble(Properties.Settings.Default.TV4RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV4Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV4High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV4Rf);
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV4Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    // Applies only to models outside the four listed: an enabled Output leaves the
                    // antenna untouched.
                    if (Properties.Settings.Default.TV4Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV4Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as tv2200BTN_Click, using the TV2 settings.
        /// </summary>
        private void tv2BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV2Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv2BTN.ForeColor = selectedButtonColor;
                tv2BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV2RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV2Low) - Convert.ToDouble(Properties.Settings.Default.TV2RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV2Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV2High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV2Rf);
                // For example, Rf 25 gives 64 + .5 = 64.5, which Convert.ToInt32 rounds
                // half-to-even to 64.
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV2Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    if (Properties.Settings.Default.TV2Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV2Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Same as tv2200BTN_Click, except the way VFO A is tuned depends on satelliteModeActive.
        /// </summary>
        private void tv70BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV70Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv70BTN.ForeColor = selectedButtonColor;
                tv70BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV70RadioKhz) * 1000;
                // When satelliteModeActive is true, SetBasicVFOAFrequency is used instead. This
                // field is not changed by satelliteBTN_Click, which tracks satellite state through
                // the button colour.
                if (satelliteModeActive)
                {
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(VFOAFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                }
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV70Low) - Convert.ToDouble(Properties.Settings.Default.TV70RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV70Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV70High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV70Rf);
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV70Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    if (Properties.Settings.Default.TV70Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV70Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as tv70BTN_Click, including the satelliteModeActive choice of
        /// tuning call, using the TV23 settings.
        /// </summary>
        private void tv23BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV23Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv23BTN.ForeColor = selectedButtonColor;
                tv23BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV23RadioKhz) * 1000;
                if (satelliteModeActive)
                {
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(VFOAFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                }
                // The offset is worked out from the TV23 settings after tuning, whichever tuning
                // call was made.
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV23Low) - Convert.ToDouble(Properties.Settings.Default.TV23RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV23Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV23High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV23Rf);
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV23Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    if (Properties.Settings.Default.TV23Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV23Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }

        /// <summary>
        /// Follows the same steps as tv70BTN_Click, using the TV13 settings.
        /// </summary>
        private void tv13BTN_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.TV13Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv13BTN.ForeColor = selectedButtonColor;
                tv13BTN.FlatStyle = FlatStyle.Standard;
                Double VFOAFrequency = Convert.ToDouble(Properties.Settings.Default.TV13RadioKhz) * 1000;
                // Selects the same satelliteModeActive tuning path as the TV70 and TV23 handlers.
                if (satelliteModeActive)
                {
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(VFOAFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(VFOAFrequency));
                }
                transverterOffset = (Convert.ToDouble(Properties.Settings.Default.TV13Low) - Convert.ToDouble(Properties.Settings.Default.TV13RadioKhz)) * 1000;
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV13Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV13High) * 1000;
                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV13Rf);
                transverterPower = (transverterPower * .01) * 256 + .5;
                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String antennasetting = Properties.Settings.Default.TV13Ant;
                    IcomBackEnd.Set_Antenna(antennasetting, "OFF");

                }
                else
                {
                    // On models outside the four listed, the Output setting again decides whether
                    // the antenna is changed.
                    if (Properties.Settings.Default.TV13Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");

                        String antennasetting = Properties.Settings.Default.TV13Ant;
                        IcomBackEnd.Set_Antenna(antennasetting, "OFF");
                    }
                }
            }
        }
        #endregion
        #endregion
    }
}
