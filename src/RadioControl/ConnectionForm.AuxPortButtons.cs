/*
 * Event handlers for auxiliary serial ports 2 to 6 and for the form's OK button. Each port
 * button's text serves as its state: the string table entry 164881 means the port is open, and
 * entry 164866 means it is not. Clicking a closed port asks the owning MainForm2 whether it is
 * connected, then opens the port and records success in Settings.Default. Clicking an open port
 * offers a reset that clears every port, saves and ends the process. The OK handler checks the
 * main connection buttons and the stored connection type before it saves settings and closes.
 */
namespace RadioControl {
  using System;
  using System.Windows.Forms;
  
  public partial class ConnectionForm : System.Windows.Forms.Form{

	/// <summary>
	/// Port 2 toggle. When the port is open, the click offers a reset and exit. Otherwise it tries
	/// to open the port with the selected name and baud rate, and on success it sets the owner's
	/// ShowSplashOnStart.
	/// </summary>
	private void OnPort2ButtonClick(object sender, System.EventArgs e){
		// The button's text is the only record of whether port 2 is open, so any code that changes
		// this text changes which branch a click takes.
		if (Port2Button.Text == StringTable.Get(164881)) {
			if (System.Windows.Forms.MessageBox.Show(StringTable.Get(199476), StringTable.Get(164881), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
				// A confirmed reset sets FirstRun and clears the presence flags of all six ports,
				// not just port 2. Releasing any single port therefore forgets every auxiliary
				// port.
				WelveTor.Properties.Settings.Default.FirstRun = true;
			WelveTor.Properties.Settings.Default.AUXPresent = false;
	        WelveTor.Properties.Settings.Default.AUXPresent2 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent3 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent4 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent5 = false;
			WelveTor.Properties.Settings.Default.AUXPresent6 = false;
			string ag = DeviceCommands.SetEnabled(StringTable.Get(18625));
			string aw = DeviceCommands.QueryIdent();
			// Save has to come before Environment.Exit. The process ends at Exit, so any setting
			// changed but not saved by then is lost.
			WelveTor.Properties.Settings.Default.Save();
			System.Environment.Exit(0);
			} else {
				// Answering No writes back the text the button already had, so the port stays open
				// and no setting changes.
				Port2Button.Text = StringTable.Get(164881);
		}
		}
		else {
			// ToInt32 runs before OpenPort2 is called. A baud text such as "fast" therefore throws
			// there, the empty catch absorbs it, and the button and settings stay as they were.
			try {
				// The cast needs the form's Owner to be a MainForm2. If the owner is not
				// connected, the only effect is a message box.
				if (((MainForm2)(object)Owner).IsConnected) {
					// OpenPort2 returns a string, and only a result equal to entry 5820 counts as
					// success. Any other return value goes to the failure branch.
					if (AuxPorts.OpenPort2(AuxComPort2ComboBox.Text, System.Convert.ToInt32(AuxBaudRate2ComboBox.Text)) == StringTable.Get(5820)) {
						Port2Button.Text = StringTable.Get(164881);
		                ((MainForm2)(object)Owner).ShowSplashOnStart = true;
		                // These assignments change Settings.Default in memory only. They reach
		                // disk when the OK handler or a reset calls Save.
		                WelveTor.Properties.Settings.Default.AUXPresent2 = true;
		                WelveTor.Properties.Settings.Default.AUXComPort2 = AuxComPort2ComboBox.Text;
		                WelveTor.Properties.Settings.Default.AUXBaudRate2 = AuxBaudRate2ComboBox.Text;
					}
					else {
					// On failure only this port's presence flag is cleared. The stored port name
					// and baud rate from an earlier success are kept.
					System.Windows.Forms.DialogResult bl = System.Windows.Forms.MessageBox.Show(StringTable.Get(199784));
					Port2Button.Text = StringTable.Get(164866);
					((MainForm2)(object)Owner).ShowSplashOnStart = false;
	                WelveTor.Properties.Settings.Default.AUXPresent2 = false;
		            }
				}
				else {
				System.Windows.Forms.DialogResult bq = System.Windows.Forms.MessageBox.Show(StringTable.Get(199409));
		        }
			}
			catch (System.Exception) {
			}
		}
	}

	/// <summary>
	/// Port 3 follows the same pattern as port 2, but it sets the owner's IsInitialized instead of
	/// ShowSplashOnStart.
	/// </summary>
	private void OnPort3ButtonClick(object sender, System.EventArgs e){
		if (Port3Button.Text == StringTable.Get(164881)) {
			if (System.Windows.Forms.MessageBox.Show(StringTable.Get(199476), StringTable.Get(164881), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
				WelveTor.Properties.Settings.Default.FirstRun = true;
				WelveTor.Properties.Settings.Default.AUXPresent = false;
	        WelveTor.Properties.Settings.Default.AUXPresent2 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent3 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent4 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent5 = false;
			WelveTor.Properties.Settings.Default.AUXPresent6 = false;
			string ag = DeviceCommands.SetEnabled(StringTable.Get(18625));
			DeviceCommands.QueryIdent();
			WelveTor.Properties.Settings.Default.Save();
			System.Environment.Exit(0);
			}
			else {
				Port3Button.Text = StringTable.Get(164881);
		}
		}
		else {
				// Unlike port 2, ports 3 to 6 have no try/catch; a bad baud-rate text counts as a
				// failed open.
				if (((MainForm2)(object)Owner).IsConnected) {
					int baud3;
					// The && short-circuits. For a baud text like "abc", TryParse returns false
					// and OpenPort3 is never called.
					if (int.TryParse(AuxBaudRate3ComboBox.Text, out baud3) && AuxPorts.OpenPort3(AuxComPort3ComboBox.Text, baud3) == StringTable.Get(5820)) {
						Port3Button.Text = StringTable.Get(164881);
		                ((MainForm2)(object)Owner).IsInitialized = true;
		                WelveTor.Properties.Settings.Default.AUXPresent3 = true;
		                WelveTor.Properties.Settings.Default.AUXComPort3 = AuxComPort3ComboBox.Text;
		                WelveTor.Properties.Settings.Default.AUXBaudRate3 = AuxBaudRate3ComboBox.Text;
					}
					else {
					System.Windows.Forms.DialogResult bk = System.Windows.Forms.MessageBox.Show(StringTable.Get(199932));
					Port3Button.Text = StringTable.Get(164866);
					((MainForm2)(object)Owner).IsInitialized = false;
					WelveTor.Properties.Settings.Default.AUXPresent3 = false;
		            }
				}
				else {
				System.Windows.Forms.DialogResult bn = System.Windows.Forms.MessageBox.Show(StringTable.Get(200080));
		        }
		}
	}

	/// <summary>
	/// Port 4 follows the same pattern, and its open and failed states set the owner's IsLogging.
	/// </summary>
	private void OnPort4ButtonClick(object sender, System.EventArgs e){
		if (Port4Button.Text == StringTable.Get(164881)) {
			if (System.Windows.Forms.MessageBox.Show(StringTable.Get(199476), StringTable.Get(164881), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
				WelveTor.Properties.Settings.Default.FirstRun = true;
		        WelveTor.Properties.Settings.Default.AUXPresent = false;
		        WelveTor.Properties.Settings.Default.AUXPresent2 = false;
		        WelveTor.Properties.Settings.Default.AUXPresent3 = false;
				WelveTor.Properties.Settings.Default.AUXPresent4 = false;
		        WelveTor.Properties.Settings.Default.AUXPresent5 = false;
		        WelveTor.Properties.Settings.Default.AUXPresent6 = false;
				string ag = DeviceCommands.SetEnabled(StringTable.Get(18625));
				DeviceCommands.QueryIdent();
				WelveTor.Properties.Settings.Default.Save();
				System.Environment.Exit(0);
			}
			else {
				Port4Button.Text = StringTable.Get(164881);
			}
		}
		else {
				if (((MainForm2)(object)Owner).IsConnected) {
					int baud4;
					if (int.TryParse(AuxBaudRate4ComboBox.Text, out baud4) && AuxPorts.OpenPort4(AuxComPort4ComboBox.Text, baud4) == StringTable.Get(5820)) {
						Port4Button.Text = StringTable.Get(164881);
		                ((MainForm2)(object)Owner).IsLogging = true;
		                WelveTor.Properties.Settings.Default.AUXPresent4 = true;
		                WelveTor.Properties.Settings.Default.AUXComPort4 = AuxComPort4ComboBox.Text;
		                WelveTor.Properties.Settings.Default.AUXBaudRate4 = AuxBaudRate4ComboBox.Text;
					}
					else {
					System.Windows.Forms.MessageBox.Show(StringTable.Get(200147));
					Port4Button.Text = StringTable.Get(164866);
					((MainForm2)(object)Owner).IsLogging = false;
					WelveTor.Properties.Settings.Default.AUXPresent4 = false;
		            }
				}
				else {
				System.Windows.Forms.DialogResult bn = System.Windows.Forms.MessageBox.Show(StringTable.Get(199409));
		        }
			}
	}

	/// <summary>
	/// Port 5 follows the same pattern, and its open and failed states set the owner's
	/// IsAudioRunning.
	/// </summary>
	private void OnPort5ButtonClick(object sender, System.EventArgs e){
		if (Port5Button.Text == StringTable.Get(164881)) {
			if (System.Windows.Forms.MessageBox.Show(StringTable.Get(199476), StringTable.Get(164881), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
				WelveTor.Properties.Settings.Default.FirstRun = true;
		        WelveTor.Properties.Settings.Default.AUXPresent = false;
		        WelveTor.Properties.Settings.Default.AUXPresent2 = false;
		        WelveTor.Properties.Settings.Default.AUXPresent3 = false;
		        WelveTor.Properties.Settings.Default.AUXPresent4 = false;
				WelveTor.Properties.Settings.Default.AUXPresent5 = false;
				WelveTor.Properties.Settings.Default.AUXPresent6 = false;
		    	string ag = DeviceCommands.SetEnabled(StringTable.Get(18625));
			    string au = DeviceCommands.QueryIdent();
				WelveTor.Properties.Settings.Default.Save();
				System.Environment.Exit(0);
			}
			else {
				Port5Button.Text = StringTable.Get(164881);
		}
		}
		else {
				if (((MainForm2)(object)Owner).IsConnected) {
					int baud5;
					if (int.TryParse(AuxBaudRate5ComboBox.Text, out baud5) && AuxPorts.OpenPort5(AuxComPort5ComboBox.Text, baud5) == StringTable.Get(5820)) {
						Port5Button.Text = StringTable.Get(164881);
		                ((MainForm2)(object)Owner).IsAudioRunning = true;
		                WelveTor.Properties.Settings.Default.AUXPresent5 = true;
		                WelveTor.Properties.Settings.Default.AUXComPort5 = AuxComPort5ComboBox.Text;
		                WelveTor.Properties.Settings.Default.AUXBaudRate5 = AuxBaudRate5ComboBox.Text;
					}
					else {
					System.Windows.Forms.DialogResult bk = System.Windows.Forms.MessageBox.Show(StringTable.Get(200295));
					Port5Button.Text = StringTable.Get(164866);
					((MainForm2)(object)Owner).IsAudioRunning = false;
	                WelveTor.Properties.Settings.Default.AUXPresent5 = false;
		            }
				}
				else {
				System.Windows.Forms.DialogResult bp = System.Windows.Forms.MessageBox.Show(StringTable.Get(199409));
		        }
		}
	}

	/// <summary>
	/// Port 6 follows the same pattern, and its open and failed states set the owner's IsReady.
	/// </summary>
	private void OnPort6ButtonClick(object sender, System.EventArgs e){
		if (Port6Button.Text == StringTable.Get(164881)) {
			if (System.Windows.Forms.MessageBox.Show(StringTable.Get(199476), StringTable.Get(164881), System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes) {
				WelveTor.Properties.Settings.Default.FirstRun = true;
			WelveTor.Properties.Settings.Default.AUXPresent = false;
	        WelveTor.Properties.Settings.Default.AUXPresent2 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent3 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent4 = false;
	        WelveTor.Properties.Settings.Default.AUXPresent5 = false;
			WelveTor.Properties.Settings.Default.AUXPresent6 = false;
			string ag = DeviceCommands.SetEnabled(StringTable.Get(18625));
			DeviceCommands.QueryIdent();
			WelveTor.Properties.Settings.Default.Save();
			System.Environment.Exit(0);
			}
			else {
			Port6Button.Text = StringTable.Get(164881);
		}
		}
		else {
				if (((MainForm2)(object)Owner).IsConnected) {
					int baud6;
					if (int.TryParse(AuxBaudRate6ComboBox.Text, out baud6) && AuxPorts.OpenPort6(AuxComPort6ComboBox.Text, baud6) == StringTable.Get(5820)) {
						Port6Button.Text = StringTable.Get(164881);
		                ((MainForm2)(object)Owner).IsReady = true;
		                WelveTor.Properties.Settings.Default.AUXPresent6 = true;
		                WelveTor.Properties.Settings.Default.AUXComPort6 = AuxComPort6ComboBox.Text;
		                WelveTor.Properties.Settings.Default.AUXBaudRate6 = AuxBaudRate6ComboBox.Text;
					}
					else {
					System.Windows.Forms.DialogResult bh = System.Windows.Forms.MessageBox.Show(StringTable.Get(200443));
					Port6Button.Text = StringTable.Get(164866);
					((MainForm2)(object)Owner).IsReady = false;
	                WelveTor.Properties.Settings.Default.AUXPresent6 = false;
		            }
				}
				else {
				System.Windows.Forms.DialogResult bn = System.Windows.Forms.MessageBox.Show(StringTable.Get(199409));
		        }
		}
	}

	/// <summary>
	/// Show is non-modal, so every click creates and opens a separate AboutDialog instance.
	/// </summary>
	private void ShowAboutDialog(object sender, System.EventArgs e){
		AboutDialog about = new AboutDialog();
		about.Show();
	}

	/// <summary>
	/// The OK handler closes the form only after it has written the HRD fields and saved settings.
	/// An exception anywhere in it is shown as a message, and the form stays open.
	/// </summary>
	private void OnOkButtonClick(object sender, System.EventArgs e){
		try {
			// The form refuses to close when the main port, connect and HRD buttons all show entry
			// 164866. In that case it shows entry 200591, and also speaks it when speech is
			// enabled.
			if (MainPortConnectButton.Text == StringTable.Get(164866) && ConnectButton.Text == StringTable.Get(164866) && HrdButton.Text == StringTable.Get(164866)) {
			    if(WelveTor.Properties.Settings.Default.SpeechEnable){
					SpeechService.StopSpeaking();
					SpeechService.Speak(StringTable.Get(200591));
				}
					System.Windows.Forms.MessageBox.Show(StringTable.Get(200591));
			}
			else {
				string ag = WelveTor.Properties.Settings.Default.ConnectionType;
				// A ConnectionType that matches entry 50192, 50294 or 46649 sets DialogResult to
				// OK before the save below.
				if (ag == StringTable.Get(50192)) {
					DialogResult = DialogResult.OK;
				}
				else {
					if (ag == StringTable.Get(50294)) {
						DialogResult = DialogResult.OK;
					}
					else {
						if (ag == StringTable.Get(46649)) {
							DialogResult = DialogResult.OK;
						}
						else {
							// For any other connection type, Yes returns early without saving and
							// leaves the form open. No sets Cancel and then still falls through to
							// the save and Close.
							switch (System.Windows.Forms.MessageBox.Show(StringTable.Get(200688), StringTable.Get(200878), System.Windows.Forms.MessageBoxButtons.YesNo)) {
								case DialogResult.Yes:
									return;
								case DialogResult.No:
									DialogResult = DialogResult.Cancel;
									break;
							}
						}
					}
				}
				// The boxed CheckState is converted through its underlying value. Unchecked (0)
				// becomes false, while Checked (1) and Indeterminate (2) both become true.
				WelveTor.Properties.Settings.Default.HRDVersion6 = System.Convert.ToBoolean((object)HrdVersion6CheckBox.CheckState);
				WelveTor.Properties.Settings.Default.HRD5RadioModel = HrdRadioModelTextBox.Text;
				SaveSettings();
				WelveTor.Properties.Settings.Default.Save();
				Close();
			}
		}
		catch (Exception ex) {
			// Only the exception's message is shown. Settings already written in memory before the
			// failure are not rolled back.
			System.Windows.Forms.MessageBox.Show(ex.Message);
		}
	}
}
}
