/*
 * Handles the main form's keyboard shortcuts and meter-view menu actions. F1 to F8 send a stored
 * macro. F9 and F10 first place the tuning cursor from the display length and the current step,
 * then move the frequency down or up. Plus and minus step sliderStep through a fixed ladder and
 * copy it into settings. Two parallel sets of handlers switch among six meter panels; each brings
 * one panel forward, sets activeMeter and leaves exactly one of six menu items checked. The
 * remaining handlers sync menu enablement, can announce a change through SpeechService, start
 * external processes, and open or close an analyzer window subscribed to StateChanged.
 */
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        /// <summary>
        /// Mirrors sessionHost.IsEnabled onto splitMenuItem on every call, so the item can be
        /// disabled as well as enabled. The spoken message plays only when the speech setting is
        /// on.
        /// </summary>
        private void SyncSplitMenuEnabled(object sender, EventArgs e)
        {
            if (sessionHost.IsEnabled)
            {
                splitMenuItem.Enabled = true;
            }
            else { splitMenuItem.Enabled = false; }

            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                // Speech in progress is stopped before the message for this change is spoken.
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(229922));
            }
        }

        /// <summary>
        /// Intercepts keys before the focused control sees them. Returning true marks a key as
        /// consumed here. Every key not matched below reaches the final return false, and
        /// base.ProcessCmdKey is never called.
        /// </summary>
        protected override bool ProcessCmdKey(
            ref Message msg,
            Keys keyData
            )
        {
            if (keyData == Keys.F1)
            {
                try
                {
                    // F1 through F8 each read their own macro setting and follow the same steps.
                    // The macro is sent only when its last character equals the table string 5796,
                    // yet the key counts as handled either way. For example, a macro ending in any
                    // other character returns true without sending anything.
                    string sCat = WelveTor.Properties.Settings.Default.F1Macro;

                    // Substring(Length - 1, 1) takes the final character. An empty macro makes the
                    // start index -1 and throws, and a null setting throws on Length. The catch
                    // turns either case into return false, so the key is reported as unhandled.
                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        // An exception thrown by SendCommand is caught by the same handler and
                        // also yields false.
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F2)
            {
                try
                {
                    // Same steps as F1, using the F2Macro setting; F3 to F8 repeat them with their
                    // own settings.
                    string sCat = WelveTor.Properties.Settings.Default.F2Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F3)
            {
                try
                {
                    string sCat = WelveTor.Properties.Settings.Default.F3Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F4)
            {
                try
                {
                    string sCat = WelveTor.Properties.Settings.Default.F4Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F5)
            {
                try
                {
                    string sCat = WelveTor.Properties.Settings.Default.F5Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F6)
            {
                try
                {
                    string sCat = WelveTor.Properties.Settings.Default.F6Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F7)
            {
                try
                {
                    string sCat = WelveTor.Properties.Settings.Default.F7Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }
            else if (keyData == Keys.F8)
            {
                try
                {
                    string sCat = WelveTor.Properties.Settings.Default.F8Macro;

                    if (sCat.Substring(sCat.Length - 1, 1) == StringTable.Get(5796))
                    {
                        SendCommand(sCat);
                    }
                    return true;
                }
                catch (Exception) { return false; }
            }

            else if (keyData == Keys.F9)
            {
                // The cursor index depends on both the text length of DisplayBox and the current
                // step. A longer display moves the same step one position to the right, so the 11,
                // 10 and 9 branches are offset by one for each step. Lengths other than
                // these leave cursorPosition unchanged.
                if (DisplayBox.TextLength == 11)
                {
                    // sliderStep is converted to its string form so it can be compared with table
                    // strings. A step matching none of the five leaves cursorPosition at its
                    // previous value even when the length matches.
                    string step = System.Convert.ToString(sliderStep);
                    if (step == StringTable.Get(18471))
                        cursorPosition = 10;
                    else if (step == StringTable.Get(18440))
                        cursorPosition = 9;
                    else if (step == StringTable.Get(44179))
                        cursorPosition = 8;
                    else if (step == StringTable.Get(50537))
                        cursorPosition = 6;
                    else if (step == StringTable.Get(48614))
                        cursorPosition = 5;
                }
                else if (DisplayBox.TextLength == 10)
                {
                    string step = System.Convert.ToString(sliderStep);
                    if (step == StringTable.Get(18471))
                        cursorPosition = 9;
                    else if (step == StringTable.Get(18440))
                        cursorPosition = 8;
                    else if (step == StringTable.Get(44179))
                        cursorPosition = 7;
                    else if (step == StringTable.Get(50537))
                        cursorPosition = 5;
                    else if (step == StringTable.Get(48614))
                        cursorPosition = 4;
                }
                else if (DisplayBox.TextLength == 9)
                {
                    string step = System.Convert.ToString(sliderStep);
                    if (step == StringTable.Get(18471))
                        cursorPosition = 8;
                    else if (step == StringTable.Get(18440))
                        cursorPosition = 7;
                    else if (step == StringTable.Get(44179))
                        cursorPosition = 6;
                    else if (step == StringTable.Get(50537))
                        cursorPosition = 4;
                    else if (step == StringTable.Get(48614))
                        cursorPosition = 3;
                }
                // Runs whatever the length or step turned out to be, so F9 always calls
                // AddToFrequency with -1 and reports the key as handled.
                AddToFrequency(-1);
                return true;
            }

            else if (keyData == Keys.F10)
            {
                // Uses the same length and step mapping as F9, so both keys put the cursor in the
                // same position before the frequency changes.
                if (DisplayBox.TextLength == 11)
                {
                    string step = System.Convert.ToString(sliderStep);
                    if (step == StringTable.Get(18471))
                        cursorPosition = 10;
                    else if (step == StringTable.Get(18440))
                        cursorPosition = 9;
                    else if (step == StringTable.Get(44179))
                        cursorPosition = 8;
                    else if (step == StringTable.Get(50537))
                        cursorPosition = 6;
                    else if (step == StringTable.Get(48614))
                        cursorPosition = 5;
                }
                else if (DisplayBox.TextLength == 10)
                {
                    string step = System.Convert.ToString(sliderStep);
                    if (step == StringTable.Get(18471))
                        cursorPosition = 9;
                    else if (step == StringTable.Get(18440))
                        cursorPosition = 8;
                    else if (step == StringTable.Get(44179))
                        cursorPosition = 7;
                    else if (step == StringTable.Get(50537))
                        cursorPosition = 5;
                    else if (step == StringTable.Get(48614))
                        cursorPosition = 4;
                }
                else if (DisplayBox.TextLength == 9)
                {
                    string step = System.Convert.ToString(sliderStep);
                    if (step == StringTable.Get(18471))
                        cursorPosition = 8;
                    else if (step == StringTable.Get(18440))
                        cursorPosition = 7;
                    else if (step == StringTable.Get(44179))
                        cursorPosition = 6;
                    else if (step == StringTable.Get(50537))
                        cursorPosition = 4;
                    else if (step == StringTable.Get(48614))
                        cursorPosition = 3;
                }
                // Same as F9 but with +1. For example, with an 11-character display and a step
                // matching key 44179, cursorPosition becomes 8 and then the frequency is raised.
                AddToFrequency(1);
                return true;
            }
            else if (
                      (keyData == (Keys.Shift | Keys.Oemplus)) ||
                      (keyData == Keys.Add)
                   )
            {
                // Plus moves sliderStep one rung larger. A step matching key 18440 becomes 100,
                // and one matching 44179 becomes 1000. Steps matching 48614 or 229076 both become
                // 100000, so repeated presses stay there. A step matching none is left unchanged
                // but is still written back.
                string step = System.Convert.ToString(sliderStep);
                if (step == StringTable.Get(18471))
                    sliderStep = DigitBase;
                else if (step == StringTable.Get(18440))
                    sliderStep = 100;
                else if (step == StringTable.Get(44179))
                    sliderStep = 1000;
                else if (step == StringTable.Get(50537))
                    sliderStep = 10000;
                else if (step == StringTable.Get(48614))
                    sliderStep = 100000;
                else if (step == StringTable.Get(229076))
                    sliderStep = 100000;
                // Copies the resulting step into the KeyboardTuneIncrement setting; nothing here
                // calls Save.
                WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = sliderStep;
                return true;
            }
            else if (
                      (keyData == Keys.Subtract) ||
                      (keyData == Keys.OemMinus)
                    )
            {
                // Minus moves one rung smaller. Steps matching 18471 or 18440 both become 1, 44179
                // gives DigitBase, 50537 gives 100, 48614 gives 1000 and 229076 gives 10000. A
                // step matching none is written back unchanged.
                string step = System.Convert.ToString(sliderStep);
                if (step == StringTable.Get(18471))
                    sliderStep = 1;
                else if (step == StringTable.Get(18440))
                    sliderStep = 1;
                else if (step == StringTable.Get(44179))
                    sliderStep = DigitBase;
                else if (step == StringTable.Get(50537))
                    sliderStep = 100;
                else if (step == StringTable.Get(48614))
                    sliderStep = 1000;
                else if (step == StringTable.Get(229076))
                    sliderStep = 10000;
                WelveTor.Properties.Settings.Default.KeyboardTuneIncrement = sliderStep;
                return true;
            }

            return false;
        }

        private void UpdateK3ScopeMenu(object sender, EventArgs e)
        {
            // Only ever enables scopeMenuItem, when K3Scope equals the table string 45939. Any
            // other value leaves its Enabled state as it was.
            if (WelveTor.Properties.Settings.Default.K3Scope == StringTable.Get(45939))
            {
                scopeMenuItem.Enabled = true;
            }

            if (WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.Get(230068));
            }
        }

        private void OpenHelp(object sender, EventArgs e)
        {
            // Starts the target named by the table string. An exception from Process.Start is not
            // caught here and reaches whoever raised the event.
            Process.Start(StringTable.Get(52257));
        }

        private void LaunchTool(object sender, EventArgs e)
        {
            // Same as OpenHelp with a different table string. The returned Process is held only in
            // this local.
            Process process = Process.Start(StringTable.Get(52332));
        }

        /// <summary>
        /// Each SelectMeterView handler brings its own panel forward, stores that panel's table
        /// string in activeMeter and sets all six menu checks directly, with only its own item
        /// true.
        /// </summary>
        private void SelectMeterView1(object sender, EventArgs e)
        {
            normalPanel.BringToFront();

            // The matching ShowMeterView handler uses the same table key, so either route leaves
            // activeMeter with the same value for a given panel.
            activeMeter = StringTable.Get(44732);

            normalMenuItem.Checked = true;
            splitMenuItem2.Checked = false;
            antivoxMenuItem.Checked = false;
            breakInMenuItem.Checked = false;
            noiseMenuItem.Checked = false;
            autoNotchMenuItem.Checked = false;
        }

        private void SelectMeterView2(object sender, EventArgs e)
        {
            splitPanel.BringToFront();

            activeMeter = StringTable.Get(44753);

            normalMenuItem.Checked = false;
            splitMenuItem2.Checked = true;
            antivoxMenuItem.Checked = false;
            breakInMenuItem.Checked = false;
            noiseMenuItem.Checked = false;
            autoNotchMenuItem.Checked = false;
        }

        private void SelectMeterView3(object sender, EventArgs e)
        {
            antivoxPanel.BringToFront();

            activeMeter = StringTable.Get(44762);

            normalMenuItem.Checked = false;
            splitMenuItem2.Checked = false;
            antivoxMenuItem.Checked = true;
            breakInMenuItem.Checked = false;
            noiseMenuItem.Checked = false;
            autoNotchMenuItem.Checked = false;
        }

        private void SelectMeterView4(object sender, EventArgs e)
        {
            breakInPanel.BringToFront();

            activeMeter = StringTable.Get(44727);

            normalMenuItem.Checked = false;
            splitMenuItem2.Checked = false;
            antivoxMenuItem.Checked = false;
            breakInMenuItem.Checked = true;
            noiseMenuItem.Checked = false;
            autoNotchMenuItem.Checked = false;
        }

        private void SelectMeterView5(object sender, EventArgs e)
        {
            noisePanel.BringToFront();

            activeMeter = StringTable.Get(44746);

            normalMenuItem.Checked = false;
            splitMenuItem2.Checked = false;
            antivoxMenuItem.Checked = false;
            breakInMenuItem.Checked = false;
            noiseMenuItem.Checked = true;
            autoNotchMenuItem.Checked = false;
        }

        private void SelectMeterView6(object sender, EventArgs e)
        {
            autoNotchPanel.BringToFront();

            activeMeter = StringTable.Get(44739);

            normalMenuItem.Checked = false;
            splitMenuItem2.Checked = false;
            antivoxMenuItem.Checked = false;
            breakInMenuItem.Checked = false;
            noiseMenuItem.Checked = false;
            autoNotchMenuItem.Checked = true;
        }

        /// <summary>
        /// Clears all six meter menu checks. The ShowMeterView handlers call this before checking
        /// their own item, so no more than one item ends up checked.
        /// </summary>
        private void ClearMeterChecks()
        {
            normalMenuItem.Checked = false;
            splitMenuItem2.Checked = false;
            antivoxMenuItem.Checked = false;
            breakInMenuItem.Checked = false;
            noiseMenuItem.Checked = false;
            autoNotchMenuItem.Checked = false;
        }

        /// <summary>
        /// Reaches the same end state as SelectMeterView1, but through ClearMeterChecks, and sets
        /// activeMeter last.
        /// </summary>
        private void ShowMeterView1(object sender, EventArgs e)
        {
            normalPanel.BringToFront();

            ClearMeterChecks();
            normalMenuItem.Checked = true;

            activeMeter = StringTable.Get(44732);
        }

        /// <summary>
        /// Counterpart of SelectMeterView5. The Show handlers here are not in numeric order, so
        /// match them by panel rather than by position.
        /// </summary>
        private void ShowMeterView5(object sender, EventArgs e)
        {
            noisePanel.BringToFront();

            ClearMeterChecks();
            noiseMenuItem.Checked = true;

            activeMeter = StringTable.Get(44746);
        }

        private void ShowMeterView2(object sender, EventArgs e)
        {
            splitPanel.BringToFront();

            ClearMeterChecks();
            splitMenuItem2.Checked = true;

            activeMeter = StringTable.Get(44753);
        }

        private void ShowMeterView3(object sender, EventArgs e)
        {
            antivoxPanel.BringToFront();

            ClearMeterChecks();
            antivoxMenuItem.Checked = true;

            activeMeter = StringTable.Get(44762);
        }

        private void ShowMeterView6(object sender, EventArgs e)
        {
            autoNotchPanel.BringToFront();

            ClearMeterChecks();
            autoNotchMenuItem.Checked = true;

            activeMeter = StringTable.Get(44739);
        }

        private void ShowMeterView4(object sender, EventArgs e)
        {
            breakInPanel.BringToFront();

            ClearMeterChecks();
            breakInMenuItem.Checked = true;

            activeMeter = StringTable.Get(44727);
        }

        /// <summary>
        /// menuAnalyzer.Checked decides the branch. When checked, it closes the current
        /// analyzerForm and clears the check; when unchecked, it opens a fresh monitor.
        /// </summary>
        private void ToggleMeterMonitor(object sender, EventArgs e)
        {
            if (menuAnalyzer.Checked)
            {
                analyzerForm.Close();
                menuAnalyzer.Checked = false;
            }
            else
            {
                // A new monitor is built on every open. Its handler is added to StateChanged and
                // removed again when that monitor window closes.
                MainForm9 monitor = new MainForm9(this);
                analyzerForm = monitor;
                StateChanged += new AnalyzerHandler
                    (monitor.OnTextCopied);
                // The removal builds a new delegate, which still unsubscribes because delegates
                // compare equal by target and method. Without it, a closed monitor would stay in
                // StateChanged's invocation list.
                monitor.FormClosed += (s, a) => StateChanged -= new AnalyzerHandler
                    (monitor.OnTextCopied);
                analyzerForm.Show();
                // AttachEventSource runs only after Show, handing radioState to the monitor that
                // was just created.
                monitor.AttachEventSource(radioState);
                menuAnalyzer.Checked = true;
            }

        }
    }
}
