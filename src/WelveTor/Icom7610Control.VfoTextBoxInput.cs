/*
 * Lets the operator edit the VFO A and VFO B frequency boxes one digit at a time, and sends each
 * new value to IcomBackEnd. The selected digit can be changed by typing, with the arrow keys, with
 * the mouse wheel or with the shared plus and minus buttons. The click, key and wheel handlers
 * store the selected character position in vfoaIndex or vfobIndex, and scrollVFOA reads that
 * index, so it must be set before a step runs. vfoAScroll records which box was clicked last and
 * decides which VFO the plus and minus buttons step. Transverter state (transverterActive,
 * transverterOffset and the min/max bounds) changes the value sent but not the value shown. The
 * menu handlers open and close companion windows, and they pause the Icom scope data stream while
 * the SDR scope window is created or closed.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.ServiceProcess;
using System.Data;
using System.Linq;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
        #region classinit 
        /// <summary>
        /// Companion windows opened from the menu. Each handler decides whether to close or create
        /// by testing its menu item's Checked flag, not by testing the reference, so the flag and
        /// the reference must change together.
        /// </summary>
        private Form _kx3SpectrumScope, _clForm, _icomSpectrum, _icomSpectrumVfoB, _audioFFT, _audioScope;

        

        const int medTuneMultiplier = 10;
        const int courseTuneMultiplier = 100;
        /// <summary>
        /// The exact value "IC-9700" sends untransverted VFO A writes through
        /// SetBasicVFOAFrequency. Any other value uses SetVFOAFrequency.
        /// </summary>
        string icomModel;
        /// <summary>
        /// Inclusive bounds in the units of the displayed VFO A value. On models other than the
        /// IC-9700, a stepped frequency must fall within them while a transverter is active, or it
        /// is not sent.
        /// </summary>
        double minTransverter;
        double maxTransverter;
        
        #endregion

        // === FORM ITEMS ==============================================================

        private TextBox vfoBTextBox; 
        /// <summary>
        /// Holds the VFO A frequency as digits grouped in threes by dots, such as "14.074.000". The
        /// handlers parse this text after removing the dots, so it must contain only digits and
        /// dots.
        /// </summary>
        public TextBox vfoATextBox;
        private ToolStripMenuItem clubLogSpotsToolStripMenuItem;
        private ToolStripMenuItem iQSpectrumScopeSDRPlayToolStripMenuItem;
        private ToolStripMenuItem icomSpectrumToolStripMenuItem1;
        private ToolStripMenuItem audioFFTToolStripMenuItem1;
        private ToolStripMenuItem audioOScopeToolStripMenuItem;
        private ToolStripMenuItem icomSpectrumMenuItemVfoB;
        /// <summary>
        /// Shared step buttons for both VFO boxes. A click on a digit shows them, and they are
        /// hidden when a box loses focus to anything other than them.
        /// </summary>
        private Button minusFreqBTN;
        private Button plusFreqBTN;
        // ===============================================================================

        int vfoaIndex = 0;
        /// <summary>
        /// Character positions of the selected digit in each box, kept off the dot positions. The
        /// scroll methods read them to choose which place value to change.
        /// </summary>
        int vfobIndex = 0;
        /// <summary>
        /// Each flag is set by the first click in its box and is never cleared here. Until a digit
        /// has been clicked, the mouse wheel does nothing in that box.
        /// </summary>
        bool vfoADigitSelected = false;
        bool vfoBDigitSelected = false;
        /// <summary>
        /// True after a click in VFO A and false after a click in VFO B. It starts false, so the
        /// buttons target VFO B until VFO A has been clicked.
        /// </summary>
        bool vfoAScroll = false;

        /// <summary>
        /// Subtracted from the frequency before it is sent whenever transverterActive applies. The
        /// text box keeps showing the value before subtraction.
        /// </summary>
        double transverterOffset = 0d;
        bool transverterActive = false;

        /// <summary>
        /// Toggles the SDR I/Q scope window. When either Icom spectrum window is open, Icom scope
        /// data output is switched off around the change and switched on again afterwards.
        /// </summary>
        private void iQSpectrumScopeSDRPlayToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (iQSpectrumScopeSDRPlayToolStripMenuItem.Checked == false)
            {
                // Scope data is stopped and given 500 ms before the new window is built, but only
                // if an Icom spectrum window is currently showing it.
                if(icomSpectrumToolStripMenuItem1.Checked == true || icomSpectrumMenuItemVfoB.Checked == true)
                { 
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);
                }

                // The sampling rate is written to settings before the window is constructed, and
                // it is reset to 3,072,000 on every open.
                Properties.Settings.Default.KX3ScopeSamplingRate = 3072000;


                _kx3SpectrumScope = new IcomSpectrumScope192000(this);
                _kx3SpectrumScope.Show();
                iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = true;
                // These handlers record the open state in the settings object but do not call Save
                // on it.
                Properties.Settings.Default.KX3ScopeOpen = true;

                // Output is turned back on only under the same condition that turned it off above,
                // so a closed Icom spectrum window leaves it off.
                if (icomSpectrumToolStripMenuItem1.Checked == true || icomSpectrumMenuItemVfoB.Checked == true)
                    {
                        IcomBackEnd.Set_Scope_Data_Output("ON");
                    }
                
            } // if
            else
            {
                if(icomSpectrumToolStripMenuItem1.Checked == true || icomSpectrumMenuItemVfoB.Checked == true)
                {     
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);
                }
                // Close uses the reference stored when the window was opened. A checked menu item
                // implies that reference was set.
                _kx3SpectrumScope.Close();
                iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = false;
                Properties.Settings.Default.KX3ScopeOpen = false;

                if (icomSpectrumToolStripMenuItem1.Checked == true || icomSpectrumMenuItemVfoB.Checked == true)
                { 
                    // On this close path the handler also waits 500 ms after resuming the output;
                    // the open path does not wait.
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                    Thread.Sleep(500);
                }
            } // else
        }

        /// <summary>
        /// Toggles the VFO A Icom spectrum window and records its state in IcomSpectrumOpen. A new
        /// form is created on each open, and closing it drops the old instance.
        /// </summary>
        private void icomSpectrumToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (icomSpectrumToolStripMenuItem1.Checked == true)
            {
                _icomSpectrum.Close();
                icomSpectrumToolStripMenuItem1.Checked = false;
                Properties.Settings.Default.IcomSpectrumOpen = false;
            }
            else
            {
                _icomSpectrum = new IcomSpectrum(this);
                _icomSpectrum.Show();
                icomSpectrumToolStripMenuItem1.Checked = true;
                Properties.Settings.Default.IcomSpectrumOpen = true;
            }
        }

        /// <summary>
        /// Same toggle for the VFO B spectrum window, without a settings flag.
        /// </summary>
        private void icoimSpectrumMenuItemVfoB_Click(object sender, EventArgs e)
        {
            if (icomSpectrumMenuItemVfoB.Checked == true)
            {
                _icomSpectrumVfoB.Close();
                icomSpectrumMenuItemVfoB.Checked = false;
            }
            else
            {
                _icomSpectrumVfoB = new IcomSpectrumVfoB(this);
                _icomSpectrumVfoB.Show();
                icomSpectrumMenuItemVfoB.Checked = true;
            }
        }

        /// <summary>
        /// Same toggle pattern for the club log spots window. The form is created fresh each time
        /// it is opened and receives this form as its constructor argument.
        /// </summary>
        private void clubLogSpotsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (clubLogSpotsToolStripMenuItem.Checked == true)
            {
                _clForm.Close();
                clubLogSpotsToolStripMenuItem.Checked = false;
            }
            else
            {
                _clForm = new ClubLogForm(this);
                _clForm.Show();
                clubLogSpotsToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// Same toggle pattern for the audio FFT window.
        /// </summary>
        private void audioFFTToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (audioFFTToolStripMenuItem1.Checked == true)
            {
                _audioFFT.Close();
                audioFFTToolStripMenuItem1.Checked = false;
            }
            else
            {
                _audioFFT = new AudioFFT(this);
                _audioFFT.Show();
                audioFFTToolStripMenuItem1.Checked = true;
            }
        }

        /// <summary>
        /// Same toggle pattern for the audio oscilloscope window.
        /// </summary>
        private void audioOScopeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (audioOScopeToolStripMenuItem.Checked == true)
            {
                _audioScope.Close();
                audioOScopeToolStripMenuItem.Checked = false;
            }
            else
            {
                _audioScope = new AudioScope(this);
                _audioScope.Show();
                audioOScopeToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// When focus moves from VFO A to one of the step buttons, the text box is reselected, so
        /// the buttons stay visible and keep working on the chosen digit. Focus moving anywhere
        /// else hides both buttons.
        /// </summary>
        private void vfoA_LostFocus(object sender, EventArgs e)
        {
            if (plusFreqBTN.Focused)
            {
                vfoATextBox.Select();
            }
            else if (minusFreqBTN.Focused)
            {
                vfoATextBox.Select();
            }
            else
            {
                plusFreqBTN.Visible = false;
                minusFreqBTN.Visible = false;
            }
        }

        /// <summary>
        /// Same focus rule for VFO B. Because the buttons are shared, which box they step is still
        /// decided by vfoAScroll, not by this handler.
        /// </summary>
        private void vfoB_LostFocus(object sender, EventArgs e)
        {
            if (plusFreqBTN.Focused)
            {
                vfoBTextBox.Select();
            }
            else if (minusFreqBTN.Focused)
            {
                vfoBTextBox.Select();
            }
            else
            {
                plusFreqBTN.Visible = false;
                minusFreqBTN.Visible = false;
            }
        }

        /// <summary>
        /// Turns a mouse click into a one-character selection in VFO A, marks the wheel as enabled
        /// and shows the step buttons.
        /// </summary>
        private void vfoATextBox_MouseClick(object sender, MouseEventArgs e)
        {
            vfoADigitSelected = true;

            // SelectionStart holds the caret position from the click. Selecting one character from
            // there lets the next check see whether a dot was hit.
            vfoaIndex = vfoATextBox.SelectionStart;
            vfoATextBox.SelectionLength = 1;
            // A click on a dot moves the selection to the digit after it. For example, index 2 in
            // "14.074.000" becomes 3.
            if (vfoATextBox.SelectedText == ".")
            {
                vfoATextBox.SelectionStart = vfoaIndex + 1;
                vfoaIndex = vfoaIndex + 1;
            }
            // A click past the last character leaves the caret at TextLength. Stepping back one
            // selects the final digit, so in a 10-character text index 10 becomes 9.
            if (vfoATextBox.TextLength == vfoATextBox.SelectionStart)
            {
                vfoaIndex = vfoaIndex - 1;
                vfoATextBox.SelectionStart = vfoaIndex;
                vfoATextBox.SelectionLength = 1;
            }
            // Routes the plus and minus buttons to VFO A until VFO B is clicked.
            vfoAScroll = true;
            plusFreqBTN.Visible = true;
            minusFreqBTN.Visible = true;
        }

        /// <summary>
        /// Steps the last-clicked box by one unit of its selected digit's place value.
        /// </summary>
        private void plusFreqBTN_Click(object sender, EventArgs e)
        {
            if (vfoAScroll)
            {
                scrollVFOA(1);
            }
            else
            {
                scrollVFOB(1);
            }
        }

        /// <summary>
        /// Steps the last-clicked box down by one unit. This is the mirror of the plus button.
        /// </summary>
        private void minusFreqBTN_Click(object sender, EventArgs e)
        {
            if (vfoAScroll)
            {
                scrollVFOA(-1);
            }
            else
            {
                scrollVFOB(-1);
            }
        }

        /// <summary>
        /// Keyboard editing for VFO A. Up and Down step the frequency, Left and Right move the
        /// selection, digit keys replace the selected digit, and Add and Subtract cycle it. Every
        /// path except the arrow keys then sends the result.
        /// </summary>
        private void vfoATextBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool arrowKeyPressed = false;
            try
            {
                // The index is recomputed from the caret on each key rather than taken from
                // vfoaIndex. The same end and dot adjustments as in the click handler are then
                // applied.
                vfoaIndex = vfoATextBox.SelectionStart;
                if (vfoaIndex > vfoATextBox.Text.Length - 1)
                {
                    vfoaIndex = vfoaIndex - 1;
                }

                // Substring throws on an empty box. The catch below then ends the handler with
                // nothing sent.
                if (vfoATextBox.Text.Substring(vfoaIndex, 1) == ".")
                {
                    vfoaIndex = vfoaIndex + 1;
                }
                string currentTextBox = vfoATextBox.Text;
                // digPress starts as the digit already at the index, so keys that do not change it
                // resend the unchanged frequency. A non-digit character at the index throws, and
                // nothing is sent.
                int digPress = Convert.ToInt32(vfoATextBox.Text.Substring(vfoaIndex, 1));
                switch (e.KeyCode)
                {
                    // Up and Down go through scrollVFOA, which sends and reformats by itself.
                    // arrowKeyPressed skips the direct send below, and Handled is set only for the
                    // arrow keys.
                    case Keys.Down:
                        e.Handled = true;
                        scrollVFOA(-1);
                        arrowKeyPressed = true;
                        vfoATextBox.SelectionStart = vfoaIndex;
                        vfoATextBox.SelectionLength = 1;
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        scrollVFOA(1);
                        arrowKeyPressed = true;
                        vfoATextBox.SelectionStart = vfoaIndex;
                        vfoATextBox.SelectionLength = 1;
                        break;
                    // Left moves one position toward higher place values and skips a dot. At index
                    // 0 the selection stays put, and the return skips the send.
                    case Keys.Left:
                        e.Handled = true;
                        if (vfoaIndex != 0)
                        {
                            vfoaIndex = vfoaIndex - 1;
                            if (vfoATextBox.Text.Substring(vfoaIndex, 1) == ".")
                            {
                                vfoaIndex = vfoaIndex - 1;
                            }
                            vfoATextBox.SelectionStart = vfoaIndex;
                            vfoATextBox.SelectionLength = 1;
                        }
                        return;
                    case Keys.Right:
                        e.Handled = true;
                        // Right stops at the last character. From index 5 of "14.074.000" it skips
                        // the dot at 6 and lands on 7.
                        if (vfoaIndex != vfoATextBox.Text.Length - 1)
                        {
                            vfoaIndex = vfoaIndex + 1;
                            if (vfoATextBox.Text.Substring(vfoaIndex, 1) == ".")
                            {
                                vfoaIndex = vfoaIndex + 1;
                            }
                            vfoATextBox.SelectionStart = vfoaIndex;
                            vfoATextBox.SelectionLength = 1;
                        }
                        return;
                    // Top-row and keypad digit keys both replace the selected digit outright.
                    case Keys.D1:
                        digPress = 1;
                        break;
                    case Keys.D2:
                        digPress = 2;
                        break;
                    case Keys.D3:
                        digPress = 3;
                        break;
                    case Keys.D4:
                        digPress = 4;
                        break;
                    case Keys.D5:
                        digPress = 5;
                        break;
                    case Keys.D6:
                        digPress = 6;
                        break;
                    case Keys.D7:
                        digPress = 7;
                        break;
                    case Keys.D8:
                        digPress = 8;
                        break;
                    case Keys.D9:
                        digPress = 9;
                        break;
                    case Keys.D0:
                        digPress = 0;
                        break;
                    // Add and Subtract wrap only this digit between 0 and 9, with no carry into
                    // the next digit. For example, "14.079.000" at index 5 becomes "14.070.000".
                    case Keys.Add:
                        digPress = digPress + 1;
                        if (digPress == 10)
                        {
                            digPress = 0;
                        }
                        break;
                    case Keys.Subtract:
                        if (digPress == 0)
                        {
                            digPress = 9;
                        }
                        else
                        {
                            digPress = digPress - 1;
                        }
                        break;
                    case Keys.NumPad0:
                        digPress = 0;
                        break;
                    case Keys.NumPad1:
                        digPress = 1;
                        break;
                    case Keys.NumPad2:
                        digPress = 2;
                        break;
                    case Keys.NumPad3:
                        digPress = 3;
                        break;
                    case Keys.NumPad4:
                        digPress = 4;
                        break;
                    case Keys.NumPad5:
                        digPress = 5;
                        break;
                    case Keys.NumPad6:
                        digPress = 6;
                        break;
                    case Keys.NumPad7:
                        digPress = 7;
                        break;
                    case Keys.NumPad8:
                        digPress = 8;
                        break;
                    case Keys.NumPad9:
                        digPress = 9;
                        break;
                    // These keys, and any key not listed, leave digPress as the current digit. The
                    // frequency is then resent unchanged.
                    case Keys.Select:
                        break;
                    case Keys.Print:
                        break;
                    case Keys.Execute:
                        break;
                    case Keys.Snapshot:
                        break;
                    case Keys.Insert:
                        break;
                    case Keys.Delete:
                        break;
                    case Keys.Help:
                        break;
                    case Keys.Multiply:
                        break;
                    case Keys.Separator:
                        break;
                }
                // Reached for every key except Left and Right, which return. Up and Down reach it
                // with the flag set and send nothing here.
                if (arrowKeyPressed == false)
                {
                    string tempTextBox1 = vfoATextBox.Text;
                    // Replaces only the selected character. Removing the dots then leaves the
                    // plain digit string that is sent, for example "14.074.000" becomes
                    // "14074000". While transverterActive is set, transverterOffset is subtracted.
                    string tempTextBox2 = tempTextBox1.Substring(0, vfoaIndex) + Convert.ToString(digPress) + tempTextBox1.Substring(vfoaIndex + 1, (tempTextBox1.Length - vfoaIndex - 1));
                    string tempTextBox3 = tempTextBox2.Replace(".", "");
                    if(transverterActive)
                        tempTextBox3 = Convert.ToString(Convert.ToDouble(tempTextBox3) - transverterOffset);
                  
                    // The IC-9700 is sent the plain frequency through SetBasicVFOAFrequency. Every
                    // other case uses SetVFOAFrequency.
                    if(icomModel != "IC-9700" || transverterActive)
                        IcomBackEnd.SetVFOAFrequency(tempTextBox3);
                    else
                        IcomBackEnd.SetBasicVFOAFrequency(tempTextBox3);

                    // The handler does not rewrite the box text. It only reselects the edited
                    // position so the next key or wheel event starts from it.
                    vfoATextBox.SelectionStart = vfoaIndex;
                    vfoATextBox.SelectionLength = 1;
                }
            }
            catch(Exception ex)
            {
            }            
        }

        /// <summary>
        /// Wheel stepping for VFO A, active only after a digit has been clicked. The step is Delta
        /// times scroll lines divided by 360, using integer division. One notch (Delta 120) at 3
        /// lines gives 1, at 1 line gives 0 and no change, and a notch in the other direction gives
        /// -1.
        /// </summary>
        private void vfoATextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (vfoADigitSelected == true)
            {
                int numberOfTextLinesToMove = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
                // Applies the same dot and end adjustments as the click handler to wherever the
                // caret now sits.
                vfoaIndex = vfoATextBox.SelectionStart;
                vfoATextBox.SelectionLength = 1;

                if (vfoATextBox.SelectedText == ".")
                {
                    vfoATextBox.SelectionStart = vfoaIndex + 1;
                    vfoaIndex = vfoaIndex + 1;
                }
                if (vfoATextBox.TextLength == vfoATextBox.SelectionStart)
                {
                    vfoaIndex = vfoaIndex - 1;
                    vfoATextBox.SelectionStart = vfoaIndex;
                    vfoATextBox.SelectionLength = 1;
                }
                this.scrollVFOA(numberOfTextLinesToMove);
                // scrollVFOA reselects only when its range check passes. Repeating the selection
                // here keeps one character selected in either case.
                vfoATextBox.SelectionStart = vfoaIndex;
                vfoATextBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// Adds numberOfTextLinesToMove units of the selected digit's place value to VFO A, sends
        /// the result and rewrites the box. The place value depends on both the text length and
        /// vfoaIndex, because the dots shift where each digit sits.
        /// </summary>
        private void scrollVFOA(int numberOfTextLinesToMove)
        {
            string currentFreq = vfoATextBox.Text;
            // Dots are removed before parsing, so "14.074.000" parses as 14074000.
            string currentFreq1 = currentFreq.Replace(".", "");
            double currentFreqInt = Convert.ToDouble(currentFreq1);
            // Each length maps character positions to powers of ten and skips the dot positions.
            // For length 10 ("14.074.000"), index 4 is the ten-thousands digit, so a step of 1
            // gives 14084000. A dot index, or a length with no case, leaves the value as parsed,
            // and that value is still sent below.
            switch (this.vfoATextBox.TextLength)
            {
                // Length 9 has one leading digit, as in "7.074.000" or the "0.500.000" produced
                // below for six-digit values.
                case 9:
                    switch (vfoaIndex)
                    {
                        case 0:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 2:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 3:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 4:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 6:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 7:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 8:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Length 10 has two leading digits before the first dot, so positions 0 and 1 are
                // the ten-millions and millions digits.
                case 10:
                    switch (vfoaIndex)
                    {
                        case 0:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000);
                            break;
                        case 1:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 3:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 4:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 5:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 7:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 8:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 9:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Length 11 has three leading digits, so positions 0 to 2 run from hundreds of
                // millions down to millions.
                case 11:
                    switch (vfoaIndex)
                    {
                        case 0:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000000);
                            break;
                        case 1:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000);
                            break;
                        case 2:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 4:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 5:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 6:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 8:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 9:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 10:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // In this case positions 1–3, 5–7 and 9–11 are mapped, and index 0 matches no
                // case.
                case 12:
                    switch (vfoaIndex)
                    {
                        case 1:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000000);
                            break;
                        case 2:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000);
                            break;
                        case 3:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 5:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 6:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 7:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 9:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 10:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 11:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;

                // From length 13 the text has three dots, the layout produced below for values of
                // ten to twelve digits.
                case 13:
                    switch (vfoaIndex)
                    {
                        case 0:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000000);
                            break;
                        case 2:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000000);
                            break;
                        case 3:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000);
                            break;
                        case 4:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 6:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 7:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 8:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 10:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 11:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 12:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;
                case 14:
                    switch (vfoaIndex)
                    {
                        case 0:
                            // Factors too large for int are long literals, so these products are
                            // computed as long and then added to the double.
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000000);
                            break;
                        case 1:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000000);
                            break;
                        case 3:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000000);
                            break;
                        case 4:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000);
                            break;
                        case 5:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 7:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 8:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 9:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 11:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 12:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 13:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Length 15 is the widest layout, twelve digits in four groups, which matches the
                // upper bound checked below.
                case 15:
                    switch (vfoaIndex)
                    {
                        case 0:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000000000);
                            break;
                        case 1:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000000);
                            break;
                        case 2:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000000);
                            break;
                        case 4:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000000);
                            break;
                        case 5:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000000);
                            break;
                        case 6:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000000);
                            break;
                        case 8:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100000);
                            break;
                        case 9:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10000);
                            break;
                        case 10:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 1000);
                            break;
                        case 12:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 100);
                            break;
                        case 13:
                            currentFreqInt = currentFreqInt + (numberOfTextLinesToMove * 10);
                            break;
                        case 14:
                            currentFreqInt = currentFreqInt + numberOfTextLinesToMove;
                            break;
                    }
                    break;
            }
            // Write VFO A
            if (currentFreqInt > 0 && currentFreqInt <= 999999999999)
            {
                // Only values above zero and at most twelve digits long reach this point, so the
                // long conversion and the formats below fit. A step that would go to zero or below
                // is dropped, with nothing sent or shown.
                string currentFreqString = Convert.ToString(Convert.ToInt64(currentFreqInt));
                // Models other than the IC-9700 send through SetVFOAFrequency. With a transverter
                // active, the value must lie within minTransverter to maxTransverter or nothing is
                // sent, but the box is still rewritten below.
                if(icomModel != "IC-9700")
                {
                    if(transverterActive)
                    {
                        if(currentFreqInt >= minTransverter && currentFreqInt <= maxTransverter)
                        {
                            // For example, with an offset of 100000000, a displayed 144200000
                            // sends 44200000.
                            double transFreq = Convert.ToDouble(currentFreqString) - transverterOffset;
                            IcomBackEnd.SetVFOAFrequency(Convert.ToString(transFreq));
                        }
                    }
                    else
                        IcomBackEnd.SetVFOAFrequency(currentFreqString);
                }
                else
                {
                    // The IC-9700 applies the offset without the range check. Without a
                    // transverter it is sent the plain value through SetBasicVFOAFrequency.
                    if(transverterActive)
                    {
                        double transFreq = Convert.ToDouble(currentFreqString) - transverterOffset;
                        IcomBackEnd.SetVFOAFrequency(Convert.ToString(transFreq));
                    }
                    else
                        IcomBackEnd.SetBasicVFOAFrequency(currentFreqString);
                }
                // Regroups the digits in threes with dots, counting from the right. Six digits get
                // a leading "0.", so 500000 shows as "0.500.000". Digit counts outside 6 to 12
                // leave the text as it was.
                switch (currentFreqString.Length)
                {
                    case 6:
                        vfoATextBox.Text = "0." + currentFreqString.Substring(0, 3) + "." + currentFreqString.Substring(3, 3);
                        break;
                    case 7:
                        vfoATextBox.Text = currentFreqString.Substring(0, 1) + "." + currentFreqString.Substring(1, 3) + "." + currentFreqString.Substring(4, 3);
                        break;
                    case 8:
                        vfoATextBox.Text = currentFreqString.Substring(0, 2) + "." + currentFreqString.Substring(2, 3) + "." + currentFreqString.Substring(5, 3);
                        break;
                    case 9:
                        vfoATextBox.Text = currentFreqString.Substring(0, 3) + "." + currentFreqString.Substring(3, 3) + "." + currentFreqString.Substring(6, 3);
                        break;
                    case 10:
                        vfoATextBox.Text = currentFreqString.Substring(0, 1) + "." + currentFreqString.Substring(1, 3) + "." + currentFreqString.Substring(4, 3) + "." + currentFreqString.Substring(7, 3);
                        break;
                    case 11:
                        vfoATextBox.Text = currentFreqString.Substring(0, 2) + "." + currentFreqString.Substring(2, 3) + "." + currentFreqString.Substring(5, 3) + "." + currentFreqString.Substring(8, 3);
                        break;
                    case 12:
                        vfoATextBox.Text = currentFreqString.Substring(0, 3) + "." + currentFreqString.Substring(3, 3) + "." + currentFreqString.Substring(6, 3) + "." + currentFreqString.Substring(9, 3);
                        break;
                }
                // The same index is reselected even when the length changed. Stepping "9.999.999"
                // at index 0 by 1 gives "10.999.999", where index 0 now selects the
                // tens-of-millions digit.
                vfoATextBox.SelectionStart = vfoaIndex;
                vfoATextBox.SelectionLength = 1;
            }
        }

        /// <summary>
        /// VFO B version of the click handler. Clearing vfoAScroll sends later plus and minus
        /// clicks to scrollVFOB.
        /// </summary>
        private void vfoBTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            vfoBDigitSelected = true;
            vfobIndex = vfoBTextBox.SelectionStart;
            vfoBTextBox.SelectionLength = 1;
            if (vfoBTextBox.SelectedText == ".")
            {
                vfoBTextBox.SelectionStart = vfobIndex + 1;
                vfobIndex = vfobIndex + 1;
            }
            if (vfoBTextBox.TextLength == vfoBTextBox.SelectionStart)
            {
                vfobIndex = vfobIndex - 1;
                vfoBTextBox.SelectionStart = vfobIndex;
                vfoBTextBox.SelectionLength = 1;
            }
            vfoAScroll = false;
            plusFreqBTN.Visible = true;
            minusFreqBTN.Visible = true;          
        }

        /// <summary>
        /// Same keyboard editing as for VFO A, with two differences in what is sent. The offset is
        /// subtracted only with split on and satellite mode off, and every value goes through
        /// SetVFOBFrequency whatever the model.
        /// </summary>
        private void vfoBTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool arrowKeyPressed = false;
            try
            {
                vfobIndex = vfoBTextBox.SelectionStart;
                if(vfobIndex > vfoBTextBox.Text.Length - 1)
                {
                    vfobIndex = vfobIndex - 1;
                }

                if (vfoBTextBox.Text.Substring(vfobIndex, 1) == ".")
                {
                    vfobIndex = vfobIndex + 1;
                }
                string currentTextBox = vfoBTextBox.Text;
                // As for VFO A, a non-digit or an empty box throws here, and the empty catch ends
                // the handler with nothing sent.
                int digPress = Convert.ToInt32(vfoBTextBox.Text.Substring(vfobIndex, 1));
                switch (e.KeyCode)
                {
                    case Keys.Down:
                        e.Handled = true;
                        // Up and Down hand the step to scrollVFOB. arrowKeyPressed then skips the
                        // direct send below.
                        scrollVFOB(-1);
                        arrowKeyPressed = true;
                        vfoBTextBox.SelectionStart = vfobIndex;
                        vfoBTextBox.SelectionLength = 1;
                        break;
                    case Keys.Up:
                        e.Handled = true;
                        scrollVFOB(1);
                        arrowKeyPressed = true;
                        vfoBTextBox.SelectionStart = vfobIndex;
                        vfoBTextBox.SelectionLength = 1;
                        break;
                    // Left and Right only move the selection, skipping dots, and return without
                    // sending.
                    case Keys.Left:
                        e.Handled = true;
                        if (vfobIndex != 0)
                        {
                            vfobIndex = vfobIndex - 1;
                            if (vfoBTextBox.Text.Substring(vfobIndex, 1) == ".")
                            {
                                vfobIndex = vfobIndex - 1;
                            }
                            vfoBTextBox.SelectionStart = vfobIndex;
                            vfoBTextBox.SelectionLength = 1;
                        }
                        return;
                    case Keys.Right:
                        e.Handled = true;
                        if (vfobIndex != vfoBTextBox.Text.Length - 1)
                        {
                            vfobIndex = vfobIndex + 1;
                            if (vfoBTextBox.Text.Substring(vfobIndex, 1) == ".")
                            {
                                vfobIndex = vfobIndex + 1;
                            }
                            vfoBTextBox.SelectionStart = vfobIndex;
                            vfoBTextBox.SelectionLength = 1;
                        }
                        return;
                    case Keys.D1:
                        digPress = 1;
                        break;
                    case Keys.D2:
                        digPress = 2;
                        break;
                    case Keys.D3:
                        digPress = 3;
                        break;
                    case Keys.D4:
                        digPress = 4;
                        break;
                    case Keys.D5:
                        digPress = 5;
                        break;
                    case Keys.D6:
                        digPress = 6;
                        break;
                    case Keys.D7:
                        digPress = 7;
                        break;
                    case Keys.D8:
                        digPress = 8;
                        break;
                    case Keys.D9:
                        digPress = 9;
                        break;
                    case Keys.D0:
                        digPress = 0;
                        break;
                    // Add and Subtract wrap this one digit from 9 to 0 and from 0 to 9, with no
                    // carry.
                    case Keys.Add:
                        digPress = digPress + 1;
                        if(digPress == 10)
                        {
                            digPress = 0;
                        }
                        break;
                        case Keys.Subtract:
                            if (digPress == 0)
                            {
                                digPress = 9;
                            }
                            else
                            {
                                digPress = digPress - 1;
                            }
                            break;
                    case Keys.NumPad0:
                        digPress = 0;
                        break;
                    case Keys.NumPad1:
                        digPress = 1;
                        break;
                    case Keys.NumPad2:
                        digPress = 2;
                        break;
                    case Keys.NumPad3:
                        digPress = 3;
                        break;
                    case Keys.NumPad4:
                        digPress = 4;
                        break;
                    case Keys.NumPad5:
                        digPress = 5;
                        break;
                    case Keys.NumPad6:
                        digPress = 6;
                        break;
                    case Keys.NumPad7:
                        digPress = 7;
                        break;
                    case Keys.NumPad8:
                        digPress = 8;
                        break;
                    case Keys.NumPad9:
                        digPress = 9;
                        break;
                    case Keys.Select:
                        break;
                    case Keys.Print:
                        break;
                    case Keys.Execute:
                        break;
                    case Keys.Snapshot:
                        break;
                    case Keys.Insert:
                        break;
                    case Keys.Delete:
                        break;
                    case Keys.Help:
                        break;
                    case Keys.Multiply:
                        break;
                    case Keys.Separator:
                        break;
                    }
                // Runs for every key except the four arrows.
                if (arrowKeyPressed == false)
                {
                    string tempTextBox1 = vfoBTextBox.Text;
                    // Splices the new digit into the dotted text and strips the dots. Typing 5 at
                    // index 4 of "7.074.000" sends 7075000.
                    string tempTextBox2 = tempTextBox1.Substring(0, vfobIndex) + Convert.ToString(digPress) + tempTextBox1.Substring(vfobIndex + 1, (tempTextBox1.Length - vfobIndex - 1));
                    string tempTextBox3 = tempTextBox2.Replace(".", "");
                    // splitStatus and satelliteModeActive decide whether VFO B gets the offset.
                    // With split off or satellite mode on, the typed value is sent as shown.
                    if (transverterActive && splitStatus == "ON" && satelliteModeActive == false)
                        tempTextBox3 = Convert.ToString(Convert.ToDouble(tempTextBox3) - transverterOffset);
                    IcomBackEnd.SetVFOBFrequency(tempTextBox3);
                    vfoBTextBox.SelectionStart = vfobIndex;
                    vfoBTextBox.SelectionLength = 1;
                }
            }
            catch(Exception ex)
            {
            }
            
        }

        /// <summary>
        /// Wheel stepping for VFO B, with the same step formula and index adjustments as for VFO A,
        /// passed to scrollVFOB.
        /// </summary>
        private void vfoBTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (vfoBDigitSelected == true)
            {
                int numberOfTextLinesToMove = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
                vfobIndex = vfoBTextBox.SelectionStart;
                vfoBTextBox.SelectionLength = 1;

                if (vfoBTextBox.SelectedText == ".")
                {
                    vfoBTextBox.SelectionStart = vfobIndex + 1;
                    vfobIndex = vfobIndex + 1;
                }
                if (vfoBTextBox.TextLength == vfoBTextBox.SelectionStart)
                {
                    vfobIndex = vfobIndex - 1;
                    vfoBTextBox.SelectionStart = vfobIndex;
                    vfoBTextBox.SelectionLength = 1;
                }
                this.scrollVFOB(numberOfTextLinesToMove);
                // Reselects the digit after the step so the next notch works on the same position.
                vfoBTextBox.SelectionStart = vfobIndex;
                vfoBTextBox.SelectionLength = 1;
            }     
        }
    }
}
