using System;
using System.Drawing;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using System.Speech.Synthesis;
using System.Data;
using System.Diagnostics;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
		/// <summary>
		/// IsMuted doubles as an "already open" guard, so only one keypad window is created. It is
		/// set before the form is shown so that a repeat click cannot open a second one. The label
		/// is set through a static field before Show, so the form can read it during its own load.
		/// </summary>
		private void OpenKeypadOnMouseDown(object sender, MouseEventArgs e) {
            if (!IsMuted)
            {
                IsMuted = true;
                System.Drawing.Point currentLocation = Location;
                Form historyForm = new KeypadForm(this);

                historyForm.StartPosition = FormStartPosition.Manual;
                historyForm.Location = new System.Drawing.Point(currentLocation.X + 50 , currentLocation.Y + 50);

                KeypadForm._keypadLabel =StringTable.Get(45923);//Manual Frequency Selection

                historyForm.Show(this);
            }
		}
		private void OpenAboutDialog(object sender, EventArgs e) {
			Form aboutForm = new AboutDialog();      // Create a new instance of the form
			aboutForm.ShowDialog();// Show form as a modal dialog box
		}
		
		private void OpenHelpLink(object sender, EventArgs e) {
			 Process p = Process.Start(StringTable.Get(50719)); //WelveTor_UserManual.pdf
		}
		
		private void OpenWebsite(object sender, EventArgs e) {
			Process.Start(StringTable.Get(50810)); //donate
		}
		
		/// <summary>
		/// The flag is set before Close so that closing handlers can tell a confirmed exit from
		/// other closes. If Close throws, Application.Exit still runs.
		/// </summary>
		private void ConfirmExit(object sender, EventArgs e) {
            DialogResult dialogResult = MessageBox.Show(StringTable.Get(50913), //"Do you really want to stop the program?"
                                                        StringTable.Get(51020),//"WelveTor"
                                                        MessageBoxButtons.YesNo);


            if (dialogResult == DialogResult.Yes)
            {
                autoShutDownEnabled = true;
                try
                {
                    Close();
                    Application.Exit();
                }
                catch (Exception)
                {
                    Application.Exit();
                }
            }
		}
		
		private void CloseClick(object sender, EventArgs e) {
			Close();
		}
		
		/// <summary>
		/// Connection setup runs first. Each aux auto-VFO setting is applied only for aux units
		/// that are present.
		/// </summary>
		private void OnFormLoad2(object sender, EventArgs e) {
            connection.Initialize();
            string strCompareTo =StringTable.Get(45939);

            if (WelveTor.Properties.Settings.Default.K3Scope == strCompareTo)
            {
                scopeMenuItem.Enabled = true;
            }

            if (auxPresent1)
            {
                AutoVfoControllerA.SetUseAutoRate(WelveTor.Properties.Settings.Default.Aux1AutoVFOA);
            }
            if (auxPresent2)
            {
                AutoVfoControllerB.SetUseAutoRate(WelveTor.Properties.Settings.Default.Aux2AutoVFOA);
            }
            if (auxPresent3)
            {
                AutoVfoControllerC.SetUseAutoRate(WelveTor.Properties.Settings.Default.Aux3AutoVFOA);
            }
            if (auxPresent4)
            {
                AutoVfoControllerD.SetUseAutoRate(WelveTor.Properties.Settings.Default.Aux4AutoVFOA);
            }
		}
		
		private void PasteKilohertz(object sender, EventArgs e) {
			try
            {
                //Get text from clipboard
                double convertedMHztoHz;
                string setFrequencyHz;
                string x = Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
                if (x != "")
                {
                  if(x.Contains(StringTable.Get(18387))){ //,
                      x =x.Replace(StringTable.Get(18387), StringTable.Get(18390)); //.
                  }
                  convertedMHztoHz = System.Convert.ToDouble(x, System.Globalization.CultureInfo.InvariantCulture)*1000;
                  setFrequencyHz = System.Convert.ToString(convertedMHztoHz);
                  string radioReady = DeviceCommands.WriteCounterValue(setFrequencyHz);
                }
            }
            catch { }
		}
		
		/// <summary>
		/// Same as PasteKilohertz, but the text is read as MHz and scaled by 1,000,000, so "14.074"
		/// becomes 14074000 Hz. This path has no split-offset handling; the value goes to the radio
		/// unchanged.
		/// </summary>
		private void PasteMegahertz(object sender, EventArgs e) {
			try
            {
                //Get text from clipboard
                double convertedMHztoHz;
                string setFrequencyHz;
                string x = Clipboard.GetText(System.Windows.Forms.TextDataFormat.Text);
                if(x != "")
                {
                    if(x.Contains(StringTable.Get(18387))){ //,
                        x =x.Replace(StringTable.Get(18387), StringTable.Get(18390)); //.
                    }
                    convertedMHztoHz = System.Convert.ToDouble(x, System.Globalization.CultureInfo.InvariantCulture)*1000000;
                    setFrequencyHz = System.Convert.ToString(convertedMHztoHz);
                  string radioReady = DeviceCommands.WriteCounterValue(setFrequencyHz);
                }
            }
            catch { }
		}
		
		/// <summary>
		/// The menu check mark is the only record of whether the window is open. If the user closes
		/// the window directly, the mark stays set, and the next click calls Close on the form that
		/// was already closed.
		/// </summary>
		private void ToggleImportWindow(object sender, EventArgs e) {
			if (!freqMenuItem.Checked)  // Check to see the toggle state
            {
                Form ScopeForm = new ImportForm(this); // Create a new instance of the form
                freqForm = ScopeForm;
                ScopeForm.Show(); // Show form
                freqMenuItem.Checked = true; // Set the toggle state to true
            }
            else
            {
                freqForm.Close(); // Close the Scope form
                freqMenuItem.Checked = false; // Set the toggle state to false
            }
		}
		
		private void ToggleKeyerMemoryWindow(object sender, EventArgs e) {
			if (!controlResetItem.Checked)  // Check to see the toggle state
            {
                Form WF1Form = new KeyerMemoryForm(this); // Create a new instance of the form
                keyerMemoryForm = WF1Form;
                WF1Form.Show(); // Show form
                controlResetItem.Checked = true; // Set the toggle state to true
            }
            else
            {
                keyerMemoryForm.Close(); // Close the WF1 form
                controlResetItem.Checked = false; // Set the toggle state to false
            }
		}
		
		private void ToggleMacroWindow(object sender, EventArgs e) {
            if (!ScopeMenuEntry.Checked)  // Check to see the toggle state
            {
                MacroForm WF2Form = new MacroForm(this); // Create a new instance of the form
                macroForm = WF2Form;
                macroForm.Show(); // Show form
                ScopeMenuEntry.Checked = true; // Set the toggle state to true
            }
            else
            {
                macroForm.Close(); // Close the WF2 form
                ScopeMenuEntry.Checked = false; // Set the toggle state to false
            }
		}
		
		private void TogglePageCacheWindow(object sender, EventArgs e) {
            if (!channelResetItem.Checked)  // Check to see the toggle state
            {
                Form WF3Form = new PageCacheForm(this); // Create a new instance of the form
                shortwaveDbForm = WF3Form;
                WF3Form.Show(); // Show form
                channelResetItem.Checked = true; // Set the toggle state to true
            }
            else
            {
                shortwaveDbForm.Close(); // Close the WF3 form
                channelResetItem.Checked = false; // Set the toggle state to false
            }
		}
		
		private void SendBackgroundToBack(object sender, EventArgs e) {
			backgroundPanel.SendToBack();
		}

        public void Close2()
        {
            // Pending speech is cancelled only when speech is enabled in settings.
            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
            speechSynthesizer.SpeakAsyncCancelAll();
            }

        }

        public string GetFilter()
        {
	        return filter;
        }
        public string GetDataMode()
        {
	        return dataModeMode;
        }
        public string GetAgc()
        {
	        return agc;
        }
        public string GetPreamp()
        {
	        return preAmpStatus;
        }
        public string GetAttenuator()
        {
	        return attenuator;
        }
        public string GetRegion()
        {
	        return autoNotchStatus;
        }
        public string GetTag()
        {
	        return manualNotchStatus;
        }
        public string GetNote()
        {
	        return manualNotchWidth;
        }

        /// <summary>
        /// CW is skipped entirely, so no filter write is sent for it. A VFO with no filter yet
        /// recorded is defaulted before the write, so WriteModeFilter never receives null. Any VFO
        /// other than A is treated as B.
        /// </summary>
        public void SetModeFilter(string modeName)
        {
	        if (modeName != StringTable.Get(8375)) //CW
	        {
		        if (activeVFO == StringTable.Get(21223)) //A
		        {
			        if (vfoA_USB_Filter == null)
			        {
				        vfoA_USB_Filter = StringTable.Get(37679); //0
			        }

			        string radioReady = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeName, StringTable.Get(21362), vfoA_USB_Filter); //VFOA
		        }
		        else
		        {
			        if (vfoB_USB_Filter == null)
			        {
				        vfoB_USB_Filter =StringTable.Get(37679);
			        }

			        string radioReady = DeviceCommands.WriteModeFilter(StringTable.Get(21226), modeName, StringTable.Get(21362), vfoB_USB_Filter);
		        }
	        }
        }
        

        /// <summary>
        /// FT8 selects the alternate filter argument. Both branches always target VFO A, regardless
        /// of which VFO is active.
        /// </summary>
        public void SetDataMode(string modeName, string dataMode)
        {
            if (dataMode == StringTable.Get(18632))//FT8
	                {
                        string statusReturned = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeName, StringTable.Get(21367), vfoA_USB_Filter);//VFOA //2
                    }
                    else
                    {
                        string radioReady = DeviceCommands.WriteModeFilter(StringTable.Get(21223), modeName, StringTable.Get(21362), vfoA_USB_Filter);//VFOA
                    }
        }

        /// <summary>
        /// The XIT branch only clicks the split button when isAltMode is false. Unmatched band
        /// strings do nothing.
        /// </summary>
        public void SetBand(string band)
        {
	        if (band == StringTable.Get(9147))//RIT
                    {
                        band2mButton.PerformClick();
                    }
                    else if (band == StringTable.Get(51037))
                    {
                        band70cmButton.PerformClick();
                    }
                    else if (band == StringTable.Get(44264))
                    {
                        band23cmButton.PerformClick();
                    }
                    else if (band == StringTable.Get(51046)) //XIT
                    {
                        if (!isAltMode)
                        {
                            splitButton.PerformClick();
                        }
                    }
        }

        public bool IsReady()
        {
	        return icomSpectrumMenuItem.Checked;
        }

        public bool IsVfoBSpectrumOpen()
        {
	        return controlMenuItem.Checked;
        }

        public void Disconnect()
        {
	        ToggleWindowItem.Checked = false;
        }

        /// <summary>
        /// In split mode the display uses the offset-adjusted text, except in SAT mode, where both
        /// VFOs are tuned independently and the raw VFO A value is returned.
        /// </summary>
        public string GetFrequency()
        {
            if (splitEnabled == false)
            {
                return frequencyVFO_A;
            }
            else if (currentMode != StringTable.Get(20791)) //SAT
            {
                return vfoAFrequencyText;
            }
            else
            {
                return frequencyVFO_A;
            }
        }

        public string GetDisplayFrequency()
        {
            if (splitEnabled == false)
            {
                return frequencyVFO_A;
            }
            else
            {
                return vfoAFrequencyText;
            }
        }

        /// <summary>
        /// Same rule as GetFrequency, applied to VFO B.
        /// </summary>
        public string GetAlternateFrequency()
        {
            if (splitEnabled == false)
            {
                return frequencyVFO_B;
            }
            else if (currentMode != StringTable.Get(20791))
            {
                return vfoBFrequencyText;
            }
            else
            {
                return frequencyVFO_B;
            }
        }

        public string GetAlternateDisplayFrequency()
        {
            if (splitEnabled == false)
            {
                return frequencyVFO_B;
            }
            else
            {
                return vfoBFrequencyText;
            }
        }

        /// <summary>
        /// With split off, the frequency string goes to the radio as given. With split on, it is
        /// parsed, and if it lies within GetLowerEdge()..GetUpperEdge() inclusive, splitOffset is
        /// subtracted before sending. For example, 14074000 with an offset of 1000 sends 13999000
        /// when 14074000 is in range. A split value outside the range sends nothing, and an
        /// unparsable string throws to the caller because there is no catch here.
        /// </summary>
        public void SetDisplayFrequency(string frequency)
        {
            if (splitEnabled == false)
            {
                string radioReady = DeviceCommands.WriteCounterValue(frequency);
            }
            else
            {
                // Convert the value to Double
                double vfoAFrequencyvalue = System.Convert.ToDouble(frequency);

                double lowerEdge = GetLowerEdge();
                double upperEdge = GetUpperEdge();

                if (vfoAFrequencyvalue >= lowerEdge && vfoAFrequencyvalue <= upperEdge)
                {
                    // Subtract the Offset value to calculate the VFO B Frequency
                    vfoAFrequencyvalue = vfoAFrequencyvalue - splitOffset;

                    string radioReady = DeviceCommands.WriteCounterValue(System.Convert.ToString(vfoAFrequencyvalue));
                }
            }
        }

        /// <summary>
        /// Mirrors SetDisplayFrequency, but writes through WriteVfoBFrequency instead of WriteCounterValue. The
        /// same inclusive range check applies, and an out-of-range split value is dropped silently.
        /// </summary>
        public void SetAlternateDisplayFrequency(string frequency)
        {

            if (splitEnabled == false)
            {

                DeviceCommands.WriteVfoBFrequency(frequency);
            }
            else
            {
                // Convert the value to Double
                double vfoAFrequencyvalue = System.Convert.ToDouble(frequency);

                double lowerEdge = GetLowerEdge();
                double upperEdge = GetUpperEdge();

                if (vfoAFrequencyvalue >= lowerEdge && vfoAFrequencyvalue <= upperEdge)
                {
                    // Subtract the Offset value to calculate the VFO B Frequency
                    vfoAFrequencyvalue = vfoAFrequencyvalue - splitOffset;

                    string radioReady = DeviceCommands.WriteVfoBFrequency(System.Convert.ToString(vfoAFrequencyvalue));
                }
            }




        }

        public string GetFilterWidth()
        {
	        return dspBandwidth;
        }

        public string GetSubFilterWidth()
        {
            if (currentMode != StringTable.Get(42260)) //SCAN_FOR_WINDOWS
            {
                return dspSubBandwidth;
            }
            else
            {
	            return dspBandwidth;
            }
        }

        public string GetIfShift()
        {
	        return dspShift;
        }

        public string GetSubIfShift()
        {
	        if (currentMode != StringTable.Get(42260)) //SCAN_FOR_WINDOWS
	        {
	            return dspSubShift;
	        }
	        else
	        {
	            return dspShift;
	        }
        }

        public int GetCwSpeed()
        {
	        return cwSpeed;
        }

        /// <summary>
        /// Turns the stored pitch step into Hz as step*5+300. A step of 20 gives 400 Hz and a step
        /// of 60 gives 600 Hz. cwPitch must parse as a number or this throws.
        /// </summary>
        public string GetCwSideTone()
        {
            double cwToneToHz = System.Convert.ToDouble(cwPitch) * 5 + 300;
            return System.Convert.ToString(cwToneToHz);
        }

        public string GetActiveBand()
        {
	        return bnBand;
        }

        public string GetSubBand()
        {
	        return bnSubBand;
        }

        public string GetMode() // returns the mode of VFO A
        {
	        return modeVFO_A;
        }

        public string GetSubMode()
        {
	        if (currentMode != StringTable.Get(42260)) //SCAN_FOR_WINDOWS
	        {
	            return subMode;
	        }
	        else
	        {
	            return modeVFO_A;
	        }
        }

        public string GetSplitStatus()
        {
	        return splitStatus;
        }

        public string GetSuffix()
        {
	        return currentMode2;
        }

        public bool IsInitialized()
        {
	        if (isReady)
        {
            return true;
        }

        return false;
        }
        
        /// <summary>
        /// Finds the first row matching the filter built around the frequency and returns column 0
        /// and column 5 joined by the separator. No match throws an IndexOutOfRangeException on
        /// drs[0]. That exception, along with a bad filter expression, is caught and turned into an
        /// empty string.
        /// </summary>
        public string Lookup(string frequency)
        {
	        string ft8Text;
                    string xText = StringTable.Get(51053) + frequency + StringTable.Get(21220);

                    try
                    {
                        DataRow[] drs = frequencyTable.Select(xText);
                        ft8Text = System.Convert.ToString(drs[0][0]) + StringTable.Get(37948) + System.Convert.ToString(drs[0][5]); //" : "

                    }
                    catch
                    {

                        return "";
                    }

                    return ft8Text;
        }

        /// <summary>
        /// Row deletion must happen on the UI thread because the table may be bound to controls, so
        /// a call from another thread is marshalled synchronously with Invoke. An index out of
        /// range is ignored.
        /// </summary>
        public void RemoveRow(int index)
        {
	        if (InvokeRequired)
                    {
                        this.Invoke(new Action<int>(RemoveRow), new object[] { index });
                        return;
                    }
                    else
                    {
                        try
                        {
                            frequencyTable.Rows[index].Delete();

                        }
                        catch (Exception)
                        {
                           
                        }
                    
                    }
        }

        /// <summary>
        /// In SAT mode the transmit frequency goes through WriteBasicVfoFrequency rather than the normal
        /// counter write.
        /// </summary>
        public void SetFrequency(double frequency)
        {
	        string value = System.Convert.ToString(frequency);
                            if (currentMode != StringTable.Get(20791)) //SAT
	                        {
	                            string radioReady = DeviceCommands.WriteCounterValue(value);
	                        }
	                        else
	                        {
	                            string radioReady = DeviceCommands.WriteBasicVfoFrequency(value);
	                        }
        }

        public void SetSubFrequency(double frequency)
        {
	        string value = System.Convert.ToString(frequency);
                            //Update Receive Frequency Value
                            string radioReady = DeviceCommands.WriteVfoBFrequency(value);
        }

        public string GetSplit()
        {
	        return splitStatus;
        }
        
        /// <summary>
        /// Appends a copy of the row's values rather than the row itself, since a DataRow already
        /// owned by another table cannot be added. The table is capped by deleting row 0 when the
        /// count reaches exactly 200. Delete only marks a row as deleted, so Rows.Count does not
        /// drop unless changes are accepted. After that the count can pass 200 and the cap stops
        /// firing.
        /// </summary>
        public void AddRow(DataRow row)
        {
	        frequencyTable.Rows.Add(row.ItemArray);
                    // Check if there are 200 rows in the table
                    int rowCount = frequencyTable.Rows.Count;

                    // If there are 200 rows, delete the first row
                    if (rowCount == 200)
                    {
                        frequencyTable.Rows[0].Delete();
                    }
        }

        public string GetRadioMode()
        {
	        return Mode;
        }

        public void SetIdentifier(string modeName)
        {
        }

        public string GetTransceiverStatus()
        {
	        return transceiverStatus;
        }

        public void Apply()
        {
	        isDisconnecting = true;
        }

        public void Commit()
        {
	        isDisconnecting = false;
        }

        /// <summary>
        /// The frequency arrives in kHz and is scaled by 1000 to Hz before any range test, so 14074
        /// becomes 14074000. In split mode only values within lowFrequencyHz..highFrequencyHz are
        /// sent, after subtracting splitOffset. The state event is raised only when a value was
        /// actually sent. Parse errors and any exceptions from the send or the handlers are all
        /// swallowed.
        /// </summary>
        public void TuneVfoAToSpot(string frequency, string key, string value)
        {
	        try
            {
                //Convert from kHz to Hz
                double newRxValue = System.Convert.ToDouble(frequency) * 1000;
                frequency = System.Convert.ToString(newRxValue);
                if (splitEnabled)
                {
                    // Is wheel value in the valid range?
                    if (newRxValue >= lowFrequencyHz && newRxValue <= highFrequencyHz)
                    {
                        // Remove the Offset
                        newRxValue = newRxValue - splitOffset;
                        // Convert back to a string
                        frequency = System.Convert.ToString(newRxValue);
                        // Prepare and send FCD Packet and ready the radio
                        string radioReady = DeviceCommands.WriteCounterValue(frequency);

                        if (state != null)
                        {
	                        state.Invoke(this, new KeyValueEventArgs(key, value));
                        }
                    }
                }
                else
                {
                    // Prepare and send FCD Packet and ready the radio
                    string radioReady = DeviceCommands.WriteCounterValue(frequency);

                    if (state != null)
                    {
                        state.Invoke(this, new KeyValueEventArgs(key, value));
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Unlike TuneVfoAToSpot, the split path here has no range check, so the offset is always
        /// subtracted and the result sent. For example, 7074 kHz with an offset of 1000 sends
        /// 7073000 Hz.
        /// </summary>
        public void TuneVfoBToSpot(string frequency, string key, string value)
        {
                    try
                    {
                        //Convert from kHz to Hz
                        double newRxValue = System.Convert.ToDouble(frequency) * 1000;
                        frequency = System.Convert.ToString(newRxValue);

                        if (splitEnabled)
                        {
                            // Remove the Offset
                            newRxValue = newRxValue - splitOffset;
                            // Convert back to a string
                            frequency = System.Convert.ToString(newRxValue);
                            // Prepare and send FCD Packet and ready the radio
                            string radioReady = DeviceCommands.WriteVfoBFrequency(frequency);

                            if (state != null)
                            {
	                            state.Invoke(this, new KeyValueEventArgs(key, value));
                            }
                        }
                        else
                        {
                            // Prepare and send FCD Packet and ready the radio
                            string radioReady = DeviceCommands.WriteVfoBFrequency(frequency);

                            if (state != null)
                            {
	                            state.Invoke(this, new KeyValueEventArgs(key, value));
                            }
                        }
                    }
                    catch
                    {
                    }
        }

        public void Connect()
        {
	        // Clears every received-message row, whether or not it is marked deleted.
	        frequencyTable.Rows.Clear();
        }

        public string GetPlaceholderValue1()
        {
	        return StringTable.Get(5820); //-
        }

        public string GetPlaceholderValue2()
        {
	        return StringTable.Get(5820); //-
        }

        public string GetPlaceholderValue3()
        {
	        return StringTable.Get(5820); //-
        }

        public string GetPlaceholderValue4()
        {
            return StringTable.Get(5820); //-
        }

        public string GetPlaceholderValue5()
        {
	        return StringTable.Get(5820); //-
        }

        public string GetPlaceholderValue6()
        {
	        return StringTable.Get(5820); //-
        }

        /// <summary>
        /// Levels 1 and 2 clear their own menu items, and any other value clears the scope item.
        /// The increment of level has no effect, because level is a local parameter that is not
        /// used afterwards.
        /// </summary>
        public void SetLevel(int level)
        {
	        if (level == 1)
                    {
                        icomSpectrumMenuItem.Checked = false;

                    }
                    else if (level == 2)
                    {
                        controlMenuItem.Checked = false;
                    }
                    else
                    {
                        level = level + 1;
                        scopeMenuItem.Checked = false;
                    }
        }

        public void UncheckSpotMenu()
        {
	        clMenuItem.Checked = false;
        }

        public void Stop()
        {
	        audioFftMenuItem.Checked = false;
        }

        public void Reset()
        {
	        audioScopeMenuItem.Checked = false;
        }

        public void UncheckMemoryMenu(bool enabled)
        {
	        freqMenuItem.Checked = false;
        }
    }
}
