/*
 * Handles the events of the main radio control form: band buttons that pick a frequency and
 * relabel a four-step scale, click handlers that step a button's text through keyer, tracking and
 * duplex states, a meter menu whose choice is saved to settings, and scroll handlers for custom
 * sliders that send values to the back end and show scaled tooltips. The handlers share state
 * through form fields rather than parameters, such as the model string, the active VFO, tracking
 * mode, the active meter name and each frequency slider's last position. In the cycling handlers
 * the button's own text is the state, so the order of each else-if chain is the order of the
 * cycle. The frequency sliders add the slider's movement since the last event to the stored VFO
 * frequency, send the result, then show it with a dot between each group of three digits.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Media;
using System.IO.Ports;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        /// <summary>
        /// Moves to the 70 band. On the first click the frequency comes from band-stack register 1
        /// through the back end, and later clicks reuse band70Frequency. After sending the
        /// frequency it fills the eight scale labels, which hold two identical sets of four values.
        /// </summary>
        public void btn70cm_Click(object sender, EventArgs e)
        {

            // The two model strings are tested separately here, and the label choice further down
            // tests modelOfIcom alone.
            if (icomModel == "IC-7100" || modelOfIcom == "IC-705")
            {
                string response;
                // Clearing the flag after the first read means the band-stack query runs once, and
                // every later click takes the cached value. The same flag is shared with the other
                // model branch below.
                if (firstBandChange70 == true)
                {
                    response = IcomBackEnd.Set_Band_Stack("70", 1);
                    firstBandChange70 = false;
                }
                else
                {
                    response = band70Frequency;
                }
                // setBandFrequency runs after the new frequency is chosen but before it is sent to
                // the radio.
                setBandFrequency();
                // Any value of activeVFO other than "A" sends the frequency and mode settings to
                // VFO B.
                if (activeVFO == "A")
                {
                    IcomBackEnd.SetVFOAFrequency(response);
                    // The mode, data and filter are applied after the frequency, from the stored
                    // band70 fields.
                    IcomBackEnd.Set_Mode_Filter("A", band70Mode, band70Data, band70Filter);
                }
                else
                {
                    IcomBackEnd.SetVFOBFrequency(response);
                    IcomBackEnd.Set_Mode_Filter("B", band70Mode, band70Data, band70Filter);
                }
                // Both sets of four labels get the same values: 10/20/35/50 for this model and
                // 1/5/10/15 for the other model in this group.
                if (modelOfIcom == "IC-7100")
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
                else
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
            else if (icomModel == "IC-9700")
            {
                // This model uses band-stack code "80" and SetBasicVFOAFrequency. It always
                // targets VFO A, whatever activeVFO holds, and sets no mode or filter.
                string response = IcomBackEnd.Set_Band_Stack("80", 1);
                // As in the branch above, the band-stack value is only kept on the first click,
                // and later clicks use band70Frequency.
                if (firstBandChange70 == true)
                {
                    response = IcomBackEnd.Set_Band_Stack("80", 1);
                    firstBandChange70 = false;
                }
                else
                {
                    response = band70Frequency;
                }
                setBandFrequency();
                IcomBackEnd.SetBasicVFOAFrequency(response);
                label23.Text = "8";
                label24.Text = "38";
                label31.Text = "75";
                label36.Text = "115";
                label41.Text = "8";
                label42.Text = "38";
                label43.Text = "75";
                label44.Text = "115";
            }
        }

        /// <summary>
        /// Acts only for one model string and follows the same first-click pattern, using
        /// firstBandChange23, band-stack code "40" and band23Frequency. It always writes VFO A and
        /// fills both label sets with 1/5/10/15.
        /// </summary>
        private void xvtBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-9700")
            {
                string response;
                if (firstBandChange23 == true)
                {
                    response = IcomBackEnd.Set_Band_Stack("40", 1);
                    firstBandChange23 = false;
                }
                else
                {
                    response = band23Frequency;
                }
                setBandFrequency();
                IcomBackEnd.SetBasicVFOAFrequency(response);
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

        private void keyerCB_Click(object sender, EventArgs e)
        {
            // Checking the keyerCB will fire either a checked or unchecked event.  
            // We don't want that.  We just want keyerCB state to cycle with label
            // change.  So, manually set keyerCB to Checked and say that keyerCB should
            // not be changed.  The next step is to determine the updated label.
            keyerCB.Checked = true;
            // The cycle is STR, then BUG, then PDL, then back to STR. The back end gets the new
            // keyer type before the text changes. Text that matches none of the three leaves both
            // the radio and the label unchanged.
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
        /// The menu item's check mark records whether the input/output form is open.
        /// </summary>
        private void inputOutputMenuItem_Click(object sender, EventArgs e)
        {
            // Each opening builds a new InputOutputForm that gets this form as its owner argument.
            // The reference is kept in _inputOutputForm so the next click can close it.
            if (inputOutputMenuItem.Checked == false)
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
        /// The button text is the tracking state. Tracking is on in "Track-" (trackMode "NEG") and
        /// "Track+" (trackMode "POS"), and off in "Tr-Du". Entering an active state draws the
        /// button with the selected color and standard style, and returning to "Tr-Du" draws it
        /// with the unselected color and popup style.
        /// </summary>
        private void trackBTN_Click(object sender, EventArgs e)
        {
            // Models outside the three listed take the three-state cycle Tr-Du, then Track-, then
            // Track+, then back to Tr-Du, with SetTracking matching trackingActive.
            if (icomModel != "IC-9700" && icomModel != "IC-7100" && icomModel != "IC-705")
            {
                if (trackBTN.Text == "Tr-Du")
                {
                    trackBTN.ForeColor = selectedButtonColor;
                    trackBTN.FlatStyle = FlatStyle.Standard;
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
                    trackBTN.FlatStyle = FlatStyle.Popup;
                    trackingActive = false;
                    IcomBackEnd.SetTracking(false);
                }
            }
            else
            {
                // For the three listed models, only FM or DV outside satellite mode uses a
                // five-state cycle: Tr-Du, DUP+, DUP-, Track-, Track+ and back. All other
                // combinations use the three-state cycle.
                if ((icomModel == "IC-9700" || icomModel == "IC-7100") || icomModel == "IC-705")
                {
                    // The duplex states turn tracking off. Every step after DUP- sends "SIMPLEX",
                    // so duplex is cleared before tracking is turned on.
                    if (satelliteModeActive == false)
                    {
                        // If mode or satellite mode changes while the text reads "DUP+" or "DUP-",
                        // the three-state branches match no case and the click does nothing.
                        if (mode == "FM" || mode == "DV")
                        {
                            if (trackBTN.Text == "Tr-Du")
                            {
                                trackBTN.Text = "DUP+";
                                IcomBackEnd.Set_Duplex_Status("DUP+");
                                trackBTN.ForeColor = selectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Standard;
                                trackingActive = false;
                                IcomBackEnd.SetTracking(false);
                            }
                            else if (trackBTN.Text == "DUP+")
                            {
                                trackBTN.Text = "DUP-";
                                IcomBackEnd.Set_Duplex_Status("DUP-");
                                trackBTN.ForeColor = selectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Standard;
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
                                trackBTN.FlatStyle = FlatStyle.Standard;
                            }
                            else if (trackBTN.Text == "Track-")
                            {
                                trackBTN.Text = "Track+";
                                IcomBackEnd.Set_Duplex_Status("SIMPLEX");
                                trackMode = "POS";
                                trackingActive = true;
                                IcomBackEnd.SetTracking(true);
                                trackBTN.ForeColor = selectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Standard;
                            }
                            else if (trackBTN.Text == "Track+")
                            {
                                trackBTN.Text = "Tr-Du";
                                IcomBackEnd.Set_Duplex_Status("SIMPLEX");
                                trackingActive = false;
                                IcomBackEnd.SetTracking(false);
                                trackBTN.ForeColor = unselectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Popup;
                            }
                        }
                        else
                        {
                            // Modes other than FM and DV skip the duplex states and use the plain
                            // three-state tracking cycle.
                            if (trackBTN.Text == "Tr-Du")
                            {
                                trackBTN.ForeColor = selectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Standard;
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
                                trackBTN.FlatStyle = FlatStyle.Popup;
                                trackingActive = false;
                                IcomBackEnd.SetTracking(false);
                            }
                        }
                    }
                    else if (satelliteModeActive == true)
                    {
                        // In satellite mode the FM/DV and other-mode branches run the same
                        // three-state cycle, and neither touches duplex.
                        if (mode == "FM" || mode == "DV")
                        {
                            if (trackBTN.Text == "Tr-Du")
                            {
                                trackBTN.ForeColor = selectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Standard;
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
                                trackBTN.FlatStyle = FlatStyle.Popup;
                                trackingActive = false;
                                IcomBackEnd.SetTracking(false);
                            }
                        }
                        else
                        {
                            if (trackBTN.Text == "Tr-Du")
                            {
                                trackBTN.ForeColor = selectedButtonColor;
                                trackBTN.FlatStyle = FlatStyle.Standard;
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
                                trackBTN.FlatStyle = FlatStyle.Popup;
                                trackingActive = false;
                                IcomBackEnd.SetTracking(false);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the skin colors once the form is shown, then sets the colors of model-specific
        /// buttons. LoadSkin is called for three panels in turn. Each call returns four colors,
        /// used as selected button, unselected button, VFO A text and VFO B text, so the values
        /// kept are those from the last panel.
        /// </summary>
        private void Icom7610Control_Shown(object sender, EventArgs e)
        {
            // The new array is replaced by the first LoadSkin result, and code after that reads
            // indexes 0 to 3.
            Color[] colors = new Color[4];
            colors = Skins.LoadSkin(backPanel);
            selectedButtonColor = colors[0];
            unselectedButtonColor = colors[1];
            vfoATextBox.ForeColor = colors[2];
            vfoBTextBox.ForeColor = colors[3];

            colors = Skins.LoadSkin(vfoBParentPanel);
            selectedButtonColor = colors[0];
            unselectedButtonColor = colors[1];
            vfoATextBox.ForeColor = colors[2];
            vfoBTextBox.ForeColor = colors[3];

            colors = Skins.LoadSkin(vfoParentSliderPanel);
            selectedButtonColor = colors[0];
            unselectedButtonColor = colors[1];
            vfoATextBox.ForeColor = colors[2];
            vfoBTextBox.ForeColor = colors[3];

            // fineVFOButton is drawn with the selected color once the final skin colors are known.
            fineVFOButton.ForeColor = selectedButtonColor;

            // For this model the antenna and dual-watch buttons get fixed colors, not skin colors:
            // black under the "DEFAULT" skin and dark gray under any other. vfoABTN is drawn as
            // selected.
            if (icomModel == "IC-7300")
            {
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
                vfoABTN.FlatStyle = FlatStyle.Standard;
            }

            // The same fixed-color rule is applied to five buttons for these two models.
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

        }

        /// <summary>
        /// Unchecks all seven main-meter menu items so that the calling handler can then check
        /// exactly one.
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
        /// Each meter handler follows the same order: clear all checks, check its own item, store
        /// its name in activeMainMeter and in the saved settings, then bring its panel to the
        /// front. While switching on transmit is on, the panel in front is not changed here.
        /// </summary>
        private void sMeterTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            sMeterTSM.Checked = true;
            // This name must match a case label in switchTSM_Click, or turning switching off will
            // restore no panel.
            activeMainMeter = "sMeter";
            Properties.Settings.Default.ActiveMainMeter = "sMeter";
            Properties.Settings.Default.Save();
            // With switchMeterOnTransmit set, the S-meter panel stays in front and only the saved
            // choice changes.
            if (switchMeterOnTransmit == false)
            {
                smeterPanel.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern as the S-meter handler, with the name "power" and poPanel2.
        /// </summary>
        private void powerTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            powerTSM.Checked = true;
            activeMainMeter = "power";
            Properties.Settings.Default.ActiveMainMeter = "power";
            Properties.Settings.Default.Save();
            if (switchMeterOnTransmit == false)
            {
                poPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern, with the name "alc" and alcPanel2.
        /// </summary>
        private void alcTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            alcTSM.Checked = true;
            activeMainMeter = "alc";
            Properties.Settings.Default.ActiveMainMeter = "alc";
            Properties.Settings.Default.Save();
            if (switchMeterOnTransmit == false)
            {
                alcPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern, with the name "swr" and swrPanel2.
        /// </summary>
        private void swrTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            swrTSM.Checked = true;
            activeMainMeter = "swr";
            Properties.Settings.Default.ActiveMainMeter = "swr";
            Properties.Settings.Default.Save();
            if (switchMeterOnTransmit == false)
            {
                swrPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern, with the name "comp" and compPanel2.
        /// </summary>
        private void compTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            compTSM.Checked = true;
            activeMainMeter = "comp";
            Properties.Settings.Default.ActiveMainMeter = "comp";
            Properties.Settings.Default.Save();
            if (switchMeterOnTransmit == false)
            {
                compPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern, with the name "id" and idPanel2.
        /// </summary>
        private void idTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            idTSM.Checked = true;
            activeMainMeter = "id";
            Properties.Settings.Default.ActiveMainMeter = "id";
            Properties.Settings.Default.Save();
            if (switchMeterOnTransmit == false)
            {
                idPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Same pattern, with the name "vdd" and vddPanel2.
        /// </summary>
        private void vddTSM_Click(object sender, EventArgs e)
        {
            clearMainCMS();
            vddTSM.Checked = true;
            activeMainMeter = "vdd";
            Properties.Settings.Default.ActiveMainMeter = "vdd";
            Properties.Settings.Default.Save();
            if (switchMeterOnTransmit == false)
            {
                vddPanel2.BringToFront();
            }
        }

        /// <summary>
        /// Toggles meter switching on transmit and saves the new state. Turning it off also
        /// unchecks the CW option and stores IncludeCW as false. It then brings back the panel for
        /// activeMainMeter and re-checks that panel's menu item.
        /// </summary>
        private void switchTSM_Click(object sender, EventArgs e)
        {
            // The menu item's checked state is read as the current setting and flipped by hand in
            // both branches.
            if (switchTSM.Checked == true)
            {
                switchTSM.Checked = false;
                switchMeterOnTransmit = false;
                cwSwitchTSM.Checked = false;
                Properties.Settings.Default.IncludeCW = false;
                Properties.Settings.Default.SwitchMeterOnTransmit = false;
                // A value of activeMainMeter that matches no case brings no panel forward and
                // checks no item, and the settings are still saved.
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
                // Turning switching on always brings the S-meter panel forward, whichever meter is
                // selected, and leaves the selected meter's check mark in place.
                switchTSM.Checked = true;
                switchMeterOnTransmit = true;
                Properties.Settings.Default.SwitchMeterOnTransmit = true;
                smeterPanel.BringToFront();
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// The CW option can only be turned on while switchTSM is checked. Otherwise the click
        /// leaves it unchecked and stores IncludeCW as false.
        /// </summary>
        private void cwSwitchTSM_Click(object sender, EventArgs e)
        {
            if (cwSwitchTSM.Checked == true)
            {
                cwSwitchTSM.Checked = false;
                includeCW = false;
            }
            else
            {
                // The dependency on switchTSM is checked only when enabling, because disabling
                // switching in switchTSM_Click already clears this item.
                if (switchTSM.Checked == true)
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
        /// Tunes VFO A by relative slider movement. The new frequency is frequencyVFO_A plus
        /// (slider value minus currentMainTBFreqValue) times tuneMultiplier. For example, a base of
        /// 14074000, a last value of 3, a new value of 5 and a multiplier of 10 give 14074020.
        /// </summary>
        private void csMainFrequency_Scroll(object sender, ScrollEventArgs e)
        {
            string fv_A;  // Input data is a string but we work it as an number.
            double frequency;

            fv_A = frequencyVFO_A;

            frequency = Convert.ToDouble(fv_A) + (csMainFrequency.Value - currentMainTBFreqValue) * tuneMultiplier;
            // At either end stop (courseTuneMultiplier or -100) the slider snaps back to 0 and the
            // baseline resets, so tuning can go on in both directions. The step for this event was
            // already computed from the value before the snap.
            if (csMainFrequency.Value == courseTuneMultiplier || csMainFrequency.Value == -100)
            {
                csMainFrequency.Value = 0;
                currentMainTBFreqValue = 0;
            }
            currentMainTBFreqValue = csMainFrequency.Value;
            string freqToSet = Convert.ToString(frequency);

            // With no transverter the raw frequency goes straight to VFO A.
            if (transverterActive == false)
            {
                fv_A = IcomBackEnd.SetVFOAFrequency(freqToSet);
            }
            else
            {
                // With a transverter, frequency plus transverterOffset must lie within
                // minTransverter and maxTransverter, inclusive. Outside that range nothing is sent
                // and the display is left alone, although the slider baseline has already moved.
                if (frequency + transverterOffset >= minTransverter && frequency + transverterOffset <= maxTransverter)
                {
                    fv_A = IcomBackEnd.SetVFOAFrequency(freqToSet);
                    // The radio gets the frequency without the offset, and the text box shows it
                    // with the offset added.
                    double displayFrequency = Convert.ToDouble(freqToSet) + transverterOffset;
                    freqToSet = Convert.ToString(displayFrequency);
                }
                else
                {
                    return;
                }
            }
            // Inserts a dot between each group of three digits counted from the right, by string
            // length. For example, "14074020" (8) becomes "14.074.020", "7074000" (7) becomes
            // "7.074.000" and "50000" (5) becomes "0.050.000". Any length outside 5 to 12, such as
            // a string with a decimal point, is shown unchanged.
            switch (freqToSet.Length)
            {
                case 5:
                    freqToSet = "0.0" + freqToSet.Substring(0, 2) + "." + freqToSet.Substring(2, 3);
                    break;
                case 6:
                    freqToSet = "0." + freqToSet.Substring(0, 3) + "." + freqToSet.Substring(3, 3);
                    break;
                case 7:
                    freqToSet = freqToSet.Substring(0, 1) + "." + freqToSet.Substring(1, 3) + "." + freqToSet.Substring(4, 3);
                    break;
                case 8:
                    freqToSet = freqToSet.Substring(0, 2) + "." + freqToSet.Substring(2, 3) + "." + freqToSet.Substring(5, 3);
                    break;
                case 9:
                    freqToSet = freqToSet.Substring(0, 3) + "." + freqToSet.Substring(3, 3) + "." + freqToSet.Substring(6, 3);
                    break;
                case 10:
                    // For 10-digit values the leading digit is kept as the string holds it.
                    freqToSet = freqToSet.Substring(0, 1) + "." + freqToSet.Substring(1, 3) + "." + freqToSet.Substring(4, 3) + "." + freqToSet.Substring(7, 3);
                    break;
                case 11:
                    freqToSet = freqToSet.Substring(0, 2) + "." + freqToSet.Substring(2, 3) + "." + freqToSet.Substring(5, 3) + "." + freqToSet.Substring(8, 3);
                    break;
                case 12:
                    freqToSet = freqToSet.Substring(0, 3) + "." + freqToSet.Substring(3, 3) + "." + freqToSet.Substring(6, 3) + "." + freqToSet.Substring(9, 3);
                    break;
            }
            // frequencyVFO_A, the base for the next scroll, is not assigned in this handler.
            vfoATextBox.Text = freqToSet;
        }

        /// <summary>
        /// Sends the slider value as the VFO A volume and shows the raw value in a tooltip.
        /// </summary>
        private void afGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            // While muteAudio is set the slider is forced back to 0 and nothing is sent, so the
            // volume can't be raised during mute.
            if (!muteAudio)
            {
                string response;
                int setGainValue = 0;
                setGainValue = afGainCS.Value;
                response = IcomBackEnd.Set_VFO_Volume("A", setGainValue);
                ttValue.SetToolTip(afGainCS, Convert.ToString(afGainCS.Value));
            }
            else
            {
                afGainCS.Value = 0;
            }
        }

        /// <summary>
        /// Sends the raw RF gain value and shows the same number in the tooltip, with no scaling.
        /// </summary>
        private void rfGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            string response;
            int setGainValue = 0;
            setGainValue = rfGainCS.Value;
            response = IcomBackEnd.Set_RFGain(setGainValue);
            ttValue.SetToolTip(rfGainCS, Convert.ToString(rfGainCS.Value));
        }

        /// <summary>
        /// Sends the raw squelch value and shows it unscaled, as for RF gain.
        /// </summary>
        private void squelchCS_Scroll(object sender, ScrollEventArgs e)
        {
            string response;
            int setGainValue = 0;
            setGainValue = squelchCS.Value;
            response = IcomBackEnd.Set_Squelch(setGainValue);
            ttValue.SetToolTip(squelchCS, Convert.ToString(squelchCS.Value));
        }

        /// <summary>
        /// Sends the slider value as a string as the incremental tuning offset.
        /// </summary>
        private void incTuningCS_Scroll(object sender, ScrollEventArgs e)
        {
            // RIT or XIT counts as on only when its button's ForeColor equals selectedButtonColor,
            // so the button color acts as the on/off state and a skin change must keep them in
            // step.
            if (ritBTN.ForeColor == selectedButtonColor || xitBTN.ForeColor == selectedButtonColor)
            {
                IcomBackEnd.Set_IT_Frequency(Convert.ToString(incTuningCS.Value));
            }
        }

        /// <summary>
        /// Tunes VFO B with the same relative-slider arithmetic and end-stop reset as the main
        /// slider, using currentSubTBFreqBalue as its baseline.
        /// </summary>
        private void csSubFrequency_Scroll(object sender, ScrollEventArgs e)
        {
            string fv_B;  // Input data is a string but we work it as an number.
            double frequency;

            fv_B = frequencyVFO_B;

            frequency = Convert.ToDouble(fv_B) + (csSubFrequency.Value - currentSubTBFreqBalue) * tuneMultiplier;
            if (csSubFrequency.Value == courseTuneMultiplier || csSubFrequency.Value == -100)
            {
                csSubFrequency.Value = 0;
                currentSubTBFreqBalue = 0;
            }
            currentSubTBFreqBalue = csSubFrequency.Value;
            string freqToSet = Convert.ToString(frequency);
            // The transverter range check applies only when the transverter is active, split is
            // "ON" and satellite mode is off. In any other case the frequency is sent without a
            // range check and shown without the offset.
            if (transverterActive == false || splitStatus != "ON" || satelliteModeActive == true)
            {
                fv_B = IcomBackEnd.SetVFOBFrequency(freqToSet);
            }
            else
            {
                if (frequency + transverterOffset >= minTransverter && frequency + transverterOffset <= maxTransverter)
                {
                    fv_B = IcomBackEnd.SetVFOBFrequency(freqToSet);
                    double displayFrequency = Convert.ToDouble(freqToSet) + transverterOffset;
                    freqToSet = Convert.ToString(displayFrequency);
                }
                else
                {
                    return;
                }
            }
            // Uses the same length-based grouping as the main slider. For example, "145800000" (9)
            // becomes "145.800.000".
            switch (freqToSet.Length)
            { // Add decimal to frequency reading in proper position
                case 5:
                    freqToSet = "0.0" + freqToSet.Substring(0, 2) + "." + freqToSet.Substring(2, 3);
                    break;
                case 6:
                    freqToSet = "0." + freqToSet.Substring(0, 3) + "." + freqToSet.Substring(3, 3);
                    break;
                case 7:
                    freqToSet = freqToSet.Substring(0, 1) + "." + freqToSet.Substring(1, 3) + "." + freqToSet.Substring(4, 3);
                    break;
                case 8:
                    freqToSet = freqToSet.Substring(0, 2) + "." + freqToSet.Substring(2, 3) + "." + freqToSet.Substring(5, 3);
                    break;
                case 9:
                    freqToSet = freqToSet.Substring(0, 3) + "." + freqToSet.Substring(3, 3) + "." + freqToSet.Substring(6, 3);
                    break;
                case 10:
                    freqToSet = freqToSet.Substring(0, 1) + "." + freqToSet.Substring(1, 3) + "." + freqToSet.Substring(4, 3) + "." + freqToSet.Substring(7, 3);
                    break;
                case 11:
                    freqToSet = freqToSet.Substring(0, 2) + "." + freqToSet.Substring(2, 3) + "." + freqToSet.Substring(5, 3) + "." + freqToSet.Substring(8, 3);
                    break;
                case 12:
                    freqToSet = freqToSet.Substring(0, 3) + "." + freqToSet.Substring(3, 3) + "." + freqToSet.Substring(6, 3) + "." + freqToSet.Substring(9, 3);
                    break;
            }
            vfoBTextBox.Text = freqToSet;
        }

        /// <summary>
        /// Sends RF power capped at a limit: transverterPower while the transverter is active,
        /// otherwise the limit for the current band code. The slider itself is never moved back, so
        /// it can sit above the value actually sent.
        /// </summary>
        private void rfPowerCS_Scroll(object sender, ScrollEventArgs e)
        {
            // For example, with the transverter on, a slider value of 200 and a transverterPower
            // of 50, the radio gets 50.
            if (transverterActive == true)
            {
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
                // Reloads the per-band limits when the PowerLimitsChanged setting is set, then
                // clears the flag in memory only. This happens before the band lookup so the new
                // limits apply on this same scroll.
                if (Properties.Settings.Default.PowerLimitsChanged == true)
                {
                    UpdatePowerLimits();
                    Properties.Settings.Default.PowerLimitsChanged = false;
                }
                // Band codes BN00 to BN11 each map to one limit field. For example, "BN05" with a
                // slider value of 200 and power20m of 100 sends 100. Any other code, including an
                // empty one, sends the slider value uncapped.
                switch (bnBand)
                {   // Limit power to user settable limits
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
            // The tooltip scales the slider value, not the capped value sent, using integer
            // division. For these three models it scales to 200: a value of 128 gives 25600 / 255
            // = 100.
            if (icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7800")
            {
                // Integer division truncates, so only the top value 255 reaches the full 200.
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
        /// In CW or CW-R the same slider sets the side-tone level instead of mic gain, so what it
        /// controls follows the current mode.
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
            // The tooltip scales 0 to 255 onto courseTuneMultiplier, truncating. It is applied
            // whichever level was set.
            int scale = micGainCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(micGainCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw monitor level and shows it scaled by courseTuneMultiplier / 255 in the
        /// tooltip.
        /// </summary>
        private void monitorLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Monitor_Level(monitorLevelCS.Value);
            int scale = monitorLevelCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(monitorLevelCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw compression level. Its tooltip scale uses medTuneMultiplier instead of
        /// courseTuneMultiplier.
        /// </summary>
        private void compressionLevelCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Compression_Level(compressionLevelCS.Value);
            // For example, a value of 255 shows medTuneMultiplier exactly, and lower values are
            // truncated.
            int scale = compressionLevelCS.Value * medTuneMultiplier / 255;
            ttValue.SetToolTip(compressionLevelCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw VOX gain and shows the same courseTuneMultiplier / 255 scaling in the
        /// tooltip.
        /// </summary>
        private void voxGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_VOX_Level(voxGainCS.Value);
            int scale = voxGainCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(voxGainCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw anti-VOX level and shows it scaled as for VOX gain.
        /// </summary>
        private void antiVOXGainCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_Anti_VOX_Level(antiVOXGainCS.Value);
            int scale = antiVOXGainCS.Value * courseTuneMultiplier / 255;
            ttValue.SetToolTip(antiVOXGainCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw VOX delay. The tooltip shows it divided by ten as a decimal.
        /// </summary>
        private void voxDelayCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_VOX_Delay(voxDelayCS.Value);
            // Floating-point division keeps the fraction, so 15 shows as 1.5.
            double scale = voxDelayCS.Value / 10.0;
            ttValue.SetToolTip(voxDelayCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw pitch value. The tooltip maps 0 to 255 onto 300 to 900.
        /// </summary>
        private void cwPitchCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_CW_Pitch(cwPitchCS.Value);
            // For example, 0 gives 300, 128 gives 76800 / 255 = 301 + 300 = 601, and 255 gives
            // 900.
            int scale = cwPitchCS.Value * 600 / 255 + 300;
            ttValue.SetToolTip(cwPitchCS, Convert.ToString(scale));
        }

        /// <summary>
        /// Sends the raw CW speed and sets no tooltip.
        /// </summary>
        private void cwSpeedCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_CW_Speed(cwSpeedCS.Value);
        }

        /// <summary>
        /// Sends the raw inner passband value unchanged.
        /// </summary>
        private void innerPbtCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_PT_Inner(innerPbtCS.Value);
        }

        /// <summary>
        /// Sends the raw outer passband value unchanged.
        /// </summary>
        private void outerPbtCS_Scroll(object sender, ScrollEventArgs e)
        {
            IcomBackEnd.Set_PT_Outer(outerPbtCS.Value);
        }

        /// <summary>
        /// Sets the noise blanker depth and shows the value plus one in the tooltip. One model
        /// string needs a band argument taken from bnBand, and all others use the single-argument
        /// call.
        /// </summary>
        private void noiseBlankerDepthCS_Scroll(object sender, ScrollEventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.Set_Noise_Depth_Level(noiseBlankerDepthCS.Value);
            }
            else
            {
                // Only BN12, BN13 and BN14 map to band arguments ("2", "70" and "23"). Any other
                // band code sends nothing, but the tooltip below is still updated.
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
            // The tooltip counts from 1, so a slider value of 0 shows as 1.
            int scale = noiseBlankerDepthCS.Value + 1;
            ttValue.SetToolTip(noiseBlankerDepthCS, Convert.ToString(scale));
        }
    }
}
