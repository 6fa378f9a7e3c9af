/*
 * Copies the values from the connection form's controls into the shared
 * WelveTor.Properties.Settings.Default object, then writes them out with a single Save call on the
 * last line. Most entries are plain copies of a control, but some depend on other state. The
 * AuxPorts connection flags decide whether the auxiliary port names are kept, and the stored model
 * string decides how the scope option and the TV entries are written. Two values also take effect
 * during the save: the skimmer flag is passed to the owning MainForm2, and the chosen time-out
 * goes to DeviceCommands.SetPollInterval. Several settings change only when their control holds a
 * usable value, so a save can leave older stored values in place.
 */
#nullable disable

namespace RadioControl
{
    using System;

    public partial class ConnectionForm : global::System.Windows.Forms.Form
{	public void SaveSettings()
        {
            // The main port is overwritten only when an item is selected. With no selection the
            // stored ComPort keeps its earlier value. The auxiliary ports below behave differently
            // and are cleared to null.
            if (MainComPortComboBox.SelectedItem != null)
            {
                // ToString on the selected item stores the text the combo box shows, so the
                // setting holds whatever string the list was filled with.
                WelveTor.Properties.Settings.Default.ComPort = MainComPortComboBox.SelectedItem.ToString();
            }


            // The baud rate is stored as the selected item's text, such as "9600", not as a
            // number, so any code that reads BaudRate must parse it.
            WelveTor.Properties.Settings.Default.BaudRate = MainBaudRateComboBox.SelectedItem.ToString();

            // MainPortDisconnect works as a one-shot skip. While it is true, the whole auxiliary
            // block is bypassed and all six AUX port and baud settings keep their stored values.
            // The else branch then resets the flag, so the next call writes them again.
            if (!WelveTor.Properties.Settings.Default.MainPortDisconnect)
            {
                // A port name is kept only when a port is selected and AuxPorts reports that slot
                // as connected. If either condition fails, the setting becomes null, so a port
                // that is selected but not connected is not remembered. AUX2 through AUX6 below
                // repeat the same rule.
                if (AuxComPort1ComboBox.SelectedItem != null && AuxPorts.auxPort1Connected) //(AUX)
                {
                    WelveTor.Properties.Settings.Default.AUXComPort = AuxComPort1ComboBox.SelectedItem.ToString();
                }
                else
                {
                    // Null, not an empty string, is what this method writes for an auxiliary slot
                    // that is not kept.
                    WelveTor.Properties.Settings.Default.AUXComPort = null;
                }


                // The baud rate is stored whether or not the port above was kept or cleared. With
                // no selection, the previously stored rate is kept.
                WelveTor.Properties.Settings.Default.AUXBaudRate = AuxBaudRate1ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate;


                // The second slot pairs AuxComPort2ComboBox with auxPort2Connected. Each slot must
                // use its own combo box and its own flag, or one port's name would be stored under
                // another port's connection state.
                if (AuxComPort2ComboBox.SelectedItem != null && AuxPorts.auxPort2Connected) //(AUX2)
                {
                    WelveTor.Properties.Settings.Default.AUXComPort2 = AuxComPort2ComboBox.SelectedItem.ToString();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AUXComPort2 = null;
                }


                // The second slot's baud rate follows the first slot's rule: it falls back to the
                // stored AUXBaudRate2, so clearing the port above does not clear its rate.
                WelveTor.Properties.Settings.Default.AUXBaudRate2 = AuxBaudRate2ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate2;


                // The third slot uses AuxComPort3ComboBox with auxPort3Connected. A selected but
                // unconnected port stores null, exactly as for slots 1 and 2.
                if (AuxComPort3ComboBox.SelectedItem != null && AuxPorts.auxPort3Connected) //(AUX3)
                {
                    WelveTor.Properties.Settings.Default.AUXComPort3 = AuxComPort3ComboBox.SelectedItem.ToString();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AUXComPort3 = null;
                }


                // The third slot's rate is kept from storage when nothing is selected, independent
                // of whether the port name above was kept.
                WelveTor.Properties.Settings.Default.AUXBaudRate3 = AuxBaudRate3ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate3;


                // The fourth slot uses the same keep-or-clear test, driven by auxPort4Connected.
                if (AuxComPort4ComboBox.SelectedItem != null && AuxPorts.auxPort4Connected) //(AUX4)
                {
                    WelveTor.Properties.Settings.Default.AUXComPort4 = AuxComPort4ComboBox.SelectedItem.ToString();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AUXComPort4 = null;
                }


                WelveTor.Properties.Settings.Default.AUXBaudRate4 = AuxBaudRate4ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate4;


                // The fifth slot uses the same keep-or-clear test, driven by auxPort5Connected.
                if (AuxComPort5ComboBox.SelectedItem != null && AuxPorts.auxPort5Connected) //(AUX5)
                {
                    WelveTor.Properties.Settings.Default.AUXComPort5 = AuxComPort5ComboBox.SelectedItem.ToString();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AUXComPort5 = null;
                }


                WelveTor.Properties.Settings.Default.AUXBaudRate5 = AuxBaudRate5ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate5;


                // The sixth and last auxiliary slot uses auxPort6Connected. After this block, AUX1
                // to AUX6 each hold either the selected name or null.
                if (AuxComPort6ComboBox.SelectedItem != null && AuxPorts.auxPort6Connected) //(AUX6)
                {
                    WelveTor.Properties.Settings.Default.AUXComPort6 = AuxComPort6ComboBox.SelectedItem.ToString();
                }
                else
                {
                    WelveTor.Properties.Settings.Default.AUXComPort6 = null;
                }


                // This is the last of the six baud fallbacks. With no selection in
                // AuxBaudRate6ComboBox, AUXBaudRate6 is written back unchanged.
                WelveTor.Properties.Settings.Default.AUXBaudRate6 = AuxBaudRate6ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate6;
            }
            else
            {
                // Resetting the flag here means the skip lasts for exactly one save. The auxiliary
                // assignments in the if branch run again on the next call.
                WelveTor.Properties.Settings.Default.MainPortDisconnect = false;
            }

            // The ten scope labels are stored exactly as typed. An empty box stores an empty
            // string rather than keeping the old label, and nothing is trimmed or checked.
            WelveTor.Properties.Settings.Default.Scope1LBL = Scope1LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope2LBL = Scope2LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope3LBL = Scope3LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope4LBL = Scope4LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope5LBL = Scope5LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope6LBL = Scope6LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope7LBL = Scope7LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope8LBL = Scope8LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope9LBL = Scope9LabelTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope10LBL = Scope10LabelTextBox.Text;


            // The ten scope macros follow the same as-typed rule. Label N and macro N are linked
            // only by the matching number in the control and setting names.
            WelveTor.Properties.Settings.Default.Scope1Macro = Scope1MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope2Macro = Scope2MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope3Macro = Scope3MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope4Macro = Scope4MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope5Macro = Scope5MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope6Macro = Scope6MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope7Macro = Scope7MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope8Macro = Scope8MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope9Macro = Scope9MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.Scope10Macro = Scope10MacroTextBox.Text;

            // The F1 to F8 macros are copied as typed, eight entries in all. Empty text replaces
            // any stored macro.
            WelveTor.Properties.Settings.Default.F1Macro = F1MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F2Macro = F2MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F3Macro = F3MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F4Macro = F4MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F5Macro = F5MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F6Macro = F6MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F7Macro = F7MacroTextBox.Text;
            WelveTor.Properties.Settings.Default.F8Macro = F8MacroTextBox.Text;

            // The check box state goes to two places: the persisted CWSkimmer setting and the live
            // IsCwSkimmerEnabled property on the owner. The cast requires this form's Owner to be
            // a MainForm2. Any other owner throws InvalidCastException and a null owner throws
            // NullReferenceException, and in either case the Save at the end is not reached.
            if (CwSkimmerCheckBox.Checked == true)
            {
                WelveTor.Properties.Settings.Default.CWSkimmer = true;
                ((MainForm2)Owner).IsCwSkimmerEnabled = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.CWSkimmer = false;
                ((MainForm2)Owner).IsCwSkimmerEnabled = false;
            }


            // The two path texts and the server address below are stored unchecked. An empty box
            // writes an empty string instead of keeping the previous value.
            WelveTor.Properties.Settings.Default.HRDLogBookPath = HrdLogBookPathTextBox.Text;

            WelveTor.Properties.Settings.Default.HRDDM780Path = HrdDm780PathTextBox.Text;

            // The address is saved as raw text with no parsing, unlike the port that follows it.
            WelveTor.Properties.Settings.Default.HRDServerIP = HrdServerIpTextBox.Text;

            // The port is stored only when the text is a whole number in Int32 range. Empty,
            // non-numeric or too large text keeps the previously stored port.
            if (int.TryParse(HrdServerPortTextBox.Text, out int hrdServerPort))
            {
                WelveTor.Properties.Settings.Default.HRDServerPort = hrdServerPort;
            }

            // This check box is copied directly, so an unchecked box always writes false.
            WelveTor.Properties.Settings.Default.MiniInterface = MiniInterfaceCheckBox.Checked;

            // Launch paths are written here for slots 3 through 9. Each slot's path, enabled flag,
            // close-on-exit flag and command line are linked only by matching numbers in their
            // names.
            WelveTor.Properties.Settings.Default.AutoStart3Path = AutoStart3PathTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoStart4Path = AutoStart4PathTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoStart5Path = AutoStart5PathTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoStart6Path = AutoStart6PathTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoStart7Path = AutoStart7PathTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoStart8Path = AutoStart8PathTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoStart9Path = AutoStart9PathTextBox.Text;
            // The enabled flags start at slot 1, so slots 1 and 2 get their flags stored from
            // these two lines.
            WelveTor.Properties.Settings.Default.AutoStart1Checked = AutoStart1CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart2Checked = AutoStart2CheckBox.Checked;

            // Enabled flags for slots 3 to 9 are copied straight from their check boxes.
            WelveTor.Properties.Settings.Default.AutoStart3Checked = AutoStart3CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart4Checked = AutoStart4CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart5Checked = AutoStart5CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart6Checked = AutoStart6CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart7Checked = AutoStart7CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart8Checked = AutoStart8CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AutoStart9Checked = AutoStart9CheckBox.Checked;


            // The nine close-on-exit flags are copied one per launch slot. An unchecked box stores
            // false.
            WelveTor.Properties.Settings.Default.Launch1CloseOnExit = Launch1CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch2CloseOnExit = Launch2CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch3CloseOnExit = Launch3CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch4CloseOnExit = Launch4CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch5CloseOnExit = Launch5CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch6CloseOnExit = Launch6CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch7CloseOnExit = Launch7CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch8CloseOnExit = Launch8CloseOnExitCheckBox.Checked;
            WelveTor.Properties.Settings.Default.Launch9CloseOnExit = Launch9CloseOnExitCheckBox.Checked;

            // The nine command-line texts are stored as typed, including empty text.
            WelveTor.Properties.Settings.Default.AutoLaunch1CommandLine	= AutoLaunch1CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch2CommandLine	= AutoLaunch2CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch3CommandLine	= AutoLaunch3CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch4CommandLine  	= AutoLaunch4CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch5CommandLine	= AutoLaunch5CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch6CommandLine	= AutoLaunch6CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch7CommandLine  	= AutoLaunch7CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch8CommandLine  	= AutoLaunch8CommandLineTextBox.Text;
            WelveTor.Properties.Settings.Default.AutoLaunch9CommandLine	= AutoLaunch9CommandLineTextBox.Text;

            // The automatic update check option is a direct copy of its check box.
            WelveTor.Properties.Settings.Default.AutoUpdateCheck = AutoUpdateCheckBox.Checked;


            // The stream names, address, data point count and frame rate are all stored as text,
            // with no number parsing. A non-numeric entry such as "abc" in the frame rate box is
            // saved as is, unlike the UDP port further down, which must parse.
            WelveTor.Properties.Settings.Default.UDP_StreamName = UdpStreamNameTextBox.Text;
            WelveTor.Properties.Settings.Default.UDP_StreamName2 = UdpStreamName2TextBox.Text;
            WelveTor.Properties.Settings.Default.UDP_StreamName3 = UdpStreamName3TextBox.Text;
            WelveTor.Properties.Settings.Default.UDP_IPAddress = UdpIpAddressTextBox.Text;
            WelveTor.Properties.Settings.Default.UDP_DataPoints = UdpDataPointsTextBox.Text;
            WelveTor.Properties.Settings.Default.UDP_FrameRate = UdpFrameRateTextBox.Text;

            // There are six tag texts, one per auxiliary slot, stored as typed. They are written
            // even when the auxiliary port block above was skipped by MainPortDisconnect.
            WelveTor.Properties.Settings.Default.AuxCat1Tag	= AuxCat1TagTextBox.Text;
            WelveTor.Properties.Settings.Default.AuxCat2Tag	= AuxCat2TagTextBox.Text;
            WelveTor.Properties.Settings.Default.AuxCat3Tag	= AuxCat3TagTextBox.Text;
            WelveTor.Properties.Settings.Default.AuxCat4Tag	= AuxCat4TagTextBox.Text;
            WelveTor.Properties.Settings.Default.AuxCat5Tag	= AuxCat5TagTextBox.Text;
            WelveTor.Properties.Settings.Default.AuxCat6Tag	= AuxCat6TagTextBox.Text;

            // The four receive-antenna options are copied directly from their check boxes.
            WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1 = AlwaysUseRxAnt1CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2 = AlwaysUseRxAnt2CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3 = AlwaysUseRxAnt3CheckBox.Checked;
            WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4 = AlwaysUseRxAnt4CheckBox.Checked;

            // The ten channel values are stored as the controls' Value with no conversion. The TV
            // and power-limit numbers below differ: they are turned into strings or ints first.
            WelveTor.Properties.Settings.Default.NewChannel1 = Channel1Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel2 = Channel2Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel3 =	Channel3Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel4 = Channel4Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel5 = Channel5Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel6 = Channel6Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel7 = Channel7Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel8 = Channel8Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel9 = Channel9Numeric.Value;
            WelveTor.Properties.Settings.Default.NewChannel10 = Channel10Numeric.Value;

			// Only the first checked button in the order 1 to 10 counts, and its number becomes
			// the stored default. For example, with Channel4RadioButton checked the chain stops at
			// the fourth test and stores 4. If no button is checked, Default60MChannel keeps its
			// stored value.
			if(Channel1RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 1;
            }

            else if(Channel2RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 2;
			}

            else if(Channel3RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 3;
			}

            else if(Channel4RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 4;
			}

            else if(Channel5RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 5;
			}

            else if(Channel6RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 6;
			}

            else if(Channel7RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 7;
			}

            else if(Channel8RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 8;
			}

            else if(Channel9RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 9;
			}

            else if(Channel10RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.Default60MChannel = 10;
			}


			// The custom address is stored as typed, without any format check.
			WelveTor.Properties.Settings.Default.IcomCustomAddress = CustomAddressTextBox.Text;

			// Both branches write a value, so this has the same effect as assigning
			// AutoShutDownCheckBox.Checked directly.
			if (AutoShutDownCheckBox.Checked == true)
            {
                WelveTor.Properties.Settings.Default.AutoShutDown = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.AutoShutDown = false;
            }

            // The model comes from the stored settings, not from a control on this form. A model
            // change made elsewhere must already be in Settings.Default for the branches below to
            // follow it.
            string icomModel = WelveTor.Properties.Settings.Default.IcomModel;

            // The scope setting is touched only when the stored model differs from both looked-up
            // strings and the box is checked. An unchecked box, or either of those two models,
            // leaves K3Scope at its previous value, because no branch here clears it.
            if (icomModel != StringTable.GetString(38009) && icomModel != StringTable.GetString(44164))
            {
                if (K3ScopeCheckBox.Checked == true)
                {
                    // The value written is the string that StringTable returns for id 790, not a
                    // boolean.
                    WelveTor.Properties.Settings.Default.K3Scope = StringTable.GetString(790);
                }
            }

            // These three options are straight check box copies and do not depend on the model.
            WelveTor.Properties.Settings.Default.RestoreMemoryMode = RestoreMemoryModeCheckBox.Checked;
            WelveTor.Properties.Settings.Default.SingleClickInIcomSpectrum = SingleClickSpectrumCheckBox.Checked;
            WelveTor.Properties.Settings.Default.SetClockOnStart = SetClockOnStartCheckBox.Checked;

            // When the stored model equals the looked-up string 20791, six entries (2200, 630, 6,
            // 4, 2 and 12m) are forced to false for both Enabled and Output, whatever their check
            // boxes show. The other eleven follow their boxes. For any other model, all seventeen
            // follow their boxes.
            if (icomModel == StringTable.GetString(20791))
            {
                WelveTor.Properties.Settings.Default.TV2200Enabled = false;
                WelveTor.Properties.Settings.Default.TV630Enabled = false;
                WelveTor.Properties.Settings.Default.TV6Enabled = false;
                WelveTor.Properties.Settings.Default.TV4Enabled = false;
                WelveTor.Properties.Settings.Default.TV2Enabled = false;
                WelveTor.Properties.Settings.Default.TV12mEnabled = false;
                // The eleven entries from 70 down to 1mm are copied from their check boxes, the
                // same as in the else branch.
                WelveTor.Properties.Settings.Default.TV70Enabled = TV70EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV23Enabled = TV23EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV13Enabled = TV13EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV9Enabled = TV9EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV6cmEnabled = TV6cmEnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV3Enabled = TV3EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV24Enabled = TV24EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV47Enabled = TV47EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV76Enabled = TV76EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV2mmEnabled = TV2mmEnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV1mmEnabled = TV1mmEnabledCheckBox.Checked;



                // The Output flags use the same split as the Enabled flags: the same six are
                // forced off and the same eleven are copied.
                WelveTor.Properties.Settings.Default.TV2200Output = false;
                WelveTor.Properties.Settings.Default.TV630Output = false;
                WelveTor.Properties.Settings.Default.TV6Output = false;
                WelveTor.Properties.Settings.Default.TV4Output = false;
                WelveTor.Properties.Settings.Default.TV2Output = false;
                WelveTor.Properties.Settings.Default.TV12mOutput = false;
                WelveTor.Properties.Settings.Default.TV70Output = TV70OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV23Output = TV23OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV13Output = TV13OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV9Output = TV9OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV6cmOutput = TV6cmOutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV3Output = TV3OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV24Output = TV24OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV47Output = TV47OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV76Output = TV76OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV2mmOutput = TV2mmOutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV1mmOutput = TV1mmOutputCheckBox.Checked;


            }
            else
            {
                // In this branch all seventeen Enabled flags are copied from their check boxes, so
                // the six entries forced off above can be switched on.
                WelveTor.Properties.Settings.Default.TV2200Enabled = TV2200EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV630Enabled = TV630EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV6Enabled = TV6EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV4Enabled = TV4EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV2Enabled = TV2EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV12mEnabled = TV12mEnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV70Enabled = TV70EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV23Enabled = TV23EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV13Enabled = TV13EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV9Enabled = TV9EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV6cmEnabled = TV6cmEnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV3Enabled = TV3EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV24Enabled = TV24EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV47Enabled = TV47EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV76Enabled = TV76EnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV2mmEnabled = TV2mmEnabledCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV1mmEnabled = TV1mmEnabledCheckBox.Checked;



                // All seventeen Output flags are copied as well, matching the Enabled list entry
                // for entry.
                WelveTor.Properties.Settings.Default.TV2200Output = TV2200OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV630Output = TV630OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV6Output = TV6OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV4Output = TV4OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV2Output = TV2OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV12mOutput = TV12mOutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV70Output = TV70OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV23Output = TV23OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV13Output = TV13OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV9Output = TV9OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV6cmOutput = TV6cmOutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV3Output = TV3OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV24Output = TV24OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV47Output = TV47OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV76Output = TV76OutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV2mmOutput = TV2mmOutputCheckBox.Checked;
                WelveTor.Properties.Settings.Default.TV1mmOutput = TV1mmOutputCheckBox.Checked;


            }



            // The per-entry numbers are written for all seventeen entries on every save, whichever
            // model branch ran, so the forced-off entries keep their numbers too. Convert.ToString
            // formats Value with the current culture, so a fractional value such as 144.5 becomes
            // "144.5" under an English culture but "144,5" under a culture that uses a comma.
            WelveTor.Properties.Settings.Default.TV2200RadioKhz = Convert.ToString(TV2200RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2200Ant = Convert.ToString(TV2200AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2200Rf = Convert.ToString(TV2200RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2200Low = Convert.ToString(TV2200LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2200High = Convert.ToString(TV2200HighNumeric.Value);



            // Each entry stores five numbers in the same order: RadioKhz, Ant, Rf, Low and High,
            // all as culture-formatted strings.
            WelveTor.Properties.Settings.Default.TV630RadioKhz = Convert.ToString(TV630RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV630Ant = Convert.ToString(TV630AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV630Rf = Convert.ToString(TV630RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV630Low = Convert.ToString(TV630LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV630High = Convert.ToString(TV630HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV6RadioKhz = Convert.ToString(TV6RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6Ant = Convert.ToString(TV6AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6Rf = Convert.ToString(TV6RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6Low = Convert.ToString(TV6LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6High = Convert.ToString(TV6HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV4RadioKhz = Convert.ToString(TV4RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV4Ant = Convert.ToString(TV4AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV4Rf = Convert.ToString(TV4RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV4Low = Convert.ToString(TV4LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV4High = Convert.ToString(TV4HighNumeric.Value);;


            WelveTor.Properties.Settings.Default.TV2RadioKhz = Convert.ToString(TV2RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2Ant = Convert.ToString(TV2AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2Rf = Convert.ToString(TV2RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2Low = Convert.ToString(TV2LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2High = Convert.ToString(TV2HighNumeric.Value);;


            WelveTor.Properties.Settings.Default.TV12mRadioKhz = Convert.ToString(TV12mRadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV12mAnt = Convert.ToString(TV12mAntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV12mRf = Convert.ToString(TV12mRfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV12mLow = Convert.ToString(TV12mLowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV12mHigh = Convert.ToString(TV12mHighNumeric.Value);


            // From here on come the eleven entries that stay user-controlled for every model.
            // Their numbers are saved the same way as for the first six.
            WelveTor.Properties.Settings.Default.TV70RadioKhz = Convert.ToString(TV70RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV70Ant = Convert.ToString(TV70AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV70Rf = Convert.ToString(TV70RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV70Low = Convert.ToString(TV70LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV70High = Convert.ToString(TV70HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV23RadioKhz = Convert.ToString(TV23RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV23Ant = Convert.ToString(TV23AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV23Rf = Convert.ToString(TV23RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV23Low = Convert.ToString(TV23LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV23High = Convert.ToString(TV23HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV13RadioKhz = Convert.ToString(TV13RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV13Ant = Convert.ToString(TV13AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV13Rf = Convert.ToString(TV13RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV13Low = Convert.ToString(TV13LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV13High = Convert.ToString(TV13HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV9RadioKhz = Convert.ToString(TV9RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV9Ant = Convert.ToString(TV9AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV9Rf = Convert.ToString(TV9RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV9Low = Convert.ToString(TV9LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV9High = Convert.ToString(TV9HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV6cmRadioKhz = Convert.ToString(TV6cmRadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6cmAnt = Convert.ToString(TV6cmAntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6cmRf = Convert.ToString(TV6cmRfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6cmLow = Convert.ToString(TV6cmLowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV6cmHigh = Convert.ToString(TV6cmHighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV3RadioKhz = Convert.ToString(TV3RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV3Ant = Convert.ToString(TV3AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV3Rf = Convert.ToString(TV3RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV3Low = Convert.ToString(TV3LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV3High = Convert.ToString(TV3HighNumeric.Value);


            // The 47 and 76 entries are written before 24 here. The order has no effect, because
            // each assignment targets its own setting.
            WelveTor.Properties.Settings.Default.TV47RadioKhz = Convert.ToString(TV47RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV47Ant = Convert.ToString(TV47AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV47Rf = Convert.ToString(TV47RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV47Low = Convert.ToString(TV47LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV47High = Convert.ToString(TV47HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV76RadioKhz = Convert.ToString(TV76RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV76Ant = Convert.ToString(TV76AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV76Rf = Convert.ToString(TV76RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV76Low = Convert.ToString(TV76LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV76High = Convert.ToString(TV76HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV24RadioKhz = Convert.ToString(TV24RadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV24Ant = Convert.ToString(TV24AntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV24Rf = Convert.ToString(TV24RfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV24Low = Convert.ToString(TV24LowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV24High = Convert.ToString(TV24HighNumeric.Value);


            WelveTor.Properties.Settings.Default.TV2mmRadioKhz = Convert.ToString(TV2mmRadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2mmAnt = Convert.ToString(TV2mmAntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2mmRf = Convert.ToString(TV2mmRfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2mmLow = Convert.ToString(TV2mmLowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV2mmHigh = Convert.ToString(TV2mmHighNumeric.Value);


            // This is the last of the seventeen entries, completing the numeric TV settings.
            WelveTor.Properties.Settings.Default.TV1mmRadioKhz = Convert.ToString(TV1mmRadioKhzNumeric.Value);
            WelveTor.Properties.Settings.Default.TV1mmAnt = Convert.ToString(TV1mmAntNumeric.Value);
            WelveTor.Properties.Settings.Default.TV1mmRf = Convert.ToString(TV1mmRfNumeric.Value);
            WelveTor.Properties.Settings.Default.TV1mmLow = Convert.ToString(TV1mmLowNumeric.Value);
            WelveTor.Properties.Settings.Default.TV1mmHigh = Convert.ToString(TV1mmHighNumeric.Value);


            // Each choice writes the same number twice: into TransmitTimeOut and as the argument
            // to DeviceCommands.SetPollInterval, so that call happens during the save. Off maps to
            // 0. If no button is checked, neither the setting nor the call happens, and the stored
            // time-out is unchanged.
            if (TimeOutOffRadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.TransmitTimeOut = 0;
                string aa = DeviceCommands.SetPollInterval(0);
            }

            else if (TimeOut3RadioButton.Checked == true)
            {
                // Three, five, ten, twenty and thirty are the only other values this chain can
                // store.
                WelveTor.Properties.Settings.Default.TransmitTimeOut = 3;
                string aa = DeviceCommands.SetPollInterval(3);
            }

            else if (TimeOut5RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.TransmitTimeOut = 5;
                DeviceCommands.SetPollInterval(5);
            }

            else if (TimeOut10RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.TransmitTimeOut = 10;
                string aa = DeviceCommands.SetPollInterval(10);
            }

            else if (TimeOut20RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.TransmitTimeOut = 20;
                string aa = DeviceCommands.SetPollInterval(20);
            }

            else if (TimeOut30RadioButton.Checked == true)
            {
                WelveTor.Properties.Settings.Default.TransmitTimeOut = 30;
                string aa = DeviceCommands.SetPollInterval(30);
            }


            // Convert.ToInt32 rounds a fractional Value to the nearest integer, and halves go to
            // the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4. Fifteen limits are stored,
            // one per control.
            WelveTor.Properties.Settings.Default.PowerLimit160 = (Convert.ToInt32(PowerLimit160Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit80 = (Convert.ToInt32(PowerLimit80Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit60 = (Convert.ToInt32(PowerLimit60Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit40 = (Convert.ToInt32(PowerLimit40Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit30 = (Convert.ToInt32(PowerLimit30Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit20 = (Convert.ToInt32(PowerLimit20Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit17 = (Convert.ToInt32(PowerLimit17Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit15 = (Convert.ToInt32(PowerLimit15Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit12 = (Convert.ToInt32(PowerLimit12Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit10 = (Convert.ToInt32(PowerLimit10Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit6 = (Convert.ToInt32(PowerLimit6Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit4 = (Convert.ToInt32(PowerLimit4Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit2 = (Convert.ToInt32(PowerLimit2Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit70 = (Convert.ToInt32(PowerLimit70Numeric.Value));
            WelveTor.Properties.Settings.Default.PowerLimit23= (Convert.ToInt32(PowerLimit23Numeric.Value));

            // This flag is set to true on every save, even when no limit was edited, so any reader
            // of it sees a change after each call.
            WelveTor.Properties.Settings.Default.PowerLimitsChanged = true;


            // The startup macro is stored as typed. An empty box clears it.
            WelveTor.Properties.Settings.Default.StartupMacro = StartupMacroTextBox.Text;

            // The speech option is a direct check box copy.
            WelveTor.Properties.Settings.Default.SpeechEnable = SpeechEnableCheckBox.Checked;

            // The pipe name is saved as raw text with no check for empty or invalid characters.
            WelveTor.Properties.Settings.Default.CustomPipeName = CustomPipeNameTextBox.Text;
            // As with the HRD port, the UDP port is stored only when the text parses as an Int32.
            // Empty or bad text keeps the previously stored port.
            if (int.TryParse(UdpPortTextBox.Text, out int udpPort))
            {
                WelveTor.Properties.Settings.Default.UDP_Port = udpPort;
            }


            // The LAN port fields are stored as text, unlike UDP_Port above, which is parsed to an
            // int. Text such as "abc" is saved unchanged.
            WelveTor.Properties.Settings.Default.LanHostAddress = LanHostAddressTextBox.Text;
            WelveTor.Properties.Settings.Default.LanControlPort = LanControlPortTextBox.Text;
            WelveTor.Properties.Settings.Default.LanSerialPort = LanSerialPortTextBox.Text;
            WelveTor.Properties.Settings.Default.LanAudioPort = LanAudioPortTextBox.Text;
            WelveTor.Properties.Settings.Default.LanUserID = LanUserIdTextBox.Text;
            WelveTor.Properties.Settings.Default.LanPassword = LanPasswordTextBox.Text;

            // The TrackBar positions are ints turned into strings, so a position of 75 is stored
            // as "75".
            WelveTor.Properties.Settings.Default.AudioLevel = VolumeTrackBar.Value.ToString();
            WelveTor.Properties.Settings.Default.AudioLevelR = MicGainTrackBar.Value.ToString();
            // Convert.ToInt16 rounds Value the same way as Convert.ToInt32. It throws
            // OverflowException outside -32768 to 32767, and a throw here means the Save below is
            // not reached.
            WelveTor.Properties.Settings.Default.AudioBufferMs = Convert.ToInt16(BufferMsNumeric.Value);

            // This call persists every assignment made above at once. If any earlier line throws,
            // this line is not reached, yet the earlier assignments stay in the in-memory
            // Settings.Default.
            WelveTor.Properties.Settings.Default.Save();
        }
    }
}
