/*
 * Handles the main form's keyboard shortcuts and a few small UI helpers. Plain F1–F10 presses
 * become clicks on the matching on-form buttons, Ctrl+T clicks the query button with an optional
 * spoken announcement, and Alt+F1–F8 send stored macro strings through the channel selector.
 * Editing messages can then reload a terminal message file chosen from a character of the radio
 * mode string, and afterwards the function-button tooltips are refreshed from the buttonTips
 * table. The remaining members map names to label text, clear placeholder text, open the settings
 * dialog and reset the call button when an attached EventSource reports.
 */
namespace RadioControl
{
    public partial class MainForm9 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Maps a name to a label string through an exact, case-sensitive switch, with several
        /// names sharing one label; for example both "ARRL DX" and "WAS" give "Home Location".
        /// </summary>
        private string LookupMessageText(string name)
        {
            string n;
            switch (name)
            {
                case "Records":
                case "Basic Records":
                    n = "Friend Options";
                    break;
                case "DVP Sweepstakes/ARRL Field Day":
                case "Field Day":
                    n = "Field Day/DVP Sweepstakes Options";
                    break;
                case "ARRL DX":
                case "WAS":
                    n = "Home Location";
                    break;
                case "ARRL Sweepstakes":
                    n = "ARRL Sweepstakes Options";
                    break;
                case "TOEC Wild West":
                    n = "TOEC Wild West Options";
                    break;
                case "WW Contests":
                case "FT4 Best":
                case "SSB Points":
                case "Q-Race":
                    n = "ACLog Contest Options";
                    break;
                case "RAC Contests":
                case "Club":
                    n = "Duplicate Options";
                    break;
                case "FT8 Best":
                case "SSB":
                    n = "SSB Speed Thresholds";
                    break;
                case "FT8":
                    n = "CW Speed Thresholds";
                    break;
                case "FT4":
                case "MSK144 Best":
                    n = "FT4 Speed Thresholds";
                    break;
                case "MSK144":
                    n = "MSK144 Speed Thresholds";
                    break;
                case "SSB Best":
                    n = "RTTY Speed Thresholds";
                    break;
                case "CW Best":
                    n = "PSK31 Speed Thresholds";
                    break;
                // Any name not listed, including one that differs only in case or spacing, yields
                // an empty string rather than null, so callers can test for "" without a null
                // check.
                default:
                    n = "";
                    break;
            }
            return n;
        }
        /// <summary>
        /// Always returns the same fixed string, whatever mode is passed in.
        /// </summary>
        private string GetDefaultText(string mode)
        {
            string n = "//button[@class='c-Xv css-1i9kpzm']";
            mode = "SSB";
            return n;
        }
        /// <summary>
        /// Event handler that clears the comment box only while it still holds one of its two
        /// placeholder texts, so text the user has typed is never wiped.
        /// </summary>
        private void ClearPlaceholderText(object sender, System.EventArgs e)
        {
            // The comparison is exact, so a placeholder the user has edited even slightly is left
            // as it is.
            if (commentTextBox.Text == "Enter a callsign here" || commentTextBox.Text == "Nombre de votre indicatif ici...")
            {
                commentTextBox.Text = "";
            }
        }
        /// <summary>
        /// Builds a new settings dialog on each call, passing this form as its owner argument, and
        /// shows it modally.
        /// </summary>
        private void OpenOptionsDialog(object sender, System.EventArgs e)
        {
            optionsDialog = new SettingsForm2(this);
            System.Windows.Forms.DialogResult result = optionsDialog.ShowDialog();
            // Runs only after the modal dialog has closed, and does so whichever button closed it,
            // so speed state is refreshed even after a cancel.
            UpdateSpeedState();
        }
        /// <summary>
        /// Subscribes this form to the source's Reported event; calling this twice for the same
        /// source adds the handler twice, so each report would reset the call button twice.
        /// </summary>
        public void AttachEventSource(EventSource source)
        {
            source.Reported += new EventSource.ReportHandler(HandleEventSourceEvent);
        }
        /// <summary>
        /// Ignores both the source and the event arguments and resets the call button with a null
        /// argument.
        /// </summary>
        public void HandleEventSourceEvent(EventSource source, System.EventArgs e)
        {
            ResetCallButton(null);
        }
        /// <summary>
        /// Opens the message editor first, then, when the per-mode setting is on, reloads the
        /// terminal message file for the current mode, and finally refreshes the tooltips.
        /// </summary>
        private void EditMessagesAndLoadModeFile(object sender, System.EventArgs e)
        {
            EditMessages();
            // With the setting off, no file is loaded and only the tooltip refresh below runs.
            if (WelveTor.Properties.Settings.Default.AssignTerminalFileToMode)
            {
                currentMode = channelSelector.GetRadioMode();
                // Keeps only the third character of the mode string, so GetRadioMode must return
                // at least three characters or Substring throws here, where nothing catches it.
                currentMode = currentMode.Substring(2, 1);
                if (currentMode == "C" || currentMode == "S")
                {
                    // An empty or null CW file setting skips loading and leaves
                    // TerminalMessageFileName unchanged; the name is updated only after
                    // LoadPagesFromFile returns without throwing.
                    if (string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.CWTerminalFile) == false)
                    {
                        LoadPagesFromFile(WelveTor.Properties.Settings.Default.CWTerminalFile);
                        WelveTor.Properties.Settings.Default.TerminalMessageFileName = WelveTor.Properties.Settings.Default.CWTerminalFile;
                    }
                }
                else if (currentMode == "U" || currentMode == "L")
                {
                    // Calls GetRadioMode a second time and again takes the character at index 2;
                    // "R" selects the RTTY file and "S" the PSK file, and any other character
                    // loads nothing.
                    secondaryMode = channelSelector.GetRadioMode();
                    secondaryMode = secondaryMode.Substring(2, 1);
                    if (secondaryMode == "R")
                    {
                        if (string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.RTTYTerminalFile) == false)
                        {
                            LoadPagesFromFile(WelveTor.Properties.Settings.Default.RTTYTerminalFile);
                            WelveTor.Properties.Settings.Default.TerminalMessageFileName = WelveTor.Properties.Settings.Default.RTTYTerminalFile;
                        }
                    }
                    else if (secondaryMode == "S")
                    {
                        if (string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.PSKTerminalFile) == false)
                        {
                            LoadPagesFromFile(WelveTor.Properties.Settings.Default.PSKTerminalFile);
                            WelveTor.Properties.Settings.Default.TerminalMessageFileName = WelveTor.Properties.Settings.Default.PSKTerminalFile;
                        }
                    }
                }
            }
            // Runs on every path, so tooltips reflect whatever the message edit and any file load
            // left in buttonTips.
            SetButtonToolTips();
        }
        /// <summary>
        /// Key handler in which Ctrl+T and each F-key case are tested one after another, but a key
        /// event carries one KeyCode, so at most one F-key branch can match.
        /// </summary>
        void HandleShortcutKeys(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Only the Control flag is tested, so Ctrl+Shift+T or Ctrl+Alt+T also triggers this
            // branch.
            if (e.Control == true && e.KeyCode == System.Windows.Forms.Keys.T)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    // The announcement is chosen from the button text before the click: a button
                    // reading "Stop" announces that transmit is turning off, and any other text
                    // announces that it is turning on.
                    if (queryButton.Text == "Stop")
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("Transmit is off");
                    }
                    else
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("Transmit is on");
                    }
                }
                // The click runs whether or not speech is enabled, and marking the key handled
                // stops it from reaching other controls.
                queryButton.PerformClick();
                e.Handled = true;
            }
            // Only Alt is excluded, so Ctrl+F1 or Shift+F1 also clicks the button, and e.Handled
            // is left false for these plain F-key clicks.
            if (e.KeyCode == System.Windows.Forms.Keys.F1 && e.Alt == false)
            {
                try
                {
                    f1Button.PerformClick();
                }
                catch (System.Exception)
                {
                    // An exception thrown from the button's click handler is swallowed and ends
                    // key handling without any message to the user.
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F2 && e.Alt == false)
            {
                try
                {
                    f2Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F3 && e.Alt == false)
            {
                try
                {
                    f3Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F4 && e.Alt == false)
            {
                try
                {
                    f4Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F5 && e.Alt == false)
            {
                try
                {
                    f5Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F6 && e.Alt == false)
            {
                try
                {
                    f6Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F7 && e.Alt == false)
            {
                try
                {
                    f7Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F8 && e.Alt == false)
            {
                try
                {
                    f8Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F9 && e.Alt == false)
            {
                try
                {
                    f9Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            if (e.KeyCode == System.Windows.Forms.Keys.F10 && e.Alt == false)
            {
                try
                {
                    f10Button.PerformClick();
                }
                catch (System.Exception)
                {
                    return;
                }
            }
            // Alt+F1 through Alt+F8 form one else-if chain, and Alt+F9 and Alt+F10 have no branch,
            // so they do nothing here.
            if (e.KeyCode == System.Windows.Forms.Keys.F1 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F1Macro;
                    // A null macro setting throws on Length, and the empty catch below swallows
                    // it, so that case sends nothing.
                    if (macro.Length != 0)
                    {
                        // Only a macro ending in a colon is sent, and it is sent whole; for
                        // example "FA;" is ignored while "FA:" goes to SendCommand unchanged.
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F2 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F2Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F3 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F3Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F4 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F4Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                    // Alt+F4 is the only Alt branch that marks the key handled, and it does so
                    // both after a normal run and after an exception, whether or not a macro was
                    // sent.
                    e.Handled = true;
                }
                catch (System.Exception)
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F5 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F5Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F6 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F6Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F7 && e.Alt == true)
            {
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F7Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
            else if (e.KeyCode == System.Windows.Forms.Keys.F8 && e.Alt == true)
            {
                // Same rule as the other Alt branches: a non-empty macro ending in a colon is
                // sent, and any failure is silently ignored.
                try
                {
                    string macro = WelveTor.Properties.Settings.Default.F8Macro;
                    if (macro.Length != 0)
                    {
                        if (macro.Substring(macro.Length - 1, 1) == ":")
                        {
                            channelSelector.SendCommand(macro);
                        }
                    }
                }
                catch (System.Exception)
                {
                }
            }
        }
        /// <summary>
        /// Sets each function button's tooltip from column 1 of the matching buttonTips row, so row
        /// 0 goes to F1 and row 9 to F10; column 0 is not read here.
        /// </summary>
        void SetButtonToolTips()
        {
            // buttonTips must have at least ten rows and two columns, or indexing throws, and any
            // button set before the failing row keeps its new tooltip.
            toolTip.SetToolTip(f1Button, buttonTips[0, 1]);
            toolTip.SetToolTip(f2Button, buttonTips[1, 1]);
            toolTip.SetToolTip(f3Button, buttonTips[2, 1]);
            toolTip.SetToolTip(f4Button, buttonTips[3, 1]);
            toolTip.SetToolTip(f5Button, buttonTips[4, 1]);
            toolTip.SetToolTip(f6Button, buttonTips[5, 1]);
            toolTip.SetToolTip(f7Button, buttonTips[6, 1]);
            toolTip.SetToolTip(f8Button, buttonTips[7, 1]);
            toolTip.SetToolTip(f9Button, buttonTips[8, 1]);
            toolTip.SetToolTip(f10Button, buttonTips[9, 1]);
        }
    }
}
