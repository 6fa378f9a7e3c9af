/*
 * Handles the settings dialog's control events. Most handlers copy a checkbox, combo box or
 * file-dialog choice into WelveTor.Properties.Settings.Default, and many call Save at once, so
 * those changes persist without any OK step. Several handlers also push the value to the owning
 * form by casting Owner to MainForm2, so this dialog must be owned by one. OnFormLoaded replays
 * the saved connections through PerformClick: first the main link, then each AUX port with a
 * stored name, but only when the owner reports IsConnected. The Accepted flag ties
 * OpenAuxAutoVfoForm to OnFormClosing, so the auxiliary form is created at most once and is closed
 * together with this one.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Diagnostics;
using System.Xml.Serialization;

using NAudio.CoreAudioApi;

using System.Globalization;
using Microsoft.Win32;

using System.Diagnostics.CodeAnalysis;



namespace RadioControl
{
    public partial class ConnectionForm : Form // Settings
    {
        #region Event Handlers
        /// <summary>
        /// Closes with OK at once when any connect button reads "ComPort". Otherwise it asks for
        /// confirmation first, and on Yes it records Cancel as the result.
        /// </summary>
        private void OnOkClicked(object sender, System.EventArgs e)
        {
            try
            {
                // The test is an OR, so one button reading "ComPort" is enough to skip the
                // question; the prompt appears only when none of the three does.
                if(ConnectButton.Text == "ComPort" || 
                   MainPortConnectButton.Text == "ComPort" ||
                   HrdButton.Text == "ComPort")
                {
                    // DialogResult is set before Close, so code reading the form's result
                    // afterwards sees OK.
                    DialogResult = DialogResult.OK; Close();
                    return;
                }
                switch(MessageBox.Show("Make sure Cat Connections are Available, OK to Shutdown?", "Yes or No?", MessageBoxButtons.YesNo))
                {
                    // No returns without setting DialogResult, so this handler does not close the
                    // dialog.
                    case DialogResult.No:
                        return;
                    case DialogResult.Yes:
                        // Yes stores Cancel as the result; this handler does not call Close itself
                        // on this path.
                        DialogResult = DialogResult.Cancel;
                        break;
                }
            }
            catch(Exception)
            {

            }
            
        }
        
        /// <summary>
        /// All the Browse handlers share openFileDialog1. A cancelled dialog leaves both the text
        /// box and the stored setting unchanged.
        /// </summary>
        private void BrowseHrdLogBookPath(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                HrdLogBookPathTextBox.Text = openFileDialog1.FileName;

	            // The setting is copied from the text box, not from the dialog, so both hold the
	            // same path when Save writes it out.
	            WelveTor.Properties.Settings.Default.HRDLogBookPath = HrdLogBookPathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)

        } // End of BrowseHrdLogBookPath
        
        /// <summary>
        /// Same pattern as BrowseHrdLogBookPath, with the chosen path stored in HRDDM780Path.
        /// </summary>
        private void BrowseHrdDm780Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                HrdDm780PathTextBox.Text = openFileDialog1.FileName;

	            WelveTor.Properties.Settings.Default.HRDDM780Path = HrdDm780PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)
        }

        /// <summary>
        /// Same pattern, storing into AutoStart3Path; the numbered handlers differ only in their
        /// text box and setting name.
        /// </summary>
        private void BrowseAutoStart3Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart3PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart3Path = AutoStart3PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)
        }

        private void BrowseAutoStart4Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart4PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart4Path = AutoStart4PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)
        }
        /// <summary>
        /// AutoStart5 follows the same select, copy and save order.
        /// </summary>
        private void BrowseAutoStart5Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart5PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart5Path = AutoStart5PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)   
        }
        private void BrowseAutoStart6Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart6PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart6Path = AutoStart6PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)    
        }
        private void BrowseAutoStart7Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart7PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart7Path = AutoStart7PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)    
        }
        private void BrowseAutoStart8Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart8PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart8Path = AutoStart8PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)
        }
        /// <summary>
        /// AutoStart9Path is the last of the numbered entries handled here.
        /// </summary>
        private void BrowseAutoStart9Path(object sender, System.EventArgs e)
        {
            if(openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                AutoStart9PathTextBox.Text = openFileDialog1.FileName;
                
	            WelveTor.Properties.Settings.Default.AutoStart9Path = AutoStart9PathTextBox.Text;
	            WelveTor.Properties.Settings.Default.Save();
            } // End of if(openFileDialog1.ShowDialog() == DialogResult.OK)
        }
        #endregion
        #region Events
        /// <summary>
        /// The AUX VFO form exists only once OpenAuxAutoVfoForm has set Accepted, so it is closed
        /// only in that case.
        /// </summary>
        private void OnFormClosing(object sender, FormClosingEventArgs e)
        {
            if(Accepted)
            {
                // Close Aux Auto VFO Form
                auxAutoVfoForm.Close();
            } // End of if(Accepted)

            // A minimized form is restored first, so the coordinates saved below belong to the
            // normal window. In Windows Forms a minimized window reports an off-screen Location.
            if(WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            } // End of if(WindowState == FormWindowState.Minimized)

            // X and Y are written together and saved once. This Save also persists any settings
            // changed earlier without their own Save, such as K3Scope or the AuxCat echo flags.
            WelveTor.Properties.Settings.Default.SettingsFormX = Location.X;
            WelveTor.Properties.Settings.Default.SettingsFormY = Location.Y;
            WelveTor.Properties.Settings.Default.Save();
        } // End of OnFormClosing
        #endregion
        /// <summary>
        /// Accepted is set only after Show, so further clicks do nothing while the AUX form exists.
        /// The shown code never sets it back to false.
        /// </summary>
        private void OpenAuxAutoVfoForm(object sender, System.EventArgs e)
        {
            if(!Accepted)
            {
                auxAutoVfoForm = new AuxAutoVfoForm(this);
                auxAutoVfoForm.Show();
                Accepted = true;
            } // End of if (!Accepted)
        }
        /// <summary>
        /// Each SelectK3Scope handler stores a fixed string in K3Scope without calling Save. The
        /// choice is persisted by a later Save, such as the one in OnFormClosing.
        /// </summary>
        private void SelectK3Scope1(object sender, EventArgs e)
        {
            WelveTor.Properties.Settings.Default.K3Scope = "14.4";
        }
        private void SelectK3Scope2(object sender, EventArgs e)
        {
            WelveTor.Properties.Settings.Default.K3Scope = "18.0";
        }
        private void SelectK3Scope3(object sender, EventArgs e)
        {
            WelveTor.Properties.Settings.Default.K3Scope = "24.8";
        }
        private void SelectK3Scope4(object sender, EventArgs e)
        {
            WelveTor.Properties.Settings.Default.K3Scope = "28.0";
        }
        private void SelectK3Scope5(object sender, EventArgs e)
        {
            WelveTor.Properties.Settings.Default.K3Scope = "50.0";
        }
        /// <summary>
        /// Both branches store the checkbox state and save it before any speech, so the setting
        /// persists whether or not SpeechEnable is on.
        /// </summary>
        private void OnAutoShutDownChanged(object sender, EventArgs e)
        {
            if (AutoShutDownCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.AutoShutDown = true;
                WelveTor.Properties.Settings.Default.Save();
                if(WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking(); // Cancel speech
                    SpeechService.Speak("Auto Shut Down Enabled");
                } // End of if(WelveTor.Properties.Settings.Default.SpeechEnable)
            }
            else
            {
                WelveTor.Properties.Settings.Default.AutoShutDown = false;
                WelveTor.Properties.Settings.Default.Save();
                if(WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking(); // Cancel speech
                    SpeechService.Speak("Auto Shut Down Disabled");
                } // End of if(WelveTor.Properties.Settings.Default.SpeechEnable)
            }
        }
        /// <summary>
        /// Saves the selected model, then shows the string DeviceCommands.ProcessCommand returns
        /// for it in labelCIVPort. textbox222 is enabled only for the exact text "IC-7300". For
        /// example, "IC-7300MK2" disables it, because the whole string is compared.
        /// </summary>
        private void OnIcomModelChanged(object sender, EventArgs e)
        {
            string _Model = ModelComboBox.Text;
            // save new model state
            WelveTor.Properties.Settings.Default.IcomModel = _Model;
            WelveTor.Properties.Settings.Default.Save();

            labelCIVPort.Text = DeviceCommands.ProcessCommand(_Model);
            if(_Model != "IC-7300" )
            {
                textbox222.Enabled = false;
            }
            else
            {
                textbox222.Enabled = true;
            }  
        }
        /// <summary>
        /// Each AuxCat echo handler mirrors its checkbox into the matching setting and into one
        /// property of the owning MainForm2. Here AuxCat1Echo pairs with IsKeyboardEnabled. Nothing
        /// is saved here.
        /// </summary>
        private void OnAuxCat1EchoChanged(object sender, EventArgs e)
        {
            if (AuxCat1EchoCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.AuxCat1Echo = true;
                ((MainForm2)Owner).IsKeyboardEnabled = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.AuxCat1Echo = false;
                ((MainForm2)Owner).IsKeyboardEnabled = false;
            }
        }
        /// <summary>
        /// AuxCat2Echo pairs with IsMouseEnabled. If Owner is not a MainForm2, the cast throws
        /// InvalidCastException.
        /// </summary>
        private void OnAuxCat2EchoChanged(object sender, EventArgs e)
        {
            if (AuxCat2EchoCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.AuxCat2Echo = true;
                ((MainForm2)Owner).IsMouseEnabled = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.AuxCat2Echo = false;
                ((MainForm2)Owner).IsMouseEnabled = false;
            }
        }
        /// <summary>
        /// AuxCat3Echo pairs with IsAutoSaveEnabled on the owner.
        /// </summary>
        private void OnAuxCat3EchoChanged(object sender, EventArgs e)
        {
            if (AuxCat3EchoCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.AuxCat3Echo = true;
                ((MainForm2)Owner).IsAutoSaveEnabled = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.AuxCat3Echo = false;
                ((MainForm2)Owner).IsAutoSaveEnabled = false;
            }
        }
        /// <summary>
        /// AuxCat4Echo pairs with IsTooltipEnabled on the owner.
        /// </summary>
        private void OnAuxCat4EchoChanged(object sender, EventArgs e)
        {
            if (AuxCat4EchoCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.AuxCat4Echo = true;
                ((MainForm2)Owner).IsTooltipEnabled = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.AuxCat4Echo = false;
                ((MainForm2)Owner).IsTooltipEnabled = false;
            }
        }
        /// <summary>
        /// AuxCat5Echo pairs with IsStatusBarVisible on the owner.
        /// </summary>
        private void OnAuxCat5EchoChanged(object sender, EventArgs e)
        {
            if (AuxCat5EchoCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.AuxCat5Echo = true;
                ((MainForm2)Owner).IsStatusBarVisible = true;
            }
            else
            {
                WelveTor.Properties.Settings.Default.AuxCat5Echo = false;
                ((MainForm2)Owner).IsStatusBarVisible = false;
            }
        }
        private void ValidateCalibrationFactor(object sender, EventArgs e)
        {
            try
            {
                if (Convert.ToDouble(CalibrationTextBox.Text, CultureInfo.InvariantCulture) < 70000 || 
                    Convert.ToDouble(CalibrationTextBox.Text, CultureInfo.InvariantCulture) > 70500)
                {
                    DialogResult result = MessageBox.Show("70 Watt calibration factor outside range 70000 to 70500");
                    // Focus sends the user back to the box. The value is neither corrected nor
                    // saved here.
                    bool _Focus = CalibrationTextBox.Focus();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("70 Watt calibration factor outside range 70000 to 70500");
                bool _Focus = CalibrationTextBox.Focus();
            }
        }
        private void OpenHelpLink(object sender, EventArgs e)
        {
            // The address string is handed to Process.Start; the returned Process is not used
            // afterwards.
            System.Diagnostics.Process process = System.Diagnostics.Process.Start("https://display-scope.example/arduino-based-display-scope-project/");            
        }

        /// <summary>
        /// Turning HRDVersion6 on disables the radio model text box, and turning it off enables it
        /// again. The flag is stored but not saved here.
        /// </summary>
        private void OnHrdVersion6Changed(object sender, EventArgs e)
        {
            if (HrdVersion6CheckBox.Checked)
            {
                HrdRadioModelTextBox.Enabled = false;
                WelveTor.Properties.Settings.Default.HRDVersion6 = true;
            }
            else
            {
                HrdRadioModelTextBox.Enabled = true;
                WelveTor.Properties.Settings.Default.HRDVersion6 = false;
            }
        }

        /// <summary>
        /// Reconnects from saved settings. The network path is tried first, and the main serial
        /// port only when that test fails. PerformClick runs each button's Click handler just as a
        /// user click would.
        /// </summary>
        private void OnFormLoaded(object sender, EventArgs e)
        {
            // Connetion Type
            string _Connection = WelveTor.Properties.Settings.Default.ConnectionType;
            // If the type is "Ethernet" but ConnectButton no longer reads "Net", this test fails
            // and control falls through to the MainPortConnectButton test below.
            if (WelveTor.Properties.Settings.Default.ConnectionType == "Ethernet" && ConnectButton.Text == "Net")
            {
                // Fires the network connect only when the saved type is "Ethernet" and the button
                // still reads "Net".
                ConnectButton.PerformClick();
            }
            else
                if (MainPortConnectButton.Text == "Net")
                {
                    // An empty port box is filled from the saved ComPort and BaudRate before
                    // connecting. A non-empty box keeps its current choice.
                    if (MainComPortComboBox.Text == "")
                    {
                        MainComPortComboBox.Text = WelveTor.Properties.Settings.Default.ComPort;
                        MainBaudRateComboBox.Text = WelveTor.Properties.Settings.Default.BaudRate;
                    }
                    MainPortConnectButton.PerformClick();
                }
            // IsConnected is read after the main connect attempt above. AUX ports 1 to 6 are then
            // clicked in order, each only when its saved name is neither null nor empty.
            if (((MainForm2)Owner).IsConnected)
            {
                // AUX Cat Ports
                if (WelveTor.Properties.Settings.Default.AUXComPort != null && WelveTor.Properties.Settings.Default.AUXComPort != "")
                {
                    Port1Button.PerformClick();
                }
                if (WelveTor.Properties.Settings.Default.AUXComPort2 != null && WelveTor.Properties.Settings.Default.AUXComPort2 != "")
                {
                    Port2Button.PerformClick();
                }
                if (WelveTor.Properties.Settings.Default.AUXComPort3 != null && WelveTor.Properties.Settings.Default.AUXComPort3 != "")
                {
                    Port3Button.PerformClick();
                }
                if (WelveTor.Properties.Settings.Default.AUXComPort4 != null && WelveTor.Properties.Settings.Default.AUXComPort4 != "")
                {
                    Port4Button.PerformClick();
                }
                if (WelveTor.Properties.Settings.Default.AUXComPort5 != null && WelveTor.Properties.Settings.Default.AUXComPort5 != "")
                {
                    Port5Button.PerformClick();
                }
                if (WelveTor.Properties.Settings.Default.AUXComPort6 != null && WelveTor.Properties.Settings.Default.AUXComPort6 != "")
                {
                    Port6Button.PerformClick();
                }
            } // End of if (((MainForm2)Owner).IsConnected)
        } // End of OnFormLoaded

        /// <summary>
        /// ShowDialog blocks until NoticeForm closes; its result is not used.
        /// </summary>
        private void OpenHelpDialog(object sender, EventArgs e)
        {
            // Show Help Dialog
            NoticeForm _FrmRouter = new NoticeForm();
            DialogResult _Response = _FrmRouter.ShowDialog();
        } // End of OpenHelpDialog
        /// <summary>
        /// Only the tab captioned exactly "Key Jack" is acted on. Its panel and four controls are
        /// disabled when the saved IcomModel is "IC-7000" and enabled for any other value. The
        /// state is recomputed on every visit, so a model change takes effect the next time the tab
        /// is selected.
        /// </summary>
        private void OnTabSelected(object sender, TabControlEventArgs e)
        {
            string _Name = e.TabPage.Text;
            if (_Name == "Key Jack")
            {
                // Key Jack
                if (WelveTor.Properties.Settings.Default.IcomModel == "IC-7000")
                {
                    panelKeyJack.Enabled = false;
                    KeyJackControl1.Enabled = false;
                    KeyJackControl2.Enabled = false;
                    KeyJackControl3.Enabled = false;
                    KeyJackControl4.Enabled = false;
                }
                else
                {
                    panelKeyJack.Enabled = true;
                    KeyJackControl1.Enabled = true;
                    KeyJackControl2.Enabled = true;
                    KeyJackControl3.Enabled = true;
                    KeyJackControl4.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Stores the checkbox state in SpaceBarTransmit, and both branches save at once.
        /// </summary>
        private void OnSpaceBarTransmitChanged(object sender, EventArgs e)
        {
            if (SpaceBarTransmitCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.SpaceBarTransmit = true;
                WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                WelveTor.Properties.Settings.Default.SpaceBarTransmit = false;
                WelveTor.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Only the listed model names may use the RSBA2 virtual port. For any other model the
        /// checkbox is forced off and false is saved. If the box was checked, setting Checked to
        /// false raises this handler again. That nested run reaches the same branch, finds the box
        /// already false, and stops.
        /// </summary>
        private void OnRsba2VirtualPortChanged(object sender, EventArgs e)
        {
            // Names are matched by exact text, so each variant such as "IC-7300MK2" has to appear
            // in the list on its own.
            if (ModelComboBox.Text == "IC-7300" || ModelComboBox.Text == "IC-7600" ||
                ModelComboBox.Text == "IC-7610" || ModelComboBox.Text == "IC-7000" ||
                ModelComboBox.Text == "IC-9700" || ModelComboBox.Text == "IC-7851" ||
                ModelComboBox.Text == "IC-7300MK2" || 
                ModelComboBox.Text == "IC-705" || ModelComboBox.Text == "IC-905")
            {
                // The power-on reminder is shown only when MainPortConnectButton reads "ComPort".
                if(MainPortConnectButton.Text == "ComPort")
                {
                    MessageBox.Show("When Select RSBA2 Use Virtual Port To Capture Waterfall and Speech Processor Data, computer and radio must be powered on.");
                }
                // The setting is saved before the spoken notice, so it persists even when
                // SpeechEnable is off.
                if (Rsba2VirtualPortCheckBox.Checked)
                {
                    WelveTor.Properties.Settings.Default.UseRSBA2VirtualPort = true;
                    WelveTor.Properties.Settings.Default.Save();
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking(); // Cancel speech
                        SpeechService.Speak("RSBA-2 Virtual Port enabled. To get Waterfall and Speech Processor Data, computer and IC-7610 must be powered on. Close Win for Icom and re-start.");
                    }
                }
                else
                {
                    WelveTor.Properties.Settings.Default.UseRSBA2VirtualPort = false;
	                WelveTor.Properties.Settings.Default.Save();
                    if(WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking(); // Cancel speech
                        SpeechService.Speak("RSBA-2 Virtual Port disabled. Close Win for Icom and re-start.");
                    }  
                }
            }
            else
            {
                Rsba2VirtualPortCheckBox.Checked = false;
                WelveTor.Properties.Settings.Default.UseRSBA2VirtualPort = false;
	            WelveTor.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stores EnableKPOD from the checkbox and saves it immediately.
        /// </summary>
        private void OnEnableKpodChanged(object sender, EventArgs e)
        {
            if (EnableKpodCheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.EnableKPOD = true;
	            WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                WelveTor.Properties.Settings.Default.EnableKPOD = false;
	            WelveTor.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Stores EnableRC28 from the checkbox and saves it immediately, in the same way as
        /// OnEnableKpodChanged.
        /// </summary>
        private void OnEnableRc28Changed(object sender, EventArgs e)
        {
            if (EnableRc28CheckBox.Checked)
            {
                WelveTor.Properties.Settings.Default.EnableRC28 = true;
	            WelveTor.Properties.Settings.Default.Save();
            }
            else
            {
                WelveTor.Properties.Settings.Default.EnableRC28 = false;
	            WelveTor.Properties.Settings.Default.Save();
            }
        }
    }
}
