/*
 * Takes a new frequency string, sends the change to the radio, and refreshes the form's frequency
 * display. When agcEnabled is set, the work moves to the UI thread. If filterLocked is set and the
 * value changed, the step is written through DeviceCommands and vfoBFrequency is moved by the same
 * step. For VFO A, the method then highlights the band button, sets bnBand and the eight info
 * labels for the current mode, and shows the value with dot separators in DisplayBox. statusText
 * holds the previous frequency, so each call measures its step against the call before.
 */
using System;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;
using System.Resources;
using System.Windows.Forms.VisualStyles;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        /// <summary>
        /// Expects newFrequency as a whole number of hertz in digits, such as "14074000". Nothing
        /// except the refocus step at the end runs unless agcEnabled is set.
        /// </summary>
        public void UpdateFrequency(string newFrequency)
        {

            // When agcEnabled is false, the display, the device and statusText are all left
            // untouched. This means the next enabled call measures its step from an older
            // statusText.
            if (agcEnabled)
            {
                // Controls may only be changed on the thread that created them, so a call from
                // another thread re-enters through Invoke.
                if (InvokeRequired == true)
                {
                    // Invoke blocks until the UI-thread call has finished. That call also handles
                    // isFlagThirteen, which is why this path returns at once.
                    Invoke(new Action<string>(UpdateFrequency), new object[] { newFrequency });
                    return;
                }

                // Captured before DisplayBox.Text is replaced, because setting the text can move
                // the caret.
                int currentPosition;

                //DECODE THE NEW FREQUENCY OR MEMORY CHANNEL
                if (!alternateMode)
                {

                    // Writes only when filterLocked is set and the value actually changed. A
                    // repeat of the same frequency skips the device write but still refreshes the
                    // display.
                    if (filterLocked && newFrequency != statusText)
                    {
                        // A non-numeric string, or a value beyond Int32.MaxValue (2147483647),
                        // makes Convert.ToInt32 throw. The empty catch then drops the write, and
                        // vfoBFrequency keeps its old value.
                        try
                        {
                            //Tweak the value depending on whether its USB or LSB mode
                            DeviceCommands.AdjustAndWriteCounter(newFrequency, vfoBFrequency, statusText, footerText);
                            // Here VFO B always moves in the same direction as the main frequency.
                            // For example, vfoB 7100000, old 7000000 and new 7001000 give a step
                            // of 1000, so vfoB becomes 7101000.
                            vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(newFrequency) - Convert.ToInt32(statusText)));
                        }
                        catch (Exception)
                        {
                        }
                    }

                }
                else
                {
                    // This alternate-mode path writes the main frequency itself and then sets VFO
                    // B separately.
                    if (filterLocked && newFrequency != statusText)
                    {
                        try
                        {
                            // The returned writeResult is not inspected.
                            string writeResult = DeviceCommands.WriteBasicVfoFrequency(newFrequency);

                            // Only an exact "USB" in footerText moves VFO B with the main step.
                            // Any other text, including null, moves it the opposite way.
                            if (footerText == "USB")
                            {
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) + (Convert.ToInt32(newFrequency) - Convert.ToInt32(statusText)));
                            }
                            else
                            {
                                // For example, vfoB 7100000 with a step of +1000 and a footerText
                                // other than "USB" gives 7099000.
                                vfoBFrequency = Convert.ToString(Convert.ToInt32(vfoBFrequency) - (Convert.ToInt32(newFrequency) - Convert.ToInt32(statusText)));
                            }

                            // These three calls run in a fixed order after the main write:
                            // WriteSubBand, then writing vfoBFrequency, then
                            // WriteMainBand. Their results are not checked. Any exception
                            // skips the rest of the block but still lets the display update below.
                            string vfoA = DeviceCommands.WriteSubBand();
                            string vfoBResult = DeviceCommands.WriteBasicVfoFrequency(vfoBFrequency);

                            DeviceCommands.WriteMainBand();

                        }
                        catch (Exception)
                        {
                        }
                    }
                }

                //Save latest value for reference
                statusText = newFrequency;

                // Restored after DisplayBox.Text is set so the operator's editing point stays
                // where it was.
                currentPosition = DisplayBox.SelectionStart;

                // Only VFO A drives the band buttons and info labels. Offset, formatting and
                // display below run for any activeVFO.
                if (activeVFO == "A")
                {
                    // Runs before one band button is given activeColor, so the button highlighted
                    // by this call is set after it.
                    ResetButtonStyles2();

                    //UPDATE THE BAND VALUES EACH TIME A NEW FREQUENCY FREQUENCY OR MEMORY CHANNEL IS ASSIGNED to the screen/display
                    double frequencyHz = Convert.ToDouble(newFrequency);
                    if (currentMode == "75" && frequencyHz < 144000000) //Disable when < 144MHz
                    {
                        infoLabel1.Text = "TRX 1 &LAN";
                        infoLabel2.Text = "TRX 2 Cpl On";
                        infoLabel3.Text = "Tuning Active";
                        infoLabel4.Text = "Main Select";
                        infoLabel5.Text = "TRX 1 &LAN";
                        infoLabel6.Text = "TRX 2 Cpl On";
                        infoLabel7.Text = "Tuning Active";
                        infoLabel8.Text = "Main Select";
                    }
                    // Uses the same below-144000000 condition as the "75" block. Mode "705" gets
                    // no labels here, so below that frequency its labels keep earlier text.
                    if (currentMode == "706" && frequencyHz < 144000000) //Disable when < 144MHz
                    {
                        infoLabel1.Text = "BAND";
                        infoLabel2.Text = "Step Set";
                        infoLabel3.Text = "TRX 1 &LAN";
                        infoLabel4.Text = "VFO B";
                        infoLabel5.Text = "BAND";
                        infoLabel6.Text = "Step Set";
                        infoLabel7.Text = "TRX 1 &LAN";
                        infoLabel8.Text = "VFO B";
                    }

                    //SHOW ACTIVE BAND
                    if (frequencyHz < 3500000) //160m: 1.8-2MHz
                    {
                        // Every frequency below 3500000 Hz lands here, including 0 and negative
                        // values.
                        btnBand160m.ForeColor = activeColor;
                        btnBand160m.FlatStyle = FlatStyle.Standard;

                        bnBand = "160m";


                    }
                    else if (frequencyHz >= 3500000 && frequencyHz < 5260000) //80m: 3.5MHz - 3.8MHz
                    {
                        btnBand80m.ForeColor = activeColor;
                        btnBand80m.FlatStyle = FlatStyle.Standard;

                        bnBand = "80m";


                    }
                    else if (frequencyHz >= 5260000 && frequencyHz < 7000000) //60m: 5.3MHz - 6.9MHz
                    {
                        btnBand60m.ForeColor = activeColor;
                        btnBand60m.FlatStyle = FlatStyle.Standard;

                        bnBand = "60m";


                    }
                    else if (frequencyHz >= 7000000 && frequencyHz < 9999999) //40m: 7MHz - 7.5MHz
                    {
                        // The upper bound is 9999999, not 10000000. A value from 9999999 up to but
                        // not including 10000000 matches no branch, so no button is highlighted
                        // and bnBand keeps its previous value.
                        btnBand40m.ForeColor = activeColor;
                        btnBand40m.FlatStyle = FlatStyle.Standard;

                        bnBand = "40m";


                    }
                    else if (frequencyHz >= 10000000 && frequencyHz < 14000000) //30m: 10.1MHz - 10.15MHz
                    {
                        // The branches form one else-if chain with contiguous lower bounds, so
                        // only the first match sets bnBand and highlights a button.
                        btnBand30m.ForeColor = activeColor;
                        btnBand30m.FlatStyle = FlatStyle.Standard;

                        bnBand = "30m";

                    }
                    else if (frequencyHz >= 14000000 && frequencyHz < 18068000) //20m: 14MHz - 14.35MHz
                    {
                        btnBand20m.ForeColor = activeColor;
                        btnBand20m.FlatStyle = FlatStyle.Standard;

                        bnBand = "20m";


                    }
                    else if (frequencyHz >= 18068000 && frequencyHz < 21000000) //17m: 18.068 - 18.168MHz  
                    {
                        btnBand17m.ForeColor = activeColor;
                        btnBand17m.FlatStyle = FlatStyle.Standard;


                        bnBand = "17m";


                    }
                    else if (frequencyHz >= 21000000 && frequencyHz < 24890000) //15m: 21.0-21.45MHz
                    {
                        btnBand15m.ForeColor = activeColor;
                        btnBand15m.FlatStyle = FlatStyle.Standard;

                        bnBand = "15m";


                    }
                    else if (frequencyHz >= 24890000 && frequencyHz < 28000000) //12m: 24.89 - 24.99MHz   
                    {
                        btnBand12m.ForeColor = activeColor;
                        btnBand12m.FlatStyle = FlatStyle.Standard;

                        bnBand = "12m";


                    }
                    else if (frequencyHz >= 28000000 && frequencyHz < 50000000) //10m: 28-29.7MHz  
                    {
                        btnBand10m.ForeColor = activeColor;
                        btnBand10m.FlatStyle = FlatStyle.Standard;


                        bnBand = "10m";


                    }
                    else if (frequencyHz >= 50000000 && frequencyHz < 70000000) //6m: 50.0-52MHz 
                    {
                        // The button highlighted and the bnBand text are set here exactly as
                        // written, and later branches follow the same pattern.
                        btnBand6m.ForeColor = activeColor;
                        btnBand6m.FlatStyle = FlatStyle.Standard;

                        bnBand = "VHF";


                    }
                    else if (frequencyHz >= 70000000 && frequencyHz < 144000000) //4m: 70.0-70.5 MHz
                    {
                        btnBand2m.ForeColor = activeColor;
                        btnBand2m.FlatStyle = FlatStyle.Standard;

                        bnBand = "UHF";


                    }
                    else if (frequencyHz >= 144000000 && frequencyHz <= 420000000) //2m: 144.0-148.0MHz (10W) 
                    {
                        // Both ends are inclusive, so exactly 420000000 lands here rather than in
                        // the next branch.
                        btnBand70cm.ForeColor = activeColor;
                        btnBand70cm.FlatStyle = FlatStyle.Standard;

                        bnBand = "2m";

                        // Inside this range the labels depend on currentMode. Mode "705" changes
                        // labels only when alternateMode is off, and any other mode leaves the
                        // labels unchanged.
                        if (currentMode == "75")
                        {


                            infoLabel1.Text = "TRX 1 &LAN";
                            infoLabel2.Text = "TRX 2 Cpl On";
                            infoLabel3.Text = "TRX 2 Cpl On";
                            infoLabel4.Text = "S-Sch P-Type";
                            infoLabel5.Text = "TRX 1 &LAN";
                            infoLabel6.Text = "TRX 2 Cpl On";
                            infoLabel7.Text = "TRX 2 Cpl On";
                            infoLabel8.Text = "S-Sch P-Type";


                        }
                        else if (currentMode == "705" && !alternateMode)
                        {

                            infoLabel1.Text = "TRX 1 &LAN";
                            infoLabel2.Text = "TRX 2 Cpl On";
                            infoLabel3.Text = "Tuning Active";
                            infoLabel4.Text = "Main Select";
                            infoLabel5.Text = "TRX 1 &LAN";
                            infoLabel6.Text = "TRX 2 Cpl On";
                            infoLabel7.Text = "Tuning Active";
                            infoLabel8.Text = "Main Select";

                        }
                        else if (currentMode == "706")
                        {
                            infoLabel1.Text = "BAND";
                            infoLabel2.Text = "Step Set";
                            infoLabel3.Text = "TRX 1 &LAN";
                            infoLabel4.Text = "VFO B";
                            infoLabel5.Text = "BAND";
                            infoLabel6.Text = "Step Set";
                            infoLabel7.Text = "TRX 1 &LAN";
                            infoLabel8.Text = "VFO B";
                        }

                    }
                    else if (frequencyHz >= 420000000 && frequencyHz < 1240000000) //70cm: 
                    {
                        // Covers 420000000 up to but not including 1240000000.
                        btnBand33cm.ForeColor = activeColor;
                        btnBand33cm.FlatStyle = FlatStyle.Standard;

                        bnBand = "70cm";

                        // The label sets for "75" and "705" differ from those of the range below.
                        // Mode "706" shows the same set as everywhere else.
                        if (currentMode == "75")
                        {

                            infoLabel1.Text = "TRX 1 &LAN";
                            infoLabel2.Text = "TRX 2 Cpl On";
                            infoLabel3.Text = "Tuning Active";
                            infoLabel4.Text = "TRX 2 Cpl On";
                            infoLabel5.Text = "TRX 1 &LAN";
                            infoLabel6.Text = "TRX 2 Cpl On";
                            infoLabel7.Text = "Tuning Active";
                            infoLabel8.Text = "TRX 2 Cpl On";
                        }
                        else if (currentMode == "705" && !alternateMode)
                        {

                            infoLabel1.Text = "Drive Max";
                            infoLabel2.Text = "S-Sch N-Type";
                            infoLabel3.Text = "S-Sch P-Type";
                            infoLabel4.Text = "VFO/Unvt";
                            infoLabel5.Text = "Drive Max";
                            infoLabel6.Text = "S-Sch N-Type";
                            infoLabel7.Text = "S-Sch P-Type";
                            infoLabel8.Text = "VFO/Unvt";
                        }
                        else if (currentMode == "706")
                        {
                            infoLabel1.Text = "BAND";
                            infoLabel2.Text = "Step Set";
                            infoLabel3.Text = "TRX 1 &LAN";
                            infoLabel4.Text = "VFO B";
                            infoLabel5.Text = "BAND";
                            infoLabel6.Text = "Step Set";
                            infoLabel7.Text = "TRX 1 &LAN";
                            infoLabel8.Text = "VFO B";
                        }
                    }
                    else if (frequencyHz >= 1240000000 && frequencyHz <= 1300000000)
                    {
                        // Both ends are inclusive. Anything above 1300000000 matches no branch and
                        // leaves bnBand and the buttons as they were.
                        btnBand23cm.ForeColor = activeColor;
                        btnBand23cm.FlatStyle = FlatStyle.Standard;
                        bnBand = "9cm";


                        // In this range only mode "705" without alternateMode changes the labels.
                        if (currentMode == "705" && !alternateMode)
                        {
                            infoLabel1.Text = "BAND";
                            infoLabel2.Text = "Step Set";
                            infoLabel3.Text = "TRX 1 &LAN";
                            infoLabel4.Text = "VFO B";
                            infoLabel5.Text = "BAND";
                            infoLabel6.Text = "Step Set";
                            infoLabel7.Text = "TRX 1 &LAN";
                            infoLabel8.Text = "VFO B";
                        }
                    }

                }


                // The offset is applied after the band branch, so band selection uses the
                // unshifted value. For example, "14074000" with offsetHz 1000 becomes "14075000"
                // for storage and display, while the 20m band is still chosen from 14074000.
                if (offsetEnabled)
                {

                    // If offsetHz has a fractional part, the resulting string contains a decimal
                    // separator and no longer matches the digit-count cases below as intended.
                    double offsetFrequency = Convert.ToDouble(newFrequency) + offsetHz;
                    newFrequency = Convert.ToString(offsetFrequency);
                }


                // Stores the offset value before dots are inserted, so vfoAFrequencyText keeps
                // plain digits while DisplayBox shows the formatted text.
                vfoAFrequencyText = newFrequency;

                //UPDATE THE A RX FREQUENCY 
                switch (newFrequency.Length)
                {

                    // Digits are grouped in threes from the right with "." between groups. For
                    // five digits, a leading "0" pads the first group, so "12345" becomes
                    // "012.345".
                    case 5:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = "0" + newFrequency.Substring(0, 2) + "." + newFrequency.Substring(2, 3);
                        break;
                    // The prefix comes from StringTable entry 48407 and stands in front of the
                    // first three digits.
                    case 6:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = StringTable.Get(48407) + newFrequency.Substring(0, 3) + "." + newFrequency.Substring(3, 3);
                        break;
                    // For example, "7074000" becomes "7.074.000".
                    case 7:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = newFrequency.Substring(0, 1) + "." + newFrequency.Substring(1, 3) + "." + newFrequency.Substring(4, 3);
                        break;
                    // For example, "14074000" becomes "14.074.000".
                    case 8:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = newFrequency.Substring(0, 2) + "." + newFrequency.Substring(2, 3) + "." + newFrequency.Substring(5, 3);
                        break;
                    // For example, "144300000" becomes "144.300.000".
                    case 9:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = newFrequency.Substring(0, 3) + "." + newFrequency.Substring(3, 3) + "." + newFrequency.Substring(6, 3);
                        break;
                    case 10:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = newFrequency.Substring(0, 1) + "." + newFrequency.Substring(1, 3) + "." + newFrequency.Substring(4, 3) + "." + newFrequency.Substring(7, 3);
                        break;
                    // Two leading digits, then three groups of three.
                    case 11:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = newFrequency.Substring(0, 2) + "." + newFrequency.Substring(2, 3) + "." + newFrequency.Substring(5, 3) + "." + newFrequency.Substring(8, 3);
                        break;
                    // Three groups of three after the first three digits. Strings shorter than 5
                    // or longer than 12 characters match no case and are shown without dots.
                    case 12:
                        //Populate the  Active VFO A frequency with "."
                        newFrequency = newFrequency.Substring(0, 3) + "." + newFrequency.Substring(3, 3) + "." + newFrequency.Substring(6, 3) + "." + newFrequency.Substring(9, 3);
                        break;

                }


                // Replacing the text resets the caret, which is why currentPosition was saved
                // earlier.
                DisplayBox.Text = newFrequency;


                //Ensure the cursor returns back to the operating point after loading updates above
                if (DisplayBox.Focused)
                {
                    // If the new text is shorter than the saved position, the TextBox clamps the
                    // caret to the end of the text.
                    DisplayBox.SelectionStart = currentPosition;
                    // Selects one character so the digit at the operating point stays marked for
                    // overtyping.
                    DisplayBox.SelectionLength = 1;
                }


            }



        
            // Runs on every call, even when agcEnabled is off. It is a one-shot request: the flag
            // is cleared right after focus is given to DisplayBox.
            if (isFlagThirteen) //Refocus for text entry
            {
                // Focus returns whether focus was taken, and the result is not used.
                bool focused = DisplayBox.Focus();
                // Clearing the flag here means later updates do not pull focus back to DisplayBox.
                isFlagThirteen = false;
            }
            
        }
    }
}
