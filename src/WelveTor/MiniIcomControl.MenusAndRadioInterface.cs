/*
 * Executes semicolon-separated macro strings against the radio and backs the form's menu handlers
 * and its public radio-control methods. sendMacro runs each command in order: it waits, picks a
 * case from the command's first two characters, and passes parsed values to IcomBackEnd. It also
 * updates shared fields such as activeVFO, the per-VFO modes, dataModeMode, isTuning and
 * messageinProgress. Later commands in the same macro read those fields, so command order matters.
 * The getters, QSY and transverter methods share frequency, mode and DSP fields and the spot
 * DataTable dt. The child-window toggles rely on the matching callbacks at the end to clear their
 * menu checks when a window closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelveTor
{
    public partial class MiniIcomControl : Form, ControlRadio
    {
        /// <summary>
        /// Runs each element of a macro such as "FA14074000;MD1" from left to right. Every backend
        /// call happens inside one try block, so the first command that fails to parse or to index
        /// stops the rest of the macro. The catch handler then forces the radio to receive.
        /// </summary>
        public void sendMacro(string macro)
        {
            // parse string
            try
            {
                // Splitting on ';' turns a trailing semicolon into a final empty element, which
                // the empty check below handles.
                string[] commandString = macro.Split(new char[] { ';' });

                // execute each array element
                foreach (string command in commandString)
                {
                    // An empty element ends the whole macro, not only that element. Any commands
                    // written after a doubled ";;" are never run.
                    if (command == "")
                    {
                        return;
                    }

                    // Every command, including a DL command, is preceded by a pause of
                    // courseTuneMultiplier milliseconds.
                    System.Threading.Thread.Sleep(courseTuneMultiplier);

                    // A command shorter than two characters makes Substring throw here, which
                    // lands in the catch and sets receive mode.
                    switch (command.Substring(0, 2))
                    {
                        case "DL":
                            // DL adds a fixed 250 ms pause on top of the per-command pause.
                            System.Threading.Thread.Sleep(250);
                            break;
                        case "RG":
                            string RFGainLevel = command.Substring(2, command.Length - 2);
                            // Out-of-range values such as RG300 or RG-1 are dropped without a
                            // backend call, but text that is not a number throws and stops the
                            // macro.
                            Int32 RFGainValue = Convert.ToInt32(RFGainLevel);

                            if ((RFGainValue >= 0) && (RFGainValue <= 255))
                            {
                                IcomBackEnd.Set_RFGain(RFGainValue);
                            }
                            break;

                        case "RA":
                            // The attenuator text after "RA" goes to the backend unparsed, so the
                            // backend decides what values it accepts.
                            IcomBackEnd.Set_Attenuator(command.Substring(2, command.Length - 2));
                            break;

                        case "FA":
                            // The frequency digits after FA or FB go to the backend as a string,
                            // with no range check here.
                            IcomBackEnd.SetVFOAFrequency(command.Substring(2, command.Length - 2));
                            break;
                        case "FB":
                            IcomBackEnd.SetVFOBFrequency(command.Substring(2, command.Length - 2));
                            break;
                        case "UP":
                            // The step starts at the fourth character, so one separator character
                            // after "UP" is skipped. The value is multiplied by 1000 before it is
                            // added to VFO B's current reading; for example, a step of 5 gives
                            // 5000.
                            int UpFrequency = Convert.ToInt32(command.Substring(3, command.Length - 3)) * 1000;
                            string VFOFrequencyUp = IcomBackEnd.GetVfoFrequency("B");
                            // Convert.ToInt32 caps this arithmetic at Int32.MaxValue, and a larger
                            // reading or sum throws into the catch.
                            int NewUpFrequency = Convert.ToInt32(VFOFrequencyUp) + UpFrequency;
                            IcomBackEnd.SetVFOBFrequency(Convert.ToString(NewUpFrequency));
                            break;
                        case "DN":
                            // Mirrors UP but subtracts from VFO B. Nothing stops the result going
                            // below zero before it is sent.
                            int DNFrequency = Convert.ToInt32(command.Substring(3, command.Length - 3)) * 1000;
                            string VFOFrequencyDN = IcomBackEnd.GetVfoFrequency("B");
                            int NewDNFrequency = Convert.ToInt32(VFOFrequencyDN) - DNFrequency;
                            IcomBackEnd.SetVFOBFrequency(Convert.ToString(NewDNFrequency));
                            break;
                        case "MD":
                            // need to determine which VFO is active to set the correct mode
                            if (activeVFO == "A")
                            {
                                string newMode = command.Substring(2, command.Length - 2);
                                IcomBackEnd.Set_Mode_Filter("A", newMode, dataModeMode, filter);
                                // Stores the new mode so that later DT and FW commands resend the
                                // right mode for this VFO.
                                modeVFO_A = newMode;
                            }
                            else
                            {
                                string newMode = command.Substring(2, command.Length - 2);
                                IcomBackEnd.Set_Mode_Filter("B", newMode, dataModeMode, filter);
                                modeVFO_B = newMode;
                            }
                            break;

                        case "VF":
                            // Reads the fourth character, so one separator character sits between
                            // "VF" and the letter. Any letter other than A selects VFO B.
                            if (command.Substring(3, 1) == "A")
                            {
                                IcomBackEnd.Set_Active_VFO("A");
                                // activeVFO directs every later MD, DT and FW command in this
                                // macro and in later calls.
                                activeVFO = "A";
                            }
                            else
                            {
                                IcomBackEnd.Set_Active_VFO("B");
                                activeVFO = "B";
                            }
                            break;
                        case "SP":
                            // For this and the other on/off commands below, only a literal "0"
                            // turns the feature off; any other third character turns it on.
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
                            if (activeVFO == "A")
                            {
                                // Takes exactly two characters after "DT" as the data-mode code. A
                                // shorter command throws.
                                string datamode = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, datamode, filter);
                                // dataModeMode is one shared field for both VFOs, unlike the
                                // per-VFO mode fields.
                                dataModeMode = datamode;
                            }
                            else
                            {
                                string datamode = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, datamode, filter);
                                dataModeMode = datamode;
                            }
                            break;

                        case "AN":
                            // The "1" or "2" chooses the antenna. Its on or off flag comes from
                            // the AlwaysUseRxAnt setting for that antenna, not from the macro, and
                            // other digits do nothing.
                            switch (command.Substring(2, 1))
                            {
                                case "1":
                                    if (Properties.Settings.Default.AlwaysUseRxAnt1)
                                    {
                                        IcomBackEnd.Set_Antenna("1", "ON");
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Antenna("1", "OFF");
                                    }
                                    break;
                                case "2":
                                    if (Properties.Settings.Default.AlwaysUseRxAnt2)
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
                            // Digits 0 to 3 map to off or a preamp level; any other digit is
                            // ignored without error.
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
                            String Pwr = command.Substring(2, command.Length - 2);
                            // Treats the value as a percentage and scales it to 0..255. PC50 gives
                            // 127.5, which Convert.ToInt32 rounds to even as 128, and PC100 gives
                            // 255.
                            double Pr = Convert.ToDouble(Pwr);
                            Pr = 2.55 * Pr; // scale to 255
                            Pwr = Convert.ToString(Convert.ToInt32(Pr));
                            IcomBackEnd.Set_RF_Power(Convert.ToInt32(Pwr));
                            break;

                        case "CP":
                            // Any nonzero level turns the compressor on, and the level is sent
                            // even when it is zero, so CP0 sends both OFF and level 0.
                            double cmp = Convert.ToDouble(command.Substring(2, command.Length - 2));

                            if (cmp == 0)
                            {
                                IcomBackEnd.Set_Compression_Status("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_Compression_Status("ON");
                            }

                            // A fractional value is rounded to an integer here, with halves going
                            // to the even neighbour.
                            IcomBackEnd.Set_Compression_Level(Convert.ToInt32(cmp));
                            break;

                        case "VX":
                            string vox = command.Substring(2, 1);

                            if (vox == "0")
                            {
                                IcomBackEnd.Set_VOX_Status("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_VOX_Status("ON");
                            }

                            break;

                        // "A/" and "A>" take no argument, so any characters after the two-letter
                        // code are ignored.
                        case "A/":
                            IcomBackEnd.Set_Swap_VFO();
                            break;

                        case "A>":
                            IcomBackEnd.Set_Copy_VFO();
                            break;

                        case "DW":
                            string dualwatch = command.Substring(2, 1);

                            if (dualwatch == "0")
                            {
                                IcomBackEnd.Set_DualWatch("OFF");
                            }
                            else
                            {
                                IcomBackEnd.Set_DualWatch("ON");
                            }

                            break;

                        case "FW":
                            if (activeVFO == "A")
                            {
                                // Takes exactly two characters as the filter code. The local name
                                // hides the filter field, so the stored filter field is not
                                // updated by FW.
                                string filter = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("A", modeVFO_A, dataModeMode, filter);
                            }
                            else
                            {
                                string filter = command.Substring(2, 2);
                                IcomBackEnd.Set_Mode_Filter("B", modeVFO_B, dataModeMode, filter);
                            }
                            break;

                        case "BW":
                            String BW = command.Substring(2, command.Length - 2);
                            // Convert.ToInt16 limits the width to the short range; a larger number
                            // throws and stops the macro.
                            IcomBackEnd.Set_IF_Filter_Width(Convert.ToInt16(BW));
                            break;

                        case "KS":
                            string KS = command.Substring(2, command.Length - 2);
                            int cwspeed = Convert.ToInt32(KS);
                            IcomBackEnd.Set_CW_Speed(cwspeed);
                            break;

                        case "KT":
                            // Exactly three characters after "KT" are required. Fewer make
                            // Substring throw.
                            string KT = command.Substring(2, 3);
                            IcomBackEnd.Set_Keyer_Type(KT);
                            break;

                        case "KQ":
                            string KQ = command.Substring(2, command.Length - 2);
                            IcomBackEnd.Set_Break_In(KQ);
                            break;

                        case "SW":
                            // Opens an external lookup for VFO A's frequency divided by 1000,
                            // using the shell's default handler for the link.
                            string spot_url = @"http://www.shortwaveschedule.com/index.php?freq=" + Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000);
                            System.Diagnostics.Process.Start(spot_url);
                            break;

                        case "AG":
                            // Reads the fourth character, so one separator follows "AG". F, M and
                            // S pick a preset; anything else is read as a numeric time constant.
                            string agc = command.Substring(3, 1);

                            if (agc == "F")
                            {
                                IcomBackEnd.Set_AGC("FAST");
                            }
                            else if (agc == "M")
                            {
                                IcomBackEnd.Set_AGC("MID");
                            }
                            else if (agc == "S")
                            {
                                IcomBackEnd.Set_AGC("SLOW");
                            }
                            else
                            {
                                // A length of four means a one-digit constant, as in a
                                // four-character command ending in 7. Longer commands read two
                                // digits from the fourth position, and any characters after the
                                // fifth are ignored.
                                if (command.Length == 4)
                                {
                                    short agcTC = Convert.ToInt16(command.Substring(3, 1));
                                    IcomBackEnd.Set_AGC_TC(agcTC);
                                }
                                else
                                {
                                    short agcTC = Convert.ToInt16(command.Substring(3, 2));
                                    IcomBackEnd.Set_AGC_TC(agcTC);
                                }
                            }

                            break;

                        case "TU":
                            // Tune commands are ignored while the tuner button shows the selected
                            // colour.
                            if (tunerBTN.ForeColor == unselectedButtonColor) // don't allow tune on too quickly
                            {
                                // TU toggles tuning. A second TU while tuning returns to receive
                                // and restores the power, mode, data mode and filter saved when
                                // tuning began.
                                if (isTuning)
                                {
                                    IcomBackEnd.Set_Transceiver_Status("RX");
                                    isTuning = false;

                                    IcomBackEnd.Set_RF_Power(Convert.ToInt32(pretunePower));

                                    // The split button's colour, not activeVFO, chooses which VFO
                                    // gets the saved mode back. The same colour check picked the
                                    // VFO when tuning started.
                                    if (splitBTN.ForeColor == selectedButtonColor)
                                    {
                                        IcomBackEnd.Set_Mode_Filter("B", preTuneMode, preTuneDataMode, preTuneFilter);
                                    }
                                    else
                                    {
                                        IcomBackEnd.Set_Mode_Filter("A", preTuneMode, preTuneDataMode, preTuneFilter);
                                    }
                                }
                                else
                                {
                                    if (splitBTN.ForeColor == selectedButtonColor)
                                    {
                                        // Saves the current settings before anything changes, so
                                        // the stop branch above can restore them. Split uses VFO
                                        // B's mode, while the non-split branch saves the general
                                        // mode field.
                                        pretunePower = rfPower.ToString();
                                        preTuneMode = modeVFO_B;
                                        preTuneFilter = filter;
                                        preTuneDataMode = dataModeMode;

                                        // The tune power starts at the fifth character and is
                                        // scaled from percent to 0..255 as in PC. For example, 10
                                        // becomes 25.5, which rounds to even as 26.
                                        String TunePower = command.Substring(4, command.Length - 4);
                                        double T = Convert.ToDouble(TunePower);
                                        T = 2.55 * T; // scale to 255
                                        TunePower = Convert.ToString(Convert.ToInt32(T));
                                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(TunePower));

                                        // Tuning carrier settings are fixed: RTTY mode, data code
                                        // "00" and filter "01" on the transmitting VFO. Transmit
                                        // is keyed only after power and mode are set.
                                        IcomBackEnd.Set_Mode_Filter("B", "RTTY", "00", "01");

                                        IcomBackEnd.Set_Transceiver_Status("TX");
                                        isTuning = true;
                                    }
                                    else
                                    {
                                        pretunePower = rfPower.ToString();
                                        preTuneMode = mode;
                                        preTuneFilter = filter;
                                        preTuneDataMode = dataModeMode;

                                        String TunePower = command.Substring(4, command.Length - 4);
                                        double T = Convert.ToDouble(TunePower);
                                        T = 2.55 * T; // scale to 255
                                        TunePower = Convert.ToString(Convert.ToInt32(T));
                                        IcomBackEnd.Set_RF_Power(Convert.ToInt32(TunePower));

                                        IcomBackEnd.Set_Mode_Filter("A", "RTTY", "00", "01");

                                        IcomBackEnd.Set_Transceiver_Status("TX");
                                        isTuning = true;
                                    }
                                }
                            }
                            break;

                        case "AL":
                            string AF_Out = command.Substring(2, command.Length - 2);
                            // AL, ML, VA and VB all accept only 0..255 and skip the call for
                            // anything outside it.
                            Int32 SA_AF = Convert.ToInt32(AF_Out);

                            if ((SA_AF >= 0) && (SA_AF <= 255))
                            {
                                IcomBackEnd.Set_Usb_Output_Level(SA_AF);
                            }

                            break;

                        case "ML":
                            string Mod_In = command.Substring(2, command.Length - 2);
                            Int32 SA_MOD = Convert.ToInt32(Mod_In);

                            if ((SA_MOD >= 0) && (SA_MOD <= 255))
                            {
                                IcomBackEnd.Set_Usb_Mod_Level(SA_MOD);
                            }

                            break;

                        case "VA":
                            string VA = command.Substring(2, command.Length - 2);
                            Int32 _VA = Convert.ToInt32(VA);

                            if ((_VA >= 0) && (_VA <= 255))
                            {
                                IcomBackEnd.Set_VFO_Volume("A", _VA);
                            }

                            break;

                        case "VB":
                            string VB = command.Substring(2, command.Length - 2);
                            Int32 _VB = Convert.ToInt32(VB);

                            if ((_VB >= 0) && (_VB <= 255))
                            {
                                IcomBackEnd.Set_VFO_Volume("B", _VB);
                            }

                            break;

                        case "RX":
                            IcomBackEnd.Set_Transceiver_Status("RX");
                            break;

                        case "TX":
                            IcomBackEnd.Set_Transceiver_Status("TX");
                            break;

                        case "BE":
                            // The third character is the edge and the fourth is the range. Edge
                            // "A" puts the scope for VFO A into fixed mode, and any other edge
                            // character uses VFO B.
                            String Edge = command.Substring(2, 1);
                            String Range = command.Substring(3, 1);

                            if (Edge == "A")
                            {
                                IcomBackEnd.Set_Scope_Center_Fixed_Mode("A", "FIXED");
                            }
                            else
                            {
                                IcomBackEnd.Set_Scope_Center_Fixed_Mode("B", "FIXED");
                            }

                            IcomBackEnd.Set_Scope_Edge(Edge, Range);

                            break;

                        case "SS":
                            // Fourth character W, M or N picks the TX bandwidth; any other
                            // character leaves it unchanged.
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
                            string vm = command.Substring(2, 2);

                            // Only message numbers 01 to 08 act. VM commands with other numbers do
                            // nothing.
                            if ((vm == "01") || (vm == "02") || (vm == "03") || (vm == "04") || (vm == "05") || (vm == "06") || (vm == "07") || (vm == "08"))
                            {
                                // voice messages in phone modes, keyer memories in CW
                                switch (modeVFO_A)
                                {

                                    case "LSB":
                                    case "USB":
                                    case "AM":
                                    case "FM":
                                        // Sending the same or any other VM while a message is
                                        // running stops it instead of starting a new one.
                                        if (messageinProgress)  // stop message
                                        {
                                            messageinProgress = false;
                                            // "00" is sent to stop voice playback.
                                            IcomBackEnd.Send_Voice("00");
                                            messageTimer.Stop();
                                        }
                                        else  // send message
                                        {
                                            messageTimer.Start();
                                            messageinProgress = true;
                                            IcomBackEnd.Send_Voice(vm);
                                        }
                                        break;

                                    case "CW":
                                        if (messageinProgress)  // stop message
                                        {
                                            messageinProgress = false;
                                            // Sends "FF" through sendMessage to stop the CW
                                            // message that is running.
                                            sendMessage("FF"); // clear memory
                                            messageTimer.Stop();
                                        }
                                        else
                                        {
                                            messageTimer.Start();
                                            messageinProgress = true;

                                            // Reads the stored keyer text for this slot and trims
                                            // trailing spaces before sending it as CW.
                                            string messageContents = IcomBackEnd.Get_Keyer_Memory(vm); // convert message number into ASCII
                                            string result = messageContents.TrimEnd();
                                            sendMessage(result);
                                        }
                                        break;
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception)
            {
                // if errors occur, tell the tuner to stop and reset to receive mode   
                IcomBackEnd.Set_Transceiver_Status("RX");
                isTuning = false;
            }
        }
        /// <summary>
        /// Opens a keypad for VFO B unless one is already open. vfoBKeyPadOpen stays true until
        /// keyPadClosed clears it.
        /// </summary>
        private void vfoBTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (!vfoBKeyPadOpen)
            {
                vfoBKeyPadOpen = true;
                Point loc = Location; // getting the position of the parent form
                // The same keypad class serves both VFOs. The label is assigned through the class
                // name before Show, so the new window shows "VFO B".
                Form KeyPad = new VFOAKeypad(this);
                KeyPad.StartPosition = FormStartPosition.Manual;
                // Places the keypad 50 pixels right of and below this form's top-left corner.
                KeyPad.Location = new Point(loc.X + 50, loc.Y + 50);
                VFOAKeypad._keypadLabel = "VFO B";
                KeyPad.Show(this);
            }
        }

        private void aboutWin4K3SuiteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form AboutBox = new AboutBox1();
            // ShowDialog blocks this handler until the about box closes.
            AboutBox.ShowDialog();
        }

        private void userManualToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the manual link with the shell's default handler.
            System.Diagnostics.Process.Start("https://manual.example/welvetor-manual/");
        }

        private void fAQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the FAQ link with the shell's default handler.
            System.Diagnostics.Process.Start("https://manual.example/frequently-asked-questions/");
        }

        private void turnOffRadioAndExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first. Choosing No leaves everything unchanged.
            DialogResult result = MessageBox.Show("Are you sure you wish to turn off the radio and exit?", "Shutdown", MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                // shutdownOnExit is set before Close, so it is already true while the form is
                // closing.
                shutdownOnExit = true;

                try
                {
                    this.Close();
                    Application.Exit();
                }
                catch (Exception)
                {
                    // If Close throws, the application still exits, but shutdownOnExit was already
                    // set.
                    Application.Exit();
                }
            }
            else
            {

            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Closes the form without setting shutdownOnExit, unlike the shutdown item above.
            this.Close();
        }

        private void settingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Opens the settings form first, so the checks below read the settings after that call
            // returns.
            _P3Class.openSettingsForm();

            // Enables the IQ scope menu item only when the scope setting matches this case. Other
            // values leave its enabled state unchanged.
            switch (Properties.Settings.Default.K3Scope)
            {
                case "SDRPlay":
                    {
                        iQSpectrumScopeSDRPlayToolStripMenuItem.Enabled = true;
                        break;
                    }
            }

            // Pushes the new auto-VFO-A setting only to aux controllers whose thread flag is set.
            // Stopped ones are not touched.
            if (auxControlThreadRunning)
            {
                aux1.Set_Hardware_Control(Properties.Settings.Default.Aux1AutoVFOA);

            }

            if (aux2ControlThreadRunning)
            {
                aux2.Set_Hardware_Control(Properties.Settings.Default.Aux2AutoVFOA);
            }

            if (aux3ControlThreadRunning)
            {
                aux3.Set_Hardware_Control(Properties.Settings.Default.Aux3AutoVFOA);
            }

            if (aux4ControlThreadRunning)
            {
                aux4.Set_Hardware_Control(Properties.Settings.Default.Aux4AutoVFOA);
            }
        }

        /// <summary>
        /// Reads a frequency from the clipboard and sets VFO A. A comma is read as a decimal point,
        /// so "14,074" and "14.074" both give 14074 after multiplying by 1000.
        /// </summary>
        private void qSYInKHzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string FrequencyInClipboard = Clipboard.GetText(TextDataFormat.Text);
                double Qsy;


                if (FrequencyInClipboard != "")
                {
                    // Because every comma becomes a dot, a value with both separators such as
                    // "1,234.5" becomes "1.234.5". The parse then fails and the catch ignores it.
                    if (FrequencyInClipboard.Contains(","))
                    {
                        FrequencyInClipboard = FrequencyInClipboard.Replace(",", ".");
                    }
                    
                    // InvariantCulture makes the dot the decimal separator whatever the system
                    // locale is.
                    Qsy = Convert.ToDouble(FrequencyInClipboard, System.Globalization.CultureInfo.InvariantCulture) * 1000;

                    string QSYFrequency = Convert.ToString(Qsy);

                    IcomBackEnd.SetVFOAFrequency(QSYFrequency);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Same clipboard flow as the kHz item, but the multiplier is 1e6. For example, "14.074"
        /// gives 14074000.
        /// </summary>
        private void qSYInMHzToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                string FrequencyInClipboard = Clipboard.GetText(TextDataFormat.Text);
                double Qsy;

                if (FrequencyInClipboard != "")
                {
                    if (FrequencyInClipboard.Contains(","))
                    {
                        FrequencyInClipboard = FrequencyInClipboard.Replace(",", ".");
                    }
                    
                    Qsy = Convert.ToDouble(FrequencyInClipboard, System.Globalization.CultureInfo.InvariantCulture) * 1e+6;

                    string QSYFrequency = Convert.ToString(Qsy);

                    IcomBackEnd.SetVFOAFrequency(QSYFrequency);
                }
            }
            catch
            {

            }
        }

        private void k3FrequenciesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item's Checked state decides whether to open a new window or close the
            // current one. k3frequencyMenu clears the check when the window closes by itself.
            if (!k3FrequenciesWindowToolStripMenuItem.Checked)
            {
                Form _ICP = new IcomFrequencyMemories(this);
                // The field keeps the open window so the next click can close it.
                _k3FrequencyMemoryForm = _ICP;
                _ICP.Show();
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
            // Same toggle as the frequency window. cwKeyerMenu clears this check when the keyer
            // window closes.
            if (!cwMemoriesToolStripMenuItem.Checked)
            {
                Form _ICP = new KeyerMemory(this);
                _keyerMemory = _ICP;
                _ICP.Show();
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
            // Same open or close toggle for the macro window, cleared by k3MacroMenu.
            if (!k3MacrosWindowToolStripMenuItem1.Checked)
            {
                IcomMacros _ICP = new IcomMacros(this);
                _macroForm = _ICP;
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
            // Same toggle for the shortwave database window, cleared by shortwaveDBMenu.
            if (!shortwaveDatabaseToolStripMenuItem.Checked)
            {
                Form _ICP = new ShortwaveDBForm(this);
                _shortwave = _ICP;
                _ICP.Show();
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
            // Moves panel14 to the back of the z-order, so controls that overlap it show in front.
            panel14.SendToBack();
        }

        public string getFilter()
        {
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
        /// Sets the active VFO's mode with data mode "00" and that VFO's stored filter. A request
        /// for "DATA" is ignored here; SetDataMode handles data mode.
        /// </summary>
        public void SetModeFilter(string mode)
        {
            if (mode != "DATA")
            {
                if (activeVFO == "A")
                {
                    // A filter not yet set defaults to "02". It is stored back, so later calls
                    // reuse it.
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
        /// Always targets VFO A. "ON" sends data code "01" and any other value sends "00", with VFO
        /// A's stored filter.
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
        /// Selects a band by clicking the matching button, so the button's own handler does the
        /// work. Unknown band names do nothing.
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
                // SAT clicks the satellite button only when satellite mode is off, so repeated SAT
                // calls do not switch it back off.
                if (!satelliteModeActive)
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
        /// Without a transverter this returns the radio's own VFO A frequency. With one, it returns
        /// the displayed text, except for the model tested here, which still gets the radio
        /// frequency.
        /// </summary>
        public string GetFAFrequency()
        {
            if (!transverterActive)
            {
                return frequencyVFO_A;
            }
            else
            {
                if (icomModel != "IC-9700")
                {
                    return vfoAFrequencyText;
                }
                else
                {
                    return frequencyVFO_A;
                }
            }
        }

        /// <summary>
        /// Unlike GetFAFrequency, this returns the displayed text for every model while a
        /// transverter is active.
        /// </summary>
        public string GetHRD_FAFrequency()
        {
            if (!transverterActive)
            {
                return frequencyVFO_A;
            }
            else
            {
                return vfoAFrequencyText;
            }
        }

        public string GetFBFrequency()
        {
            if (!transverterActive)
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

        public string GetHRD_FBFrequency()
        {
            if (!transverterActive)
            {
                return frequencyVFO_B;
            }
            else
            {
                return vfoBFrequencyText;
            }
        }

        /// <summary>
        /// With a transverter active, the frequency must lie between the minimum and maximum
        /// transverter limits, and the offset is subtracted before tuning. For example, 144200000
        /// with an offset of 116000000 sends 28200000; frequencies outside the range are ignored.
        /// </summary>
        public void SetHRD_FAFrequency(string frequency)
        {
            if (!transverterActive)
            {
                IcomBackEnd.SetVFOAFrequency(frequency);
            }
            else
            {
                double freq_in_hz = Convert.ToDouble(frequency);
                double min_transverter = GetMinTransverter();
                double max_transverter = GetMaxTransverter();

                if ((freq_in_hz >= min_transverter) && (freq_in_hz <= max_transverter))
                {
                    freq_in_hz = freq_in_hz - transverterOffset;
                    IcomBackEnd.SetVFOAFrequency(Convert.ToString(freq_in_hz));
                }
            }
        }

        /// <summary>
        /// VFO B version of SetHRD_FAFrequency, with the same range check and offset subtraction.
        /// </summary>
        public void SetHRD_FBFrequency(string frequency)
        {
            if (!transverterActive)
            {
                IcomBackEnd.SetVFOBFrequency(frequency);
            }
            else
            {
                double freq_in_hz = Convert.ToDouble(frequency);
                double min_transverter = GetMinTransverter();
                double max_transverter = GetMaxTransverter();

                if ((freq_in_hz >= min_transverter) && (freq_in_hz <= max_transverter))
                {
                    freq_in_hz = freq_in_hz - transverterOffset;
                    IcomBackEnd.SetVFOBFrequency(Convert.ToString(freq_in_hz));
                }
            }
        }

        public string GetCurrentBandwidth()
        {
            return dspBandwidth;
        }

        public string GetCurrentSubBandwidth()
        {
            // Radios other than the model checked here report a separate sub-receiver bandwidth;
            // that model gets the main value.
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
            // Same model split as the bandwidth getter, applied to the IF shift.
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
            // Turns the stored pitch step into a displayed tone as step × 5 + 300. For example, a
            // stored 60 gives "600".
            double sideToneDisplay = (Convert.ToDouble(cwPitch) * 5) + 300;
            return Convert.ToString(sideToneDisplay);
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
            // The model checked here reports VFO A's mode as the sub mode; other models return
            // subMode.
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
            if (initializationComplete)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Looks up a spot row whose Freq column equals the text given. Single quotes are doubled
        /// so the text stays a literal inside the Select expression, and a null frequency is
        /// searched as an empty string.
        /// </summary>
        public string getSpot(string frequency)
        {
            string spot;

            string expression;

            expression = "Freq = '" + (frequency ?? "").Replace("'", "''") + "'";


            try
            {
                System.Data.DataRow[] foundRows;
                foundRows = dt.Select(expression);

                // Joins column 0 and column 5 of the first match with "-". If nothing matches,
                // indexing element 0 throws and the catch returns "".
                spot = Convert.ToString(foundRows[0][0]) + "-" + Convert.ToString(foundRows[0][5]); // return freq - station

                return spot;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Deletes one spot row by index on the thread that owns the form. A call from another
        /// thread is passed on through Invoke and waits for it to finish.
        /// </summary>
        public void removeRowsFromDataTable(int row)
        {
            // This thread is pinned because we're operating with the parent's controls.                    
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<int>(removeRowsFromDataTable), new object[] { row });
            }
            else
            {
                try
                {
                    // An index outside the table throws, and the catch ignores it.
                    dt.Rows[row].Delete();

                }
                catch (Exception)
                {
                    // unforseen error; in case user clicks off execution index range
                }

            }

        }

        /// <summary>
        /// The model tested here uses the basic VFO A setter; every other model uses
        /// SetVFOAFrequency. No transverter offset is applied in either case.
        /// </summary>
        public void QSYVFOA(double QSYFrequency)
        {
            string QSYFreq = Convert.ToString(QSYFrequency);

            if (icomModel != "IC-9700")
            {
                IcomBackEnd.SetVFOAFrequency(QSYFreq);
            }
            else
            {
                IcomBackEnd.SetBasicVFOAFrequency(QSYFreq);
            }
        }

        public void QSYVFOB(double QSYFrequency)
        {
            string QSYFreq = Convert.ToString(QSYFrequency);
            IcomBackEnd.SetVFOBFrequency(QSYFreq);
        }

        public string GetSplit()
        {
            return splitStatus;
        }

        /// <summary>
        /// Copies the values of the given row into a new row of dt. When the row count reaches
        /// exactly 200, the oldest row at index 0 is deleted.
        /// </summary>
        public void updateDataTable(System.Data.DataRow dataRow)
        {
            dt.Rows.Add(dataRow.ItemArray);
            Int32 rowCount = dt.Rows.Count;

            if (rowCount == 200)
            {
                dt.Rows[0].Delete();
            }
        }

        public string getRadioMode()
        {
            return mode;
        }

        /// <summary>
        /// Accepts a command but does nothing with it.
        /// </summary>
        public void setRadioData(string radioCommand)
        {
            return;
        }

        public string getTransceiverStatus()
        {
            return transceiverStatus;
        }

        /// <summary>
        /// Only sets the stopPolling flag; resumePolling clears it.
        /// </summary>
        public void pausePolling()
        {
            stopPolling = true;
        }

        public void resumePolling()
        {
            stopPolling = false;
        }

        /// <summary>
        /// Takes a frequency to be multiplied by 1000 and tunes VFO A, then raises
        /// OnQSYWithCallSign with the call sign and comments.
        /// </summary>
        public void qsyVFOAToSpotWithCallSign(string frequency, string qsyCallSign, string comments)
        {
            try
            {
                string currentVFOASetting;
                double convertedFrequency = Convert.ToDouble(frequency) * 1000;
                frequency = Convert.ToString(convertedFrequency);

                // With a transverter active, frequencies outside the limits are ignored and no
                // event is raised. In range, the offset is subtracted as in SetHRD_FAFrequency.
                if (transverterActive)
                {
                    if ((convertedFrequency >= minTransverter) && (convertedFrequency <= maxTransverter))
                    {
                        convertedFrequency = convertedFrequency - transverterOffset;
                        frequency = Convert.ToString(convertedFrequency);

                        currentVFOASetting = IcomBackEnd.SetVFOAFrequency(frequency);

                        if (OnQSYWithCallSign != null)
                        {
                            OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                        }
                    }
                }
                else
                {
                    currentVFOASetting = IcomBackEnd.SetVFOAFrequency(frequency);

                    if (OnQSYWithCallSign != null)
                    {
                        OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                    }
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// VFO B version of the call-sign QSY.
        /// </summary>
        public void qsyVFOBToSpotWithCallSign(string frequency, string qsyCallSign, string comments)
        {
            try
            {
                string currentVFOASetting;
                double convertedFrequency = Convert.ToDouble(frequency) * 1000;
                frequency = Convert.ToString(convertedFrequency);

                // On this path the offset is subtracted without comparing against the transverter
                // limits, then VFO B is tuned and the event raised.
                if (transverterActive)
                {
                    convertedFrequency = convertedFrequency - transverterOffset;
                    frequency = Convert.ToString(convertedFrequency);

                    currentVFOASetting = IcomBackEnd.SetVFOBFrequency(frequency);

                    if (OnQSYWithCallSign != null)
                    {
                        OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                    }
                }
                else
                {
                    currentVFOASetting = IcomBackEnd.SetVFOBFrequency(frequency);

                    if (OnQSYWithCallSign != null)
                    {
                        OnQSYWithCallSign(this, new QSYEventArgs(qsyCallSign, comments));
                    }
                }
            }
            catch
            {

            }
        }

        public void clearSpotTable()
        {
            // clear the data in a table
            dt.Rows.Clear();
        }

        /// <summary>
        /// Each ConnectToAux method returns "OK" without connecting to anything.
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
        /// A value of 1 unchecks the VFO A spectrum item and 2 unchecks the VFO B item. Any other
        /// value unchecks the IQ scope item.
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
                samplingRate += 1;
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

        /// <summary>
        /// The status argument is not read. This and the other menu callbacks below always clear
        /// their item's check mark, which lets the toggle handlers above open the window again.
        /// </summary>
        public void k3frequencyMenu(bool status)
        {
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
        /// Clears the open and user-control flags for both keypads, whichever one closed, so either
        /// keypad can open again. Focus then returns to the main frequency display.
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

        /// <summary>
        /// Returns controlDirectedClosing, the flag that shows whether this form started the close.
        /// </summary>
        public bool mainFormClosing()
        {
            return controlDirectedClosing;
        }

        /// <summary>
        /// Always reports the fixed size name "maxi".
        /// </summary>
        public string getScreenSize()
        {
            return "maxi";
        }

        public bool GetTransverterStatus()
        {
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
