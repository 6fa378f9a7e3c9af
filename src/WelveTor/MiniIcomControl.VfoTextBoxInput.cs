/*
 * Handles the form's menu toggles that open and close auxiliary windows, and the digit-by-digit
 * editing of the two VFO frequency text boxes. Every menu handler uses its item's Checked flag as
 * the record of whether its window is open: it creates a new form on open and calls Close on the
 * stored reference on close. For VFO A, a mouse click picks one digit and stores its position in
 * vfoaIndex. Arrow keys, typed digits, the mouse wheel and the plus and minus buttons then act on
 * that digit. scrollVFOA turns the digit's position into a power-of-ten step, sends the new
 * frequency through IcomBackEnd and rewrites the box. The VFO B handlers mirror this with
 * vfobIndex and scrollVFOB, and vfoAScroll decides which of the two the plus and minus buttons
 * change.
 */
#region Using Directives

using System;
using System.Security.Permissions;
using System.Windows.Forms;
using Mitov;
using System.Threading;
using WelveTor.Properties;
using System.Data.SqlClient;
using FTD3XX_NET;
using System.Runtime.ExceptionServices;
using Mitov.PlotLab;
using Mitov.BasicLab;
using Mitov.SignalLab;
#endregion

namespace WelveTor
{
    public partial class MiniIcomControl : System.Windows.Forms.Form, ControlRadio
    {
        /// <summary>
        /// Both VFO boxes show the frequency as digits grouped in threes with dots, such as
        /// 14.074.000; the VFO handlers index into that dotted text, not into the bare number, and
        /// must keep the caret off the dot positions.
        /// </summary>
        private System.Windows.Forms.TextBox vfoBTextBox;
        public System.Windows.Forms.TextBox vfoATextBox;
        /// <summary>
        /// Each of these menu items toggles one auxiliary window, and its Checked state is the only
        /// record kept of whether that window is open.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem clubLogSpotsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iQSpectrumScopeSDRPlayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem icomSpectrumToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem audioFFTToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem audioOScopeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem icomSpectrumMenuItemVfoB;
        /// <summary>
        /// Each box's plus and minus buttons are shown by that box's mouse click and hidden again
        /// by its LostFocus handler, unless focus moved onto one of the buttons.
        /// </summary>
        private System.Windows.Forms.Button minusFreqBTN;
        private System.Windows.Forms.Button plusFreqBTN;
        private System.Windows.Forms.Button plusFreqBBTN;
        private System.Windows.Forms.Button minusFreqBBTN;

        /// <summary>
        /// References to the open auxiliary windows; each is assigned when its menu item opens the
        /// window and is used only to close it again.
        /// </summary>
        System.Windows.Forms.Form _kx3SpectrumScope;
        System.Windows.Forms.Form _clForm;
        System.Windows.Forms.Form _icomSpectrum;
        System.Windows.Forms.Form _icomSpectrumVfoB;
        System.Windows.Forms.Form _audioFFT;
        System.Windows.Forms.Form _audioScope;
        /// <summary>
        /// Steps for the hundreds and tens digits in scrollVFOA; the other place values are written
        /// there as literals.
        /// </summary>
        private const int medTuneMultiplier = 10;
        private const int courseTuneMultiplier = 100;
        /// <summary>
        /// Compared against a single model string to choose between SetVFOAFrequency and
        /// SetBasicVFOAFrequency, and to decide whether scrollVFOA applies the transverter range
        /// check.
        /// </summary>
        private string icomModel;
        /// <summary>
        /// Inclusive bounds on the displayed frequency that scrollVFOA requires before sending,
        /// when a transverter is active and the model is not the one singled out by the string
        /// check.
        /// </summary>
        private double minTransverter;
        private double maxTransverter;

        /// <summary>
        /// Character position of the selected digit in the VFO A or VFO B text, shared by the
        /// click, key, wheel and scroll code; the correction steps in each handler aim to keep it
        /// on a digit, never on a dot.
        /// </summary>
        private int vfoaIndex;
        private int vfobIndex;
        /// <summary>
        /// These stay false until the box is first clicked, so the mouse wheel does nothing before
        /// a digit has been chosen.
        /// </summary>
        private bool vfoADigitSelected;
        private bool vfoBDigitSelected;
        /// <summary>
        /// Set true by a VFO A click and false by a VFO B click; all four plus and minus buttons
        /// consult it, so it names the box they change, whichever pair was pressed.
        /// </summary>
        private bool vfoAScroll;
        /// <summary>
        /// When transverterActive is true, the displayed frequency minus this offset is what gets
        /// sent; for example, a display of 144174000 with an offset of 116000000 sends 28174000.
        /// </summary>
        private double transverterOffset = 0;
        private bool transverterActive = false;

        /// <summary>
        /// Toggles the scope window tied to this menu item. When either Icom spectrum item is
        /// checked, scope data output is turned OFF and the handler waits 500 ms before the window
        /// is opened or closed, then turns the output ON again, so the switch happens while that
        /// output is stopped. The sleeps run on the UI thread and block the form while they last.
        /// </summary>
        private void iQSpectrumScopeSDRPlayToolStripMenuItem_Click(object sender, System.EventArgs e)
        {

            if (!iQSpectrumScopeSDRPlayToolStripMenuItem.Checked)
            {
                if (icomSpectrumToolStripMenuItem1.Checked || icomSpectrumMenuItemVfoB.Checked)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);  //allow to time to connect from backend
                }
                // The sampling rate setting is stored before the window is created, and
                // KX3ScopeOpen records the open state in the application settings.
                Properties.Settings.Default.KX3ScopeSamplingRate = 3.072e6;
                _kx3SpectrumScope = new IcomSpectrumScope192000(this);
                _kx3SpectrumScope.Show();
                iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = true;
                Properties.Settings.Default.KX3ScopeOpen = true;
                if (icomSpectrumToolStripMenuItem1.Checked || icomSpectrumMenuItemVfoB.Checked)
                {
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                }
            }
            else
            {
                if (icomSpectrumToolStripMenuItem1.Checked || icomSpectrumMenuItemVfoB.Checked)
                {
                    IcomBackEnd.Set_Scope_Data_Output("OFF");
                    Thread.Sleep(500);  //allow to time to connect from backend
                }
                _kx3SpectrumScope.Close();
                iQSpectrumScopeSDRPlayToolStripMenuItem.Checked = false;
                Properties.Settings.Default.KX3ScopeOpen = false;
                if (icomSpectrumToolStripMenuItem1.Checked || icomSpectrumMenuItemVfoB.Checked)
                {
                    IcomBackEnd.Set_Scope_Data_Output("ON");
                    // Unlike the open branch, the close branch also waits 500 ms after turning the
                    // output back ON.
                    Thread.Sleep(500);  //allow to time to connect from backend
                }
            }
        }

        /// <summary>
        /// Opens a new spectrum window when unchecked and closes the stored one when checked,
        /// mirroring the state into the IcomSpectrumOpen setting. Each open builds a fresh form
        /// rather than reusing the earlier instance.
        /// </summary>
        private void icomSpectrumToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            if (icomSpectrumToolStripMenuItem1.Checked)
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
        /// Same toggle pattern for the VFO B spectrum window, but no setting records whether it is
        /// open.
        /// </summary>
        private void icoimSpectrumMenuItemVfoB_Click(object sender, System.EventArgs e)
        {
            if (icomSpectrumMenuItemVfoB.Checked)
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
        /// Toggle for the spots window; the form instance is replaced on every open and kept only
        /// so the next click can close it.
        /// </summary>
        private void clubLogSpotsToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (clubLogSpotsToolStripMenuItem.Checked)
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
        /// Toggle for the audio FFT window, following the same pattern of Checked as the open
        /// state.
        /// </summary>
        private void audioFFTToolStripMenuItem1_Click(object sender, System.EventArgs e)
        {
            if (audioFFTToolStripMenuItem1.Checked)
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
        /// Toggle for the audio scope window; as with the others, a new form is built on each open
        /// and the stored one is closed on the next click.
        /// </summary>
        private void audioOScopeToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            if (audioOScopeToolStripMenuItem.Checked)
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
        /// When the box loses focus to its own plus or minus button, focus is handed back to the
        /// box so it keeps its digit selection. Losing focus to anything else hides both buttons.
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
        /// Same focus rule for VFO B and its pair of buttons.
        /// </summary>
        private void vfoB_LostFocus(object sender, EventArgs e)
        {
            if (plusFreqBBTN.Focused)
            {
                vfoBTextBox.Select();
            }
            else if (minusFreqBBTN.Focused)
            {
                vfoBTextBox.Select();
            }
            else
            {
                plusFreqBBTN.Visible = false;
                minusFreqBBTN.Visible = false;
            }
        }

        /// <summary>
        /// Turns the click position into a selected digit. A click on a dot moves one place right,
        /// and a click past the last character moves back one, so the one-character selection lands
        /// on a digit; for example, clicking at position 2 of 14.074.000 selects the 0 at position
        /// 3.
        /// </summary>
        private void vfoATextBox_MouseClick(object sender, MouseEventArgs e)
        {
            vfoADigitSelected = true;

            vfoaIndex = vfoATextBox.SelectionStart;
            vfoATextBox.SelectionLength = 1;
            if (vfoATextBox.SelectedText == @".")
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
            // Makes VFO A the target of the plus and minus buttons before showing them.
            vfoAScroll = true;
            plusFreqBTN.Visible = true;
            minusFreqBTN.Visible = true;

        }
        /// <summary>
        /// Both pairs of buttons call the same scroll routines and choose VFO A or B from
        /// vfoAScroll, not from which button was pressed. A step of 1 raises the selected digit's
        /// place by one unit, carrying into higher digits because the whole number is recomputed.
        /// </summary>
        private void plusFreqBTN_Click(object sender, EventArgs e)
        {
            if (vfoAScroll)
            {
                this.scrollVFOA(1);
            }
            else
            {
                this.scrollVFOB(1);
            }
        }

        /// <summary>
        /// Steps the selected digit's place down by one unit in whichever box vfoAScroll names.
        /// </summary>
        private void minusFreqBTN_Click(object sender, EventArgs e)
        {
            if (vfoAScroll)
            {
                this.scrollVFOA(-1);
            }
            else
            {
                this.scrollVFOB(-1);
            }
        }

        /// <summary>
        /// Identical to plusFreqBTN_Click; the target depends only on vfoAScroll.
        /// </summary>
        private void plusFreqBBTN_Click(object sender, EventArgs e)
        {
            if (vfoAScroll)
            {
                this.scrollVFOA(1);
            }
            else
            {
                this.scrollVFOB(1);
            }
        }

        /// <summary>
        /// Identical to minusFreqBTN_Click, with the target again taken from vfoAScroll.
        /// </summary>
        private void minusFreqBBTN_Click(object sender, EventArgs e)
        {
            if (vfoAScroll)
            {
                this.scrollVFOA(-1);
            }
            else
            {
                this.scrollVFOB(-1);
            }

        }

        /// <summary>
        /// Edits VFO A from the keyboard on the digit under the caret. Up and Down step that
        /// digit's place through scrollVFOA, and Left and Right move the caret over the dots and
        /// return early. Digit keys replace the digit, and Add or Subtract roll it by one. Any
        /// other key leaves the digit as it was, so the current frequency is sent again.
        /// Exceptions, such as a non-digit under the caret or an empty box, are swallowed and the
        /// key changes nothing.
        /// </summary>
        private void vfoATextBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool keyHandled = false;   //used to force the cursor stay
            try
            {
                vfoaIndex = vfoATextBox.SelectionStart;
                // A caret after the last character is pulled back onto it, and one on a dot is
                // pushed forward, so vfoaIndex lands on a digit before it is parsed.
                if (vfoaIndex > vfoATextBox.Text.Length - 1) //correct for the end of the text
                {
                    vfoaIndex--;
                }
                if (vfoATextBox.Text.Substring(vfoaIndex, 1) == @".") //skip over '.' characters
                {
                    vfoaIndex++;
                }
                // The current digit is parsed first, so Add and Subtract can work from it and
                // unlisted keys keep it unchanged.
                int newInt = Convert.ToInt32(vfoATextBox.Text.Substring(vfoaIndex, 1));
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Down:
                        e.Handled = true;
                        scrollVFOA(-1);
                        // keyHandled stops the digit splice below from also running after the
                        // scroll has already sent a frequency.
                        keyHandled = true;
                        vfoATextBox.SelectionStart = vfoaIndex;
                        vfoATextBox.SelectionLength = 1;
                        break;
                    case System.Windows.Forms.Keys.Up:
                        e.Handled = true;
                        scrollVFOA(1);
                        keyHandled = true;
                        vfoATextBox.SelectionStart = vfoaIndex;
                        vfoATextBox.SelectionLength = 1;
                        break;
                    case System.Windows.Forms.Keys.Left:
                        e.Handled = true;

                        // At the first character nothing moves; otherwise the caret steps left and
                        // over any dot, e.g. from position 3 of 14.074.000 to position 1.
                        if (vfoaIndex != 0)
                        {
                            vfoaIndex -= 1;
                            if (vfoATextBox.Text.Substring(vfoaIndex, 1) == @".")
                            {
                                vfoaIndex--;
                            }
                            vfoATextBox.SelectionStart = vfoaIndex;
                            vfoATextBox.SelectionLength = 1;
                        }
                        // Returning here skips the splice, so moving the caret never sends a
                        // frequency.
                        return;
                   case System.Windows.Forms.Keys.Right:
                        e.Handled = true;
                        // At the last character nothing moves; otherwise the caret steps right and
                        // over any dot, e.g. from position 1 of 14.074.000 to position 3.
                        if (vfoaIndex != vfoATextBox.Text.Length - 1)
                        {
                            vfoaIndex += 1;
                            if (vfoATextBox.Text.Substring(vfoaIndex, 1) == @".")
                            {
                                vfoaIndex++;
                            }
                            vfoATextBox.SelectionStart = vfoaIndex;
                            vfoATextBox.SelectionLength = 1;
                        }
                        return;
                    case System.Windows.Forms.Keys.D1:
                        newInt = 1;
                        break;
                    case System.Windows.Forms.Keys.D2:
                        newInt = 2;
                        break;
                    case System.Windows.Forms.Keys.D3:
                        newInt = 3;
                        break;
                    case System.Windows.Forms.Keys.D4:
                        newInt = 4;
                        break;
                    case System.Windows.Forms.Keys.D5:
                        newInt = 5;
                        break;
                    case System.Windows.Forms.Keys.D6:
                        newInt = 6;
                        break;
                    case System.Windows.Forms.Keys.D7:
                        newInt = 7;
                        break;
                    case System.Windows.Forms.Keys.D8:
                        newInt = 8;
                        break;
                    case System.Windows.Forms.Keys.D9:
                        newInt = 9;
                        break;
                    case System.Windows.Forms.Keys.D0:
                        newInt = 0;
                        break;
                    // Add rolls 9 over to 0 in place, without carrying: 14.079.000 with the 9
                    // selected becomes 14.070.000, not 14.080.000.
                    case System.Windows.Forms.Keys.Add:
                        newInt += 1;
                        if (newInt == 10)
                        {
                            newInt = 0;
                        }
                        break;
                    // Subtract rolls 0 under to 9 in place, again without borrowing from the digit
                    // to its left.
                    case System.Windows.Forms.Keys.Subtract:
                        if (newInt == 0)
                        {
                            newInt = 9;
                        }
                        else
                        {
                            newInt -= 1;
                        }
                        break;
                    case System.Windows.Forms.Keys.NumPad0:
                        newInt = 0;
                        break;
                    case System.Windows.Forms.Keys.NumPad1:
                        newInt = 1;
                        break;
                    case System.Windows.Forms.Keys.NumPad2:
                        newInt = 2;
                        break;
                    case System.Windows.Forms.Keys.NumPad3:
                        newInt = 3;
                        break;
                    case System.Windows.Forms.Keys.NumPad4:
                        newInt = 4;
                        break;
                    case System.Windows.Forms.Keys.NumPad5:
                        newInt = 5;
                        break;
                    case System.Windows.Forms.Keys.NumPad6:
                        newInt = 6;
                        break;
                    case System.Windows.Forms.Keys.NumPad7:
                        newInt = 7;
                        break;
                    case System.Windows.Forms.Keys.NumPad8:
                        newInt = 8;
                        break;
                    case System.Windows.Forms.Keys.NumPad9:
                        newInt = 9;
                        break;
                    // These keys break out exactly as an unlisted key would, leaving the parsed
                    // digit in place.
                    case System.Windows.Forms.Keys.Select:
                        break;
                    case System.Windows.Forms.Keys.Print:
                        break;
                    case System.Windows.Forms.Keys.Execute:
                        break;
                    case System.Windows.Forms.Keys.Snapshot:
                        break;
                    case System.Windows.Forms.Keys.Insert:
                        break;
                    case System.Windows.Forms.Keys.Delete:
                        break;
                    case System.Windows.Forms.Keys.Help:
                        break;
                    case System.Windows.Forms.Keys.Multiply:
                        break;
                    case System.Windows.Forms.Keys.Separator:
                        break;
                }
                if (!keyHandled)
                {
                    // The new digit is spliced into the dotted text at vfoaIndex and the dots are
                    // removed; for example, 14.074.000 with 5 typed at position 4 becomes
                    // 14.054.000 and yields 14054000. The box text itself is not rewritten here.
                    string holdText = vfoATextBox.Text;
                    string newText = holdText.Substring(0, vfoaIndex) + newInt + holdText.Substring(vfoaIndex + 1, holdText.Length - (vfoaIndex) - 1);
                    string newFrequency = newText.Replace(@".", "");
                    // No range check is made on this path. The spliced value goes to the radio as
                    // typed, less transverterOffset when a transverter is active.
                    if (transverterActive)
                    {
                        // With a transverter active, the offset is subtracted here before the
                        // model check is reached, so this path is the same for every model.
                        double ifFreq = Convert.ToDouble(newFrequency) - transverterOffset;
                        IcomBackEnd.SetVFOAFrequency(Convert.ToString(ifFreq));
                    }
                    else if (icomModel != "IC-9700")
                    {
                        // Models other than the one named in the check use SetVFOAFrequency; that
                        // model uses SetBasicVFOAFrequency below.
                        IcomBackEnd.SetVFOAFrequency(newFrequency);
                    }
                    else
                    {
                        IcomBackEnd.SetBasicVFOAFrequency(newFrequency);
                    }

                    // The caret is put back on the edited digit so the next key acts on the same
                    // place.
                    vfoATextBox.SelectionStart = vfoaIndex;
                    vfoATextBox.SelectionLength = 1;
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Does nothing until the box has been clicked once.
        /// </summary>
        private void vfoATextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!vfoADigitSelected)
            {
                //do nothing
                return;
            }
            // The step is Delta times the system wheel-lines setting, divided by 360 with integer
            // division. With the usual 120 per notch and 3 lines this gives 1 per notch, while a
            // setting of 1 line gives 0 and no change.
            int numberOfTextLinesToMove = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
            vfoaIndex = vfoATextBox.SelectionStart;
            vfoATextBox.SelectionLength = 1;
            // Applies the same dot and end-of-text correction as the mouse click, since the caret
            // may have moved after that click.
            if (vfoATextBox.SelectedText == @".")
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
            // The selection is set again after scrolling so that further wheel notches act on the
            // same digit.
            scrollVFOA(numberOfTextLinesToMove);
            vfoATextBox.SelectionStart = vfoaIndex;
            vfoATextBox.SelectionLength = 1;
        }


        /// <summary>
        /// Adds numberOfTextLinesToMove units of the selected digit's place value to the frequency.
        /// The outer switch on the dotted text length locates that place: in a 10-character text
        /// like 14.074.000, index 0 is tens of millions, 1 is millions, 3 to 5 are hundred
        /// thousands to thousands, and 7 to 9 are hundreds, tens and ones. Dot positions and
        /// unlisted lengths or indices add nothing, but the unchanged value is still sent if it is
        /// in range.
        /// </summary>
        private void scrollVFOA(int numberOfTextLinesToMove)
        {
            //adjust the new value based on where the cursor sits
            string holdVfoA = vfoATextBox.Text;
            // Dots are removed before parsing, so the text 0.500.000 produced for 6-digit values
            // parses back to 500000.
            string strippedAString = holdVfoA.Replace(@".", "");
            double aFrequency = Convert.ToDouble(strippedAString);
            switch (vfoATextBox.TextLength)
            {
                // Nine characters hold a 7-digit value such as 7.074.000, or the 0.xxx.xxx form of
                // a 6-digit one; index 0 is the millions place.
                case 9:
                    switch (vfoaIndex)
                    {
                        case 0:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 2:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 3:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 4:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 6:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 7:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 8:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                case 10:
                    switch (vfoaIndex)
                    {
                        case 0:
                            aFrequency += numberOfTextLinesToMove * 10000000;
                            break;
                        case 1:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 3:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 4:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 5:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 7:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 8:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 9:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                // Eleven characters hold 9 digits, e.g. 144.174.000, where index 2 is millions and
                // indices 3 and 7 are dots.
                case 11:
                    switch (vfoaIndex)
                    {
                        case 0:
                            aFrequency += numberOfTextLinesToMove * 100000000;
                            break;
                        case 1:
                            aFrequency += numberOfTextLinesToMove * 10000000;
                            break;
                        case 2:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 4:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 5:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 6:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 8:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 9:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 10:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                case 12:
                    // This branch has no entry for index 0, so a step at that position adds
                    // nothing.
                    switch (vfoaIndex)
                    {
                        case 1:
                            aFrequency += numberOfTextLinesToMove * 100000000;
                            break;
                        case 2:
                            aFrequency += numberOfTextLinesToMove * 10000000;
                            break;
                        case 3:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 5:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 6:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 7:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 9:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 10:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 11:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;

                case 13:
                    switch (vfoaIndex)
                    {
                        case 0:
                            aFrequency += numberOfTextLinesToMove * 1000000000;
                            break;
                        case 2:
                            aFrequency += numberOfTextLinesToMove * 100000000;
                            break;
                        case 3:
                            aFrequency += numberOfTextLinesToMove * 10000000;
                            break;
                        case 4:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 6:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 7:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 8:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 10:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 11:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 12:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                case 14:
                    switch (vfoaIndex)
                    {
                        case 0:
                            // Steps of ten billion and above use long literals, so the product is
                            // computed as a long before being added to the double.
                            aFrequency += numberOfTextLinesToMove * 10000000000;
                            break;
                        case 1:
                            aFrequency += numberOfTextLinesToMove * 1000000000;
                            break;
                        case 3:
                            aFrequency += numberOfTextLinesToMove * 100000000;
                            break;
                        case 4:
                            aFrequency += numberOfTextLinesToMove * 10000000;
                            break;
                        case 5:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 7:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 8:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 9:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 11:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 12:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 13:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;
                case 15:
                    switch (vfoaIndex)
                    {
                        case 0:
                            aFrequency += numberOfTextLinesToMove * 100000000000;
                            break;
                        case 1:
                            aFrequency += numberOfTextLinesToMove * 10000000000;
                            break;
                        case 2:
                            aFrequency += numberOfTextLinesToMove * 1000000000;
                            break;
                        case 4:
                            aFrequency += numberOfTextLinesToMove * 100000000;
                            break;
                        case 5:
                            aFrequency += numberOfTextLinesToMove * 10000000;
                            break;
                        case 6:
                            aFrequency += numberOfTextLinesToMove * 1000000;
                            break;
                        case 8:
                            aFrequency += numberOfTextLinesToMove * 100000;
                            break;
                        case 9:
                            aFrequency += numberOfTextLinesToMove * 10000;
                            break;
                        case 10:
                            aFrequency += numberOfTextLinesToMove * 1000;
                            break;
                        case 12:
                            aFrequency += numberOfTextLinesToMove * courseTuneMultiplier;
                            break;
                        case 13:
                            aFrequency += numberOfTextLinesToMove * medTuneMultiplier;
                            break;
                        case 14:
                            aFrequency += numberOfTextLinesToMove;
                            break;
                    }
                    break;                    
            }
            // Results at or below zero or above 999,000,000,000 are dropped: nothing is sent, and
            // the box keeps its old text and selection.
            if (aFrequency > 000 && aFrequency <= 999000000000)
            {
                // The value becomes a whole-number digit string, and its length drives the
                // formatting below.
                string bFrequency = Convert.ToString(Convert.ToInt64(aFrequency));
                if (icomModel != "IC-9700")
                {
                    // For models other than the one named, an active transverter adds a check
                    // against minTransverter and maxTransverter. A value outside that range is not
                    // sent, yet it is still written to the box below.
                    if (transverterActive)
                    {
                        if (aFrequency >= minTransverter && aFrequency <= maxTransverter)
                        {
                            double ifFreq = Convert.ToDouble(bFrequency) - transverterOffset;
                            IcomBackEnd.SetVFOAFrequency(Convert.ToString(ifFreq));
                        }
                    }
                    else
                    {
                        IcomBackEnd.SetVFOAFrequency(bFrequency);
                    }
                }
                else
                {
                    // For the named model, the transverter path skips that range check and sends
                    // through SetVFOAFrequency, while the plain path uses SetBasicVFOAFrequency.
                    if (transverterActive)
                    {
                        double ifFreq = Convert.ToDouble(bFrequency) - transverterOffset;
                        IcomBackEnd.SetVFOAFrequency(Convert.ToString(ifFreq));
                    }
                    else
                    {
                        IcomBackEnd.SetBasicVFOAFrequency(bFrequency);
                    }
                }
                // Rebuilds the dotted display by grouping digits in threes from the right:
                // 14054000 has 8 digits and becomes 14.054.000, and 500000 becomes 0.500.000.
                // Digit counts outside 6 to 12 leave the text as it was.
                switch (bFrequency.Length)
                {
                    case 6:

                        vfoATextBox.Text = @"0." + bFrequency.Substring(0, 3) + @"." + bFrequency.Substring(3, 3);
                        break;
                    case 7:
                        vfoATextBox.Text = bFrequency.Substring(0, 1) + @"." + bFrequency.Substring(1, 3) + @"." + bFrequency.Substring(4, 3);
                        break;
                    case 8:
                        vfoATextBox.Text = bFrequency.Substring(0, 2) + @"." + bFrequency.Substring(2, 3) + @"." + bFrequency.Substring(5, 3);
                        break;
                    case 9:
                        vfoATextBox.Text = bFrequency.Substring(0, 3) + @"." + bFrequency.Substring(3, 3) + @"." + bFrequency.Substring(6, 3);
                        break;
                    case 10:
                        vfoATextBox.Text = bFrequency.Substring(0, 1) + @"." + bFrequency.Substring(1, 3) + @"." + bFrequency.Substring(4, 3) + @"." + bFrequency.Substring(7, 3);
                        break;
                    case 11:
                        vfoATextBox.Text = bFrequency.Substring(0, 2) + @"." + bFrequency.Substring(2, 3) + @"." + bFrequency.Substring(5, 3) + @"." + bFrequency.Substring(8, 3);
                        break;
                    case 12:
                        vfoATextBox.Text = bFrequency.Substring(0, 3) + @"." + bFrequency.Substring(3, 3) + @"." + bFrequency.Substring(6, 3) + @"." + bFrequency.Substring(9, 3);
                        break;
                }
                // vfoaIndex is kept as a character position in the new text, so when the digit
                // count changes, for example from 9.999.000 to 10.000.000, the same position now
                // covers a different place.
                vfoATextBox.SelectionStart = vfoaIndex;
                vfoATextBox.SelectionLength = 1;
            }

        }

        /// <summary>
        /// Mirror of the VFO A click: selects the digit under the click in the VFO B box, stores
        /// its position in vfobIndex and makes VFO B the target of the plus and minus buttons.
        /// </summary>
        private void vfoBTextBox_MouseClick(object sender, MouseEventArgs e)
        {
            vfoBDigitSelected = true;

            vfobIndex = vfoBTextBox.SelectionStart;
            vfoBTextBox.SelectionLength = 1;
            if (vfoBTextBox.SelectedText == @".")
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
            plusFreqBBTN.Visible = true;
            minusFreqBBTN.Visible = true;

        }

        /// <summary>
        /// Keyboard handler for VFO B with the same caret rules as VFO A, using vfobIndex, and
        /// scrollVFOB for Up and Down; exceptions are swallowed the same way.
        /// </summary>
        private void vfoBTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            bool keyHandled = false;   //used to force the cursor stay
            try
            {
                vfobIndex = vfoBTextBox.SelectionStart;
                // End-of-text and dot corrections as in the VFO A handler, so the parse sees a
                // digit.
                if (vfobIndex > vfoBTextBox.Text.Length - 1) //correct for the end of the text
                {
                    vfobIndex--;
                }
                if (vfoBTextBox.Text.Substring(vfobIndex, 1) == @".") //skip over '.' characters
                {
                    vfobIndex++;
                }
                int newInt = Convert.ToInt32(vfoBTextBox.Text.Substring(vfobIndex, 1));
                switch (e.KeyCode)
                {
                    case System.Windows.Forms.Keys.Down:
                        e.Handled = true;
                        scrollVFOB(-1);
                        keyHandled = true;
                        vfoBTextBox.SelectionStart = vfobIndex;
                        vfoBTextBox.SelectionLength = 1;
                        break;
                    case System.Windows.Forms.Keys.Up:
                        e.Handled = true;
                        scrollVFOB(1);
                        keyHandled = true;
                        vfoBTextBox.SelectionStart = vfobIndex;
                        vfoBTextBox.SelectionLength = 1;
                        break;
                    // Left and Right move the caret over dots, as for VFO A, and return before the
                    // splice below.
                    case System.Windows.Forms.Keys.Left:
                        e.Handled = true;

                        if (vfobIndex != 0)
                        {
                            vfobIndex -= 1;
                            if (vfoBTextBox.Text.Substring(vfobIndex, 1) == @".")
                            {
                                vfobIndex--;
                            }
                            vfoBTextBox.SelectionStart = vfobIndex;
                            vfoBTextBox.SelectionLength = 1;
                        }
                        return;
                    case System.Windows.Forms.Keys.Right:
                        e.Handled = true;
                        if (vfobIndex != vfoBTextBox.Text.Length - 1)
                        {
                            vfobIndex += 1;
                            if (vfoBTextBox.Text.Substring(vfobIndex, 1) == @".")
                            {
                                vfobIndex++;
                            }
                            vfoBTextBox.SelectionStart = vfobIndex;
                            vfoBTextBox.SelectionLength = 1;
                        }
                        return;
                    case System.Windows.Forms.Keys.D1:
                        newInt = 1;
                        break;
                    case System.Windows.Forms.Keys.D2:
                        newInt = 2;
                        break;
                    case System.Windows.Forms.Keys.D3:
                        newInt = 3;
                        break;
                    case System.Windows.Forms.Keys.D4:
                        newInt = 4;
                        break;
                    case System.Windows.Forms.Keys.D5:
                        newInt = 5;
                        break;
                    case System.Windows.Forms.Keys.D6:
                        newInt = 6;
                        break;
                    case System.Windows.Forms.Keys.D7:
                        newInt = 7;
                        break;
                    case System.Windows.Forms.Keys.D8:
                        newInt = 8;
                        break;
                    case System.Windows.Forms.Keys.D9:
                        newInt = 9;
                        break;
                    case System.Windows.Forms.Keys.D0:
                        newInt = 0;
                        break;
                    // Add and Subtract wrap the single digit between 9 and 0 without carrying into
                    // its neighbours.
                    case System.Windows.Forms.Keys.Add:
                        newInt += 1;
                        if (newInt == 10)
                        {
                            newInt = 0;
                        }
                        break;
                    case System.Windows.Forms.Keys.Subtract:
                        if (newInt == 0)
                        {
                            newInt = 9;
                        }
                        else
                        {
                            newInt -= 1;
                        }
                        break;
                    case System.Windows.Forms.Keys.NumPad0:
                        newInt = 0;
                        break;
                    case System.Windows.Forms.Keys.NumPad1:
                        newInt = 1;
                        break;
                    case System.Windows.Forms.Keys.NumPad2:
                        newInt = 2;
                        break;
                    case System.Windows.Forms.Keys.NumPad3:
                        newInt = 3;
                        break;
                    case System.Windows.Forms.Keys.NumPad4:
                        newInt = 4;
                        break;
                    case System.Windows.Forms.Keys.NumPad5:
                        newInt = 5;
                        break;
                    case System.Windows.Forms.Keys.NumPad6:
                        newInt = 6;
                        break;
                    case System.Windows.Forms.Keys.NumPad7:
                        newInt = 7;
                        break;
                    case System.Windows.Forms.Keys.NumPad8:
                        newInt = 8;
                        break;
                    case System.Windows.Forms.Keys.NumPad9:
                        newInt = 9;
                        break;
                    case System.Windows.Forms.Keys.Select:
                        break;
                    case System.Windows.Forms.Keys.Print:
                        break;
                    case System.Windows.Forms.Keys.Execute:
                        break;
                    case System.Windows.Forms.Keys.Snapshot:
                        break;
                    case System.Windows.Forms.Keys.Insert:
                        break;
                    case System.Windows.Forms.Keys.Delete:
                        break;
                    case System.Windows.Forms.Keys.Help:
                        break;
                    case System.Windows.Forms.Keys.Multiply:
                        break;
                    case System.Windows.Forms.Keys.Separator:
                        break;
                }
                if (!keyHandled)
                {
                    // The digit is spliced into the dotted text and the dots are stripped, as for
                    // VFO A.
                    string holdText = vfoBTextBox.Text;
                    string newText = holdText.Substring(0, vfobIndex) + newInt + holdText.Substring(vfobIndex + 1, holdText.Length - (vfobIndex) - 1);
                    string newFrequency = newText.Replace(@".", "");

                    // The caret is put back on the edited digit for the next key.
                    vfoBTextBox.SelectionStart = vfobIndex;
                    vfoBTextBox.SelectionLength = 1;
                }
            }
            catch (Exception)
            {
                //do nothing
            }
        }

        /// <summary>
        /// Wheel handler for VFO B, with the same click gate, step formula and dot correction as
        /// VFO A; the step goes to scrollVFOB.
        /// </summary>
        private void vfoBTextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            if (!vfoBDigitSelected)
            {
                //do nothing
                return;
            }
            int numberOfTextLinesToMove = e.Delta * SystemInformation.MouseWheelScrollLines / 360;
            vfobIndex = vfoBTextBox.SelectionStart;
            vfoBTextBox.SelectionLength = 1;
            if (vfoBTextBox.SelectedText == @".")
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
            scrollVFOB(numberOfTextLinesToMove);
            // Re-selects the digit after scrollVFOB so further wheel notches act on the same
            // place.
            vfoBTextBox.SelectionStart = vfobIndex;
            vfoBTextBox.SelectionLength = 1;
        }

    }
}
