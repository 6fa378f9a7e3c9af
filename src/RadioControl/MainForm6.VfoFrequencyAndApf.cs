/*
 * Keeps the form's controls in step with frequency and APF values that arrive as strings. Each
 * method first hops onto the UI thread through Invoke before it touches any control.
 * UpdateVfoFrequency parses a whole-number frequency and highlights a band button when activeVFO
 * is "Main". In alternate FM mode it also fills the info labels, and with split on it adds
 * offsetHz. It then stores the raw digits in vfoBFrequencyText and shows them dot-grouped in
 * frequencyTextBox. The other methods each copy their value into a control and a matching field,
 * such as itFrequency, apfPosition, apfLevel, apfType or apfStatus.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        // Compute the required VFO options
        // Dual VFO Control
        // Broadcast threadsafe VFO A and VFO B changes
        public void UpdateVfoFrequency(string text)
        {
            // Off the UI thread, Invoke runs this same method synchronously on the UI thread with
            // the same text, and the caller blocks until it returns; only the else branch ever
            // touches controls.
            if (this.InvokeRequired)
            	this.Invoke(new Action<string>(UpdateVfoFrequency), new object[] { text });
            else
            {
                // Compute band
                var cursor = frequencyTextBox.SelectionStart;
                // Band highlighting happens only for the "Main" VFO; otherwise the band buttons
                // and bnSubBand keep whatever they last showed.
                if (activeVFO == "Main")
                {
                    // Runs before the chain below, which then gives at most one band button
                    // activeColor and the Standard flat style.
                    ResetButtonStyles2();
                    double convertFormat = Convert.ToDouble(text);
                    // The first matching range wins. For example, 7074000 fails every earlier test
                    // and lands in 7.0e6–9.999999e6, so 40 m is chosen. Values above 1.3e9 match
                    // nothing, so no button is lit and bnSubBand keeps its previous value.
                    if (convertFormat < 3.5e+6)
                    {
                        btnBand160m.ForeColor = activeColor;
                        btnBand160m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "160 m";
                    }
                    else if (convertFormat >= 3.5e+6 && convertFormat < 5.26e+6)
                    {
                        btnBand80m.ForeColor = activeColor;
                        btnBand80m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "80 m";
                    }
		            else if (convertFormat >= 5.260e+6 && convertFormat < 7.0e+6)
                    {
		                btnBand60m.ForeColor = activeColor;
                        btnBand60m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "60 m";
		            }
                    else if (convertFormat >= 7.0e+6 && convertFormat < 9.999999e+6)
                    {
                        btnBand40m.ForeColor = activeColor;
                        btnBand40m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "40 m";
                    }
                    else if (convertFormat >= 10.0e+6 && convertFormat < 14.0e+6)
                    {
                        btnBand30m.ForeColor = activeColor;
                        btnBand30m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "30 m";
                    }
                    else if (convertFormat >= 14.0e+6 && convertFormat < 18.068e+6)
                    {
                        btnBand20m.ForeColor = activeColor;
                        btnBand20m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "20 m";
                    }
                    else if (convertFormat >= 18.068e+6 && convertFormat < 21.0e+6)
                    {
                        btnBand17m.ForeColor = activeColor;
                        btnBand17m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "17 m";
                    }
                    else if (convertFormat >= 21.0e+6 && convertFormat < 24.89e+6)
                    {
                        btnBand15m.ForeColor = activeColor;
                        btnBand15m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "15 m";
                    }
                    else if (convertFormat >= 24.89e+6 && convertFormat < 28.0e+6)
                    {
                        btnBand12m.ForeColor = activeColor;
                        btnBand12m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "12 m";
                    }
                    else if (convertFormat >= 28.0e+6 && convertFormat < 50.0e+6)
                    {
                        btnBand10m.ForeColor = activeColor;
                        btnBand10m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "10 m";
                    }
                    else if (convertFormat >= 50.0e+6 && convertFormat < 70.0e+6)
                    {
                        btnBand6m.ForeColor = activeColor;
                        btnBand6m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "6 m";
                    }
                    else if (convertFormat >= 70.0e+6 && convertFormat <= 144.0e+6)
                    {
                        btnBand2m.ForeColor = activeColor;
                        btnBand2m.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "2m";
                    }
                    else if (convertFormat >= 144.0e+6 && convertFormat <= 420.0e+6)
                    {
                        // Exactly 144.0e6 never reaches here, since the preceding branch's <=
                        // takes it first; exactly 420.0e6 does land here rather than in the next
                        // branch.
                        btnBand70cm.ForeColor = activeColor;
                        btnBand70cm.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "UHF";
                    }
                    else if (convertFormat >= 420.0e+6 && convertFormat < 1.24e+9)
                    {
                        btnBand33cm.ForeColor = activeColor;
                        btnBand33cm.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "FM";
                    }
                    else if (convertFormat >= 1.24e+9 && convertFormat <= 1.3e+9)
                    {
                        btnBand23cm.ForeColor = activeColor;
                        btnBand23cm.FlatStyle = FlatStyle.Standard;
                        bnSubBand = "L-Band";
                    }
                    
                }
                
                // Display and compute band offset (MHz)
                if (alternateMode && currentMode == "FM")
                {
                    // This block runs whatever activeVFO is, but only in alternate FM mode; for a
                    // frequency outside its three ranges, every info label keeps its previous
                    // text.
                    double convertFormat = Convert.ToDouble(text);
                    if (convertFormat >= 144.0e+6 && convertFormat <= 420.0e+6)
                    {
					    // Labels 1–4 and 5–8 receive the same four texts, so both groups always
					    // show an identical value, dash, step and plus sign.
					    infoLabel1.Text = "51";
					    infoLabel2.Text = "–";
					    infoLabel3.Text = "200 kHz";
					    infoLabel4.Text = "+";
					    infoLabel5.Text = "51";
					    infoLabel6.Text = "–";
					    infoLabel7.Text = "200 kHz";
					    infoLabel8.Text = "+";
			        }
			        // UHF
                    else if (convertFormat >= 420.0e+6 && convertFormat < 1.24e+9)
                    {
					    infoLabel1.Text = "450";
					    infoLabel2.Text = "–";
					    infoLabel3.Text = "455 kHz";
					    infoLabel4.Text = "+";
					    infoLabel5.Text = "450";
					    infoLabel6.Text = "–";
					    infoLabel7.Text = "455 kHz";
					    infoLabel8.Text = "+";
				    }
			        // L-Band
                    else if (convertFormat >= 1.24e+9 && convertFormat <= 1.3e+9)
                    {
                        infoLabel1.Text = "1.2";
					    infoLabel2.Text = "–";
					    infoLabel3.Text = "12 Hz";
					    infoLabel4.Text = "+";
					    infoLabel5.Text = "1.2";
					    infoLabel6.Text = "–";
					    infoLabel7.Text = "12 Hz";
					    infoLabel8.Text = "+";    
			        }
                }
                
                // Split control
                bool condition;
                // The offset is applied only when offsetEnabled is set, splitStatus is exactly
                // "ON" and alternateMode is off.
                if (offsetEnabled && splitStatus == "ON")
                    condition = !alternateMode;
                else
                    condition = false;
                
                if (condition)
                {
			        // For example, "14074000" with offsetHz 5000 becomes 14079000, which is turned
			        // back into the text "14079000" before formatting.
			        double convertFormat = Convert.ToDouble(text) + offsetHz;
			        text = Convert.ToString(convertFormat);
                }
                
                // This stores the offset-adjusted digits before any dots are added, and it is set
                // on every call regardless of activeVFO.
                vfoBFrequencyText = text;
                
                // Format the text to MHz xxx.xxx.xxx
                switch(text.Length) {
                    case 5:    
                        text = "0" + text.Substring(0, 2) + "." + text.Substring(2, 3);
                        break;
                    case 6:    
                        text = "0" + text.Substring(0, 3) + "." + text.Substring(3, 3);
                        break;
                    case 7:    
                        text = text.Substring(0, 1) + "." + text.Substring(1, 3) + "." + text.Substring(4, 3);
                        break;
                    case 8:    
                        text = text.Substring(0, 2) + "." + text.Substring(2, 3) + "." + text.Substring(5, 3);
                        break;
                    case 9:    
                        text = text.Substring(0, 3) + "." + text.Substring(3, 3) + "." + text.Substring(6, 3);
                        break;
                    case 10:    
                        text = text.Substring(0, 1) + "." + text.Substring(1, 3) + "." + text.Substring(4, 3) + "." + text.Substring(7, 3);
                        break;
                    case 11:    
                        text = text.Substring(0, 2) + "." + text.Substring(2, 3) + "." + text.Substring(5, 3) + "." + text.Substring(8, 3);
                        break;
                    case 12:    
                        text = text.Substring(0, 3) + "." + text.Substring(3, 3) + "." + text.Substring(6, 3) + "." + text.Substring(9, 3);
                        break;
                }
                frequencyTextBox.Text = text;
                if (frequencyTextBox.Focused)
                {
                    // The old caret index is restored and one character is selected, so
                    // digit-by-digit editing resumes at the same position after the refresh.
                    frequencyTextBox.SelectionStart = cursor;
                    frequencyTextBox.SelectionLength = 1;
                }
            }
        }
        
        // Broadcast threadsafe IT frequency changes
        private void UpdateItFrequency(string text)
        {
      	    if (this.InvokeRequired)
      	    {
        	    // The Invoke result is discarded; the return keeps the calling thread from running
        	    // the control updates a second time.
        	    object local = this.Invoke(new Action<string>(UpdateItFrequency), new object[] { text });
        	    return;
      	    }
            // The text needs at least five characters, otherwise Substring throws; "14250" is
            // shown and stored as "14.250", and characters after the fifth are left out of both.
            SearchBox.Text = text.Substring(0, 2) + "." + text.Substring(2, 3);
            itFrequency = text.Substring(0, 2) + "." + text.Substring(2, 3);
            // The whole text is parsed for the slider only after SearchBox and itFrequency have
            // already changed, so a parse failure here leaves those two updated.
            VolumeSlider.Value = Convert.ToInt32(text);
            // caretPosition is a field maintained elsewhere, not captured in this method.
            SearchBox.SelectionStart = caretPosition;
            SearchBox.SelectionLength = 1;
        }
        
        // Broadcast threadsafe Split button toggles
        private void UpdateSplitButton(string text)
        {
      	    // Only an exact, case-sensitive "ON" gives the active style; any other text, including
      	    // empty, sets the inactive Popup style.
      	    if (this.InvokeRequired)
                this.Invoke(new Action<string>(UpdateSplitButton), new object[] { text });
            else if (text == "ON")
            {
                buttonSplit.ForeColor = activeColor;
                buttonSplit.FlatStyle = FlatStyle.Standard;
            }
            else
            {
                buttonSplit.ForeColor = inactiveColor;
                buttonSplit.FlatStyle = FlatStyle.Popup;
            }
        }
        
        // Broadcast threadsafe APF position changes
        private void UpdateApfPosition(string text)
        {
      	    // In RTTY or CW mode the incoming position is dropped, and neither primarySlider nor
      	    // apfPosition changes.
      	    if (this.InvokeRequired)
                this.Invoke(new Action<string>(UpdateApfPosition), new object[] { text });
            else if (currentMode != "RTTY" && currentMode != "CW")
            {
            	// The slider is set before the field, so if assigning Value throws, apfPosition
            	// keeps its old value.
            	primarySlider.Value = Convert.ToInt32(text);
            	apfPosition = Convert.ToInt32(text);
            }
        }
        
        // Broadcast threadsafe APF level changes
        private void UpdateApfLevel(string text)
        {
      	    if (this.InvokeRequired)
                this.Invoke(new Action<string>(UpdateApfLevel), new object[] { text });
            else
            {
            	// Unlike the position, the level is applied in every mode, with the slider again
            	// updated before apfLevel.
            	secondarySlider.Value = Convert.ToInt32(text);
            	apfLevel = Convert.ToInt32(text);
            }
        }
        
        // Broadcast threadsafe APF type label and checkbox changes
        private void UpdateApfType(string text)
        {
      	    if (this.InvokeRequired)
      	    {
        	    object local = this.Invoke(new Action<string>(UpdateApfType), new object[] { text });
        	    return;
      	    }
            // Wide
            if (text == "Wide")
            {
            	checkApfTypeA.Checked = true;
            	checkApfTypeB.Checked = false;
            	apfType = "Wide";
            }
            // Narrow
            else 
            {
            	checkApfTypeA.Checked = false;
            	checkApfTypeB.Checked = true;
            	apfType = "Narrow";
            }
        }
        
        // Broadcast threadsafe APF status changes
        private void UpdateApfStatus(string text)
        {
      	    if (this.InvokeRequired)
      	    {
        	    object local = this.Invoke(new Action<string>(UpdateApfStatus), new object[] { text });
        	    return;
      	    }
            // labelStatus is reset to "OFF" on every call, and the APF controls are enabled and
            // shown before the status text is examined. primarySlider is only enabled outside RTTY
            // and CW, so in those modes it keeps its current Enabled state.
            labelStatus.Text = "OFF";
            if (currentMode != "RTTY" && currentMode != "CW")
            {
            	primarySlider.Enabled = true;
            }
            secondarySlider.Enabled = true;
            checkApfTypeA.Enabled = true;
            checkApfTypeB.Enabled = true;
            checkApfTypeA.Visible = true;
            checkApfTypeB.Visible = true;
            // Off
            if (text == "OFF")
            {
                // Only these four exact texts change checkApfOn and apfStatus; any other value
                // leaves both as they were, though the enabling above has already happened.
                checkApfOn.Checked = false;
                checkApfOn.Text = "OFF";
                apfStatus = "OFF";
            }
            // On
            else if (text == "ON")
            {
            	checkApfOn.Checked = true;
                checkApfOn.Text = "ON";
                apfStatus = "ON";
            }
            // Auto
            else if (text == "AUTO")
            {
            	checkApfOn.Checked = true;
                checkApfOn.Text = "AUTO";
                apfStatus = "AUTO";
            }
            // Man
            else if (text == "MANUAL")
            {
            	checkApfOn.Checked = true;
                checkApfOn.Text = "MANUAL";
                apfStatus = "MANUAL";
            }
        }
    }
}
