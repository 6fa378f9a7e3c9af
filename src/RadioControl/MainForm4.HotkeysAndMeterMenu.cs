/*
 * Handles the main form's keyboard shortcuts and several of its menu and control events.
 * ProcessCmdKey sends the stored F1–F8 macros through SendCommand. F9 and F10 set bandIndex from
 * the frequency box length and the current step in lastKey, then call ApplyStep. The plus and
 * minus keys move lastKey up or down and save it in settings. The meter menu handlers bring one of
 * six panels to the front, record its name in activeMeter and leave only its menu item ticked,
 * while other handlers open or close a separate meter window, enable the scope menu, track a
 * mouse-held flag and send the compression state to the device.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;

namespace RadioControl
{
    public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel
    {
        //F1 - F8
        protected override bool ProcessCmdKey(ref Message msg,Keys keyData) { 

            // Each branch returns true to report that it consumed the key. The final else returns
            // false, so keys not listed here are reported as unhandled.
            if (keyData == Keys.F1)
            {
                // The try turns any failure in reading or testing the macro into a false return,
                // so the key press is reported as unhandled.
                try
                {
                    // The macro text comes from the F1Macro application setting. Each function key
                    // reads its own setting, F1Macro through F8Macro.
                    string temp = WelveTor.Properties.Settings.Default.F1Macro;
                    // A macro is sent only when its last character equals the StringTable entry
                    // 5796. With an empty macro, Length - 1 is -1 and Substring throws
                    // ArgumentOutOfRangeException, so control goes to the catch and the method
                    // returns false. A null setting throws as well and takes the same path.
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    // True is returned whether or not the macro was sent, so a macro that fails
                    // the last-character test still consumes F1 without any action.
                    return true;
                }
                catch (Exception ex)
                {
                    // The exception is not logged or shown. The only visible effect is that F1 is
                    // reported as unhandled.
                    return false;
                }
            }

            else if (keyData == Keys.F2)
            {
                String temp;
                try
                {
                    // F2 through F8 repeat the F1 pattern exactly, each reading its own macro
                    // setting. A change to the sending rule has to be made in all eight branches.
                    temp = WelveTor.Properties.Settings.Default.F2Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            else if (keyData == Keys.F3)
            {
                String temp;
                try
                {
                    temp = WelveTor.Properties.Settings.Default.F3Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            else if (keyData == Keys.F4)
            {
                String temp;
                try
                {
                    temp = WelveTor.Properties.Settings.Default.F4Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            else if (keyData == Keys.F5)
            {
                String temp;
                try
                {
                    temp = WelveTor.Properties.Settings.Default.F5Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            else if (keyData == Keys.F6)
            {
                String temp;
                try
                {
                    temp = WelveTor.Properties.Settings.Default.F6Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            else if (keyData == Keys.F7)
            {

                String temp;
                try
                {
                    temp = WelveTor.Properties.Settings.Default.F7Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    return false;
                }
            }

            else if (keyData == Keys.F8)
            {

                String temp;
                try {
                    temp = WelveTor.Properties.Settings.Default.F8Macro;
                    if (temp.Substring(temp.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(temp);
                    }
                    return true;
                } catch (Exception ex) {
                    return false;
                }
            }

            else if (keyData == Keys.F9)
            {

                // The display length picks the band index for the current step. Each extra digit
                // in the box raises the index by one for the same step, so one step maps to 8 at
                // length 9 and to 9 in the length 10 branch. At any other length bandIndex keeps
                // its value from the previous press.
                if (VfoAFrequencyBox.TextLength == 11) //only when 10G
                {
                    // lastKey is turned into a string and compared with table entries, so it must
                    // format exactly as those entries for any branch to match. If nothing matches,
                    // bandIndex is left as it was.
                    string step = Convert.ToString(lastKey);
                    if (step == StringTable.Get(18471)) bandIndex = 10;
                    else if (step == StringTable.Get(18440)) bandIndex = 9;
                    else if (step == StringTable.Get(44179)) bandIndex = 8;
                    else if (step == StringTable.Get(50537)) bandIndex = 6;
                    else if (step == StringTable.Get(48614)) bandIndex = 5;
                }

                else if (VfoAFrequencyBox.TextLength == 10) //100G
                {
                    string step = Convert.ToString(lastKey);
                    if (step == StringTable.Get(18471)) bandIndex = 9;
                    else if (step == StringTable.Get(18440)) bandIndex = 8;
                    else if (step == StringTable.Get(44179)) bandIndex = 7;
                    else if (step == StringTable.Get(50537)) bandIndex = 5;
                    else if (step == StringTable.Get(48614)) bandIndex = 4;
                }

                else if (VfoAFrequencyBox.TextLength == 9) //1G
                {
                    string step = Convert.ToString(lastKey);
                    if (step == StringTable.Get(18471)) bandIndex = 8;
                    else if (step == StringTable.Get(18440)) bandIndex = 7;
                    else if (step == StringTable.Get(44179)) bandIndex = 6;
                    else if (step == StringTable.Get(50537)) bandIndex = 4;
                    else if (step == StringTable.Get(48614)) bandIndex = 3;
                }

                // F9 passes -1 to ApplyStep after bandIndex has been set above. F10 uses the same
                // table and passes 1, so the two keys differ only in that sign.
                ApplyStep(-1);
                return true;
            }
            else if (keyData == Keys.F10)
            {
                // The same three length tables as F9. Changes to the mapping for one key must be
                // copied to the other to keep them symmetric.
                if (VfoAFrequencyBox.TextLength == 11) //only when 10G
                {
                    string step = Convert.ToString(lastKey);
                    if (step == StringTable.Get(18471)) bandIndex = 10;
                    else if (step == StringTable.Get(18440)) bandIndex = 9;
                    else if (step == StringTable.Get(44179)) bandIndex = 8;
                    else if (step == StringTable.Get(50537)) bandIndex = 6;
                    else if (step == StringTable.Get(48614)) bandIndex = 5;
                }

                else if (VfoAFrequencyBox.TextLength == 10) //100G
                {
                    string step = Convert.ToString(lastKey);
                    if (step == StringTable.Get(18471)) bandIndex = 9;
                    else if (step == StringTable.Get(18440)) bandIndex = 8;
                    else if (step == StringTable.Get(44179)) bandIndex = 7;
                    else if (step == StringTable.Get(50537)) bandIndex = 5;
                    else if (step == StringTable.Get(48614)) bandIndex = 4;
                }

                else if (VfoAFrequencyBox.TextLength == 9) //1G
                {
                    string step = Convert.ToString(lastKey);
                    if (step == StringTable.Get(18471)) bandIndex = 8;
                    else if (step == StringTable.Get(18440)) bandIndex = 7;
                    else if (step == StringTable.Get(44179)) bandIndex = 6;
                    else if (step == StringTable.Get(50537)) bandIndex = 4;
                    else if (step == StringTable.Get(48614)) bandIndex = 3;
                }

                // For the same display length and step, this reaches the same bandIndex as F9
                // before stepping in the opposite direction.
                ApplyStep(1);
                return true;
            }

            else if (keyData == (Keys.Oemplus | Keys.Shift) || keyData == Keys.Add )
            {
                // The key combination is Shift with the main-keyboard plus/equals key, or the
                // numeric keypad Add key. Each press moves lastKey one step up the chain 10,
                // HundredStep, 1000, 10000. The last two table entries both map to 10000, so
                // repeated presses stop there.
                string step = Convert.ToString(lastKey); //incrementals of keyboard tune when pressed
                if (step == StringTable.Get(18471)) lastKey = 10;
                else if (step == StringTable.Get(18440)) lastKey = HundredStep;
                else if (step == StringTable.Get(44179)) lastKey = 1000;
                else if (step == StringTable.Get(50537)) lastKey = 10000;
                else if (step == StringTable.Get(48614)) lastKey = 10000;
                // Whether or not the step changed, the result is written to the
                // KeyboardTuneIncrement setting. An unmatched lastKey is therefore stored again
                // unchanged.
                WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = lastKey;
                return true;
            }
            else if (keyData == Keys.Subtract || keyData == Keys.OemMinus)
            {
                // Accepts the keypad Subtract or the main-keyboard minus key, with no Shift check.
                // Each press moves one step down the chain 1000, HundredStep, 10, 1. The first two
                // table entries both map to 1, so repeated presses stop there.
                string step = Convert.ToString(lastKey); //decrementals of keyboard tune when pressed
                if (step == StringTable.Get(18471)) lastKey = 1;
                else if (step == StringTable.Get(18440)) lastKey = 1;
                else if (step == StringTable.Get(44179)) lastKey = 10;
                else if (step == StringTable.Get(50537)) lastKey = HundredStep;
                else if (step == StringTable.Get(48614)) lastKey = 1000;
                // The decreased step is stored in the same setting as the increased one, so both
                // keys share a single saved increment.
                WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = lastKey;
                return true;
            }


            else return false;
    }

        private void UpdateK3ScopeMenu(object sender, EventArgs e)
        {
            // The menu item is enabled only when the K3Scope setting equals the table string. This
            // handler never disables it, so an item enabled earlier stays enabled.
            if (WelveTor.Properties.Settings.Default.K3Scope != StringTable.Get(45939)) return;
            scopeMenuItem.Enabled = true;
        }

        private void OpenHelpLink2(object sender, EventArgs e)
        {
            // The table string is passed straight to Process.Start, and any exception from the
            // start is not caught here.
            Process.Start(StringTable.Get(52257));
        }

        private void OpenManualLink(object sender, EventArgs e)
        {
            // Same as OpenHelpLink2 but with a different table entry.
            Process.Start(StringTable.Get(52332));
        }

        /// <summary>
        /// Each ShowMeter handler brings its panel to the front, sets activeMeter to that meter's
        /// table string and ticks only its own menu item. The SelectMeter handlers below leave the
        /// same state for the same meter, so a change to one member of a pair must be mirrored in
        /// the other.
        /// </summary>
        private void ShowMeterOne(object sender, EventArgs e)
        {
            MeterOnePanel.BringToFront();
            // Each of the six meters has its own activeMeter string. The values used here match
            // the ones in the SelectMeter handler for the same panel.
            activeMeter = StringTable.Get(44732);
            MeterOneItem.Checked = true;
            MeterTwoItem.Checked = false;
            MeterThreeItem.Checked = false;
            MeterFourItem.Checked = false;
            MeterFiveItem.Checked = false;
            MeterSixItem.Checked = false;
        }
        private void ShowMeterTwo(object sender, EventArgs e)
        {
            MeterTwoPanel.BringToFront();
            activeMeter = StringTable.Get(44753);
            MeterOneItem.Checked = false;
            MeterTwoItem.Checked = true;
            MeterThreeItem.Checked = false;
            MeterFourItem.Checked = false;
            MeterFiveItem.Checked = false;
            MeterSixItem.Checked = false;
        }
        private void ShowMeterThree(object sender, EventArgs e)
        {
            MeterThreePanel.BringToFront();
            activeMeter = StringTable.Get(44762);
            MeterOneItem.Checked = false;
            MeterTwoItem.Checked = false;
            MeterThreeItem.Checked = true;
            MeterFourItem.Checked = false;
            MeterFiveItem.Checked = false;
            MeterSixItem.Checked = false;
        }
        private void ShowMeterFour(object sender, EventArgs e)
        {
            MeterFourPanel.BringToFront();
            activeMeter = StringTable.Get(44727);
            MeterOneItem.Checked = false;
            MeterTwoItem.Checked = false;
            MeterThreeItem.Checked = false;
            MeterFourItem.Checked = true;
            MeterFiveItem.Checked = false;
            MeterSixItem.Checked = false;
        }
        private void ShowMeterFive(object sender, EventArgs e)
        {
            MeterFivePanel.BringToFront();
            activeMeter = StringTable.Get(44746);
            MeterOneItem.Checked = false;
            MeterTwoItem.Checked = false;
            MeterThreeItem.Checked = false;
            MeterFourItem.Checked = false;
            MeterFiveItem.Checked = true;
            MeterSixItem.Checked = false;
        }
        private void ShowMeterSix(object sender, EventArgs e)
        {
            MeterSixPanel.BringToFront();
            activeMeter = StringTable.Get(44739);
            MeterOneItem.Checked = false;
            MeterTwoItem.Checked = false;
            MeterThreeItem.Checked = false;
            MeterFourItem.Checked = false;
            MeterFiveItem.Checked = false;
            MeterSixItem.Checked = true;
        }

        #region MENU ITEMS

        #region TOOLS

        //Unticks all meter menu items
        private void ClearMeterChecks()
        {
            // The SelectMeter handlers call this before ticking their own item, so exactly one of
            // the six items ends up checked.
            MeterOneItem.Checked = false;
            MeterTwoItem.Checked = false;
            MeterThreeItem.Checked = false;
            MeterFourItem.Checked = false;
            MeterFiveItem.Checked = false;
            MeterSixItem.Checked = false;
        }
        private void SelectMeterOne(object sender, EventArgs e)
        {
            // Same effect as ShowMeterOne, reached through ClearMeterChecks instead of six
            // explicit assignments.
            MeterOnePanel.BringToFront();
            ClearMeterChecks();
            MeterOneItem.Checked = true;
            activeMeter = StringTable.Get(44732);
        }
        private void SelectMeterFive(object sender, EventArgs e)
        {
            MeterFivePanel.BringToFront();
            ClearMeterChecks();
            MeterFiveItem.Checked = true;
            activeMeter = StringTable.Get(44746);
        }
        private void SelectMeterTwo(object sender, EventArgs e)
        {
            MeterTwoPanel.BringToFront();
            ClearMeterChecks();
            MeterTwoItem.Checked = true;
            activeMeter = StringTable.Get(44753);
        }
        private void SelectMeterThree(object sender, EventArgs e)
        {
            MeterThreePanel.BringToFront();
            ClearMeterChecks();
            MeterThreeItem.Checked = true;
            activeMeter = StringTable.Get(44762);
        }
        private void SelectMeterSix(object sender, EventArgs e)
        {
            MeterSixPanel.BringToFront();
            ClearMeterChecks();
            MeterSixItem.Checked = true;
            activeMeter = StringTable.Get(44739);
        }
        private void SelectMeterFour(object sender, EventArgs e)
        {
            MeterFourPanel.BringToFront();
            ClearMeterChecks();
            MeterFourItem.Checked = true;
            activeMeter = StringTable.Get(44727);
        }
        #endregion

        #region WINDOW
        /// <summary>
        /// The menu item's checked state is the only record of whether the meter window is open. It
        /// decides between closing the stored form and creating a new one.
        /// </summary>
        private void ToggleMeterWindow(object sender, EventArgs e)
        {
            if (ToggleWindowItem.Checked) //pressed to be CLOSED
            {
                // Closing the form raises its FormClosed event, and the handler added at open time
                // then detaches OnTextCopied from ChangeNotified.
                openMeterForm.Close();
                ToggleWindowItem.Checked = false;
            }
            else //pressed to be OPENED
            {
                // A new MainForm9 is built for each open and receives this form. openMeterForm
                // holds the latest instance so the next toggle can close it.
                MainForm9 meterForm = new MainForm9(this);
                openMeterForm = meterForm;
                // From here on, ChangeNotified raised on this form calls OnTextCopied on the meter
                // form.
                ChangeNotified += new MainForm4.FormState(meterForm.OnTextCopied);
                // The lambda removes a new delegate for the same target and method. Delegates with
                // equal target and method compare equal, so this detaches the subscription added
                // just above.
                meterForm.FormClosed += (s, args) => ChangeNotified -= new MainForm4.FormState(meterForm.OnTextCopied);
                openMeterForm.Show();
                // AttachEventSource is called after Show, passing meterSettings to the meter form
                // once it is visible.
                meterForm.AttachEventSource(meterSettings);
                ToggleWindowItem.Checked = true;
            }
        }
        #endregion

        #endregion

        #region TUNE MOUSE

        private void OnTuneMouseDown(object sender, MouseEventArgs e)
        {
            // mouseHeld is true from mouse down until mouse up on the control these handlers are
            // wired to.
            mouseHeld = true;
        }

        private void OnTuneMouseUp(object sender, MouseEventArgs e)
        {
            // Cleared on release. The flag is not reset by any other handler shown here.
            mouseHeld = false;
        }
        #endregion

        private void OnCompressionCheckedChanged(object sender, EventArgs e)
        {
            // The check state picks which of two table strings is passed to
            // DeviceCommands.WriteCompressionStatus, so the device follows the checkbox on every
            // change.
            if (CompressionCheckBox.Checked)
            {
                string result = DeviceCommands.WriteCompressionStatus(StringTable.Get(18632));
            }
            else
            {
                // When unchecked, the other table string is sent through the same call.
                DeviceCommands.WriteCompressionStatus(StringTable.Get(18625));
            }
        }
    }
}
