/*
 * Handles band buttons, the keyer button, the tracking and duplex button, the meter menu and the
 * slider controls, turning each user action into one or more IcomBackEnd calls and then updating
 * labels, tooltips and panels to match. Behaviour branches on the model string in icomModel (and
 * in one place modelOfIcom), so the same click can do different things on different radios. Fields
 * such as activeVFO, mode, satelliteModeActive and transverterActive are read here but never set,
 * so their values come from other handlers. Meter choices are written to
 * Properties.Settings.Default and saved at once. The two frequency sliders work by relative
 * movement: each scroll adds the change since the last slider position, times tuneMultiplier, to
 * the stored VFO frequency.
 */
using Mitov.AudioLab;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        /// <summary>
        /// Switches to the 70 band on IC-7100 and IC-705, or to the band stack "80" entry on
        /// IC-9700. Any other model leaves the radio and labels unchanged.
        /// </summary>
        public void btn70cm_Click(object sender, EventArgs e)
        {
            // The first test reads icomModel and the second reads modelOfIcom, so the branch
            // depends on both fields being set.
            if ((icomModel == "IC-7100") || (modelOfIcom == "IC-705"))
            {
                string newFreqVFOA;
                // The first press after start reads band stack entry 1 from the radio and clears
                // the flag. Later presses reuse the frequency held in band70Frequency.
                if (firstBandChange70)
                {
                    newFreqVFOA = IcomBackEnd.Set_Band_Stack("70", 1);
                    firstBandChange70 = false;
                }
                else
                {
                    newFreqVFOA = band70Frequency;
                }
                // Runs after the target frequency has been chosen and before it is sent to the
                // radio.
                setBandFrequency();
                // The frequency, mode, data setting and filter go to whichever VFO is active. Any
                // value of activeVFO other than "A" is treated as B.
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(newFreqVFOA);
                    IcomBackEnd.Set_Mode_Filter("A", band70Mode, band70Data, band70Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(newFreqVFOA);
                    IcomBackEnd.Set_Mode_Filter("B", band70Mode, band70Data, band70Filter);
                }
                // Sets the eight scale labels to model-specific values, with the same four values
                // repeated on two label groups.
                if (modelOfIcom == "IC-7100")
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
                else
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
            else if ((icomModel == "IC-9700"))
            {
                // Unlike the IC-7100 and IC-705 branch, this path reads the band stack before the
                // flag test as well as inside it. It sends only a basic VFO A frequency, with no
                // mode or filter change.
                string newFreqVFOA = IcomBackEnd.Set_Band_Stack("80", 1);
                if (firstBandChange70)
                {
                    newFreqVFOA = IcomBackEnd.Set_Band_Stack("80", 1);
                    firstBandChange70 = false;
                }
                else
                {
                    newFreqVFOA = band70Frequency;
                }
                setBandFrequency();
                IcomBackEnd.SetBasicVFOAFrequency(newFreqVFOA);
                label87.Text = "8";
                label86.Text = "38";
                label45.Text = "75";
                label38.Text = "115";
                label41.Text = "8";
                label42.Text = "38";
                label43.Text = "75";
                label44.Text = "115";
            }

        }

        /// <summary>
        /// Does something only on IC-9700; on every other model the click is ignored. The first
        /// press reads band stack "40" entry 1, later presses reuse band23Frequency, and the result
        /// always goes to VFO A through the basic setter.
        /// </summary>
        private void xvtBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-9700")
            {
                string newFreqVFOA;
                if (firstBandChange23)
                {
                    newFreqVFOA = IcomBackEnd.Set_Band_Stack("40", 1);
                    firstBandChange23 = false;
                }
                else
                {
                    newFreqVFOA = band23Frequency;
                }
                setBandFrequency();
                IcomBackEnd.SetBasicVFOAFrequency(newFreqVFOA);
                // The same eight scale-label values that btn70cm_Click uses for IC-705.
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

        /// <summary>
        /// Steps the keyer type through the cycle STR → BUG → PDL → STR. It sends the new type to
        /// the radio and then shows it as the button text, so the text is both the display and the
        /// stored state.
        /// </summary>
        private void keyerCB_Click(object sender, EventArgs e)
        {
            // Forces the button back to checked, because the click would otherwise toggle its
            // check state. Checked is not used as state here.
            keyerCB.Checked = true;
            // If the text matches none of the three names, no branch runs and neither the radio
            // nor the button changes.
            if (keyerCB.Text == "STR")
            {
                IcomBackEnd.Set_Keyer_Type("BUG");
                keyerCB.Text = "BUG";
            }
            else if (keyerCB.Text == "BUG")
            {
                IcomBackEnd.Set_Keyer_Type("PDL");
                keyerCB.Text = "PDL";
            }
            else if (keyerCB.Text == "PDL")
            {
                IcomBackEnd.Set_Keyer_Type("STR");
                keyerCB.Text = "STR";
            }
        }

        /// <summary>
        /// The menu item's check mark records whether the input/output window is open. Each open
        /// builds a new InputOutputForm that is given this form, and unchecking closes the instance
        /// stored in _inputOutputForm.
        /// </summary>
        private void inputOutputMenuItem_Click(object sender, EventArgs e)
        {
            if (!inputOutputMenuItem.Checked)
            {
                _inputOutputForm = new InputOutputForm(this);
                _inputOutputForm.Show();
                inputOutputMenuItem.Checked = true;
            }
            else
            {
                _inputOutputForm.Close();
                inputOutputMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Steps the tracking button through its states. The button text is the state, and colour
        /// and flat style mark it as on or off. The IC-9700, IC-7100 and IC-705 outside satellite
        /// mode in FM or DV add the DUP+ and DUP- repeater-shift states ahead of the tracking
        /// states. Every other combination uses the three-state cycle Tr-Du → Track- → Track+ →
        /// Tr-Du.
        /// </summary>
        private void trackBTN_Click(object sender, EventArgs e)
        {
            // The second condition below is the exact complement of this one, so one of the two
            // branches always runs.
            if (icomModel != "IC-9700" && icomModel != "IC-7100" && icomModel != "IC-705")
            {
                if (trackBTN.Text == "Tr-Du")
                {
                    trackBTN.ForeColor = selectedButtonColor;
                    trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                    trackBTN.Text = "Track-";
                    // trackMode records the tracking direction, "NEG" for Track- and "POS" for
                    // Track+. trackingActive and SetTracking are kept in step on every transition.
                    trackMode = "NEG";
                    trackingActive = true;
                    IcomBackEnd.SetTracking(true);

                }
                else if (trackBTN.Text == "Track-")
                {
                    trackBTN.Text = "Track+";
                    trackMode = "POS";
                    trackingActive = true;
                    IcomBackEnd.SetTracking(true);

                }
                else if (trackBTN.Text == "Track+")
                {
                    trackBTN.Text = "Tr-Du";
                    trackBTN.ForeColor = unselectedButtonColor;
                    trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                    trackingActive = false;
                    IcomBackEnd.SetTracking(false);

                }

            }
            else if (icomModel == "IC-9700" || icomModel == "IC-7100" || icomModel == "IC-705")
            {
                if (!satelliteModeActive)
                {
                    // In FM or DV the cycle has five states: Tr-Du → DUP+ → DUP- → Track- → Track+
                    // → Tr-Du. Each state sends a duplex status, and leaving the DUP states
                    // returns the radio to SIMPLEX.
                    if (mode == "FM" || mode == "DV")
                    {
                        if (trackBTN.Text == "Tr-Du")
                        {
                            trackBTN.Text = "DUP+";
                            IcomBackEnd.Set_Duplex_Status("DUP+");
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            // Duplex and tracking are exclusive, so tracking is turned off while a
                            // DUP state is shown.
                            trackingActive = false;
                            IcomBackEnd.SetTracking(false);
                        }
                        else if (trackBTN.Text == "DUP+")
                        {
                            trackBTN.Text = "DUP-";
                            IcomBackEnd.Set_Duplex_Status("DUP-");
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            trackingActive = false;
                            IcomBackEnd.SetTracking(false);
                        }
                        else if (trackBTN.Text == "DUP-")
                        {
                            trackBTN.Text = "Track-";
                            IcomBackEnd.Set_Duplex_Status("SIMPLEX");
                            trackMode = "NEG";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if (trackBTN.Text == "Track-")
                        {
                            trackBTN.Text = "Track+";
                            IcomBackEnd.Set_Duplex_Status("SIMPLEX");
                            trackMode = "POS";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                        }
                        else if (trackBTN.Text == "Track+")
                        {
                            trackBTN.Text = "Tr-Du";
                            IcomBackEnd.Set_Duplex_Status("SIMPLEX");
                            trackingActive = false;
                            IcomBackEnd.SetTracking(false);
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                        }
                    }
                    else
                    {
                        // Outside FM and DV these models use the same three-state tracking cycle
                        // as other radios, with no duplex commands.
                        if (trackBTN.Text == "Tr-Du")
                        {
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            trackBTN.Text = "Track-";
                            trackMode = "NEG";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                        }
                        else if (trackBTN.Text == "Track-")
                        {
                            trackBTN.Text = "Track+";
                            trackMode = "POS";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                        }
                        else if (trackBTN.Text == "Track+")
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            trackingActive = false;
                            IcomBackEnd.SetTracking(false);
                        }
                    }
                }
                else if (satelliteModeActive)
                {
                    if (mode == "FM" || mode == "DV")
                    {
                        if (trackBTN.Text == "Tr-Du")
                        {
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            trackBTN.Text = "Track-";
                            trackMode = "NEG";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                        }
                        else if (trackBTN.Text == "Track-")
                        {
                            trackBTN.Text = "Track+";
                            trackMode = "POS";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                        }
                        else if (trackBTN.Text == "Track+")
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            trackingActive = false;
                            IcomBackEnd.SetTracking(false);
                        }
                    }
                    else
                    {
                        if (trackBTN.Text == "Tr-Du")
                        {
                            trackBTN.ForeColor = selectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
                            trackBTN.Text = "Track-";
                            trackMode = "NEG";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                        }
                        else if (trackBTN.Text == "Track-")
                        {
                            trackBTN.Text = "Track+";
                            trackMode = "POS";
                            trackingActive = true;
                            IcomBackEnd.SetTracking(true);
                        }
                        else if (trackBTN.Text == "Track+")
                        {
                            trackBTN.Text = "Tr-Du";
                            trackBTN.ForeColor = unselectedButtonColor;
                            trackBTN.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
                            trackingActive = false;
                            IcomBackEnd.SetTracking(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the skin when the form is first shown, then sets model-specific button colours
        /// and loads the saved macro file.
        /// </summary>
        private void Icom7610Control_Shown(object sender, EventArgs e)
        {
            // Skins.LoadSkin replaces this starting array. The code then reads indexes 0 to 3, so
            // each returned array needs at least four colours.
            Color[] selectedButtonColors = { Color.Black, Color.Black, Color.Black, Color.Black };
            selectedButtonColors = Skins.LoadSkin(backPanel);
            selectedButtonColor = selectedButtonColors[0];
            unselectedButtonColor = selectedButtonColors[1];
            vfoATextBox.ForeColor = selectedButtonColors[2];
            vfoBTextBox.ForeColor = selectedButtonColors[3];
            // The skin is loaded for three panels in turn, and each load overwrites the same four
            // colour fields. The colours returned for vfoParentSliderPanel, the last load, are the
            // ones that stay.
            selectedButtonColors = Skins.LoadSkin(vfoBParentPanel);
            selectedButtonColor = selectedButtonColors[0];
            unselectedButtonColor = selectedButtonColors[1];
            vfoATextBox.ForeColor = selectedButtonColors[2];
            vfoBTextBox.ForeColor = selectedButtonColors[3];
            selectedButtonColors = Skins.LoadSkin(vfoParentSliderPanel);
            selectedButtonColor = selectedButtonColors[0];
            unselectedButtonColor = selectedButtonColors[1];
            vfoATextBox.ForeColor = selectedButtonColors[2];
            vfoBTextBox.ForeColor = selectedButtonColors[3];

            // Runs after the last skin load, so it uses the final selected colour.
            fineVFOButton.ForeColor = selectedButtonColor;
            if (icomModel == "IC-7300")
            {
                // On the "DEFAULT" skin these buttons are shown in black, and on any other skin in
                // dark grey.
                if (Properties.Settings.Default.Skin == "DEFAULT")
                {
                    antBTN.ForeColor = Color.Black;
                    dualWatchBTN.ForeColor = Color.Black;
                }
                else
                {
                    antBTN.ForeColor = Color.DarkGray;
                    dualWatchBTN.ForeColor = Color.DarkGray;
                }

                vfoABTN.ForeColor = selectedButtonColor;
                vfoABTN.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
            }
            if (icomModel == "IC-7100" || icomModel == "IC-705")
            {
                if (Properties.Settings.Default.Skin == "DEFAULT")
                {
                    antBTN.ForeColor = Color.Black;
                    dualWatchBTN.ForeColor = Color.Black;
                    ipBTN.ForeColor = Color.Black;
                    xitBTN.ForeColor = Color.Black;
                    rxAntBTN.ForeColor = Color.Black;
                }
                else
                {
                    antBTN.ForeColor = Color.DarkGray;
                    dualWatchBTN.ForeColor = Color.DarkGray;
                    ipBTN.ForeColor = Color.DarkGray;
                    xitBTN.ForeColor = Color.DarkGray;
                    rxAntBTN.ForeColor = Color.DarkGray;
                }
            }
            // An empty setting skips the load. Any exception from _macroLoad is swallowed, so a
            // missing or unreadable macro file does not stop the form from showing.
            macroFileName = Properties.Settings.Default.MacroFileName;
            try
            {
                if (macroFileName != "")
                {
                    _macroLoad(macroFileName);
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Unchecks all seven main-meter menu items. Each meter handler calls this first, so only
        /// one item stays checked.
        /// </summary>
        private void clearMainCMS()
        {
            sMeterTSM.Checked = false;
            powerTSM.Checked = false;
            alcTSM.Checked = false;
            swrTSM.Checked = false;
            compTSM.Checked = false;
            idTSM.Checked = false;
            vddTSM.Checked = false;
        }
        /// <summary>
        /// Each meter handler follows the same pattern: clear the checks, check its own item, store
        /// its key in activeMainMeter, and save that key as the ActiveMainMeter setting.
        /// </summary>
        private void sMeterTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            sMeterTSM.Checked = true;
            activeMainMeter = "sMeter";
            Properties.Settings.Default.ActiveMainMeter = "sMeter";
            Properties.Settings.Default.Save();
            // While switchMeterOnTransmit is on, the chosen panel is only recorded and not raised,
            // and the S-meter panel stays in front.
            if (!switchMeterOnTransmit)
            {
                smeterPanel.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern with key "power" and poPanel2.
        /// </summary>
        private void powerTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            powerTSM.Checked = true;
            activeMainMeter = "power";
            Properties.Settings.Default.ActiveMainMeter = "power";
            Properties.Settings.Default.Save();

            if (!switchMeterOnTransmit)
            {
                poPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern with key "alc" and alcPanel2.
        /// </summary>
        private void alcTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            alcTSM.Checked = true;
            activeMainMeter = "alc";
            Properties.Settings.Default.ActiveMainMeter = "alc";
            Properties.Settings.Default.Save();

            if (!switchMeterOnTransmit)
            {
                alcPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern with key "swr" and swrPanel2.
        /// </summary>
        private void swrTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            swrTSM.Checked = true;
            activeMainMeter = "swr";
            Properties.Settings.Default.ActiveMainMeter = "swr";
            Properties.Settings.Default.Save();

            if (!switchMeterOnTransmit)
            {
                swrPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern with key "comp" and compPanel2.
        /// </summary>
        private void compTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            compTSM.Checked = true;
            activeMainMeter = "comp";
            Properties.Settings.Default.ActiveMainMeter = "comp";
            Properties.Settings.Default.Save();
            if (!switchMeterOnTransmit)
            {
                compPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern with key "id" and idPanel2.
        /// </summary>
        private void idTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            idTSM.Checked = true;
            activeMainMeter = "id";
            Properties.Settings.Default.ActiveMainMeter = "id";
            Properties.Settings.Default.Save();
            if (!switchMeterOnTransmit)
            {
                idPanel2.BringToFront();
            }

        }

        /// <summary>
        /// Same pattern with key "vdd" and vddPanel2.
        /// </summary>
        private void vddTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            vddTSM.Checked = true;
            activeMainMeter = "vdd";
            Properties.Settings.Default.ActiveMainMeter = "vdd";
            Properties.Settings.Default.Save();
            if (!switchMeterOnTransmit)
            {
                vddPanel2.BringToFront();
            }

        }

        /// <summary>
        /// Toggles switching the meter on transmit. Turning it off also turns off the CW option and
        /// raises the panel for activeMainMeter again. Turning it on brings the S-meter panel to
        /// the front.
        /// </summary>
        private void switchTSM_Click(object sender, EventArgs e)
        {
            if (switchTSM.Checked)
            {
                switchTSM.Checked = false;
                switchMeterOnTransmit = false;
                // The CW option only makes sense while switching is on, so its check and its saved
                // setting are cleared together here.
                cwSwitchTSM.Checked = false;
                Properties.Settings.Default.IncludeCW = false;
                Properties.Settings.Default.SwitchMeterOnTransmit = false;
                // The keys match the ones stored by the meter handlers above. An unknown key
                // matches no case, so no panel is raised and no item is checked.
                switch (activeMainMeter)
                {
                    case "sMeter":
                        smeterPanel.BringToFront();
                        sMeterTSM.Checked = true;
                        break;
                    case "swr":
                        swrPanel2.BringToFront();
                        swrTSM.Checked = true;
                        break;
                    case "alc":
                        alcPanel2.BringToFront();
                        alcTSM.Checked = true;
                        break;
                    case "vdd":
                        vddPanel2.BringToFront();
                        vddTSM.Checked = true;
                        break;
                    case "id":
                        idPanel2.BringToFront();
                        idTSM.Checked = true;
                        break;
                    case "power":
                        poPanel2.BringToFront();
                        powerTSM.Checked = true;
                        break;
                    case "comp":
                        compPanel2.BringToFront();
                        compTSM.Checked = true;
                        break;
                }
                Properties.Settings.Default.Save();

            }
            else
            {
                switchTSM.Checked = true;
                switchMeterOnTransmit = true;
                Properties.Settings.Default.SwitchMeterOnTransmit = true;
                smeterPanel.BringToFront();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Toggles whether CW is included in meter switching. It can only be turned on while
        /// switchTSM is checked; otherwise the click leaves the item unchecked and stores false.
        /// </summary>
        private void cwSwitchTSM_Click(object sender, EventArgs e)
        {
            if (cwSwitchTSM.Checked)
            {
                // This path clears only the field and the check mark. It does not write or save
                // the IncludeCW setting.
                cwSwitchTSM.Checked = false;
                includeCW = false;
            }
            else
            {
                if (switchTSM.Checked)
                {
                    cwSwitchTSM.Checked = true;
                    includeCW = true;
                    Properties.Settings.Default.IncludeCW = true;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    includeCW = false;
                    Properties.Settings.Default.IncludeCW = false;
                    Properties.Settings.Default.Save();
                }
            }

        }


        /// <summary>
        /// Adds the slider movement since the last scroll, times tuneMultiplier, to frequencyVFO_A.
        /// For example, frequency "14074000" with the slider moving from 3 to 5 and tuneMultiplier
        /// 10 gives 14074020. This handler does not write frequencyVFO_A, so the new base frequency
        /// has to come back through that field from elsewhere.
        /// </summary>
        private void csMainFrequency_Scroll(object sender, ScrollEventArgs e)
        {
            string newFreqVFOA = frequencyVFO_A;
            double freqVFOANumeric = Convert.ToDouble(newFreqVFOA) + (csMainFrequency.Value - currentMainTBFreqValue) * tuneMultiplier;
            // When the slider reaches courseTuneMultiplier or -100 it is snapped back to 0 so it
            // can keep moving. The step has already been computed above, so reaching the end still
            // tunes by that last step.
            if (csMainFrequency.Value == courseTuneMultiplier || csMainFrequency.Value == -100)
            {
                csMainFrequency.Value = 0;
                currentMainTBFreqValue = 0;
            }
            // Stores the current slider position as the base for the next delta. After a snap it
            // stores 0.
            currentMainTBFreqValue = csMainFrequency.Value;
            // A whole-number double converts with no decimal point, which is what the digit
            // grouping below expects.
            string freqVFOAString = Convert.ToString(freqVFOANumeric);
            if (transverterActive)
            {
                // The range test is on the transverter frequency (radio frequency plus
                // transverterOffset), but the radio itself is sent the frequency without the
                // offset. Out of range, nothing is sent or displayed, although the slider base
                // above has already moved.
                if (freqVFOANumeric + transverterOffset >= minTransverter && freqVFOANumeric + transverterOffset <= maxTransverter)
                {
                    newFreqVFOA = IcomBackEnd.SetVFOAFrequency(freqVFOAString);
                    // The display then shows the frequency with the offset added, for example
                    // 144200000 for a radio frequency of 28200000 and an offset of 116000000.
                    double dtbOffset = Convert.ToDouble(freqVFOAString) + transverterOffset;
                    freqVFOAString = Convert.ToString(dtbOffset);
                }
                else
                {
                    return;
                }
            }
            else
            {
                newFreqVFOA = IcomBackEnd.SetVFOAFrequency(freqVFOAString);
            }
            // Groups the digits of the frequency string in threes with dots, for example
            // "14074000" becomes "14.074.000". Lengths of 5 and 6 are padded with a leading "0."
            // or "0.0". Any length not listed, including a string that contains a decimal point
            // or an exponent, is shown unchanged.
            switch (freqVFOAString.Length)
            {
                case 5:
                    freqVFOAString = "0.0" + freqVFOAString.Substring(0, 2) + "." + freqVFOAString.Substring(2, 3);
                    break;
                case 6:
                    freqVFOAString = "0." + freqVFOAString.Substring(0, 3) + "." + freqVFOAString.Substring(3, 3);
                    break;
                case 7:
                    freqVFOAString = freqVFOAString.Substring(0, 1) + "." + freqVFOAString.Substring(1, 3) + "." + freqVFOAString.Substring(4, 3);
                    break;
                case 8:
                    freqVFOAString = freqVFOAString.Substring(0, 2) + "." + freqVFOAString.Substring(2, 3) + "." + freqVFOAString.Substring(5, 3);
                    break;

                case 9:
                    freqVFOAString = freqVFOAString.Substring(0, 3) + "." + freqVFOAString.Substring(3, 3) + "." + freqVFOAString.Substring(6, 3);
                    break;
                case 10:
                    freqVFOAString = freqVFOAString.Substring(0, 1) + "." + freqVFOAString.Substring(1, 3) + "." + freqVFOAString.Substring(4, 3) + "." + freqVFOAString.Substring(7, 3);
                    break;
                case 11:
                    freqVFOAString = freqVFOAString.Substring(0, 2) + "." + freqVFOAString.Substring(2, 3) + "." + freqVFOAString.Substring(5, 3) + "." + freqVFOAString.Substring(8, 3);
                    break;
                case 12:
                    freqVFOAString = freqVFOAString.Substring(0, 3) + "." + freqVFOAString.Substring(3, 3) + "." + freqVFOAString.Substring(6, 3) + "." + freqVFOAString.Substring(9, 3);
                    break;
                default:
                    break;
            }
            // Shows the grouped string, or the raw one when its length has no case.
            vfoATextBox.Text = freqVFOAString;
        }

        /// <summary>
        /// Sends the slider value as the VFO A volume and shows it as a tooltip. While muteAudio is
        /// set, nothing is sent and the slider is forced back to 0.
        /// </summary>
        private void afGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (!muteAudio)
            {
                string errMessage;
                int setGainValue = 0;
                setGainValue = afGainCS.Value;
                errMessage = IcomBackEnd.Set_VFO_Volume("A", setGainValue);
                ttValue.SetToolTip(afGainCS, Convert.ToString(afGainCS.Value));
            }
            else
            {
                afGainCS.Value = 0;
            }
        }

        /// <summary>
        /// Sends the raw slider value as RF gain and shows the same raw value in the tooltip.
        /// </summary>
        private void rfGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            string errMessage;
            int setGainValue = 0;
            setGainValue = rfGainCS.Value;
            errMessage = IcomBackEnd.Set_RFGain(setGainValue);
            ttValue.SetToolTip(rfGainCS, Convert.ToString(rfGainCS.Value));
        }

        /// <summary>
        /// Sends the raw slider value as squelch and shows it unscaled in the tooltip.
        /// </summary>
        private void squelchCS_Scroll(object sender, ScrollEventArgs e)
        {
            string errMessage;
            int setGainValue = 0;
            setGainValue = squelchCS.Value;
            errMessage = IcomBackEnd.Set_Squelch(setGainValue);
            ttValue.SetToolTip(squelchCS, Convert.ToString(squelchCS.Value));
        }

        /// <summary>
        /// The offset is sent only while the RIT or XIT button is drawn in selectedButtonColor, so
        /// the button colour works as the on flag. The slider value is sent as a string.
        /// </summary>
        private void incTuningCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (ritBTN.ForeColor == selectedButtonColor || xitBTN.ForeColor == selectedButtonColor)
            {
                IcomBackEnd.Set_IT_Frequency(Convert.ToString(incTuningCS.Value));
            }
        }


        /// <summary>
        /// Works like the VFO A slider, using frequencyVFO_B, currentSubTBFreqBalue and
        /// csSubFrequency, including the snap back to 0 at either end.
        /// </summary>
        private void csSubFrequency_Scroll(object sender, ScrollEventArgs e)
        {
            string newFreqVFOB = frequencyVFO_B;
            double freqVFOBNumeric = Convert.ToDouble(newFreqVFOB) + (csSubFrequency.Value - currentSubTBFreqBalue) * tuneMultiplier;
            if (csSubFrequency.Value == courseTuneMultiplier || csSubFrequency.Value == -100)
            {
                csSubFrequency.Value = 0;
                currentSubTBFreqBalue = 0;
            }
            currentSubTBFreqBalue = csSubFrequency.Value;
            string freqVFOBString = Convert.ToString(freqVFOBNumeric);

            // The transverter offset and range check apply to VFO B only when split is "ON" and
            // satellite mode is off. In every other case the frequency is sent and shown without
            // the offset.
            if (transverterActive && splitStatus == "ON" && !satelliteModeActive)          
            {
                if (freqVFOBNumeric + transverterOffset >= minTransverter && freqVFOBNumeric + transverterOffset <= maxTransverter)
                {
                    newFreqVFOB = IcomBackEnd.SetVFOBFrequency(freqVFOBString);
                    double dtbOffset = Convert.ToDouble(freqVFOBString) + transverterOffset;
                    freqVFOBString = Convert.ToString(dtbOffset);
                }
                else
                {
                    return;
                }
            }
            else
            {
                newFreqVFOB = IcomBackEnd.SetVFOBFrequency(freqVFOBString);
            }
            // Same digit grouping as the VFO A handler. For example, "145500000" (length 9)
            // becomes "145.500.000" and "50000" (length 5) becomes "0.050.000".
            switch (freqVFOBString.Length)
            {
                case 5:
                    freqVFOBString = "0.0" + freqVFOBString.Substring(0, 2) + "." + freqVFOBString.Substring(2, 3);
                    break;
                case 6:
                    freqVFOBString = "0." + freqVFOBString.Substring(0, 3) + "." + freqVFOBString.Substring(3, 3);
                    break;
                case 7:
                    freqVFOBString = freqVFOBString.Substring(0, 1) + "." + freqVFOBString.Substring(1, 3) + "." + freqVFOBString.Substring(4, 3);
                    break;
                case 8:
                    freqVFOBString = freqVFOBString.Substring(0, 2) + "." + freqVFOBString.Substring(2, 3) + "." + freqVFOBString.Substring(5, 3);
                    break;

                case 9:
                    freqVFOBString = freqVFOBString.Substring(0, 3) + "." + freqVFOBString.Substring(3, 3) + "." + freqVFOBString.Substring(6, 3);
                    break;
                case 10:
                    freqVFOBString = freqVFOBString.Substring(0, 1) + "." + freqVFOBString.Substring(1, 3) + "." + freqVFOBString.Substring(4, 3) + "." + freqVFOBString.Substring(7, 3);
                    break;
                case 11:
                    freqVFOBString = freqVFOBString.Substring(0, 2) + "." + freqVFOBString.Substring(2, 3) + "." + freqVFOBString.Substring(5, 3) + "." + freqVFOBString.Substring(8, 3);
                    break;
                case 12:
                    freqVFOBString = freqVFOBString.Substring(0, 3) + "." + freqVFOBString.Substring(3, 3) + "." + freqVFOBString.Substring(6, 3) + "." + freqVFOBString.Substring(9, 3);
                    break;
                default:
                    break;
            }
            vfoBTextBox.Text = freqVFOBString;

        }

        /// <summary>
        /// Sends the slider value as RF power, capped by a limit. The cap is transverterPower when
        /// a transverter is active, and otherwise the per-band limit chosen by bnBand.
        /// </summary>
        private void rfPowerCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (transverterActive)
            {
                // A value above the cap sends the cap instead, but the slider itself is left where
                // the user put it.
                if (rfPowerCS.Value > transverterPower)
                {
                    IcomBackEnd.Set_RF_Power(Convert.ToInt32(transverterPower));
                }
                else
                {
                    IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                }
            }
            else
            {
                // The per-band limits are reloaded only when the PowerLimitsChanged setting flags
                // a change, and the flag is then cleared. The clear is not saved here.
                if (Properties.Settings.Default.PowerLimitsChanged)
                {
                    UpdatePowerLimits();
                    Properties.Settings.Default.PowerLimitsChanged = false;
                }
                // Band codes "BN00" to "BN11" each map to one power limit field. For example, with
                // bnBand "BN05", power20m at 50 and the slider at 80, the radio is sent 50. Any
                // other code sends the slider value uncapped.
                switch (bnBand)
                {
                    case "BN00":
                        if (rfPowerCS.Value > power160m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power160m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN01":
                        if (rfPowerCS.Value > power80m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power80m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN02":
                        if (rfPowerCS.Value > power60m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power60m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN03":
                        if (rfPowerCS.Value > power40m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power40m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN04":
                        if (rfPowerCS.Value > power30m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power30m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN05":
                        if (rfPowerCS.Value > power20m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power20m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN06":
                        if (rfPowerCS.Value > power17m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power17m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN07":
                        if (rfPowerCS.Value > power15m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power15m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN08":
                        if (rfPowerCS.Value > power12m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power12m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN09":
                        if (rfPowerCS.Value > power10m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power10m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN10":
                        if (rfPowerCS.Value > power6m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power6m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    case "BN11":
                        if (rfPowerCS.Value > power4m)
                        {
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(power4m));
                        }
                        else
                        {
                            IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        }
                        break;
                    default:
                        IcomBackEnd.Set_RF_Power(rfPowerCS.Value);
                        break;
                }
            }

            // The tooltip maps the 0–255 slider range onto a display scale. On IC-7850, IC-7851
            // and IC-7800 the top is 200, so a slider value of 128 shows 128 × 200 / 255 = 100
            // after integer division. Other models scale by courseTuneMultiplier.
            if ((icomModel == "IC-7850") || (icomModel == "IC-7851") || (icomModel == "IC-7800"))
            {
                int scale = rfPowerCS.Value * 200 / 255;
                ttValue.SetToolTip(rfPowerCS, Convert.ToString(scale));
            }
            else
            {
                int scale = rfPowerCS.Value * courseTuneMultiplier / 255;
                ttValue.SetToolTip(rfPowerCS, Convert.ToString(scale));
            }
        }

        /// <summary>
        /// In CW and CW-R the same slider sets the side-tone level; in all other modes it sets mic
        /// gain. The tooltip is scaled the same way for both.
        /// </summary>
        private void micGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (mode == "CW" || mode == "CW-R")
            {
                IcomBackEnd.Set_Side_Tone_Level(micGainCS.Value);
            }
            else
            {
                IcomBackEnd.Set_Mic_Gain(micGainCS.Value);
            }
            // Integer arithmetic: the product is taken first and then divided by 255, so the
            // result is truncated.
            int scale = micGainCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(micGainCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw value to the radio, and the tooltip shows it scaled by
        /// courseTuneMultiplier over 255.
        /// </summary>
        private void monitorLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Monitor_Level(monitorLevelCS.Value);
            int scale = monitorLevelCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(monitorLevelCS, Convert.ToString(scale));
        }

        /// <summary>
        /// The tooltip for compression is scaled by medTuneMultiplier rather than
        /// courseTuneMultiplier.
        /// </summary>
        private void compressionLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Compression_Level(compressionLevelCS.Value);
            int scale = compressionLevelCS.Value * medTuneMultiplier / 255;
            ttValue.SetToolTip(compressionLevelCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Raw value to the radio, with the tooltip scaled like the other level sliders.
        /// </summary>
        private void voxGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_VOX_Level(voxGainCS.Value);
            int scale = voxGainCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(voxGainCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Raw value to the radio, with the tooltip scaled like the VOX gain slider.
        /// </summary>
        private void antiVOXGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Anti_VOX_Level(antiVOXGainCS.Value);
            int scale = antiVOXGainCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(antiVOXGainCS, Convert.ToString(scale));
        }

        private void voxDelayCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_VOX_Delay(voxDelayCS.Value);
            // The tooltip shows a tenth of the slider value, so 15 displays as 1.5.
            double scale = voxDelayCS.Value / 10.0;
            ttValue.SetToolTip(voxDelayCS, Convert.ToString(scale));
        }

        /// <summary>
        /// The tooltip maps 0–255 onto 300–900. For example, 128 gives 128 × 600 / 255 = 301 after
        /// integer division, plus 300, so 601.
        /// </summary>
        private void cwPitchCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_CW_Pitch(cwPitchCS.Value);
            int scale = cwPitchCS.Value * 600 / 255 + 300;
            ttValue.SetToolTip(cwPitchCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw slider value as the CW speed and sets no tooltip.
        /// </summary>
        private void cwSpeedCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_CW_Speed(cwSpeedCS.Value);
        }

        /// <summary>
        /// Sends the inner passband-tuning slider value to the radio unchanged, with no tooltip.
        /// </summary>
        private void innerPbtCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_PT_Inner(innerPbtCS.Value);
        }
        /// <summary>
        /// Sends the outer passband-tuning slider value unchanged, like the inner one.
        /// </summary>
        private void outerPbtCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_PT_Outer(outerPbtCS.Value);
        }
    }
}
