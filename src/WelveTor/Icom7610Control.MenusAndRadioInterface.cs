/*
 * Turns text macros and menu actions into calls on IcomBackEnd, and exposes the form's cached
 * radio state to other windows through the ControlRadio members. sendMacro splits a
 * semicolon-separated string into two-letter commands and runs them in order. Those commands read
 * and update shared fields such as activeVFO, modeVFO_A, modeVFO_B, dataModeMode and isTuning,
 * which later commands and the getters rely on. Menu handlers open and close child windows and
 * track each one with a menu item's Checked state, which k3frequencyMenu, cwKeyerMenu and similar
 * methods clear again. Frequency setters pass values through the transverter offset and range
 * before they reach the back end, and the spot DataTable dt is shared by getSpot, updateDataTable,
 * removeRowsFromDataTable and clearSpotTable.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;
using Microsoft.Win32;
using System.Media;
using Mitov.SignalLab;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
        {

        /// <summary>
        /// Runs each ';'-separated command of a macro in order, choosing the action from its first
        /// two characters; unknown codes are skipped. Parsing is positional, so each case reads its
        /// arguments at fixed character offsets. Any exception, whether from a short command, a
        /// non-numeric value or the back end, ends the whole macro in the catch, and later commands
        /// never run. Example: "FA14074000;MDUSB;" sets VFO A's frequency, then sets the mode of
        /// whichever VFO is active, then stops at the empty segment after the last ';'.
        /// </summary>
        public void sendMacro(string macro)
        {
            try
            {
                string currentMacro = macro;
                string[] commandString = currentMacro.Split(';');
                foreach (string command in commandString)
                {
                    // An empty segment ends the macro rather than being skipped. A trailing ';' is
                    // therefore harmless, but anything after ";;" is ignored.
                    if (command == "") break;
                    // Every command, DL included, is preceded by a pause of courseTuneMultiplier
                    // milliseconds, and the sleep blocks the calling thread.
                    System.Threading.Thread.Sleep(courseTuneMultiplier);
                    // Substring(0, 2) throws for a one-character command, which lands in the catch
                    // and aborts the rest of the macro.
                    switch (command.Substring(0, 2))
                    {
                        case "DL":
                            // DL waits 250 ms on top of the per-command pause.
                            System.Threading.Thread.Sleep(250);
                            break;
                        case "RG":

                            string buffer1 = command.Substring(2, command.Length - 2);
                            Int32 rfg = System.Convert.ToInt32(buffer1);
                            // Values outside 0..255 are dropped silently rather than clamped; AL,
                            // ML, VA and VB use the same check.
                            if (rfg >= 0 && rfg <= 255)
                            {
                                IcomBackEnd.Set_RFGain(rfg);
                            }

                            break;
                        case "RA":

                            // RA, FA and FB pass the rest of the command to the back end as
                            // unparsed text, so IcomBackEnd is left to check the format.
                            IcomBackEnd.Set_Attenuator(command.Substring(2, command.Length - 2));

                            break;
                        case "FA":

                            IcomBackEnd.SetVFOAFrequency(command.Substring(2, command.Length - 2));

                            break;
                        case "FB":

                            IcomBackEnd.SetVFOBFrequency(command.Substring(2, command.Length - 2));

                            break;
                        case "UP":

                            // Digits are read from index 3, so the character at index 2 is not
                            // parsed. The step is multiplied by 1000 and added to VFO B, e.g. a
                            // tail of "5" moves 7000000 to 7005000.
                            int buffer62 = System.Convert.ToInt32(command.Substring(3, command.Length - 3)) * 1000;
                            // VFO B's current value is read from the back end, not from a cached
                            // field, and it must parse as an Int32 or the macro aborts.
                            string vfoB = IcomBackEnd.GetVfoFrequency("B");
                            int newVFOB = System.Convert.ToInt32(vfoB) + buffer62;
                            IcomBackEnd.SetVFOBFrequency(System.Convert.ToString(newVFOB));
                            break;
                        case "DN":

                            // Same parsing as UP, but the step is subtracted from VFO B.
                            int buffer63 = System.Convert.ToInt32(command.Substring(3, command.Length - 3)) * 1000;
                            string vfoB1 = IcomBackEnd.GetVfoFrequency("B");
                            int newVFOB1 = System.Convert.ToInt32(vfoB1) - buffer63;
                            IcomBackEnd.SetVFOBFrequency(System.Convert.ToString(newVFOB1));

                            break;
                        case "MD":

                            // MD changes only the active VFO and keeps the shared data mode and
                            // filter. The new mode is cached in modeVFO_A or modeVFO_B so that
                            // later DT and FW commands resend it.
                            if (activeVFO == "A")
                            {
                                string mode_A = command.Substring(2, command.Length - 2);
                                IcomBackEnd.Set_Mode_Filter("A", mode_A, dataModeMode, filter);
                                modeVFO_A = mode_A;
                            }
                            else
                            {
                                string mode_B = command.Substring(2, command.Length - 2);
                                IcomBackEnd.Set_Mode_Filter("B", mode_B, dataModeMode, filter);
                                modeVFO_B = mode_B;
                            }

                            break;
                        case "VF":

                            // The VFO letter is read at index 3, and any character other than "A"
                            // selects B. activeVFO is updated so that the following MD, DT and FW
                            // commands in the same macro target that VFO.
                            if (command.Substring(3, 1) == "A")
                            {
                                IcomBackEnd.Set_Active_VFO("A");
                                activeVFO = "A";
                            }
                            else
                            {
                                IcomBackEnd.Set_Active_VFO("B");
                                activeVFO = "B";
                            }

                            break;
                        case "SP":

                            // For SP, NB, NT, NR, VX and DW, "0" at index 2 switches the feature
                            // off and any other character switches it on.
                            if (command.Substring(2, 1) == "0")
                            {
                                IcomBackEnd.Set_Split("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_Split("ON");
                            }

                            break;
                        case "NB":

                            if (command.Substring(2, 1) == "0")
                            {
                                IcomBackEnd.Set_Noise_Blanker("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_Noise_Blanker("ON");
                            }

                            break;
                        case "NT":

                            if (command.Substring(2, 1) == "0")
                            {
                                IcomBackEnd.Set_Auto_Notch("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_Auto_Notch("ON");
                            }

                            break;
                        case "NR":

                            if (command.Substring(2, 1) == "0")
                            {
                                IcomBackEnd.Set_Noise_Reduction("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_Noise_Reduction("ON");
                            }

                            break;
                        case "DT":

                            // DT takes exactly two characters from index 2 and resends the active
                            // VFO's cached mode and the filter with them. dataModeMode is shared
                            // by both VFOs, so it is updated whichever VFO is active.
                            if (activeVFO == "A")
                            {
                                string mode_A2 = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, mode_A2, filter);
                                dataModeMode = mode_A2;
                            }
                            else
                            {
                                string mode_B2 = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, mode_B2, filter);
                                dataModeMode = mode_B2;
                            }

                            break;
                        case "AN":

                            // For antenna 1 or 2, the on/off argument comes from that antenna's
                            // AlwaysUseRxAnt setting, not from the macro. Other digits do nothing.
                            switch (command.Substring(2, 1))
                            {
                                case "1":
                                    if (Properties.Settings.Default.AlwaysUseRxAnt1 ==
                                        true)
                                    {
                                        IcomBackEnd.Set_Antenna("1", "ON");
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Antenna("1", "OFF");
                                    }
                                    break;
                                case "2":
                                    if (Properties.Settings.Default.AlwaysUseRxAnt2 ==
                                        true)
                                    {
                                        IcomBackEnd.Set_Antenna("2", "ON");
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Antenna("2", "OFF");
                                    }
                                    break;
                            }

                            break;
                        case "PA":

                            // Only digits 0 to 3 are acted on, and 0 maps to "OFF".
                            switch (command.Substring(2, 1))
                            {
                                case "0":

                                    IcomBackEnd.Set_Preamp("OFF");

                                    break;
                                case "1":

                                    IcomBackEnd.Set_Preamp("1");

                                    break;
                                case "2":

                                    IcomBackEnd.Set_Preamp("2");

                                    break;
                                case "3":

                                    IcomBackEnd.Set_Preamp("3");

                                    break;
                            }

                            break;
                        case "PC":

                            // The value is scaled onto 0..255. "PC50" gives 50 × 2.55 = 127.5,
                            // which Convert.ToInt32 rounds to the even 128, and "PC100" gives 255.
                            string rfPower1 = command.Substring(2, command.Length - 2);
                            double fPower = System.Convert.ToDouble(rfPower1);
                            fPower = fPower * 2.55;
                            rfPower1 = System.Convert.ToString(System.Convert.ToInt32(fPower));
                            IcomBackEnd.Set_RF_Power(System.Convert.ToInt32(rfPower1));

                            break;
                        case "CP":

                            // A level of 0 switches compression off and any other value switches
                            // it on. The level is sent afterwards in both cases, rounded to an
                            // integer.
                            double buffer69 = System.Convert.ToDouble(command.Substring(2, command.Length - 2));
                            if (buffer69 == 0)
                            {
                                IcomBackEnd.Set_Compression_Status("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_Compression_Status("ON");
                            }
                            IcomBackEnd.Set_Compression_Level(System.Convert.ToInt32(buffer69));

                            break;
                        case "VX":

                            string buffer70 = command.Substring(2, 1);
                            if (buffer70 == "0")
                            {
                                IcomBackEnd.Set_VOX_Status("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_VOX_Status("ON");
                            }

                            break;
                        // A/ swaps the VFOs and A> copies them. Neither updates activeVFO,
                        // modeVFO_A or modeVFO_B here.
                        case "A/":

                            IcomBackEnd.Set_Swap_VFO();

                            break;
                        case "A>":

                            IcomBackEnd.Set_Copy_VFO();

                            break;
                        case "DW":

                            string buffer75 = command.Substring(2, 1);
                            if (buffer75 == "0")
                            {
                                IcomBackEnd.Set_DualWatch("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_DualWatch("ON");
                            }
                            break;
                        case "FW":

                            // FW sends the two filter characters with the active VFO's cached mode
                            // and the shared data mode. It does not store them in filter.
                            if (activeVFO == "A")
                            {
                                string filter_A = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, filter_A);
                            }
                            else
                            {
                                string filter_B = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, filter_B);
                            }

                            break;
                        case "BW":

                            string buffer71 = command.Substring(2, command.Length - 2);
                            // BW's value must fit a 16-bit integer, or Convert.ToInt16 throws and
                            // aborts the macro.
                            IcomBackEnd.Set_IF_Filter_Width(System.Convert.ToInt16(buffer71));

                            break;
                        case "KS":

                            // KS must be a whole number, because Convert.ToInt32 on a string such
                            // as "12.5" throws.
                            string buffer72 = command.Substring(2, command.Length - 2);
                            int buffer73 = System.Convert.ToInt32(buffer72);
                            IcomBackEnd.Set_CW_Speed(buffer73);

                            break;
                        case "KT":

                            // KT passes exactly three characters from index 2, so a shorter
                            // command throws.
                            string buffer74 = command.Substring(2, 3);
                            IcomBackEnd.Set_Keyer_Type(buffer74);

                            break;
                        case "KQ":

                            string buffer75b = command.Substring(2, command.Length - 2);
                            IcomBackEnd.Set_Break_In(buffer75b);

                            break;
                        case "SW":

                            // SW sends nothing to the radio. It builds a web address from
                            // vfoAFrequency divided by 1000 and opens it with Process.Start.
                            string buff1 = "http://www.shortwaveschedule.com/index.php?freq=" + System.Convert.ToString(System.Convert.ToDouble(vfoAFrequency) / 1000);
                            System.Diagnostics.Process.Start(buff1);

                            break;
                        case "AG":

                            // AG reads its letter at index 3: F, M and S choose an AGC speed.
                            // Otherwise the command is taken as a time constant: one digit when
                            // the command is four characters long, else the two digits at indexes
                            // 3 and 4.
                            string temp_AGC = command.Substring(3, 1);
                            if (temp_AGC == "F")
                            {
                                IcomBackEnd.Set_AGC("FAST");
                            }
                            else if (temp_AGC == "M")
                            {
                                IcomBackEnd.Set_AGC("MID");
                            }
                            else if (temp_AGC == "S")
                            {
                                IcomBackEnd.Set_AGC("SLOW");
                            }
                            else
                            {
                                if (command.Length == 4)
                                {
                                    short agc1 = System.Convert.ToInt16(command.Substring(3, 1));
                                    IcomBackEnd.Set_AGC_TC(agc1);
                                }
                                else
                                {
                                    short agc1 = System.Convert.ToInt16(command.Substring(3, 2));
                                    IcomBackEnd.Set_AGC_TC(agc1);
                                }
                            }

                            break;
                        case "TU":
                            // Tuning runs only while tunerBTN shows unselectedButtonColor. Each TU
                            // toggles: the first saves power, mode, data mode and filter into the
                            // preTune fields and keys up, and the next returns to RX and restores
                            // them. TU commands must therefore come in pairs.
                            if (tunerBTN.ForeColor == this.unselectedButtonColor)
                            {
                                if (isTuning == true)
                                {
                                    // RX is requested before the saved power and mode are
                                    // restored, so the radio is out of transmit when they are sent
                                    // back.
                                    IcomBackEnd.Set_Transceiver_Status("RX");
                                    isTuning = false;
                                    IcomBackEnd.Set_RF_Power(System.Convert.ToInt32(pretunePower));
                                    if (splitBTN.ForeColor ==
                                        this.selectedButtonColor)
                                    {
                                        // The VFO to restore is chosen from splitBTN's colour at
                                        // this moment, the same test used when tuning started.
                                        IcomBackEnd.Set_Mode_Filter("B", preTuneMode, preTuneDataMode,
                                            preTuneFilter);
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", preTuneMode, preTuneDataMode,
                                            preTuneFilter);
                                    }
                                }
                                else
                                {
                                    if (splitBTN.ForeColor ==
                                        this.selectedButtonColor)
                                    {
                                        // pretunePower keeps rfPower as it stands, unscaled, and
                                        // it is converted straight back to an integer on restore.
                                        pretunePower = rfPower.ToString();
                                        preTuneMode = this.modeVFO_B;
                                        preTuneFilter = filter;
                                        preTuneDataMode = dataModeMode;

                                        // Tune power starts at index 4 and is scaled like PC, e.g.
                                        // 10 becomes 25.5, which rounds to 26.
                                        string tunePower = command.Substring(4, command.Length - 4);
                                        double tuneLevel = System.Convert.ToDouble(tunePower);
                                        tuneLevel = tuneLevel * 2.55;
                                        tunePower = System.Convert.ToString(System.Convert.ToInt32(tuneLevel));
                                        IcomBackEnd.Set_RF_Power(System.Convert.ToInt32(tunePower));
                                        IcomBackEnd.Set_Mode_Filter("B", "RTTY", "00", "01");
                                        // TX is requested only after the tune power and mode have
                                        // been set.
                                        IcomBackEnd.Set_Transceiver_Status("TX");
                                        isTuning = true;
                                    }
                                    else
                                    {
                                        pretunePower = rfPower.ToString();
                                        // On VFO A the saved mode is taken from mode, not from
                                        // modeVFO_A.
                                        preTuneMode = mode;
                                        preTuneFilter = filter;
                                        preTuneDataMode = dataModeMode;

                                        string tunePower = command.Substring(4, command.Length - 4);
                                        double tuneLevel = System.Convert.ToDouble(tunePower);
                                        tuneLevel = tuneLevel * 2.55;
                                        tunePower = System.Convert.ToString(System.Convert.ToInt32(tuneLevel));
                                        IcomBackEnd.Set_RF_Power(System.Convert.ToInt32(tunePower));
                                        IcomBackEnd.Set_Mode_Filter("A", "RTTY", "00", "01");
                                        IcomBackEnd.Set_Transceiver_Status("TX");
                                        isTuning = true;
                                    }
                                }
                            }

                            break;
                        case "AL":

                            string buffer78 = command.Substring(2, command.Length - 2);
                            int buffer87 = System.Convert.ToInt32(buffer78);
                            if (buffer87 >= 0 && buffer87 <= 255)
                            {
                                IcomBackEnd.Set_Usb_Output_Level(buffer87);
                            }

                            break;
                        case "ML":

                            string buffer79 = command.Substring(2, command.Length - 2);
                            int buffer88 = System.Convert.ToInt32(buffer79);
                            if (buffer88 >= 0 && buffer88 <= 255)
                            {
                                IcomBackEnd.Set_Usb_Mod_Level(buffer88);
                            }

                            break;
                        case "VA":

                            string buffer76 = command.Substring(2, command.Length - 2);
                            int buffer85 = System.Convert.ToInt32(buffer76);
                            if (buffer85 >= 0 && buffer85 <= 255)
                            {
                                IcomBackEnd.Set_VFO_Volume("A", buffer85);
                            }

                            break;
                        case "VB":

                            string buffer77 = command.Substring(2, command.Length - 2);
                            int buffer86 = System.Convert.ToInt32(buffer77);
                            if (buffer86 >= 0 && buffer86 <= 255)
                            {
                                IcomBackEnd.Set_VFO_Volume("B", buffer86);
                            }

                            break;
                        case "RX":

                            // RX and TX switch the transceiver directly and leave isTuning
                            // unchanged, so an earlier TU still expects its matching TU.
                            IcomBackEnd.Set_Transceiver_Status("RX");

                            break;
                        case "TX":

                            IcomBackEnd.Set_Transceiver_Status("TX");

                            break;
                        case "BE":

                            // BE uses two single characters: index 2 picks the VFO ("A", or
                            // anything else for B) and index 3 is passed as the edge. The scope is
                            // put into fixed mode before the edge is sent.
                            string buffer81 = command.Substring(2, 1);
                            string buffer82 = command.Substring(3, 1);
                            if (buffer81 == "A")
                            {
                                IcomBackEnd.Set_Scope_Center_Fixed_Mode("A", "FIXED");
                            }
                            else
                            {
                                IcomBackEnd.Set_Scope_Center_Fixed_Mode("B", "FIXED");
                            }
                            IcomBackEnd.Set_Scope_Edge(buffer81, buffer82);

                            break;
                        case "SS":

                            // SS reads index 3 for W, M or N; other letters are ignored.
                            if (command.Substring(3, 1) == "W")
                            {
                                IcomBackEnd.Set_TX_BW("WIDE");
                            }
                            else if (command.Substring(3, 1) == "M")
                            {
                                IcomBackEnd.Set_TX_BW("MID");
                            }
                            else if (command.Substring(3, 1) == "N")
                            {
                                IcomBackEnd.Set_TX_BW("NAR");
                            }

                            break;
                        case "VM":

                            string buffer80 = command.Substring(2, 2);
                            // Only memory numbers 01 to 08 are accepted; anything else makes VM do
                            // nothing.
                            if (buffer80 == "01" || buffer80 == "02" || buffer80 == "03" || buffer80 == "04" ||
                                buffer80 == "05" || buffer80 == "06" || buffer80 == "07" || buffer80 == "08")
                            {
                                // The action follows VFO A's mode even when B is active. Phone
                                // modes play a voice memory, CW sends keyer memory text, and other
                                // modes do nothing. A second VM while messageinProgress is true
                                // stops the message instead of starting another.
                                switch (this.modeVFO_A)
                                {
                                    case "LSB":
                                    case "USB":
                                    case "AM":
                                    case "FM":
                                        if (this.messageinProgress == true)
                                        {
                                            messageinProgress = false;
                                            // The stop branch sends "00" to Send_Voice, and
                                            // messageTimer runs only while a message is in
                                            // progress.
                                            IcomBackEnd.Send_Voice("00");
                                            messageTimer.Stop();
                                        }
                                        else
                                        {
                                            messageTimer.Start();
                                            messageinProgress = true;
                                            IcomBackEnd.Send_Voice(buffer80);
                                        }
                                        break;
                                    case "CW":
                                        if (this.messageinProgress == true)
                                        {
                                            messageinProgress = false;
                                            sendMessage("FF");
                                            messageTimer.Stop();
                                        }
                                        else
                                        {
                                            messageTimer.Start();
                                            messageinProgress = true;
                                            // In CW the text is read from the back end's keyer
                                            // memory with the same number, and trailing blanks are
                                            // trimmed before sendMessage transmits it.
                                            string enteredText = IcomBackEnd.Get_Keyer_Memory(buffer80);
                                            string sendMem = enteredText.TrimEnd();
                                            sendMessage(sendMem);
                                        }
                                        break;
                                }
                            }

                            break;
                    }
                }
            }
            catch (Exception _e)
            {
                // Any failure puts the radio into RX and clears isTuning, so a macro that broke
                // during TU does not leave isTuning set. The settings saved in the preTune fields
                // are not restored here.
                IcomBackEnd.Set_Transceiver_Status("RX");
                isTuning = false;
            }
        }

        /// <summary>
        /// vfoBKeyPadOpen stops a second keypad from opening, and keyPadClosed clears the flag. The
        /// keypad is placed 50 pixels right of and below the form's top-left corner, and its label
        /// is set through the static VFOAKeypad._keypadLabel before Show.
        /// </summary>
        private void vfoBTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (vfoBKeyPadOpen == false)
            {
                vfoBKeyPadOpen = true;
                Point p = this.Location;
                Form open = new VFOAKeypad(this);
                open.StartPosition = FormStartPosition.Manual;
                open.Location = new Point(p.X + 50, p.Y + 50);
                VFOAKeypad._keypadLabel = "VFO B";
                open.Show(this);
            }
        }

        private void aboutWin4K3SuiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form about = new AboutBox1();
            about.ShowDialog();
        }


        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://radio-suite.example/welvetor-manual/");
        }

        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Process.Start("https://radio-suite.example/frequently-asked-questions/");
        }

        /// <summary>
        /// Asks for confirmation first. On Yes, shutdownOnExit is set before Close so it is already
        /// true while the form closes, and Application.Exit runs whether Close succeeds or throws.
        /// </summary>
        private void turnOffRadioAndExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult save;
            save = MessageBox.Show("Are you sure you wish to turn off the radio and exit?", "Shutdown", MessageBoxButtons.YesNo);
            if (save == DialogResult.Yes)
            {
                shutdownOnExit = true;
                try
                {
                    this.Close();

                    Application.Exit();
                }
                catch (Exception ex)
                {
                    Application.Exit();
                }
            }
        }

        /// <summary>
        /// Closes the form without setting shutdownOnExit, unlike the turn-off item above.
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// After openSettingsForm returns, applies settings that may have changed. One K3Scope
        /// value enables the scope menu item, and no value disables it here. Each aux controller
        /// whose thread flag is set receives its AutoVFOA setting again.
        /// </summary>
        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            _P3Class.openSettingsForm();
            switch (Properties.Settings.Default.K3Scope)
            {
                case "SDRPlay":
                    iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = true;
                    break;
                
            }

            if (auxControlThreadRunning == true)
            {
                aux1.Set_Hardware_Control(Properties.Settings.Default.Aux1AutoVFOA);
            }
            if (aux2ControlThreadRunning == true)
            {
                aux2.Set_Hardware_Control(Properties.Settings.Default.Aux2AutoVFOA);
            }
            if (aux3ControlThreadRunning == true)
            {
                aux3.Set_Hardware_Control(Properties.Settings.Default.Aux3AutoVFOA);
            }
            if (aux4ControlThreadRunning == true)
            {
                aux4.Set_Hardware_Control(Properties.Settings.Default.Aux4AutoVFOA);
            }

        }

        /// <summary>
        /// Reads the clipboard as text, accepts a comma as the decimal separator, multiplies by
        /// 1000 and tunes VFO A, e.g. "7,0745" becomes 7074.5 and then 7074500. An empty clipboard
        /// does nothing, and unparsable text or back-end errors are swallowed.
        /// </summary>
        private void qSYInKHzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                double newFrequency;
                string newFrequencyText;
                //get what is in the clipboard
                string uiBuffer = Clipboard.GetText(TextDataFormat.Text);

                //clean it to remove and=y extraneous text
                if (uiBuffer != "")
                {
                    if (uiBuffer.Contains(","))
                    {
                        uiBuffer = uiBuffer.Replace(",", ".");
                    }

                    newFrequency = System.Convert.ToDouble(uiBuffer, System.Globalization.CultureInfo.InvariantCulture) * 1000;

                    newFrequencyText = System.Convert.ToString(newFrequency);
                    IcomBackEnd.SetVFOAFrequency(newFrequencyText);
                }
            }
            catch { }
        }

        /// <summary>
        /// Same as the kHz item but multiplies by 1,000,000, e.g. "14.074" gives 14074000.
        /// </summary>
        private void qSYInMHzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                double newFrequency;
                string newFrequencyText;
                //get what is in the clipboard
                string uiBuffer = Clipboard.GetText(TextDataFormat.Text);

                //clean it to remove and=y extraneous text
                if (uiBuffer != "")
                {
                    if (uiBuffer.Contains(","))
                    {
                        uiBuffer = uiBuffer.Replace(",", ".");
                    }

                    newFrequency = System.Convert.ToDouble(uiBuffer, System.Globalization.CultureInfo.InvariantCulture) * 1000000;

                    newFrequencyText = System.Convert.ToString(newFrequency);
                    IcomBackEnd.SetVFOAFrequency(newFrequencyText);
                }
            }
            catch { }
        }

        /// <summary>
        /// The menu item's Checked state records whether the window is open. Unchecked opens a new
        /// window and keeps it in _k3FrequencyMemoryForm; checked closes that instance.
        /// k3frequencyMenu unchecks the item so the next click opens a fresh window. The CW memory,
        /// macro and shortwave handlers below follow the same pattern.
        /// </summary>
        private void k3FrequenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (k3FrequenciesWindowToolStripMenuItem.Checked == false)
            {
                Form outPutForm = new IcomFrequencyMemories(this);
                _k3FrequencyMemoryForm = outPutForm;
                outPutForm.Show();
                k3FrequenciesWindowToolStripMenuItem.Checked = true;
            }
            else
            {
                _k3FrequencyMemoryForm.Close();
                k3FrequenciesWindowToolStripMenuItem.Checked = false;
            }
        }

        private void cwMemoriesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (cwMemoriesToolStripMenuItem.Checked == false)
            {
                Form outPutForm = new KeyerMemory(this);
                _keyerMemory = outPutForm;
                outPutForm.Show();
                cwMemoriesToolStripMenuItem.Checked = true;
            }
            else
            {
                _keyerMemory.Close();
                cwMemoriesToolStripMenuItem.Checked = false;
            }
        }

        private void k3MacrosToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (k3MacrosWindowToolStripMenuItem1.Checked == false)
            {
                IcomMacros outPutForm = new IcomMacros(this);
                _macroForm = outPutForm;
                _macroForm.Show();
                k3MacrosWindowToolStripMenuItem1.Checked = true;
            }
            else
            {
                _macroForm.Close();
                k3MacrosWindowToolStripMenuItem1.Checked = false;
            }
        }

        private void shortwaveDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (shortwaveDatabaseToolStripMenuItem.Checked == false)
            {
                Form outPutForm = new ShortwaveDBForm(this);
                _shortwave = outPutForm;
                outPutForm.Show();
                shortwaveDatabaseToolStripMenuItem.Checked = true;
            }
            else
            {
                _shortwave.Close();
                shortwaveDatabaseToolStripMenuItem.Checked = false;
            }
        }

        private void contextMenuStrip4_Click(object sender, EventArgs e)
        {
            panel14.SendToBack();
        }



        //Interface from here on

        public string getFilter()
        {
            // These getters return cached fields and do not contact the radio.
            return filter;
        }

        public string getDataMode()
        {
            return dataModeMode;
        }

        public string getAGC()
        {
            return agc;
        }

        public string getPreamp()
        {
            return preAmpStatus;
        }

        public string getAttenuator()
        {
            return attenuator;
        }

        public string getAutoNotchStatus()
        {
            return autoNotchStatus;
        }

        public string getManualNotchStatus()
        {
            return manualNotchStatus;
        }

        public string getManualNotchWidth()
        {
            return manualNotchWidth;
        }

        /// <summary>
        /// Sets the mode on the active VFO with data mode "00" and that VFO's stored filter; "DATA"
        /// is ignored. A null filter is first replaced by "02" and kept in the field, so later
        /// calls, including SetDataMode, reuse it.
        /// </summary>
        public void SetModeFilter(string mode)
        {
            if (mode != "DATA")
            {
                if (activeVFO == "A")
                {
                    if (vfoA_USB_Filter == null)
                    {
                        vfoA_USB_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("A", mode, "00", vfoA_USB_Filter);
                }
                else
                {
                    if (vfoB_USB_Filter == null)
                    {
                        vfoB_USB_Filter = "02";
                    }
                    IcomBackEnd.Set_Mode_Filter("B", mode, "00", vfoB_USB_Filter);
                }
            }
        }



        /// <summary>
        /// Always targets VFO A, whatever activeVFO holds. "ON" sends data mode "01" and anything
        /// else sends "00", with vfoA_USB_Filter as the filter.
        /// </summary>
        public void SetDataMode(string mode, string dataMode)
        {
            if (dataMode == "ON")
            {
                IcomBackEnd.Set_Mode_Filter("A", mode, "01", vfoA_USB_Filter);
            }
            else
            {
                IcomBackEnd.Set_Mode_Filter("A", mode, "00", vfoA_USB_Filter);
            }
        }

        /// <summary>
        /// Selects a band by clicking the matching form button, so that button's handler does the
        /// work; unknown names do nothing. SAT clicks only while satelliteModeActive is false, so
        /// calling it again does not click the button a second time.
        /// </summary>
        public void SetBand(string band)
        {
            if (band == "2m")
            {
                btn2m.PerformClick();
            }
            else if (band == "70cm")
            {
                btn70cm.PerformClick();
            }
            else if (band == "23cm")
            {
                xvtBTN.PerformClick();
            }
            else if (band == "SAT")
            {
                if (satelliteModeActive == false) 
                {
                    satelliteBTN.PerformClick();
                }
            }
        }

        public bool vfoASpectrumOpened()
        {
            return icomSpectrumToolStripMenuItem1.Checked;
        }

        public bool vfoBSpectrumOpened()
        {
            return icomSpectrumMenuItemVfoB.Checked;
        }

        public void UpdateTerminalMenu()
        {
            cwTerminalToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Returns frequencyVFO_A whether or not a transverter is active.
        /// </summary>
        public string GetFAFrequency()
        {
            if (transverterActive == false)
            {
                return frequencyVFO_A;
            }
            else
            {
                return frequencyVFO_A;
            }
        }

        /// <summary>
        /// The HRD variants return the displayed frequency text, not the raw radio value, while a
        /// transverter is active.
        /// </summary>
        public string GetHRD_FAFrequency()
        {
            if (transverterActive == false)
            {
                return frequencyVFO_A;
            }
            else
            {
                return vfoAFrequencyText;
            }
        }

        /// <summary>
        /// With a transverter active, one model string returns the raw frequencyVFO_B and every
        /// other model returns the displayed text.
        /// </summary>
        public string GetFBFrequency()
        {
            if (transverterActive == false)
            {
                return frequencyVFO_B;
            }
            else
            {
                if (icomModel != "IC-9700")
                {
                    return vfoBFrequencyText;
                }
                else
                {
                    return frequencyVFO_B;
                }
            }
        }

        /// <summary>
        /// Same as GetHRD_FAFrequency but for VFO B, without the model check used in
        /// GetFBFrequency.
        /// </summary>
        public string GetHRD_FBFrequency()
        {
            if (transverterActive == false)
            {
                return frequencyVFO_B;
            }
            else
            {
                return vfoBFrequencyText;
            }
        }

        /// <summary>
        /// Without a transverter, the string goes straight to the back end. With one, it must parse
        /// as a number between GetMinTransverter and GetMaxTransverter, and the offset is
        /// subtracted before sending. For example, 144200000 with an offset of 116000000 sends
        /// 28200000. Out-of-range values are dropped silently, and a parse failure throws to the
        /// caller.
        /// </summary>
        public void SetHRD_FAFrequency(string frequency)
        {
            if (transverterActive == false)
            {
                IcomBackEnd.SetVFOAFrequency(frequency);
            }
            else
            {
                double newFrequency = System.Convert.ToDouble(frequency);
                double min = GetMinTransverter();
                double max = GetMaxTransverter();
                if (newFrequency >= min && newFrequency <= max)
                {
                    newFrequency = newFrequency - this.transverterOffset;
                    IcomBackEnd.SetVFOAFrequency(System.Convert.ToString(newFrequency));
                }
            }
        }

        /// <summary>
        /// Same conversion and range check as SetHRD_FAFrequency, applied to VFO B.
        /// </summary>
        public void SetHRD_FBFrequency(string frequency)
        {
            if (transverterActive == false)
            {
                IcomBackEnd.SetVFOBFrequency(frequency);
            }
            else
            {
                double newFrequency = System.Convert.ToDouble(frequency);
                double min = GetMinTransverter();
                double max = GetMaxTransverter();
                if (newFrequency >= min && newFrequency <= max)
                {
                    newFrequency = newFrequency - this.transverterOffset;
                    IcomBackEnd.SetVFOBFrequency(System.Convert.ToString(newFrequency));
                }
            }
        }

        public string GetCurrentBandwidth()
        {
            return dspBandwidth;
        }

        /// <summary>
        /// For one model string the sub-receiver values fall back to the main ones;
        /// GetCurrentIFSubShift and GetNewSubMode follow the same rule.
        /// </summary>
        public string GetCurrentSubBandwidth()
        {
            if (icomModel != "IC-7100")
            {
                return dspSubBandwidth;
            }
            else
            {
                return dspBandwidth;
            }

        }

        public string GetCurrentIFShift()
        {
            return dspShift;
        }

        public string GetCurrentIFSubShift()
        {
            if (icomModel != "IC-7100")
            {
                return dspSubShift;
            }
            else
            {
                return dspShift;
            }
        }

        public int GetCWSpeed()
        {
            return cwSpeed;
        }

        public string GetCWSideTone()
        {
            // Computes cwPitch × 5 + 300, e.g. 60 gives 600. A non-numeric cwPitch throws to the
            // caller.
            double newSpeed = System.Convert.ToDouble(cwPitch) * 5 + 300;
            return System.Convert.ToString(newSpeed);
        }

        public string GetbnBand()
        {
            return bnBand;
        }

        public string GetbnBandVFOB()
        {
            return bnSubBand;
        }

        public string GetNewMode()
        {
            return modeVFO_A;
        }

        public string GetNewSubMode()
        {
            if (icomModel != "IC-7100")
            {
                return subMode;
            }
            else
            {
                return modeVFO_A;
            }
        }

        public string getFTSplit()
        {
            return splitStatus;
        }

        public string typeOfRadio()
        {
            return modelOfIcom;
        }

        public bool checkInitialization()
        {
            if (initializationComplete == true)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up a spot in dt by an exact text match on Freq. Single quotes are doubled so the
        /// value stays inside the quoted literal of the filter expression, and null is searched as
        /// an empty string. The result joins columns 0 and 5 of the first match with "-". With no
        /// match, indexing foundrows throws, and that error, like any other, is caught and yields
        /// "".
        /// </summary>
        public string getSpot(string frequency)
        {
            string Expression;
            Expression = "Freq = '" + (frequency ?? "").Replace("'", "''") + "'";

            try
            {
                string newSpot;
                System.Data.DataRow[] foundrows;

                // Use the Select method to find all rows matching the filter.
                foundrows = dt.Select(Expression);
                newSpot = System.Convert.ToString(foundrows[0][0]) + "-" + System.Convert.ToString(foundrows[0][5]);
                return newSpot;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Can be called from any thread: off the UI thread it calls itself again synchronously
        /// through Invoke. An invalid index throws inside Delete and is ignored.
        /// </summary>
        public void removeRowsFromDataTable(int row)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(removeRowsFromDataTable), new object[] { row });
            }
            else
            {
                try
                {
                    dt.Rows[row].Delete();
                }
                catch (Exception e)
                {
                }
            }
        }

        /// <summary>
        /// Passes the value through with no transverter offset; one model string uses
        /// SetBasicVFOAFrequency instead.
        /// </summary>
        public void QSYVFOA(double QSYFrequency)
        {
            string newFrequency = System.Convert.ToString(QSYFrequency);
            if (icomModel != "IC-9700")
            {
                IcomBackEnd.SetVFOAFrequency(newFrequency);
            }
            else
            {
                IcomBackEnd.SetBasicVFOAFrequency(newFrequency);
            }
        }

        /// <summary>
        /// No model check or transverter offset is applied for VFO B.
        /// </summary>
        public void QSYVFOB(double QSYFrequency)
        {
            string newFrequency = System.Convert.ToString(QSYFrequency);
            IcomBackEnd.SetVFOBFrequency(newFrequency);
        }


        public string GetSplit()
        {
            return splitStatus;
        }

        /// <summary>
        /// Adds a copy of the row's values, so a row that belongs to another table can be passed.
        /// When the count equals exactly 200 after the add, row 0 is deleted.
        /// </summary>
        public void updateDataTable(System.Data.DataRow dataRow)
        {
            dt.Rows.Add(dataRow.ItemArray);
            int count = dt.Rows.Count;
            if (count == 200)
            {
                dt.Rows[0].Delete();
            }
        }

        public string getRadioMode()
        {
            return mode;
        }

        public void setRadioData(string radioCommand)
        {


        }
        public string getTransceiverStatus()
        {
            return transceiverStatus;
        }

        public void pausePolling()
        {
            // pausePolling and resumePolling only set stopPolling; nothing else happens here.
            stopPolling = true;
        }

        public void resumePolling()
        {
            stopPolling = false;
        }

        /// <summary>
        /// The incoming value is multiplied by 1000 before sending, e.g. "14074.0" becomes
        /// 14074000. With a transverter active, the value must lie between minTransverter and
        /// maxTransverter and has the offset subtracted; out of range, nothing is sent and no event
        /// fires. OnQSYWithCallSign is raised only after the back-end call returns, and parse or
        /// back-end errors are swallowed.
        /// </summary>
        public void qsyVFOAToSpotWithCallSign(string frequency, string qsyCallSign, string comments)
        {
            try
            {
                double actualQRG = System.Convert.ToDouble(frequency) * 1000;
                frequency = System.Convert.ToString(actualQRG);
                string bufferString;
                if (transverterActive == true)
                {
                    if (actualQRG >= minTransverter && actualQRG <= maxTransverter)
                    {
                        actualQRG = actualQRG - this.transverterOffset;
                        frequency = System.Convert.ToString(actualQRG);
                        bufferString = IcomBackEnd.SetVFOAFrequency(frequency);
                        if (OnQSYWithCallSign != null)
                        {
                            OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                        }
                    }
                }
                else
                {
                    bufferString = IcomBackEnd.SetVFOAFrequency(frequency);
                    if (OnQSYWithCallSign != null)
                    {
                        OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Like the VFO A version but with no range check: with a transverter active, the offset is
        /// always subtracted before the frequency goes to VFO B.
        /// </summary>
        public void qsyVFOBToSpotWithCallSign(string frequency, string qsyCallSign, string comments)
        {
            try
            {
                double actualQRG = System.Convert.ToDouble(frequency) * 1000;
                frequency = System.Convert.ToString(actualQRG);
                string bufferString;
                if (transverterActive == true)
                {
                    actualQRG = actualQRG - this.transverterOffset;
                    frequency = System.Convert.ToString(actualQRG);
                    bufferString = IcomBackEnd.SetVFOBFrequency(frequency);
                    if (OnQSYWithCallSign != null)
                    {
                        OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                    }
                }
                else
                {
                    bufferString = IcomBackEnd.SetVFOBFrequency(frequency);
                    if (OnQSYWithCallSign != null)
                    {
                        OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                    }
                }
            }
            catch { }
        }


        public void clearSpotTable()
        {
            // Rows.Clear removes every row at once rather than marking rows deleted.
            dt.Rows.Clear();
        }

        /// <summary>
        /// Each ConnectToAux method returns "OK" without doing any other work.
        /// </summary>
        public string ConnectToAux1()
        {
            return "OK";
        }
        public string ConnectToAux2()
        {
            return "OK";
        }
        public string ConnectToAux3()
        {
            return "OK";
        }
        public string ConnectToAux4()
        {
            return "OK";
        }
        public string ConnectToAux5()
        {
            return "OK";
        }
        public string ConnectToAux6()
        {
            return "OK";
        }

        /// <summary>
        /// The argument picks which scope menu item to uncheck: 1 for VFO A, 2 for VFO B, and any
        /// other value for the IQ scope item.
        /// </summary>
        public void UpdateToolStrips(int samplingRate)
        {
            if (samplingRate == 1)
            {
                icomSpectrumToolStripMenuItem1.Checked = false;
            }
            else if (samplingRate == 2)
            {
                icomSpectrumMenuItemVfoB.Checked = false;
            }
            else
            {
                samplingRate++;
                iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = false;
            }
        }

        public void UpdateClubLogMenu()
        {
            clubLogSpotsToolStripMenuItem.Checked = false;
        }

        public void UpdateAudioFFTMenu()
        {
            audioFFTToolStripMenuItem1.Checked = false;
        }

        public void UpdateAudioScopeMenu()
        {
            audioOScopeToolStripMenuItem.Checked = false;
        }

        public void k3frequencyMenu(bool status)
        {
            // These window callbacks uncheck their menu item so that the next click on it opens a
            // new window.
            k3FrequenciesWindowToolStripMenuItem.Checked = false;
        }

        public void dStarMenu(bool status)
        {
            dStarRepeaterModeToolStripMenuItem.Checked = false;
        }

        public void inputOutputMenu(bool status)
        {
            inputOutputMenuItem.Checked = false;
        }

        public void cwKeyerMenu(bool status)
        {
            cwMemoriesToolStripMenuItem.Checked = false;
        }

        /// <summary>
        /// Clears both VFO keypad flags together, whichever keypad closed, then returns focus to
        /// csMainFrequency.
        /// </summary>
        public void keyPadClosed()
        {
            vfoAUserControl = false;
            vfoAKeyPadOpen = false;
            vfoBUserControl = false;
            vfoBKeyPadOpen = false;
            csMainFrequency.Focus();

        }

        public void k3MacroMenu(bool status)
        {
            k3MacrosWindowToolStripMenuItem1.Checked = false;
        }

        public void shortwaveDBMenu(bool status)
        {
            shortwaveDatabaseToolStripMenuItem.Checked = false;
        }

        public bool mainFormClosing()
        {
            return controlDirectedClosing;
        }

        public string getScreenSize()
        {
            return ("maxi");
        }

        public bool GetTransverterStatus()
        {
            // These transverter accessors return the same fields that the HRD setters and spot QSY
            // methods above use for offset and range.
            return transverterActive;
        }

        public double GetTransverterOffset()
        {
            return transverterOffset;
        }

        public double GetMinTransverter()
        {
            return minTransverter;
        }
        public double GetMaxTransverter()
        {
            return maxTransverter;
        }

        public void scanningMenu(bool status)
        {
            scanningToolStripMenuItem1.Checked = false;
        }
    }
}
