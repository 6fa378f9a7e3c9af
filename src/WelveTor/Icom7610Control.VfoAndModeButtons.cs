/*
 * Handles clicks on the radio's front-panel controls on this form: antenna, receive antenna,
 * preamp, attenuator, tuner, IP, VFO selection and swap, split, tuning step, noise and monitor
 * switches, compression, and operating mode. Each handler branches on the model string in
 * icomModel (a few test modelOfIcom) to decide which IcomBackEnd command to send and which label
 * or step cycle applies. Most toggles use the button's own label or ForeColor as their only record
 * of state: they read it, send the next value, and then relabel or restyle the button. The VFO
 * handlers set activeVFO, which the mode handlers later read to pick the VFO letter and the
 * per-VFO filter field they send.
 */
using System;
using System.Windows.Forms;


namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        #region Radio User Interface Methods

        /// <summary>
        /// Steps the antenna selection one label further and sends the new antenna to the radio.
        /// The current text of antBTN is the only record of which antenna is in use, so the next
        /// antenna is worked out from that text and not read back from the radio. IC-7300, IC-7100
        /// and IC-9700 (tested through icomModel) and IC-705 (tested through modelOfIcom) return
        /// before anything is sent or restyled.
        /// </summary>
        private void antBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-7300" || icomModel == "IC-7100" || icomModel == "IC-9700" || modelOfIcom == "IC-705") 
            {
                return;
            }
            // These four models cycle through four antennas, Ant 1 → Ant 2 → Ant 3 → Ant 4 → Ant
            // 1. Every other model that gets past the early return takes the else branch below and
            // toggles between Ant 1 and Ant 2 only.
            if (icomModel == "IC-7700" || icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7800") 
            {
                // FlatStyle is set to Standard on every click, whatever label results, so the
                // button keeps the selected look once it has been clicked.
                antBTN.FlatStyle = FlatStyle.Standard;
                if (antBTN.Text == "Ant 1")
                {
                    // The second argument to Set_Antenna comes from the user setting for the
                    // antenna being switched to: with AlwaysUseRxAnt2 true the call is ("2",
                    // "ON"), otherwise ("2", "OFF"). The label becomes Ant 2 either way.
                    if (Properties.Settings.Default.AlwaysUseRxAnt2 == true)
                  {
                      IcomBackEnd.Set_Antenna("2", "ON");
                      antBTN.Text = "Ant 2";
                  }
                  else
                  {
                        IcomBackEnd.Set_Antenna("2", "OFF");
                        antBTN.Text = "Ant 2";
                  }
                }
                else if  (antBTN.Text == "Ant 2")
                {
                    // Same pattern for the step from Ant 2 to Ant 3, with the flag taken from
                    // AlwaysUseRxAnt3.
                    if (Properties.Settings.Default.AlwaysUseRxAnt3 == true)
                   {
                       IcomBackEnd.Set_Antenna("3", "ON");
                       antBTN.Text = "Ant 3";
                   }
                   else
                   {
                         IcomBackEnd.Set_Antenna("3", "OFF");
                         antBTN.Text = "Ant 3";
                   }
                }

                else if (antBTN.Text == "Ant 3")
            {
                    // Same pattern for the step from Ant 3 to Ant 4, with the flag from
                    // AlwaysUseRxAnt4; this is the last step before the cycle wraps.
                    if (Properties.Settings.Default.AlwaysUseRxAnt4 == true)
                    {
                        IcomBackEnd.Set_Antenna("4", "ON");
                        antBTN.Text = "Ant 4";
                    }
                    else
                    {
                         IcomBackEnd.Set_Antenna("4", "OFF");
                         antBTN.Text = "Ant 4";
                    }
                }
                else
                    {
                        // Reached from Ant 4 and also from any label not matched above, such as
                        // empty text, so an unexpected label puts the cycle back at Ant 1 with the
                        // AlwaysUseRxAnt1 flag.
                        if (Properties.Settings.Default.AlwaysUseRxAnt1 == true)
                        {
                            IcomBackEnd.Set_Antenna("1", "ON");
                            antBTN.Text = "Ant 1";
                        }
                        else
                        {
                            IcomBackEnd.Set_Antenna("1", "OFF");
                            antBTN.Text = "Ant 1";
                        }
                   }
            
            }  
            else
            {
                antBTN.FlatStyle = FlatStyle.Standard;
                // Two-antenna path: Ant 1 goes to Ant 2, and any other label, including an Ant 3
                // or Ant 4 left on the button, goes back to Ant 1.
                if (antBTN.Text == "Ant 1")
                {
                    if (Properties.Settings.Default.AlwaysUseRxAnt2 == true)
                    {
                        IcomBackEnd.Set_Antenna("2", "ON");
                        antBTN.Text = "Ant 2";
                    }
                    else
                    {
                        IcomBackEnd.Set_Antenna("2", "OFF");
                        antBTN.Text = "Ant 2";
                    }
                }
                else
                {
                    if (Properties.Settings.Default.AlwaysUseRxAnt1 == true)
                    {
                        IcomBackEnd.Set_Antenna("1", "ON");
                        antBTN.Text = "Ant 1";
                    }
                    else
                    {
                        IcomBackEnd.Set_Antenna("1", "OFF");
                        antBTN.Text = "Ant 1";
                    }
                }
            }
        }

        /// <summary>
        /// Turns the receive-antenna flag on or off for the antenna currently shown on antBTN,
        /// without changing which antenna is selected. IC-7100, IC-9700 and IC-705 are skipped. The
        /// on/off state is read from rxAntBTN's ForeColor: the unselected colour sends "ON", any
        /// other colour sends "OFF". The colour of rxAntBTN is not changed in this handler.
        /// </summary>
        private void rxAntBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-7100" && icomModel != "IC-9700" && modelOfIcom != "IC-705")
            {
                if (rxAntBTN.ForeColor == unselectedButtonColor)
                {
                    // "Ant 1", "Ant 3" and "Ant 4" are tested. Every other label is
                    // sent as antenna 2.
                    if (antBTN.Text == "Ant 1") { IcomBackEnd.Set_Antenna("1", "ON"); }
                    else
                    { IcomBackEnd.Set_Antenna(antBTN.Text == "Ant 3" ? "3" : antBTN.Text == "Ant 4" ? "4" : "2", "ON"); }
                }
                else

                {
                    // The OFF branch maps labels exactly as the ON branch does, so a label of Ant
                    // 3 sends ("3", "OFF") and an unknown label sends ("2", "OFF").
                    if (antBTN.Text == "Ant 1") { IcomBackEnd.Set_Antenna("1", "OFF"); }
                    else
                    { IcomBackEnd.Set_Antenna(antBTN.Text == "Ant 3" ? "3" : antBTN.Text == "Ant 4" ? "4" : "2", "OFF"); }
                }
            }
        }

        /// <summary>
        /// Cycles the preamp through a sequence held in the button text, sending the level it lands
        /// on. The model is tested through modelOfIcom here, and the length of the cycle depends on
        /// it. Any label not recognised by the branch that runs falls back to Pre with "OFF".
        /// </summary>
        private void preampBTN_Click(object sender, EventArgs e)
        {
            // IC-9700 has four states: Pre → Pre1 → Pre2 → Pre3 → Pre, sending "1", "2", "3" and
            // then "OFF". Example: a label of Pre2 becomes Pre3 and sends "3".
            if (modelOfIcom == "IC-9700")
            {
                if (preampBTN.Text == "Pre") 
                {
                    preampBTN.Text = "Pre1";
                    IcomBackEnd.Set_Preamp("1");
                    return;
                }
                if (preampBTN.Text == "Pre1") 
                {
                    preampBTN.Text = "Pre2";
                    IcomBackEnd.Set_Preamp("2");
                    return;
                }
                if (preampBTN.Text == "Pre2") 
                {
                    preampBTN.Text = "Pre3";
                    IcomBackEnd.Set_Preamp("3");
                }
                else
                {
                    preampBTN.Text = "Pre";
                    IcomBackEnd.Set_Preamp("OFF");
                }
                return;
            }
            else if (modelOfIcom != "IC-7100" && modelOfIcom != "IC-705")
            {
                // Models other than the IC-9700, IC-7100 and IC-705 have three states: Pre → Pre1
                // → Pre2 → Pre, sending "1", "2" and "OFF".
                if (preampBTN.Text == "Pre")
                {
                    preampBTN.Text = "Pre1";
                    IcomBackEnd.Set_Preamp("1");
                    return;
                }
                if (preampBTN.Text == "Pre1")
                {
                    preampBTN.Text = "Pre2";
                    IcomBackEnd.Set_Preamp("2");
                }
                else
                {
                    preampBTN.Text = "Pre";
                    IcomBackEnd.Set_Preamp("OFF");
                }
                return;
            }
            else
            {
                // Only the IC-7100 and IC-705 reach this branch. They also cycle Pre → Pre1 → Pre2
                // → Pre, but whether the Pre2 step is offered depends on bnBand.
                if (preampBTN.Text == "Pre")
                {
                    preampBTN.Text = "Pre1";
                    IcomBackEnd.Set_Preamp("1");
                    return;
                }
                if (preampBTN.Text == "Pre1")
                {
                    // When bnBand is BN11, BN12 or BN13, Pre1 goes straight back to Pre and sends
                    // "OFF", so for those values the cycle has two states only; for any other
                    // bnBand, Pre1 goes on to Pre2.
                    if (bnBand == "BN12" || bnBand == "BN13" || bnBand == "BN11")
                    {
                        preampBTN.Text = "Pre";
                        IcomBackEnd.Set_Preamp("OFF");
                    }
                    else
                    {
                        preampBTN.Text = "Pre2";
                        IcomBackEnd.Set_Preamp("2");
                    }
                }
                else
                {
                    preampBTN.Text = "Pre";
                    IcomBackEnd.Set_Preamp("OFF");
                }
            }
        }

        /// <summary>
        /// Cycles the attenuator label and sends the matching value as a string, each model having
        /// its own list of steps. The model blocks are separate if statements, but icomModel holds
        /// a single string, so at most one block matches; the early returns only stop a block after
        /// it has advanced. A model not listed here is ignored and the label stays as it is.
        /// </summary>
        private void attenuatorBTN_Click(object sender, EventArgs e)
        {
            // IC-7610: Att → Att-3 → Att-6 → Att-9 → Att, sending "3", "6", "9" and then "0".
            // Example: a label of Att-6 becomes Att-9 and sends "9".
            if (icomModel == "IC-7610")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-3";
                    IcomBackEnd.Set_Attenuator("3");
                    return;
                }
                if (attenuatorBTN.Text == "Att-3")
                {
                    attenuatorBTN.Text = "Att-6";
                    IcomBackEnd.Set_Attenuator("6");
                    return;
                }
                if (attenuatorBTN.Text == "Att-6")
                {
                    attenuatorBTN.Text = "Att-9";
                    IcomBackEnd.Set_Attenuator("9");
                    return;
                }
                // Both branches end at Att with "0", so an unrecognised label resets the
                // attenuator the same way Att-9 does.
                if (attenuatorBTN.Text == "Att-9")
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            // IC-7300 has a single step: Att goes to Att-20 and sends "20"; any other label
            // returns to Att with "0". The IC-7100, IC-705 and IC-9700 blocks below follow the
            // same two-state pattern with 12, 20 and 10 respectively.
            if (icomModel == "IC-7300")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-20";
                    IcomBackEnd.Set_Attenuator("20");
                    return;
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            // IC-7850 and IC-7851: Att → Att-10 → Att-20 → Att, sending "10", "20" and "0".
            if (icomModel == "IC-7850" || icomModel == "IC-7851")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-10";
                    IcomBackEnd.Set_Attenuator("10");
                    return;
                }
                if (attenuatorBTN.Text == "Att-10")
                {
                    attenuatorBTN.Text = "Att-20";
                    IcomBackEnd.Set_Attenuator("20");
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            // IC-7600 and IC-7700 step by 6: Att → Att-6 → Att-12 → Att-18 → Att, sending "6",
            // "12", "18" and "0".
            if (icomModel == "IC-7600" || icomModel == "IC-7700")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-6";
                    IcomBackEnd.Set_Attenuator("6");
                    return;
                }
                if (attenuatorBTN.Text == "Att-6")
                {
                    attenuatorBTN.Text = "Att-12";
                    IcomBackEnd.Set_Attenuator("12");
                    return;
                }
                if (attenuatorBTN.Text == "Att-12")
                {
                    attenuatorBTN.Text = "Att-18";
                    IcomBackEnd.Set_Attenuator("18");
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            if (icomModel == "IC-7100")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-12";
                    IcomBackEnd.Set_Attenuator("12");
                    return;
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            if (icomModel == "IC-705")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-20";
                    IcomBackEnd.Set_Attenuator("20");
                    return;
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            if (icomModel == "IC-9700")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-10";
                    IcomBackEnd.Set_Attenuator("10");
                    return;
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
            // IC-7800 has the longest cycle, seven labels: Att, Att-3, Att-6, Att-9, Att-12,
            // Att-18, Att-21, then back to Att with "0". The step is 3 up to 12 and then 6, 3: a
            // label of Att-12 becomes Att-18, not Att-15.
            if (icomModel == "IC-7800")
            {
                if (attenuatorBTN.Text == "Att")
                {
                    attenuatorBTN.Text = "Att-3";
                    IcomBackEnd.Set_Attenuator("3");
                    return;
                }
                if (attenuatorBTN.Text == "Att-3")
                {
                    attenuatorBTN.Text = "Att-6";
                    IcomBackEnd.Set_Attenuator("6");
                    return;
                }
                if (attenuatorBTN.Text == "Att-6")
                {
                    attenuatorBTN.Text = "Att-9";
                    IcomBackEnd.Set_Attenuator("9");
                    return;
                }
                if (attenuatorBTN.Text == "Att-9")
                {
                    attenuatorBTN.Text = "Att-12";
                    IcomBackEnd.Set_Attenuator("12");
                    return;
                }
                if (attenuatorBTN.Text == "Att-12")
                {
                    attenuatorBTN.Text = "Att-18";
                    IcomBackEnd.Set_Attenuator("18");
                    return;
                }
                if (attenuatorBTN.Text == "Att-18")
                {
                    attenuatorBTN.Text = "Att-21";
                    IcomBackEnd.Set_Attenuator("21");
                }
                else
                {
                    attenuatorBTN.Text = "Att";
                    IcomBackEnd.Set_Attenuator("0");
                }
            }
        }

        /// <summary>
        /// Toggles the antenna tuner on every model except the IC-9700. tunerBTN's ForeColor is the
        /// on/off state: the unselected colour turns the tuner on and restyles the button as
        /// selected, and any other colour turns it off and restyles it as unselected.
        /// doTuneBTN_Click reads the same colour.
        /// </summary>
        private void tunerBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (tunerBTN.ForeColor == unselectedButtonColor)
                {
                    tunerBTN.ForeColor = selectedButtonColor;
                    tunerBTN.FlatStyle = FlatStyle.Standard;
                    IcomBackEnd.Set_Tuner_Status("ON");
                }
                else
                {
                    tunerBTN.ForeColor = unselectedButtonColor;
                    tunerBTN.FlatStyle = FlatStyle.Popup;
                    IcomBackEnd.Set_Tuner_Status("OFF");
                }
            }
        }

        /// <summary>
        /// Starts a tune by sending "TUNING", but only while tunerBTN shows the selected colour;
        /// with the tuner off the click does nothing. doTuneBTN is restyled as selected here and is
        /// not reset in this handler.
        /// </summary>
        private void doTuneBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (tunerBTN.ForeColor == selectedButtonColor)
                {
                    doTuneBTN.ForeColor = selectedButtonColor;
                    doTuneBTN.FlatStyle = FlatStyle.Standard;
                    IcomBackEnd.Set_Tuner_Status("TUNING");
                }
            }
        }

        /// <summary>
        /// IP toggle, skipped on the IC-7100 and IC-705. The button's ForeColor is its state: the
        /// unselected colour sends "ON" and restyles it selected, any other colour sends "OFF" and
        /// restyles it unselected.
        /// </summary>
        private void ipBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-7100" || icomModel == "IC-705")
            {
                return;
            }
            if (ipBTN.ForeColor == unselectedButtonColor)
            {
                ipBTN.ForeColor = selectedButtonColor;
                ipBTN.FlatStyle = FlatStyle.Standard;
                IcomBackEnd.Set_IP_Status("ON");
            }
            else
            {
                ipBTN.ForeColor = unselectedButtonColor;
                ipBTN.FlatStyle = FlatStyle.Popup;
                IcomBackEnd.Set_IP_Status("OFF");
            }
        }

        /// <summary>
        /// Selects VFO A. Three model groups use different commands: most models send
        /// Set_Active_VFO("A"); IC-7300, IC-7700, IC-7100 and IC-705 send Select_VFO_A; the IC-9700
        /// also sends Select_VFO_A but leaves activeVFO unchanged. In every case the A button ends
        /// up styled selected and the B button unselected.
        /// </summary>
        private void vfoABTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (icomModel != "IC-7300" && icomModel != "IC-7700" && icomModel != "IC-7100" && icomModel != "IC-705")
                {
                    // activeVFO is what the mode buttons read to choose the VFO letter and filter
                    // field, so it is updated together with the command.
                    activeVFO = "A";
                    IcomBackEnd.Set_Active_VFO("A");
                    vfoBBTN.ForeColor = unselectedButtonColor;
                    vfoBBTN.FlatStyle = FlatStyle.Popup;
                    vfoABTN.ForeColor = selectedButtonColor;
                    vfoABTN.FlatStyle = FlatStyle.Standard;
                    return;
                }
                // Only the IC-7300, IC-7700, IC-7100 and IC-705 reach this point.
                activeVFO = "A";
                IcomBackEnd.Select_VFO_A();
                vfoABTN.ForeColor = selectedButtonColor;
                vfoABTN.FlatStyle = FlatStyle.Standard;
                vfoBBTN.ForeColor = unselectedButtonColor;
                vfoBBTN.FlatStyle = FlatStyle.Popup;
                return;
            }
            // IC-9700 path: activeVFO keeps whatever value it had before the click.
            IcomBackEnd.Select_VFO_A();
            vfoBBTN.ForeColor = unselectedButtonColor;
            vfoBBTN.FlatStyle = FlatStyle.Popup;
            vfoABTN.ForeColor = selectedButtonColor;
            vfoABTN.FlatStyle = FlatStyle.Standard;
        }

        /// <summary>
        /// Selects VFO B, mirroring vfoABTN_Click for most models. The IC-7300 and IC-7700 use a
        /// VFO swap instead, and the IC-9700 ignores the click while satelliteModeActive is set.
        /// </summary>
        private void vfoBBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (icomModel != "IC-7300" && icomModel != "IC-7700" && icomModel != "IC-7100" && icomModel != "IC-705")
                {
                    activeVFO = "B";
                    IcomBackEnd.Set_Active_VFO("B");
                    vfoBBTN.ForeColor = selectedButtonColor;
                    vfoBBTN.FlatStyle = FlatStyle.Standard;
                    vfoABTN.ForeColor = unselectedButtonColor;
                    vfoABTN.FlatStyle = FlatStyle.Popup;
                    return;
                }
                // Within the four-model group this separates the IC-7300 and IC-7700, which swap,
                // from the IC-7100 and IC-705, which send Set_Active_VFO("B").
                if (icomModel != "IC-705" && icomModel != "IC-7100")
                {
                    // For the IC-7300 and IC-7700 the swap is sent only when the B button is not
                    // already shown as selected, so a second click on B does not swap back; with B
                    // already selected the click does nothing. This path stores "A" in activeVFO.
                    if (vfoBBTN.ForeColor != selectedButtonColor)
                    {
                        activeVFO = "A";
                        IcomBackEnd.Set_Swap_VFO();
                        vfoBBTN.ForeColor = selectedButtonColor;
                        vfoBBTN.FlatStyle = FlatStyle.Standard;
                        vfoABTN.ForeColor = unselectedButtonColor;
                        vfoABTN.FlatStyle = FlatStyle.Popup;
                        return;
                    }
                }
                else
                {
                    activeVFO = "B";
                    IcomBackEnd.Set_Active_VFO("B");
                    vfoBBTN.ForeColor = selectedButtonColor;
                    vfoBBTN.FlatStyle = FlatStyle.Standard;
                    vfoABTN.ForeColor = unselectedButtonColor;
                    vfoABTN.FlatStyle = FlatStyle.Popup;
                    return;
                }
            }
            else
            {
                // IC-9700: no command is sent and the buttons are not restyled while
                // satelliteModeActive is true; swapVFOBTN_Click clears that flag.
                if (!satelliteModeActive)
                {
                    IcomBackEnd.Select_VFO_B();
                    vfoBBTN.ForeColor = selectedButtonColor;
                    vfoBBTN.FlatStyle = FlatStyle.Standard;
                    vfoABTN.ForeColor = unselectedButtonColor;
                    vfoABTN.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Dual watch, skipped on the IC-7300, IC-7100 and IC-705. The current state is read from
        /// dualWatchBTN's ForeColor: the selected colour sends "OFF", any other colour sends "ON".
        /// The button's colour is not changed in this handler.
        /// </summary>
        private void dualWatchBTN_Click(object sender, EventArgs e)
        {
            if (icomModel == "IC-7300" || icomModel == "IC-7100" || icomModel == "IC-705")
            {
                return;
            }
            if (dualWatchBTN.ForeColor == selectedButtonColor)
            {
                IcomBackEnd.Set_DualWatch("OFF");
                return;
            }
            else
            {
                IcomBackEnd.Set_DualWatch("ON");
            }
        }

        /// <summary>
        /// Sends a VFO swap on every model. Only the IC-7300 branch restyles the A and B buttons,
        /// flipping them from whichever is selected now; the buttons of other models are not
        /// touched here. On the IC-9700 the swap also clears satelliteModeActive, after which
        /// vfoBBTN_Click acts again.
        /// </summary>
        private void swapVFOBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.Set_Swap_VFO();
                if (icomModel == "IC-7300")
                {
                    if (vfoABTN.ForeColor == selectedButtonColor)
                    {
                        vfoABTN.ForeColor = unselectedButtonColor;
                        vfoABTN.FlatStyle = FlatStyle.Popup;
                        vfoBBTN.ForeColor = selectedButtonColor;
                        vfoBBTN.FlatStyle = FlatStyle.Standard;
                        return;
                    }
                    else
                    {
                        vfoABTN.ForeColor = selectedButtonColor;
                        vfoABTN.FlatStyle = FlatStyle.Standard;
                        vfoBBTN.ForeColor = unselectedButtonColor;
                        vfoBBTN.FlatStyle = FlatStyle.Popup;
                        return;
                    }
                }
            }
            else
            {
                IcomBackEnd.Set_Swap_VFO();
                satelliteModeActive = false;
            }
            
        }

        /// <summary>
        /// Sends the copy command once on the IC-7100 and twice in a row on every other model.
        /// </summary>
        private void aToBVFOButton_Click(object sender, EventArgs e)
        {
            IcomBackEnd.Set_Copy_VFO();
            if (icomModel != "IC-7100")
            {
                IcomBackEnd.Set_Copy_VFO();
            }
        }

        /// <summary>
        /// Split toggle with no model check. The button's ForeColor is its state: the unselected
        /// colour sends "ON" and restyles the button selected, any other colour sends "OFF" and
        /// restyles it unselected.
        /// </summary>
        private void splitBTN_Click(object sender, EventArgs e)
        {
            if (splitBTN.ForeColor == unselectedButtonColor)
            {
                splitBTN.ForeColor = selectedButtonColor;
                splitBTN.FlatStyle = FlatStyle.Standard;
                IcomBackEnd.Set_Split("ON");
            }
            else
            {
                splitBTN.ForeColor = unselectedButtonColor;
                splitBTN.FlatStyle = FlatStyle.Popup;
                IcomBackEnd.Set_Split("OFF");
            }
        }

        /// <summary>
        /// Sets the tuning step to the fine value, a multiplier of 1. The fine, medium and coarse
        /// buttons act as a radio group: each handler styles itself selected and the other two
        /// unselected, so after any of them is clicked exactly one shows as selected.
        /// </summary>
        private void fineVFOButton_Click(object sender, EventArgs e)
        {
            tuneMultiplier = 1;
            fineVFOButton.ForeColor = selectedButtonColor;
            fineVFOButton.FlatStyle = FlatStyle.Standard;
            medVFOButton.ForeColor = unselectedButtonColor;
            medVFOButton.FlatStyle = FlatStyle.Popup;
            coarseVFOButton.ForeColor = unselectedButtonColor;
            coarseVFOButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Medium step: the multiplier is taken from medTuneMultiplier, and the styling follows the
        /// same one-of-three rule.
        /// </summary>
        private void medVFOButton_Click(object sender, EventArgs e)
        {
            tuneMultiplier = medTuneMultiplier;
            fineVFOButton.ForeColor = unselectedButtonColor;
            fineVFOButton.FlatStyle = FlatStyle.Popup;
            medVFOButton.ForeColor = selectedButtonColor;
            medVFOButton.FlatStyle = FlatStyle.Standard;
            coarseVFOButton.ForeColor = unselectedButtonColor;
            coarseVFOButton.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Coarse step: the multiplier is taken from courseTuneMultiplier, and the styling follows
        /// the same one-of-three rule.
        /// </summary>
        private void coarseVFOButton_Click(object sender, EventArgs e)
        {
            tuneMultiplier = courseTuneMultiplier; 
            coarseVFOButton.ForeColor = selectedButtonColor;
            coarseVFOButton.FlatStyle = FlatStyle.Standard;
            medVFOButton.ForeColor = unselectedButtonColor;
            medVFOButton.FlatStyle = FlatStyle.Popup;
            fineVFOButton.ForeColor = unselectedButtonColor;
            fineVFOButton.FlatStyle = FlatStyle.Popup;
        }

        private void vfoALockItemCMS_Click(object sender, EventArgs e)
        {
        }

        private void vfoBLockItemCMS_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sends "ON" or "OFF" to match noiseReductionCB.Checked as it reads when the click is
        /// handled.
        /// </summary>
        private void noiseReductionCB_Click(object sender, EventArgs e)
        {
            if (noiseReductionCB.Checked)
            {
                IcomBackEnd.Set_Noise_Reduction("ON");
            }
            else
            {
                IcomBackEnd.Set_Noise_Reduction("OFF");
            }
        }

        /// <summary>
        /// Same pattern as noise reduction, driven by noiseBlankerCB.Checked.
        /// </summary>
        private void noiseBlankerCB_Click(object sender, EventArgs e)
        {
            if (noiseBlankerCB.Checked)
            {
                IcomBackEnd.Set_Noise_Blanker("ON");
            }
            else
            {
                IcomBackEnd.Set_Noise_Blanker("OFF");
            }
        }

        private void widthCB_Click(object sender, EventArgs e)
        {
        }

        private void shiftCB_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same pattern, driven by moniCB.Checked.
        /// </summary>
        private void moniCB_Click(object sender, EventArgs e)
        {
            if (moniCB.Checked)
            {
                IcomBackEnd.Set_Monitor_Status("ON");
            }
            else
            {
                IcomBackEnd.Set_Monitor_Status("OFF");
            }
        }

        /// <summary>
        /// Sends the current value of compressionLevelCS whether or not compressionCB is checked.
        /// </summary>
        private void compressionCB_Click(object sender, EventArgs e)
        {
            IcomBackEnd.Set_Compression_Level(compressionLevelCS.Value);
        }

        private void memoryModeBTN_Click(object sender, EventArgs e)
        {
        }

        private void mememoryUpBTN_Click(object sender, EventArgs e)
        {
        }

        private void memoryDownBTN_Click(object sender, EventArgs e)
        {
        }

        private void quickMemoryStoreBTN_Click(object sender, EventArgs e)
        {

        }

        private void quickMemoryRecallBTN_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Sets USB on the active VFO with that VFO's stored USB filter. Each mode keeps one filter
        /// string per VFO; a null field is given a default ("02" here) and written back, so later
        /// clicks reuse whatever the field holds by then. Non-IC-9700 models call Set_Mode_Filter
        /// with the VFO letter, the mode, a fixed "00" and the filter; the IC-9700 calls
        /// Set_Basic_Mode_Filter with only mode and filter.
        /// </summary>
        private void usbBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                // Any activeVFO other than "A", including null, takes the VFO B branch.
                if (activeVFO == "A")
                {
                    if (vfoA_USB_Filter == null)
                    {
                        vfoA_USB_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "USB", "00", vfoA_USB_Filter);
                }
                else
                {
                    if (vfoB_USB_Filter == null)
                    {
                        vfoB_USB_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", "USB", "00", vfoB_USB_Filter);
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_USB_Filter == null)
                    {
                        vfoA_USB_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("USB", vfoA_USB_Filter);
                }
                else
                {
                    if (vfoB_USB_Filter == null)
                    {
                        vfoB_USB_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("USB", vfoB_USB_Filter);
                }
            }
        }

        /// <summary>
        /// LSB, built the same way as USB, with the vfoA_LSB_Filter and vfoB_LSB_Filter fields
        /// defaulting to "02".
        /// </summary>
        private void lsbBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_LSB_Filter == null)
                    {
                        vfoA_LSB_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "LSB", "00", vfoA_LSB_Filter);
                }
                else
                {
                    if (vfoB_LSB_Filter == null)
                    {
                        vfoB_LSB_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", "LSB", "00", vfoB_LSB_Filter);
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_LSB_Filter == null)
                    {
                        vfoA_LSB_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("LSB", vfoA_LSB_Filter);
                }
                else
                {
                    if (vfoB_LSB_Filter == null)
                    {
                        vfoB_LSB_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("LSB", vfoB_LSB_Filter);
                }
            }
        }

        /// <summary>
        /// CW, built the same way, with the CW filter fields defaulting to "02".
        /// </summary>
        private void cwBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_CW_Filter == null)
                    {
                        vfoA_CW_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "CW", "00", vfoA_CW_Filter);
                }
                else
                {
                    if (vfoB_CW_Filter == null)
                    {
                        vfoB_CW_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", "CW", "00", vfoB_CW_Filter);
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_CW_Filter == null)
                    {
                        vfoA_CW_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("CW", vfoA_CW_Filter);
                }
                else
                {
                    if (vfoB_CW_Filter == null)
                    {
                        vfoB_CW_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("CW", vfoB_CW_Filter);
                }
            }
        }

        /// <summary>
        /// CW-R, built the same way, with the CWR filter fields defaulting to "02"; the mode string
        /// sent is "CW-R".
        /// </summary>
        private void cwRButton_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_CWR_Filter == null)
                    {
                        vfoA_CWR_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "CW-R", "00", vfoA_CWR_Filter);
                }
                else
                {
                    if (vfoB_CWR_Filter == null)
                    {
                        vfoB_CWR_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", "CW-R", "00", vfoB_CWR_Filter);
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_CWR_Filter == null)
                    {
                        vfoA_CWR_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("CW-R", vfoA_CWR_Filter);
                }
                else
                {
                    if (vfoB_CWR_Filter == null)
                    {
                        vfoB_CWR_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("CW-R", vfoB_CWR_Filter);
                }
            }
        }

        /// <summary>
        /// AM on the active VFO. The default filter differs by model: "01" on non-IC-9700 models
        /// and "02" on the IC-9700. Example: on an IC-7610 with activeVFO "B" and vfoB_AM_Filter
        /// null, the field becomes "01" and Set_Mode_Filter("B", "AM", "00", "01") is sent.
        /// </summary>
        private void amBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_AM_Filter == null)
                    {
                        vfoA_AM_Filter = "01";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "AM", "00", vfoA_AM_Filter);
                }
                else
                {
                    if (vfoB_AM_Filter == null)
                    {
                        vfoB_AM_Filter = "01";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", "AM", "00", vfoB_AM_Filter);
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_AM_Filter == null)
                    {
                        vfoA_AM_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("AM", vfoA_AM_Filter);
                }
                else
                {
                    if (vfoB_AM_Filter == null)
                    {
                        vfoB_AM_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("AM", vfoB_AM_Filter);
                }
            }
            // After the mode is sent, both IF filter-shape buttons are styled unselected, on every
            // model path through this handler.
            sharpIFBTN.ForeColor = unselectedButtonColor;
            sharpIFBTN.FlatStyle = FlatStyle.Popup;
            softIFBTN.ForeColor = unselectedButtonColor;
            softIFBTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// FM, built like AM: default filter "01" on non-IC-9700 models and "02" on the IC-9700,
        /// followed by clearing both IF filter-shape buttons.
        /// </summary>
        private void fmBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_FM_Filter == null)
                    {
                        vfoA_FM_Filter = "01";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "FM", "00", vfoA_FM_Filter);
                }
                else
                {
                    if (vfoB_FM_Filter == null)
                    {
                        vfoB_FM_Filter = "01";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", "FM", "00", vfoB_FM_Filter);
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_FM_Filter == null)
                    {
                        vfoA_FM_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("FM", vfoA_FM_Filter);
                }
                else
                {
                    if (vfoB_FM_Filter == null)
                    {
                        vfoB_FM_Filter = "02";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("FM", vfoB_FM_Filter);
                }
            }
            sharpIFBTN.ForeColor = unselectedButtonColor;
            sharpIFBTN.FlatStyle = FlatStyle.Popup;
            softIFBTN.ForeColor = unselectedButtonColor;
            softIFBTN.FlatStyle = FlatStyle.Popup;
        }

        /// <summary>
        /// Data-mode button whose mode string and filter field depend on the model. IC-7100 sends
        /// DV on VFO A using vfoA_PSKR_Filter whatever activeVFO holds; IC-705 sends DV on the
        /// active VFO using the PSK fields; IC-9700 sends DV through Set_Basic_Mode_Filter; other
        /// models except the IC-7300 send PSK-R with a default filter of "02".
        /// </summary>
        private void pskRBTN_Click(object sender, EventArgs e)
        {
            if (icomModel != "IC-9700")
            {
                if (icomModel == "IC-7100")
                {
                    if (vfoA_PSKR_Filter == null)
                    {
                        vfoA_PSKR_Filter = "01";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", "DV", "00", vfoA_PSKR_Filter);
                    // This return, and the one in the IC-705 branch, skip the IF button reset at
                    // the end of the handler.
                    return;
                }
                if (icomModel == "IC-705")
                {
                    if (activeVFO == "A")
                    {
                        if (vfoA_PSK_Filter == null)
                        {
                            vfoA_PSK_Filter = "01";
                        }
                        IcomBackEnd.Set_Mode_Filter("A", "DV", "00", vfoA_PSK_Filter);
                    }
                    else
                    {
                        if (vfoB_PSK_Filter == null)
                        {
                            vfoB_PSK_Filter = "01";
                        }
                        IcomBackEnd.Set_Mode_Filter("B", "DV", "00", vfoB_PSK_Filter);
                    }
                    return;
                }
                // The IC-7300 is sent no mode command here, but it still falls through to the IF
                // button reset below.
                if (icomModel != "IC-7300")
                {
                    if (activeVFO == "A")
                    {
                        if (vfoA_PSKR_Filter == null)
                        {
                            vfoA_PSKR_Filter = "02";
                        }
                        IcomBackEnd.Set_Mode_Filter("A", "PSK-R", "00", vfoA_PSKR_Filter);
                    }
                    else
                    {
                        if (vfoB_PSKR_Filter == null)
                        {
                            vfoB_PSKR_Filter = "02";
                        }
                        IcomBackEnd.Set_Mode_Filter("B", "PSK-R", "00", vfoB_PSKR_Filter);
                    }
                }
            }
            else
            {
                if (activeVFO == "A")
                {
                    if (vfoA_PSKR_Filter == null)
                    {
                        vfoA_PSKR_Filter = "01";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("DV", vfoA_PSKR_Filter);
                }
                else
                {
                    if (vfoB_PSKR_Filter == null)
                    {
                        vfoB_PSKR_Filter = "01";
                    }
                    IcomBackEnd.Set_Basic_Mode_Filter("DV", vfoB_PSKR_Filter);
                }
            }
            // Reached by the IC-7300, the IC-9700 and the PSK-R models; the IC-7100 and IC-705
            // have already returned.
            sharpIFBTN.ForeColor = unselectedButtonColor;
            sharpIFBTN.FlatStyle = FlatStyle.Popup;
            softIFBTN.ForeColor = unselectedButtonColor;
            softIFBTN.FlatStyle = FlatStyle.Popup;
        }

        #endregion Radio User Interface Methods
      
    }
}
