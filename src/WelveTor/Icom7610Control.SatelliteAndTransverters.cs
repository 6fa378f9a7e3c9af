/*
 * Forwards the radio form's slider, button and menu events to IcomBackEnd and keeps the form's own
 * state fields and button looks in step with what was sent. Most sliders pass their raw value to
 * the back end. Some also show a scaled value in a tooltip. Satellite mode reads its on/off state
 * from the satellite button's colour, and turning it off stops satellite_update_timer; a timer
 * handler then copies the VFO B frequency from the back end while the timer runs. The transverter
 * panel's band buttons all follow one sequence: call transverterButtonsClear, mark the chosen
 * button, tune VFO A to the stored radio frequency, record the offset and limits in Hz, scale and
 * send RF power, and then select an antenna or transverter output depending on the model.
 */
using System;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using WelveTor.Properties;
using System.Security.Permissions;
using CryptoLicensing;

namespace WelveTor
{
    public partial class Icom7610Control : System.Windows.Forms.Form, ControlRadio
    {
        //
        // If the width slider is changed update IC-7610
        //
        private void noiseBlankerWidthCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The IC-9700 needs the band named in the width command, and bnBand picks it: BN12
            // sends "2", BN13 sends "70" and BN14 sends "23". Any other bnBand value sends nothing
            // to the radio, but the tooltip below is still updated.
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
            // The tooltip scales the slider value with integer division so that 0 shows 1 and 255
            // shows 100; for example 128 gives 128*99/255 = 49, plus 1 = 50. The multiply comes
            // before the divide so small values are not truncated to 0 first.
            int tempvaluebnw = ((noiseBlankerWidthCS.Value * 99) / 255)+1;
            ttValue.SetToolTip(this.noiseBlankerWidthCS, Convert.ToString(tempvaluebnw));
        }

        //
        // If the blanker slider is changed update IC-7610
        //
        private void noiseBlankerLevelCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The raw slider value goes to the radio; only the tooltip is scaled.
            IcomBackEnd.Set_Noise_Blanker_Level(Convert.ToInt32(noiseBlankerLevelCS.Value));
            // The tooltip is the slider value times courseTuneMultiplier, divided by 255 with
            // integer division, so any fraction is dropped.
            int tempvaluebnl = (noiseBlankerLevelCS.Value * courseTuneMultiplier) / 255;
            ttValue.SetToolTip(this.noiseBlankerLevelCS, Convert.ToString(tempvaluebnl));
        }

        private void digiSelLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            // Digi-Sel is sent only when the model is not the IC-9700; for that model the slider
            // does nothing, and no tooltip is set in either case.
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.Set_Digi_Sel_Level(digiSelLevelCS.Value);
            }
        }

        //
        // If the NR slider is changed update IC-7610
        //
        private void noiseReductionLevelCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            IcomBackEnd.Set_Noise_Reduction_Level(noiseReductionLevelCS.Value);
            // The tooltip maps the slider value onto 0 to 15 with integer division; for example
            // 128 gives 1920/255 = 7, and 255 gives 15.
            int tempvaluenr = (noiseReductionLevelCS.Value * 15) / 255;
            ttValue.SetToolTip(this.noiseReductionLevelCS, Convert.ToString(tempvaluenr));
        }

        //
        // If manual notch slider is changed update IC-7610
        //
        private void manualNotchCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The notch position is sent unscaled and no tooltip is shown.
            IcomBackEnd.Set_Manual_Notch_Level(manualNotchCS.Value);
        }

        //
        // If the APF position slider is changed update IC-7610
        //
        private void apfPositionCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The APF position is not sent when the model is the IC-7600 or IC-7700; every other
            // model gets the raw slider value.
            if (icomModel != "IC-7600" && icomModel != "IC-7700")
            {
                IcomBackEnd.Set_APF_Position(apfPositionCS.Value);
            }
        }

        private void apfLevelCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // Unlike the other sliders, the APF level is passed to the back end as a string, and
            // the tooltip shows the same raw value unscaled.
            IcomBackEnd.Set_APF_Level(Convert.ToString(apfLevelCS.Value));
            int tempvalueapflvl = this.apfLevelCS.Value;
            ttValue.SetToolTip(this.apfLevelCS, Convert.ToString(tempvalueapflvl));
        }


        //
        // If the IF width chnages Update the IC-7610
        //
        private void ifBandwidthCS_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
        {
            // The IF filter width is sent as the raw slider value with no model check.
            IcomBackEnd.Set_IF_Filter_Width(ifBandwidthCS.Value);
        }

        //
        // When selected show the scan window
        //
        private void scanningToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // The menu item's check mark is the only record of whether the scan window is open.
            // Checking creates a new ScanForm that is given this form; unchecking closes the
            // instance held in _scanning.
            if (scanningToolStripMenuItem1.Checked == false)
            {
                _scanning = new ScanForm(this);
                _scanning.Show();
                scanningToolStripMenuItem1.Checked = true;
            }
            else
            {
                _scanning.Close();
                scanningToolStripMenuItem1.Checked = false;
            }
        }

        //
        // when selected show the dstar window
        //
        private void dStarRepeaterModeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // DStar repeater mode is refused while a transverter band is active, and no window is
            // opened.
            if (transverterActive == true)
            {
                MessageBox.Show("You must exit transverter mode before using DStar!");
            }
            else if (dStarRepeaterModeToolStripMenuItem.Checked == false)
            {
                // A new DStarRepeaterMode window is created on each open, and the check mark
                // records that it is showing so that satelliteBTN_Click and the transverter menu
                // can test for it.
                _drMode = new DStarRepeaterMode(this);
                _drMode.Show();
                dStarRepeaterModeToolStripMenuItem.Checked = true;
            }
            else
            {
                _drMode.Close();
                dStarRepeaterModeToolStripMenuItem.Checked = false;
            }
        }

        //
        // If Sub-Main button is pressed
        //
        private void mainBTN_Click(object sender, EventArgs e)
        {
            // Both the Main and Sub buttons run the same two calls: swap main and sub first, then
            // set the main band, in that order.
            IcomBackEnd.Exchange_Main_Sub();
            IcomBackEnd.Set_Main_Band();
        }

        //
        // If the Main-Sub button is pressed
        //
        private void subBTN_Click(object sender, EventArgs e)
        {
            IcomBackEnd.Exchange_Main_Sub();
            IcomBackEnd.Set_Main_Band();
        }

        //
        // Satellite button clicked
        //
        private void satelliteBTN_Click(object sender, EventArgs e)
        {
            // Only turn satellite mode on if not selected

            if (transverterActive == true)
            {
                // Satellite mode cannot be changed while a transverter band is active; the click
                // only shows this message.
                MessageBox.Show("Satelitte mode is currently not available with transverters");
            }
            else
            {
                // When tracking is off, the track button is reset to its unselected look before
                // the satellite state is toggled.
                if (trackingActive == false)
                {
                    trackBTN.ForeColor = unselectedButtonColor;
                    trackBTN.FlatStyle = FlatStyle.Popup;
                }
                // The current satellite state is taken from the button's foreground colour, so the
                // colour set below is what the next click reads.
                if (satelliteBTN.ForeColor == selectedButtonColor)
                {

              
                // Turning satellite mode off stops the VFO B refresh timer first, so no further
                // refresh is scheduled after the radio leaves satellite mode.
                satellite_update_timer.Stop();
                satellite_update_timer.Enabled = false;

               

                // The radio is told to leave satellite mode, and then the VFO B controls on the
                // form are updated to match.
                IcomBackEnd.Set_Satellite_Mode("OFF");
                UpdateVFOBControls("OFF");
        

                satelliteBTN.ForeColor = unselectedButtonColor;
                satelliteBTN.FlatStyle = FlatStyle.Popup;

                // Leaving satellite mode also clears tracking and resets the track button,
                // whatever its previous state.
                trackingActive = false;

                trackBTN.ForeColor = unselectedButtonColor;
                trackBTN.FlatStyle = FlatStyle.Popup;
                }

                else
                {

                    // Entering satellite mode closes an open DStar window and clears its check
                    // mark, so the DStar menu shows it as closed.
                    if (dStarRepeaterModeToolStripMenuItem.Checked)
                    {
                        _drMode.Close();
                        dStarRepeaterModeToolStripMenuItem.Checked = false;
                    }

                    // Split is turned off both on the radio and in splitStatus before satellite
                    // mode is switched on, so the form's split state matches the radio.
                    IcomBackEnd.Set_Split("OFF");
                    splitStatus = "OFF";

                    // The radio is switched to satellite mode first, and then the VFO B controls
                    // are updated for it.
                    IcomBackEnd.Set_Satellite_Mode("ON");
                    UpdateVFOBControls("ON");

                    satelliteBTN.ForeColor = selectedButtonColor;
                    satelliteBTN.FlatStyle = FlatStyle.Standard;

                    // Start the A/B update if required
                    //

                    if (autoVFOBUpdate == true)
                    {
                        // The VFO B refresh timer runs only if auto update was chosen with
                        // autoVFOBCB; otherwise it is left disabled.
                        satellite_update_timer.Enabled = true;

                    }

                    else
                    {
                        satellite_update_timer.Enabled = false;

                    }

                }
            }
        }

        private void afcBTN_Click(object sender, EventArgs e)
        {
            // The AFC command sent is decided by the button's current colour: an unselected colour
            // sends ON, and any other colour sends OFF. The button's colour is not changed here.
            if (afcBTN.ForeColor == unselectedButtonColor)
            {
                IcomBackEnd.Set_AFC("ON");
            }
            else
            {
                IcomBackEnd.Set_AFC("OFF");

            }
        }

        /// <summary>
        /// Checking auto update applies the chosen refresh interval and starts the timer straight
        /// away, without testing whether satellite mode is on. Unchecking stops the timer.
        /// </summary>
        private void autoVFOBCB_Click(object sender, EventArgs e)
        {
            // Enable of the vfoB update
            if (autoVFOBCB.Checked == true)
            {
                autoVFOBUpdate = true;
                satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                satellite_update_timer.Start();
            }
            else
            {
                autoVFOBUpdate = false;
                satellite_update_timer.Stop();
            }
        }

        private void vfoBSpeedCB_Click(object sender, EventArgs e)
        {
            // Each click moves to the next speed in the cycle FAST → MED (5000 ms) → SLOW (10000
            // ms) → FAST (1000 ms). The label, vfoBUpdateSpeed, vfoBUpdateSpeedValue and the timer
            // interval are kept in step. Any other label text leaves everything unchanged.
            if (vfoBSpeedCB.Text == "FAST")
            {
                vfoBSpeedCB.Text = "MED";
                vfoBUpdateSpeed = "MED";
                vfoBUpdateSpeedValue = 5000;
                satellite_update_timer.Interval = 5000;
                // The check box is forced back to checked, because the click toggles it while it
                // is only being used as a speed selector.
                vfoBSpeedCB.Checked = true;
            }
            else if (vfoBSpeedCB.Text == "MED")
            {
                vfoBSpeedCB.Text = "SLOW";
                vfoBUpdateSpeed = "SLOW";
                vfoBUpdateSpeedValue = 10000;
                satellite_update_timer.Interval = 10000;
                vfoBSpeedCB.Checked = true;
            }
            else if (vfoBSpeedCB.Text == "SLOW")
            {
                vfoBSpeedCB.Text = "FAST";
                vfoBUpdateSpeed = "FAST";
                vfoBUpdateSpeedValue = 1000;
                satellite_update_timer.Interval = 1000;
                vfoBSpeedCB.Checked = true;
            }

        }

        /// <summary>
        /// The parameters match the Elapsed event of System.Timers.Timer; each tick asks the back
        /// end for the current VFO B frequency in satellite mode.
        /// </summary>
        public void satellite_update_timer_Elapsed(Object source, System.Timers.ElapsedEventArgs e)
        {

            string vfoBResult = IcomBackEnd.UpdateVfoBSatMode();
            // A "FAILED" result leaves both the display and frequencyVFO_B at their previous
            // values. Any other string is shown first and then stored.
            if (vfoBResult != "FAILED")
            {
                UpdateVFOB(vfoBResult);
                frequencyVFO_B = vfoBResult;
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Starts the VFO B refresh timer with whatever interval it already has, with no state
            // checks.
            satellite_update_timer.Start();

        }

        //
        // Show the Band panel and hide the transverter panel
        //
        private void bandsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only the listed models are told to turn the transverter output off; other models
            // skip that command and only switch panels.
            if (modelOfIcom == "IC-7610" || modelOfIcom == "IC-7600" || modelOfIcom == "IC-7700" || modelOfIcom == "IC-7800" || modelOfIcom == "IC-7650" ||
                modelOfIcom == "IC-7851")

            {
                IcomBackEnd.Set_XVTOutput("OFF");
            }
            bandPanel.BringToFront();
            // The chosen panel is recorded in the application settings under BandPanel.
            Properties.Settings.Default.BandPanel = "Band";
            // Clearing the transverter buttons also sets transverterOffset to 0, so band mode
            // works without a transverter offset.
            transverterButtonsClear();
            transverterActive = false;
        }

        //
        // Show the Transverter panel and hide the band panel
        //
        private void transvertersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Transverters are refused while the DStar window is open. Opening the panel only
            // shows it and sets transverterActive to nothing; a band becomes active when one of
            // its buttons is pressed.
            if (dStarRepeaterModeToolStripMenuItem.Checked == true)
            {
                MessageBox.Show("You must exit DStar mode before using transverters!");
            }
           else
            {
                transverterPanel.BringToFront();
                Properties.Settings.Default.BandPanel = "Transverter";
            }
        }

        //
        // Set all buttons on transverter panel to default
        //
        private void transverterButtonsClear()
        {

            // Resets the transverter state before a new band is chosen or when leaving transverter
            // mode. It clears transverterActive, sets the offset to 0, and returns each of the 16
            // transverter buttons to the unselected colour and Popup style with its active flag
            // set false.
            transverterActive = false;
            transverterOffset = 0;

            //tp2200BTN
            //
            tv2200BTN.ForeColor = unselectedButtonColor;
            tv2200BTN.FlatStyle = FlatStyle.Popup;
            tv2200Active = false;

            //tv630BTN
            //
            tv630BTN.ForeColor = unselectedButtonColor;
            tv630BTN.FlatStyle = FlatStyle.Popup;
            tv630Active = false;

            //tv6BTN
            //
            tv6BTN.ForeColor = unselectedButtonColor;
            tv6BTN.FlatStyle = FlatStyle.Popup;
            tv6Active = false;

            //tv4BTN
            //
            tv4BTN.ForeColor = unselectedButtonColor;
            tv4BTN.FlatStyle = FlatStyle.Popup;
            tv4Active = false;

            //tv2BTN
            //
            tv2BTN.ForeColor = unselectedButtonColor;
            tv2BTN.FlatStyle = FlatStyle.Popup;
            tv2Active = false;

            //tv70BTN
            //
            tv70BTN.ForeColor = unselectedButtonColor;
            tv70BTN.FlatStyle = FlatStyle.Popup;
            tv70Active = false;

            //tv23BTN
            //
            tv23BTN.ForeColor = unselectedButtonColor;
            tv23BTN.FlatStyle = FlatStyle.Popup;
            tv23Active = false;

            //tv13BTN
            //
            tv13BTN.ForeColor = unselectedButtonColor;
            tv13BTN.FlatStyle = FlatStyle.Popup;
            tv13Active = false;

            //tv9BTN
            //
            tv9BTN.ForeColor = unselectedButtonColor;
            tv9BTN.FlatStyle = FlatStyle.Popup;
            tv9Active = false;

            //tp6cmBTN
            //
            tv6cmBTN.ForeColor = unselectedButtonColor;
            tv6cmBTN.FlatStyle = FlatStyle.Popup;
            tv6cmActive = false;

            //tv3BTN
            //
            tv3BTN.ForeColor = unselectedButtonColor;
            tv3BTN.FlatStyle = FlatStyle.Popup;
            tv3Active = false;

            //tv24BTN
            //
            tv24BTN.ForeColor = unselectedButtonColor;
            tv24BTN.FlatStyle = FlatStyle.Popup;
            tv24Active = false;
            
            //tv47BTN
            //
            tv47BTN.ForeColor = unselectedButtonColor;
            tv47BTN.FlatStyle = FlatStyle.Popup;
            tv47Active = false;

            //tv76BTN
            //
            tv76BTN.ForeColor = unselectedButtonColor;
            tv76BTN.FlatStyle = FlatStyle.Popup;
            tv76Active = false;

            //tv2mmBTN
            //
            tv2mmBTN.ForeColor = unselectedButtonColor;
            tv2mmBTN.FlatStyle = FlatStyle.Popup;
            tv2mmActive = false;

            //tv1mmBTN
            //
            tv1mmBTN.ForeColor = unselectedButtonColor;
            tv1mmBTN.FlatStyle = FlatStyle.Popup;
            tv1mmActive = false;
        }

        private void tv2200BTN_Click(object sender, EventArgs e)
        {
            
            // A band that is not enabled in the settings ignores the click and leaves the current
            // transverter selection unchanged.
            if (Properties.Settings.Default.TV2200Enabled)
            {
                // All buttons are cleared first so that only this band is shown as selected and
                // only its flag is later treated as active.
                transverterButtonsClear();
                transverterActive = true;
                tv2200BTN.ForeColor = selectedButtonColor;
                tv2200BTN.FlatStyle = FlatStyle.Standard;

                // The stored radio frequency is in kHz and is sent in Hz; for example 28000
                // becomes "28000000".
                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV2200RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                // The offset is the band's low edge minus the radio frequency, in Hz. For example,
                // a low edge of 144000 and a radio frequency of 28000 give (144000 - 28000) * 1000
                // = 116000000.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV2200Low) - Convert.ToDouble(Properties.Settings.Default.TV2200RadioKhz)) * 1000);
                // The band's low and high edges are stored in Hz as the tuning limits for this
                // transverter.
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV2200Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV2200High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV2200Rf);

                // The stored RF setting is treated as a percentage and scaled to 0–256, with 0.5
                // added before conversion. For example, 50 gives 128.5, which Convert.ToInt32
                // rounds to the even value 128, and 100 gives 256.5, which becomes 256.
                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705") 
                {
                    // The IC-7300, IC-9700, IC-7100 and IC-705 only get the band's stored antenna
                    // selection. Other models instead use the band's Output flag: ON enables the
                    // transverter output with no antenna command, and OFF disables it and then
                    // selects the stored antenna.
                    String tempAnt = Properties.Settings.Default.TV2200Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    if (Properties.Settings.Default.TV2200Output)
                    {
                        // With the transverter output enabled, the antenna setting is not sent.
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV2200Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
               
            }
        }

        private void tv630BTN_Click(object sender, EventArgs e)
        {
            
            // Uses the same sequence as tv2200BTN_Click, but with the TV630 settings.
            if (Properties.Settings.Default.TV630Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv630BTN.ForeColor = selectedButtonColor;
                tv630BTN.FlatStyle = FlatStyle.Standard;

                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV630RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                // Gives the TV630 offset in Hz, so the radio frequency plus this offset equals the
                // band's low edge.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV630Low) - Convert.ToDouble(Properties.Settings.Default.TV630RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV630Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV630High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV630Rf);

                // Scales power the same way as for 2200: the percentage times 2.56, plus 0.5.
                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV630Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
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
                        String tempAnt = Properties.Settings.Default.TV630Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }

        private void tv6BTN_Click(object sender, EventArgs e)
        {
            // Uses the same sequence as tv2200BTN_Click, but with the TV6 settings.
            if (Properties.Settings.Default.TV6Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv6BTN.ForeColor = selectedButtonColor;
                tv6BTN.FlatStyle = FlatStyle.Standard;
                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV6RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                // Computes the TV6 offset and band limits in Hz from the kHz settings.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV6Low) - Convert.ToDouble(Properties.Settings.Default.TV6RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV6Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV6High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV6Rf);

                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV6Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV6 Output flag decides whether
                    // the antenna is also set.
                    if (Properties.Settings.Default.TV6Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV6Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }

        private void tv4BTN_Click(object sender, EventArgs e)
        {
            
            // Uses the same sequence as tv2200BTN_Click, but with the TV4 settings.
            if (Properties.Settings.Default.TV4Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv4BTN.ForeColor = selectedButtonColor;
                tv4BTN.FlatStyle = FlatStyle.Standard;

                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV4RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                // Computes the TV4 offset as (low − radio) × 1000 Hz.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV4Low) - Convert.ToDouble(Properties.Settings.Default.TV4RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV4Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV4High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV4Rf);

                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV4Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV4 Output flag picks between
                    // the transverter output alone and output off plus antenna.
                    if (Properties.Settings.Default.TV4Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV4Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }

        private void tv2BTN_Click(object sender, EventArgs e)
        {
            
            // Uses the same sequence as tv2200BTN_Click, but with the TV2 settings.
            if (Properties.Settings.Default.TV2Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv2BTN.ForeColor = selectedButtonColor;
                tv2BTN.FlatStyle = FlatStyle.Standard;

                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV2RadioKhz) * 1000;
                IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                // Computes the TV2 offset and limits in Hz, replacing the values left by any
                // earlier band.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV2Low) - Convert.ToDouble(Properties.Settings.Default.TV2RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV2Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV2High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV2Rf);

                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV2Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV2 Output flag decides whether
                    // the antenna is sent.
                    if (Properties.Settings.Default.TV2Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV2Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }

        private void tv70BTN_Click(object sender, EventArgs e)
        {
            // Works like the 2200 button, except that VFO A is set differently while satellite
            // mode is active.
            if (Properties.Settings.Default.TV70Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv70BTN.ForeColor = selectedButtonColor;
                tv70BTN.FlatStyle = FlatStyle.Standard;
                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV70RadioKhz) * 1000;
                
                // Setting the VFO A on the rig
                if (satelliteModeActive)
                {
                    // While satelliteModeActive is true, the radio frequency goes through
                    // SetBasicVFOAFrequency instead of SetVFOAFrequency. The 70, 23, 13 and 9
                    // buttons check this; the other band buttons shown always use
                    // SetVFOAFrequency.
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(radioFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                }

                // The offset still comes from the TV70 settings alone, whichever VFO call was
                // used.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV70Low) - Convert.ToDouble(Properties.Settings.Default.TV70RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV70Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV70High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV70Rf);

                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV70Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV70 Output flag decides whether
                    // the antenna is sent.
                    if (Properties.Settings.Default.TV70Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV70Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
               
            }
        }

        private void tv23BTN_Click(object sender, EventArgs e)
        {
            // Works like the 70 button, including the satellite-mode VFO choice, but with the TV23
            // settings.
            if (Properties.Settings.Default.TV23Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv23BTN.ForeColor = selectedButtonColor;
                tv23BTN.FlatStyle = FlatStyle.Standard;
                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV23RadioKhz) * 1000;

                // Setting the VFO A on the rig
                if (satelliteModeActive)
                {
                    // In satellite mode, SetBasicVFOAFrequency sets VFO A.
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(radioFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                }

                // Computes the TV23 offset and band limits in Hz.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV23Low) - Convert.ToDouble(Properties.Settings.Default.TV23RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV23Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV23High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV23Rf);

                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV23Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV23 Output flag picks between
                    // the transverter output alone and output off plus antenna.
                    if (Properties.Settings.Default.TV23Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV23Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }

        private void tv13BTN_Click(object sender, EventArgs e)
        {
            
            // Works like the 70 button, including the satellite-mode VFO choice, but with the TV13
            // settings.
            if (Properties.Settings.Default.TV13Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv13BTN.ForeColor = selectedButtonColor;
                tv13BTN.FlatStyle = FlatStyle.Standard;
                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV13RadioKhz) * 1000;

                // Setting the VFO A on the rig
                if (satelliteModeActive)
                {
                    // In satellite mode, SetBasicVFOAFrequency sets VFO A.
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(radioFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                }

                // Computes the TV13 offset and band limits in Hz.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV13Low) - Convert.ToDouble(Properties.Settings.Default.TV13RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV13Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV13High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV13Rf);

                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV13Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV13 Output flag decides whether
                    // the antenna is sent.
                    if (Properties.Settings.Default.TV13Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV13Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }

        private void tv9BTN_Click(object sender, EventArgs e)
        {
            // Works like the 70 button, including the satellite-mode VFO choice, but with the TV9
            // settings.
            if (Properties.Settings.Default.TV9Enabled)
            {
                transverterButtonsClear();
                transverterActive = true;
                tv9BTN.ForeColor = selectedButtonColor;
                tv9BTN.FlatStyle = FlatStyle.Standard;
                double radioFrequency = Convert.ToDouble(Properties.Settings.Default.TV9RadioKhz) * 1000;

                // Setting the VFO A on the rig
                if (satelliteModeActive)
                {
                    // In satellite mode, SetBasicVFOAFrequency sets VFO A.
                    IcomBackEnd.SetBasicVFOAFrequency(Convert.ToString(radioFrequency));
                }
                else
                {
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(radioFrequency));
                }

                // Computes the TV9 offset and band limits in Hz.
                transverterOffset = ((Convert.ToDouble(Properties.Settings.Default.TV9Low) - Convert.ToDouble(Properties.Settings.Default.TV9RadioKhz)) * 1000);
                minTransverter = Convert.ToDouble(Properties.Settings.Default.TV9Low) * 1000;
                maxTransverter = Convert.ToDouble(Properties.Settings.Default.TV9High) * 1000;

                transverterPower = Convert.ToDouble(Properties.Settings.Default.TV9Rf);

                // Scales power from the percentage in the same way as the other bands.
                transverterPower = (transverterPower * 0.01 * 256) + 0.5;

                IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));

                // IC-705 number 8/30/2022 Added
                if (modelOfIcom == "IC-7300" || modelOfIcom == "IC-9700" || modelOfIcom == "IC-7100" || modelOfIcom == "IC-705")
                {
                    String tempAnt = Properties.Settings.Default.TV9Ant;
                    IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                }

                else
                {
                    // For models outside the four-model list, the TV9 Output flag picks between
                    // the transverter output alone and output off plus antenna.
                    if (Properties.Settings.Default.TV9Output)
                    {
                        IcomBackEnd.Set_XVTOutput("ON");
                    }
                    else
                    {
                        IcomBackEnd.Set_XVTOutput("OFF");
                        String tempAnt = Properties.Settings.Default.TV9Ant;
                        IcomBackEnd.Set_Antenna(tempAnt, "OFF");
                    }
                }
                
            }
        }
    }
}
