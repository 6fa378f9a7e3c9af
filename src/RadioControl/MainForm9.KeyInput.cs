/*
 * Buffers typed characters in contactTable, echoes them to outputBox, and later sends them to the
 * radio one at a time while striking out the text already sent. UpdateSpeedState takes the keying
 * speed either from bufferCount or from brightnessSlider, and the connect handler sets
 * hardwareEnabled before it calls it. Keystrokes from the terminal are filtered and then enqueued
 * through ProcessKeyInput. Calls with any other source dequeue the oldest character, mark it sent
 * with StrikeOutText and route it through SendTextToRadio. Helpers that touch controls re-invoke
 * themselves on the UI thread, and all queue changes run under the SyncRoot lock.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm9 : Form
    {
        /// <summary>
        /// When hardware is enabled and either autoScrollCheckBox is checked or isLogging is set,
        /// speed is bufferCount - 128 + WKSpeedMin and the slider is locked. For example,
        /// bufferCount 140 with WKSpeedMin 10 gives 22. In every other case the slider value drives
        /// the speed and the slider stays enabled.
        /// </summary>
        private void UpdateSpeedState()
        {
            if (hardwareEnabled)
            {
                if (autoScrollCheckBox.Checked)
                {
                    // This string is only a first draft; it is rebuilt from result when the range
                    // check passes, so an out-of-range value leaves the status label as it was.
                    string commandToSend = StringTable.Get(169023) + Convert.ToString(bufferCount - 128 + Properties.Settings.Default.WKSpeedMin);


                    int result = bufferCount - 128 + Properties.Settings.Default.WKSpeedMin;
                    // Both bounds are checked. A value outside 0..99 skips the status text and the
                    // device write, but the mode label, status visibility and slider lock below
                    // still apply.
                    if (result >= 0 & result <= 99)
                    {
                        commandToSend = StringTable.Get(169023) + Convert.ToString(result);
                        SetStatusText(commandToSend);

                        // (result - 6) * 6 maps the displayed speed back onto the slider scale,
                        // the inverse of Value / 6 + 6 in the other branch. A speed of 22 becomes
                        // 96, and 96 / 6 + 6 gives 22 again.
                        string s = DeviceCommands.WriteCwSpeed(Convert.ToInt32((result - 6) * 6));
                    }
                    modeLabel.Text = StringTable.Get(169056);
                    statusLabel.Visible = true;
                    // The slider is disabled while an external value drives the speed, so the user
                    // cannot send a conflicting value.
                    brightnessSlider.Enabled = false;
                }
                else if (isLogging)
                {
                    // Same computation as the auto-scroll branch; it is reached only when that
                    // checkbox is clear but isLogging is set.
                    string commandToSend = StringTable.Get(169023) + Convert.ToString(bufferCount - 128 + Properties.Settings.Default.WKSpeedMin);

                    int result = bufferCount - 128 + Properties.Settings.Default.WKSpeedMin;

                    brightnessSlider.Enabled = false;
                    if (result >= 0 & result <= 99)
                    {
                        commandToSend = StringTable.Get(169023) + Convert.ToString(result);
                        SetStatusText(commandToSend);

                        string s0 = DeviceCommands.WriteCwSpeed(Convert.ToInt32((result - 6) * 6));
                    }
                    modeLabel.Text = StringTable.Get(169056);
                    statusLabel.Visible = true;
                    brightnessSlider.Enabled = false;
                }
                else
                {
                    // Integer division makes the shown speed coarse. For example, a slider value
                    // of 100 gives 100 / 6 = 16, plus 6 = 22, so the values 96 to 101 all display
                    // 22.
                    helpToolTip.SetToolTip(brightnessSlider, Convert.ToString(brightnessSlider.Value / 6 + 6));

                    modeLabel.Text = StringTable.Get(169089) + Convert.ToString(brightnessSlider.Value / 6 + 6);

                    statusLabel.Visible = false;
                    brightnessSlider.Enabled = true;
                    // The raw slider value is written, not the displayed figure from Value / 6 +
                    // 6.
                    DeviceCommands.WriteCwSpeed(brightnessSlider.Value);
                    brightnessSlider.Enabled = true;
                }
            }
            else
            {
                // Without hardware, the slider path is taken no matter how the checkboxes are set.
                helpToolTip.SetToolTip(brightnessSlider, Convert.ToString(brightnessSlider.Value / 6 + 6));

                modeLabel.Text = StringTable.Get(169089) + Convert.ToString(brightnessSlider.Value / 6 + 6);
                brightnessSlider.Enabled = true;
                statusLabel.Visible = false;
                DeviceCommands.WriteCwSpeed(brightnessSlider.Value);

            }
        }

        private void OnSpeedValueChanged(object sender, EventArgs e)
        {
            // Each slider movement recomputes the speed display and writes the speed again.
            UpdateSpeedState();
        }

        /// <summary>
        /// Connects when speechCheckBox is checked and disconnects otherwise. In both cases it
        /// refreshes the speed state and saves the connection settings.
        /// </summary>
        private void OnWkEnableChanged(object sender, EventArgs e)
        {
                if (speechCheckBox.Checked)
                {
                    // The 0..255 range keeps the slider value within what Convert.ToByte accepts
                    // further down.
                    brightnessSlider.Minimum = 0 ;
                    brightnessSlider.Maximum = 255 ;
                    currentLine = 0;

                    currentColumn = 0;

                    bool PortCreated = SharedServiceHolder.Instance.Connect();

                    if (PortCreated)
                    {
                        // Must be set before UpdateSpeedState so that the call takes the hardware
                        // branch.
                        hardwareEnabled = true;
                     
                        UpdateSpeedState();

                        brightnessLevel = brightnessSlider.Value;

                        // Convert.ToByte throws for values above 255; the slider range set above
                        // keeps the value within bounds.
                        byte result = Convert.ToByte(brightnessLevel);


                        autoScrollCheckBox.Visible = true;
                        if (hardwareEnabled && !isLogging)
                        {
                            // The level is written only when not logging; the logging case writes
                            // nothing here.
                            SharedServiceHolder.Instance.WriteCommand(2, result, 0, 0, 2);
                        }
                        else if (hardwareEnabled && isLogging)
                        {
                        }


                    }
                    else
                    {
                        // On a failed connection the state is rolled back, the box is unchecked
                        // and the saved install and connected flags are cleared before the message
                        // is shown.
                        hardwareEnabled = false;
                        UpdateSpeedState();
                        speechCheckBox.Checked = false;
                        Properties.Settings.Default.WKInstallComplete = false;
                        Properties.Settings.Default.WKConnected = false;
                        Properties.Settings.Default.Save();
                        DialogResult result = System.Windows.Forms.MessageBox.Show(StringTable.Get(168806));
                    }
                }
                else
                {

                    // The disconnect branch clears hardwareEnabled before UpdateSpeedState, so the
                    // slider path applies and the slider becomes usable again.
                    SharedServiceHolder.Instance.Disconnect();
                    hardwareEnabled = false;
                    UpdateSpeedState();
                    statusLabel.Visible = false;
                    autoScrollCheckBox.Visible = false;
                    hardwareEnabled = false;
                    Properties.Settings.Default.WKConnected = false;
                    brightnessSlider.Minimum = 0;
                    brightnessSlider.Maximum = 255;
                    brightnessSlider.Enabled = true;
                    Properties.Settings.Default.Save();
                 }
        }

        /// <summary>
        /// When called from a worker thread, Invoke runs this same method synchronously on the UI
        /// thread. ResetCallButton, SetStatusText, ProcessKeyInput and StrikeOutText use the same
        /// pattern.
        /// </summary>
        private void AppendLogText(string text)
        {
            if (InvokeRequired == true)
            {
                Invoke(new Action<string>(AppendLogText), text);
            }
            else
            {
                outputBox.AppendText(Convert.ToString(text));
            }
        }

        private void ResetCallButton(string text)
        {
            if (InvokeRequired == true)
            {
                Invoke(new Action<string>(ResetCallButton), text);
            }
            else
            {
                // Setting the caption before PerformClick and then clearing isSending repeats the
                // steps of the empty-queue branch in ProcessKeyInput.
                queryButton.Text = StringTable.Get(166716);
                queryButton.PerformClick();
                isSending = false;
            }
        }

        private void SetStatusText(string text)
        {
            if (InvokeRequired == true)
            {
                Invoke(new Action<string>(SetStatusText), text);
            }
            else
            {
                statusLabel.Text = text;
            }
        }

        /// <summary>
        /// The source string selects the role. For the 169104 source, a backspace removes the
        /// newest queued row and any other key appends a row. For any other source, the oldest row
        /// is sent. Every call in this file passes 169104, so dequeuing happens only through other
        /// callers.
        /// </summary>
        private void ProcessKeyInput(string source, KeyPressEventArgs e)
        {
            if (InvokeRequired == true)
            {
                Invoke(new Action<string, KeyPressEventArgs>(ProcessKeyInput), source, e);
            }
            else
            {
                // The lock keeps enqueue and dequeue from interleaving on contactTable.
                lock (SyncRoot)
                {
                    // While isLoaded is true, every key and every send request is ignored.
                    if (!isLoaded)
                    {
                        // Both this branch and its else branch perform the same enqueue and
                        // dequeue steps.
                        if (!speechCheckBox.Checked || currentMode == StringTable.Get(18445))
                        {
                            try
                            {
                                if (source == StringTable.Get(169104))
                                {
                                    // Backspace removes the last character that has not been sent
                                    // yet, which undoes the most recent keystroke in the queue.
                                    if (e.KeyChar == 8)//Backspace key
                                    {
                                        if (contactTable.Rows.Count != 0)
                                        {
                                            contactTable.Rows[contactTable.Rows.Count - 1].Delete();
                                        }
                                    }
                                    else
                                    {
                                        string text = Convert.ToString(e.KeyChar);
                                        contactTable.Rows.Add(new object[] { text });
                                    }
                                }

                                else
                                {

                                    // The queue is first in, first out: row 0 is the oldest
                                    // character.
                                    if (contactTable.Rows.Count != 0)
                                    {
                                        // isAutoConnect works once. The first send after it is set
                                        // resumes polling and clears the flag; later sends pause
                                        // polling instead.
                                        if (!isAutoConnect)
                                        {
                                            channelSelector.PausePollingLoop();
                                        }
                                        else
                                        {
                                            channelSelector.ResumePollingLoop();
                                            isAutoConnect = false;
                                        }
                                        // The character is read from the 169010 column before the
                                        // row is deleted, because a deleted row can no longer be
                                        // read.
                                        String NO = contactTable.Rows[0][StringTable.Get(169010)].ToString();
                                        contactTable.Rows[0].Delete();
                                        // The output is struck through before the send, so the
                                        // display marks the character even if the send fails
                                        // silently.
                                        StrikeOutText(NO);
                                       
                                        SendTextToRadio(NO);
                                      
                                    }
                                    else
                                    {
                                        // With nothing left to send, polling resumes. If a send
                                        // was in progress, the query button is reset and clicked
                                        // to end it.
                                        channelSelector.ResumePollingLoop();

                                        if (isSending)
                                        {
                                            queryButton.Text = StringTable.Get(166716);
                                            queryButton.PerformClick();
                                            isSending = false;
                                        }
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                // Any error throws away the whole queue. A failure while clearing
                                // is also swallowed, so the key handler never throws.
                                try
                                {
                                    contactTable.Rows.Clear();
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }
                        else
                        {
                            try
                            {
                                if (source == StringTable.Get(169104))
                                {
                                    if (e.KeyChar == 8)//Backspace key
                                    {
                                        if (contactTable.Rows.Count != 0)
                                        {
                                            contactTable.Rows[contactTable.Rows.Count - 1].Delete();
                                        }
                                    }
                                    else
                                    {
                                        string text = Convert.ToString(e.KeyChar);
                                        DataRow dataRow = contactTable.Rows.Add(new object[] { text });
                                    }
                                }

                                else
                                {
                                    if (contactTable.Rows.Count != 0)
                                    {

                                        if (!isAutoConnect)
                                        {
                                            channelSelector.PausePollingLoop();
                                        }
                                        else
                                        {
                                            channelSelector.ResumePollingLoop();
                                            isAutoConnect = false;
                                        }

                                        String NO = contactTable.Rows[0][StringTable.Get(169010)].ToString();
                                        contactTable.Rows[0].Delete();
                                        StrikeOutText(NO);
                                        SendTextToRadio(NO);
                                    }
                                    else
                                    {
                                        channelSelector.ResumePollingLoop();

                                        if (isSending)
                                        {
                                            queryButton.Text = StringTable.Get(166716);
                                            queryButton.PerformClick();
                                            isSending = false;
                                        }
                                    }
                                }
                            }
                            catch (System.Exception)
                            {
                                try
                                {
                                    contactTable.Rows.Clear();
                                }
                                catch (System.Exception)
                                {
                                }
                            }
                        }

                    }
                }
            }
        }

        /// <summary>
        /// Backspace is always queued. Enter is queued only without hardware. Code 20 is swallowed.
        /// In the 18474 mode with speechCheckBox checked, only codes 32 through 123, minus eight
        /// excluded codes, are echoed in upper case and queued.
        /// </summary>
        private void OnTerminalKeyPress(object sender, KeyPressEventArgs e)
        {
                if (e.KeyChar == 8)//Backspace key
                {

                    e.Handled = true;
                    ProcessKeyInput(StringTable.Get(169104), e);
                }
                else if (e.KeyChar == 13)
                {
                    e.Handled = true;
                    if (!hardwareEnabled)
                        ProcessKeyInput(StringTable.Get(169104), e);
                }
                else
                {
                    // Handled is set on every path that echoes text, so the control does not
                    // insert the character itself; outputBox receives the text only through
                    // AppendText.
                    string c = Convert.ToString(e.KeyChar);
                    if (e.KeyChar == 20)
                    {
                           e.Handled = true;
                    }
                    else
                    {

                        if (speechCheckBox.Checked && currentMode == StringTable.Get(18474))
                        {
                            if (e.KeyChar > 31 && !(e.KeyChar > 123))
                            {

                                if (e.KeyChar != 33 && e.KeyChar != 42 && e.KeyChar != 35 && e.KeyChar != 36 && e.KeyChar != 37 && e.KeyChar != 38 && e.KeyChar != 94 && e.KeyChar != 95)
                                {
                                    outputBox.AppendText(c.ToUpper());
                                    ProcessKeyInput(StringTable.Get(169104), e);
                                }
                            }
                            // Marked handled even when the code is filtered out, so rejected
                            // characters never appear in the box.
                            e.Handled = true;
                        }
                        else
                        {

                            // Outside that mode, every character is echoed as typed and queued.
                            outputBox.AppendText(c);
                            e.Handled = true;
                            ProcessKeyInput(StringTable.Get(169104), e);
                        }
                    }
                }
        }

        /// <summary>
        /// Arrow keys are blocked so the caret cannot move away from the end of the text. Backspace
        /// is blocked only when the queue is empty, which stops erasing text that has already been
        /// sent.
        /// </summary>
        private void OnTerminalKeyDown(object sender, KeyEventArgs e)
        {
                if (e.KeyCode == Keys.Back)
                {
                    if (contactTable.Rows.Count == 0)
                    {
                        e.Handled = true;
                    }
                }
                else if (e.KeyCode == Keys.Left)
                {
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Right)
                {
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Up)
                {
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.Down)
                {
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.T && e.Modifiers == Keys.Control)
                {
                    queryButton.PerformClick();
                    e.Handled = true;
                }
                else if (e.KeyCode == Keys.X && e.Modifiers == Keys.Control)
                {
                    Close();
                    e.Handled = true;
                }

            // Any speech in progress is stopped before the key name is spoken, so rapid typing
            // does not stack up announcements.
            if (Properties.Settings.Default.SpeechEnable)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(e.KeyCode.ToString());


            }

        }

        /// <summary>
        /// selectedRow counts the struck-out characters. For example, with selectedRow at 3 it
        /// becomes 4 and index 3 is tested. If that character equals the 145473 string, selectedRow
        /// moves to 5 and index 4 is tested. Finally the first 5 characters are struck through.
        /// </summary>
        private void StrikeOutText(string text)
        {
            if (InvokeRequired == true)
            {
                Invoke(new Action<string>(StrikeOutText), text);
            }
            else
            {
                selectedRow++;
                // Redraw is suspended so the jumping selection is not visible; ResumeRedraw at the
                // end must stay paired with this call.
                WindowUpdateExtensions.SuspendRedraw(outputBox);

                outputBox.Select(selectedRow - 1, 1);

                bool isBrc = true;
                while (isBrc)
                {
                    if (outputBox.SelectedText == StringTable.Get(145473))
                    {
                        selectedRow++;
                        isBrc = true;
                        outputBox.Select(selectedRow - 1, 1);
                    }
                    else
                    {
                        isBrc = false;
                    }
                }
                // The whole prefix from index 0 is restyled, not just the newest character.
                outputBox.Select(0, selectedRow);

                outputBox.SelectionFont = new Font(outputBox.Font, outputBox.Font.Style | FontStyle.Strikeout);

                outputBox.ScrollToCaret();

                // The caret moves to the end and the font resets, so newly typed text is not
                // struck. FontStyle.Regular is zero, so the result is the box's base style.
                outputBox.SelectionStart = outputBox.TextLength;
                outputBox.SelectionFont = new Font(outputBox.Font, outputBox.Font.Style | FontStyle.Regular);
                WindowUpdateExtensions.ResumeRedraw(outputBox);
            }
        }

        /// <summary>
        /// Text is sent only in the 18474 mode. With speechCheckBox checked it goes through
        /// SharedServiceHolder; otherwise it goes through DeviceCommands. Any exception is
        /// swallowed.
        /// </summary>
        private void SendTextToRadio(string text)
        {
            try
            {
                char ch = ((char)4);
                // Text equal to the 169115 string is sent unchanged. Text equal to the 169118
                // string is replaced by character code 4 first.
                if (text == StringTable.Get(169115))
                {
                    if (speechCheckBox.Checked && currentMode == StringTable.Get(18474))
                    {
                        SharedServiceHolder.Instance.WriteText(text);
                    }
                    else if (currentMode == StringTable.Get(18474))
                    {
                        DeviceCommands.WriteMessage(text);
                    }
                }
                else
                {
                    if (text == StringTable.Get(169118))
                    {
                        text = Convert.ToString(ch);
                    }

                    if (speechCheckBox.Checked && currentMode == StringTable.Get(18474))
                    {
                        SharedServiceHolder.Instance.WriteText(text);
                    }
                    else if (currentMode == StringTable.Get(18474))
                    {
                        string dummy = DeviceCommands.WriteMessage(text);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Needs non-empty comment text that matches neither of two table strings. The log window
        /// opens only once, while qrzOpen is false, and only if IsRadioPoweredOn returns true.
        /// </summary>
        private void OnQrzLookupClick(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(commentTextBox.Text) && commentTextBox.Text!=StringTable.Get(169121) && commentTextBox.Text != StringTable.Get(169138))
            {
                if (qrzOpen == false) { 
                    // isLogOpen is true only during the power check and is reset to false on both
                    // outcomes.
                    isLogOpen = true;

                    bool Powered = IsRadioPoweredOn();
                    if (Powered)
                    {
                        isLogOpen = false;
                        terminalText = commentTextBox.Text;
                        logWriter = new LogWriter(this);
                        logWriter.Show();
                        qrzOpen = true;
                    }
                    else
                    {
                        isLogOpen = false;
                        qrzOpen = false;
                    }
                }
            }
            else
            {
                // If the text check fails, the spoken prompt plays when speech is enabled, and the
                // message box is shown either way.
                if(Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(169153));
                }
                System.Windows.Forms.MessageBox.Show(StringTable.Get(169274));
            }
        }

        private void SendMessage0Click(object sender, EventArgs e)
        {
            try
            {
                // Sends the first row's message text (column 1) when the F1 button is clicked. Any
                // error, such as an empty table, is ignored.
                currentPage = buttonTips[0, 1];
                // currentPage keeps the sent text after the call returns.
                SendText(currentPage);
            }
            catch (System.Exception)
            {

            }
        }
    }
}
