/*
 * Loads saved form settings and the logging mode when the form starts, prepares the terminal and
 * the optional keyer hardware, and runs a background polling loop that moves characters and speed
 * reports between the keyer, the log text and other devices. LoadSettings and InitializeTerminal
 * read WelveTor.Properties.Settings.Default and set fields such as hardwareEnabled, isLogging,
 * currentMode and brightnessLevel, which RunWorkerLoop later reads on its worker thread. The loop
 * repeats until receiveWorker reports a pending cancellation. It sends speed changes to
 * UpdateSpeedDisplay, which re-invokes itself on the UI thread.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form
    {
        #region Event Handlers

        /// <summary>
        /// Restores window placement, logging mode and credentials from the saved settings, and
        /// hooks focus announcements onto the panels' controls.
        /// </summary>
        private void LoadSettings(object sender, EventArgs e)
        {
            // Controls holds only direct children, so controls nested inside a child container get
            // no SpeakFocusedControl handler from these three loops.
            foreach (Control CW_Panel_controls in rightPanel.Controls)
            {
                CW_Panel_controls.Enter += new EventHandler(SpeakFocusedControl);
            }

            foreach (Control QSO_Panel_controls in bottomPanel.Controls)
            {
                QSO_Panel_controls.Enter += new EventHandler(SpeakFocusedControl);
            }

            foreach (Control Setup_Panel_controls in inputPanel.Controls)
            {
                Setup_Panel_controls.Enter += new EventHandler(SpeakFocusedControl);
            }

            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.SelectVoice(WelveTor.Properties.Settings.Default.SpeechVoice);
            }
            // With KeyPreview on, the form sees key events before the focused control does.
            this.KeyPreview = true;

            int PositionX = WelveTor.Properties.Settings.Default.TerminalFormXPosition;
            int PositionY = WelveTor.Properties.Settings.Default.TerminalFormYPosition;

            // A saved coordinate of -32000 on either axis is replaced with 20,20 before the
            // on-screen check below.
            if ((PositionX == -32000) || (PositionY == -32000))
            {
                PositionX = 20;
                PositionY = 20;
            }
            this.Width = WelveTor.Properties.Settings.Default.TerminalFormWidth;
            this.Height = WelveTor.Properties.Settings.Default.TerminalFormHeight;
            Point Poz = new Point(PositionX, PositionY);

            // If the saved point is not on any screen, the form is placed at 100,100 instead.
            bool PointInside = IsPointOnScreen(Poz);
            if (PointInside)
            {
                this.Location = Poz;
            }
            else
            {
                PositionX = 100;
                PositionY = 100;
                Poz = new Point(PositionX, PositionY);
                this.Location = Poz;

            }

            // The width is then fixed at 608 whatever was saved, and only the height can vary,
            // from 300 to 1024.
            this.Width = 608;
            this.MinimumSize = new System.Drawing.Size(608, 300);
            MaximumSize = new System.Drawing.Size(608, 1024);
            this.qrzOpen = false;
            this.helpOpen = false;
            this.key = "";
            qrzUserId = WelveTor.Properties.Settings.Default.QRZUserID;
            qrzPassword = WelveTor.Properties.Settings.Default.QRZPassword;

            string LoggingType = WelveTor.Properties.Settings.Default.TypeOfLogging;
            Comments = WelveTor.Properties.Settings.Default.LogBookRecordComment;

            // The saved logging type is matched against string-table entries. Each matching branch
            // sets its own flag, shows the type through ApplyStatusCommand and writes the type
            // back to the settings. A value that matches no entry changes nothing.
            if (LoggingType == StringTable.GetString(132279))
            {
                adifLog = true;
                this.ApplyStatusCommand(StringTable.GetString(132279));
                WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132279);
            }
            else if (LoggingType == StringTable.GetString(132302))
            {
                isRadioConnected = true;
                IncludeHeader = true;
                LogFilePath = "";
                this.ApplyStatusCommand(StringTable.GetString(132302));
            }
            else if (LoggingType == StringTable.GetString(132311))
            {
                contestLog = true;
                // If the contest database cannot be opened, the flag is cleared and both the
                // status and the saved type fall back to the same entry that the last branch
                // handles.
                if (OpenLogDatabase())
                {
                    this.ApplyStatusCommand(StringTable.GetString(132311));
                    WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132311);
                }
                else
                {
                    this.ApplyStatusCommand(StringTable.GetString(132359));
                    contestLog = false;
                    WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132359);
                }
            }
            else if (LoggingType == StringTable.GetString(132318))
            {
                cabrilloLog = true;
                this.ApplyStatusCommand(StringTable.GetString(132318));
                WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132318);
            }
            else if (LoggingType == StringTable.GetString(132335))
            {
                hamLog = true;
                this.ApplyStatusCommand(StringTable.GetString(132335));
                WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132335);
            }
            else if (LoggingType == StringTable.GetString(132346))
            {
                dxccLog = true;
                this.ApplyStatusCommand(StringTable.GetString(132346));
                WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132346);
            }
            else if (LoggingType == StringTable.GetString(132359))
            {
                this.ApplyStatusCommand(StringTable.GetString(132359));
                WelveTor.Properties.Settings.Default.TypeOfLogging = StringTable.GetString(132359);
            }

            qrzUserId = WelveTor.Properties.Settings.Default.QRZUserID;
            qrzPassword = WelveTor.Properties.Settings.Default.QRZPassword;
            Address = WelveTor.Properties.Settings.Default.StationCallsign;
            City = WelveTor.Properties.Settings.Default.OperatorCallsign;

            // Clicking the menu item reuses that item's own handler to reopen the log window.
            if (WelveTor.Properties.Settings.Default.LogOpen == true)
            {
                this.logWindowMenuItem.PerformClick();
            }
        }




        /// <summary>
        /// Speaks a start-up message, applies the colour skin, fills the default field values and
        /// speed display, and then connects to the keyer if the settings say one was connected.
        /// </summary>
        private void InitializeTerminal(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
            {
                SpeechService.StopSpeaking();
                SpeechService.Speak(StringTable.GetString(168476));

            }

            Color[] panelColors = new Color[4];
            // The array created above is replaced by whatever LoadSkin returns; only its first two
            // entries are read here.
            panelColors = ColorPalette.LoadSkin(colorPanel);
            activeColor = panelColors[0];
            accentTextColor = panelColors[1];
            bool outputFocused = this.outputBox.Focus();
            lastCommand = StringTable.GetString(18471);
            lastReceivedLine = StringTable.GetString(168780);
            this.SetButtonToolTips();
            currentMode = StringTable.GetString(18474);
            this.fieldTwoTextBox.Text = WelveTor.Properties.Settings.Default.DefaultTerminalRST;
            this.callSignTextBox.Text = StringTable.GetString(134097);
            this.brightnessSlider.Value = WelveTor.Properties.Settings.Default.TerminalKeyerSpeed;
            brightnessLevel = Convert.ToInt32(this.brightnessSlider.Value);
            // The slider value is read from the settings and copied into brightnessLevel, which is
            // later converted to the speed byte sent to the keyer.
            this.modeLabel.Text = StringTable.GetString(168787) + Convert.ToString(this.brightnessSlider.Value);

            if (WelveTor.Properties.Settings.Default.WKConnected == true)
            {
                bool keyerConnected = false;
                brightnessSlider.Minimum = 0;
                brightnessSlider.Maximum = 255;
                speechCheckBox.Checked = true;
                // Processes pending window messages, including the checkbox change just made,
                // before the Connect call.
                System.Windows.Forms.Application.DoEvents();
                keyerConnected = SharedServiceHolder.Instance.Connect();
                if (keyerConnected == true)
                {
                    hardwareEnabled = true;
                    isLogging = WelveTor.Properties.Settings.Default.WKSpeedEnable;
                    // The worker loop sends this same command with 6 and 48 when a reported speed
                    // falls outside the 6 to 48 range.
                    SharedServiceHolder.Instance.WriteCommand(5, Convert.ToByte(6), Convert.ToByte(48), 0, 4);
                    autoScrollCheckBox.Visible = true;
                    autoScrollCheckBox.Checked = WelveTor.Properties.Settings.Default.RemotePaddle;
                    UpdateSpeedState();
                    // Convert.ToByte throws OverflowException for values outside 0 to 255.
                    byte keyerSpeed = Convert.ToByte(brightnessLevel);
                    // When the settings do not enable speed from the keyer, the mode byte 0x5E is
                    // written and then the slider's speed is sent.
                    if ((hardwareEnabled == true) && (WelveTor.Properties.Settings.Default.WKSpeedEnable == false)) {

                        byte keyerMode = 0x5E;
                        SharedServiceHolder.Instance.WriteCommand(5, 5, keyerMode, 0, 4);
                        SharedServiceHolder.Instance.WriteCommand(2, keyerSpeed, 0, 0, 2);
                        
                    }
                }
                else
                {
                    // On a failed connection the keyer flags are cleared and saved, so the next
                    // start skips the connection attempt until they are set again, and the user is
                    // told through a message box.
                    hardwareEnabled = false;
                    speechCheckBox.Checked = false;
                    UpdateSpeedState();
                    brightnessSlider.Minimum = 0;
                    brightnessSlider.Maximum = 255;
                    WelveTor.Properties.Settings.Default.WKInstallComplete = false;
                    WelveTor.Properties.Settings.Default.WKConnected = false;
                    WelveTor.Properties.Settings.Default.Save();
                    System.Windows.Forms.MessageBox.Show(StringTable.GetString(168806));
                    
                }
            }
            else
            {
                UpdateSpeedState();
            }
        }

        #endregion

        #region Public Methods
        /// <summary>
        /// Puts the key from the event into the comment box and onto the clipboard.
        /// </summary>
        public void OnTextCopied(object sender, KeyValueEventArgs e)
        {
            commentTextBox.Text = e.Key;
            // Any exception from Clipboard.SetText is swallowed, for example when the text is null
            // or empty or the clipboard is in use, so the comment box is still updated.
            try
            {
                Clipboard.SetText(e.Key);
            }
            catch { }
           
        }
        #endregion

        /// <summary>
        /// Shows a speed value in two labels and moves the slider to match. RunWorkerLoop passes
        /// GetCwSpeed() / 6 + 6, and the slider gets (value - 6) * 6. For example, a speed of 63
        /// gives 63 / 6 + 6 = 16 by integer division, and the slider is set to 60.
        /// </summary>
        private void UpdateSpeedDisplay(int value)
        {
            if (this.InvokeRequired)
            {
                // Invoke is synchronous, so the calling worker thread waits until the UI thread
                // has finished the update.
                this.Invoke(new Action<int>(UpdateSpeedDisplay), new object[] { value });
                return;
            }
           

            // A value outside the slider's Minimum..Maximum makes the Value setter throw
            // ArgumentOutOfRangeException, for example any value below 6. The catch below swallows
            // it after the labels have already changed.
            try
            {
                
                this.modeLabel.Text = StringTable.GetString(168982) + Convert.ToString(value);
                this.callSignLabel.Text = StringTable.GetString(168982) + Convert.ToString(value);

                this.brightnessSlider.Value = (value - 6) * 6;
            }
            catch (Exception)
            {
            }

        }



        /// <summary>
        /// Body of the background worker. Each pass either polls the input path through
        /// ProcessKeyInput or services the keyer port, depending on speechCheckBox and currentMode.
        /// Cancellation is read from receiveWorker and ends the method with e.Cancel set.
        /// </summary>
        private void RunWorkerLoop(object sender, DoWorkEventArgs e)
        {
            

            byte speedBits = 0;
            BackgroundWorker runloop = sender as BackgroundWorker;


            while (true)
            {
                if (this.speechCheckBox.Checked == false)
                {
                    // With the checkbox off, the speed from channelSelector is shown on every
                    // pass.
                    this.UpdateSpeedDisplay(channelSelector.GetCwSpeed() / 6 + 6);
                }


                // When the checkbox is off, or the mode is the entry compared here, the loop polls
                // ProcessKeyInput after a delay. The delay is defaultHeight in the default mode
                // set by InitializeTerminal and charDelay otherwise. The loop sleeps 250 ms while
                // not connected.
                if ((this.speechCheckBox.Checked == false) || (currentMode == StringTable.GetString(18445)))
                {
                    if (receiveWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }
                    else if (isConnected == true)
                    {
                        if (currentMode == StringTable.GetString(18474))
                        {
                            System.Threading.Thread.Sleep(defaultHeight);
                        }
                        else
                        {
                            System.Threading.Thread.Sleep(charDelay);
                        }
                        this.ProcessKeyInput(StringTable.GetString(169001), null);
                    }
                    else
                    {
                        System.Threading.Thread.Sleep(250);
                    }
                }
                else
                {
                    if (receiveWorker.CancellationPending)
                    {
                        e.Cancel = true;
                        return;
                    }

                    // In the default mode while connected, queued rows in contactTable are sent
                    // first. A single byte is read from the keyer port only when the table is
                    // empty.
                    if ((isConnected == true) && (currentMode == StringTable.GetString(18474)))
                    {
                        try
                        {

                            if (contactTable.Rows.Count != 0)
                            {

                                // Each pass takes the value from the current first row and deletes
                                // that row.
                                for (int i = 0; i < contactTable.Rows.Count; i++)
                                {
                                    string butValue = contactTable.Rows[0][StringTable.GetString(169010)].ToString();
                                    contactTable.Rows[0].Delete();
                                    if (this.speechCheckBox.Checked == true)
                                    {
                                        SharedServiceHolder.Instance.WriteText(butValue.ToUpper());
                                        // Convert.ToChar on a string throws FormatException unless
                                        // the string is exactly one character long; the catch
                                        // below swallows it.
                                        this.StrikeOutText(Convert.ToString(Convert.ToChar(butValue)));

                                    }
                                    if (this.autoScrollCheckBox.Checked == true)
                                    {
                                        DeviceCommands.WriteMessage(butValue.ToUpper());
                                    }
                                }
                            }
                            else
                            {
                                 
                                // Any exception from the read, or from the handling below, is
                                // swallowed by the catch that ends this branch.
                                int butValue = SharedServiceHolder.Instance.keyerPort.ReadByte();
                                
                                // A byte of 198 is read and discarded.
                                if (butValue == 198)
                                {
                                }
                                else if ((butValue > 31) && (butValue < 93))
                                {
                                    byte[] send = new byte[1];
                                    send[0] = Convert.ToByte(butValue);
                                    this.AppendLogText(System.Text.Encoding.ASCII.GetString(send));
                                    this.StrikeOutText(Convert.ToString(Convert.ToChar(butValue)));
                                    if (this.autoScrollCheckBox.Checked == true)
                                    {
                                        DeviceCommands.WriteMessage(Convert.ToString(Convert.ToChar(butValue)));
                                    }
                                    
                                }
                                else
                                {
                                    // Masking with 192 keeps the top two bits, and a result of 128
                                    // marks a speed report carried in the low six bits. For
                                    // example, 148 & 192 = 128, giving temp = 148 - 128 = 20.
                                    speedBits = 192;
                                    speedBits = Convert.ToByte(speedBits & butValue);
                                    if (this.autoScrollCheckBox.Checked == true)
                                    {
                                        if (speedBits == 128)
                                        {
                                            int temp = butValue - 128;
                                            // A reported speed outside 6 to 48 causes the init
                                            // command with 6 and 48 to be sent again, followed by
                                            // the buffer-clear command. A value inside the range
                                            // is shown and written out as (temp - 6) * 6; for
                                            // example, 20 gives 84.
                                            if ((temp < 6) || (temp > 48))
                                            {
                                                byte TXBufferClear = 2; byte  TXInit = 5;
                                                SharedServiceHolder.Instance.WriteCommand(TXInit, Convert.ToByte(6), Convert.ToByte(48), 0, 4);
                                                SharedServiceHolder.Instance.WriteCommand(TXBufferClear, 0, 0, 0, 2);

                                            }
                                            else
                                            {
                                                string setspeed = StringTable.GetString(169023) + Convert.ToString(temp);
                                                this.SetStatusText(setspeed);
                                                string segment = DeviceCommands.WriteCwSpeed(Convert.ToInt32((temp - 6) * 6));
                                                string counter = DeviceCommands.ReadCwSpeed();

                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (speedBits == 128)
                                        {
                                            // Without autoScrollCheckBox checked, the report is
                                            // offset by the saved WKSpeedMin and only shown in the
                                            // status text, and only when the result is between 0
                                            // and 99 (0x63).
                                            int temp = butValue - 128 + WelveTor.Properties.Settings.Default.WKSpeedMin;
                                            if ((temp >= 0) & (temp <= 0x63))
                                            {
                                                string setspeed = StringTable.GetString(169023) + Convert.ToString(temp);
                                                this.SetStatusText(setspeed);
                                            }
                                        }

                                    }
                                    
                                }
                            }


                             
                        }
                        catch (Exception)
                        {

                        }
                    }
                    else
                    {
                        // Used outside the default mode or while not connected: only speed reports
                        // are handled here, with the same 192 mask and 128 test as above.
                        try
                        {
                            int butValue = SharedServiceHolder.Instance.keyerPort.ReadByte();
                            speedBits = 192;
                            speedBits = Convert.ToByte(speedBits & butValue);
                            if (this.autoScrollCheckBox.Checked == true)
                            {
                                if (speedBits == 128)
                                {
                                    int temp = butValue - 128;
                                    if ((temp < 6) || (temp > 48))
                                    {
                                        byte TXBufferClear = 2; byte TXInit = 5;
                                        SharedServiceHolder.Instance.WriteCommand(TXInit, Convert.ToByte(6), Convert.ToByte(48), 0, 4);
                                        SharedServiceHolder.Instance.WriteCommand(TXBufferClear, 0, 0, 0, 2);

                                    }
                                    else
                                    {
                                        string setspeed = StringTable.GetString(169023) + Convert.ToString(temp);
                                        this.SetStatusText(setspeed);
                                        string segment = DeviceCommands.WriteCwSpeed(Convert.ToInt32((temp - 6) * 6));
                                        string counter = DeviceCommands.ReadCwSpeed();
                                    }
                                }
                                
                            }
                            else
                            {
                                // With autoScrollCheckBox unchecked, speed reports are acted on
                                // only when isLogging was set from WKSpeedEnable at connect time.
                                // The WKSpeedMin offset applies here too, and (temp - 6) * 6 is
                                // also written out through DeviceCommands.
                                if (isLogging == true)
                                {
                                    if (speedBits == 128)
                                    {
                                        int temp = butValue - 128 + WelveTor.Properties.Settings.Default.WKSpeedMin;
                                        if ((temp >= 0) & (temp <= 0x63))
                                        {
                                            string setspeed = StringTable.GetString(169023) + Convert.ToString(temp);
                                            this.SetStatusText(setspeed);
                                            string segment = DeviceCommands.WriteCwSpeed(Convert.ToInt32((temp - 6) * 6));
                                        }
                                    }

                                }

                            }
                        }
                        catch (Exception)
                        {

                        }
                        // The keyer status is polled only when one of these two options is on, and
                        // the result is kept in bufferCount.
                        if ((isLogging == true) || (this.autoScrollCheckBox.Checked == true))
                        {

                            bufferCount = SharedServiceHolder.Instance.ReadStatus();
                        }

                        // This 50 ms sleep paces this branch of the loop.
                        System.Threading.Thread.Sleep(50);
                    }
                }
            }
        }
    }
}
