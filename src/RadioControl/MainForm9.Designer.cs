namespace RadioControl {

public partial class MainForm9 : System.Windows.Forms.Form {
/// <summary>
/// Designer-built layout; every Suspend/ResumeLayout pair brackets construction so controls lay out
/// once.
/// </summary>
private void InitializeComponent() {
    this.components = new System.ComponentModel.Container ();
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (MainForm9));
    this.writeLogFileMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.logSettingsMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.fileMenu = new System.Windows.Forms.ToolStripMenuItem ();
    this.logWindowMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.appearanceMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.viewMenu = new System.Windows.Forms.ToolStripMenuItem ();
    this.exitMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.optionsMenu = new System.Windows.Forms.ToolStripMenuItem ();
    this.editMessagesMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.loadMessageFileMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.logContactMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.helpMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.sendContextMenu = new System.Windows.Forms.ContextMenuStrip (this.components);
    this.copyMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.saveFileDialog = new System.Windows.Forms.SaveFileDialog ();
    this.exitMenu = new System.Windows.Forms.ToolStripMenuItem ();
    this.mainMenu = new System.Windows.Forms.MenuStrip ();
    this.toolTip = new System.Windows.Forms.ToolTip (this.components);
    this.commentTextBox = new System.Windows.Forms.TextBox ();
    this.queryButton = new System.Windows.Forms.Button ();
    this.autoScrollCheckBox = new System.Windows.Forms.CheckBox ();
    this.statusLabel = new System.Windows.Forms.Label ();
    this.pageMenu = new System.Windows.Forms.ContextMenuStrip (this.components);
    this.editPageMenuItem = new System.Windows.Forms.ToolStripMenuItem ();
    this.openFileDialog = new System.Windows.Forms.OpenFileDialog ();
    this.speechCheckBox = new System.Windows.Forms.CheckBox ();
    this.outputBox = new System.Windows.Forms.RichTextBox ();
    this.inputPanel = new System.Windows.Forms.Panel ();
    this.brightnessSlider = new ColorSlider.ColorSlider ();
    this.callSignLabel = new System.Windows.Forms.Label ();
    this.frequencyLabel = new System.Windows.Forms.Label ();
    this.signalLabel = new System.Windows.Forms.Label ();
    this.callSignTextBox = new System.Windows.Forms.TextBox ();
    this.fieldTwoTextBox = new System.Windows.Forms.TextBox ();
    this.sendButton = new System.Windows.Forms.Button ();
    this.modeLabel = new System.Windows.Forms.Label ();
    this.bottomPanel = new System.Windows.Forms.Panel ();
    this.f2Button = new System.Windows.Forms.Button ();
    this.timeLabel = new System.Windows.Forms.Label ();
    this.f3Button = new System.Windows.Forms.Button ();
    this.f1Button = new System.Windows.Forms.Button ();
    this.f4Button = new System.Windows.Forms.Button ();
    this.f5Button = new System.Windows.Forms.Button ();
    this.f10Button = new System.Windows.Forms.Button ();
    this.f6Button = new System.Windows.Forms.Button ();
    this.f7Button = new System.Windows.Forms.Button ();
    this.printButton = new System.Windows.Forms.Button ();
    this.f8Button = new System.Windows.Forms.Button ();
    this.f9Button = new System.Windows.Forms.Button ();
    this.colorPanel = new System.Windows.Forms.Panel ();
    this.rightPanel = new System.Windows.Forms.Panel ();
    this.sendContextMenu.SuspendLayout ();
    this.mainMenu.SuspendLayout ();
    this.pageMenu.SuspendLayout ();
    this.inputPanel.SuspendLayout ();
    this.bottomPanel.SuspendLayout ();
    this.colorPanel.SuspendLayout ();
    this.rightPanel.SuspendLayout ();
    this.SuspendLayout ();
//
// writeLogFileMenuItem
//
    this.writeLogFileMenuItem.Name = "agentNotificationToolStripMenuItem";
    this.writeLogFileMenuItem.Size = new System.Drawing.Size (131, 22);
    this.writeLogFileMenuItem.Text = "Hide";
    this.writeLogFileMenuItem.Click += new System.EventHandler (this.WriteLogFileWithHeader);
//
// logSettingsMenuItem
//
    this.logSettingsMenuItem.Name = "removeNotificationToolStripMenuItem3";
    this.logSettingsMenuItem.Size = new System.Drawing.Size (131, 22);
    this.logSettingsMenuItem.Text = "Remove Notification";
    this.logSettingsMenuItem.Click += new System.EventHandler (this.OpenLogSettings);
//
// fileMenu
//
    this.fileMenu.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.logWindowMenuItem});
    this.fileMenu.Name = "systemTrayToolStripMenuItem";
    this.fileMenu.Size = new System.Drawing.Size (67, 21);
    this.fileMenu.Text = "File";
//
// logWindowMenuItem
//
    this.logWindowMenuItem.Name = "hideToolStripMenuItem";
    this.logWindowMenuItem.Size = new System.Drawing.Size (128, 22);
    this.logWindowMenuItem.Text = "Hide";
    this.logWindowMenuItem.Click += new System.EventHandler (this.ToggleLogWindow);
//
// appearanceMenuItem
//
    this.appearanceMenuItem.Name = "exitToolStripMenuItem1";
    this.appearanceMenuItem.Size = new System.Drawing.Size (131, 22);
    this.appearanceMenuItem.Text = "Exit";
    this.appearanceMenuItem.Click += new System.EventHandler (this.ChooseAppearance);
//
// viewMenu
//
    this.viewMenu.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.appearanceMenuItem,
                this.writeLogFileMenuItem,
                this.logSettingsMenuItem});
    this.viewMenu.Name = "repairToolStripMenuItem";
    this.viewMenu.Size = new System.Drawing.Size (66, 21);
    this.viewMenu.Text = "View";
//
// exitMenuItem
//
    this.exitMenuItem.Name = "showDevToolsToolStripMenuItem";
    this.exitMenuItem.Size = new System.Drawing.Size (96, 22);
    this.exitMenuItem.Text = "Show DevTools";
    this.exitMenuItem.Click += new System.EventHandler (this.ExitClick);
//
// optionsMenu
//
    this.optionsMenu.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.editMessagesMenuItem,
                this.loadMessageFileMenuItem});
    this.optionsMenu.Name = "showClientAppWindowToolStripMenuItem";
    this.optionsMenu.Size = new System.Drawing.Size (79, 21);
    this.optionsMenu.Text = "Options";
    this.optionsMenu.DropDownOpening += new System.EventHandler (this.AnnounceOptionsMenuOpening);
//
// editMessagesMenuItem
//
    this.editMessagesMenuItem.Name = "projectWindowToolStripMenuItem";
    this.editMessagesMenuItem.Size = new System.Drawing.Size (126, 22);
    this.editMessagesMenuItem.Text = "Project Window";
    this.editMessagesMenuItem.Click += new System.EventHandler (this.EditMessagesAndLoadModeFile);
//
// loadMessageFileMenuItem
//
    this.loadMessageFileMenuItem.Name = "closeClientAppWindowToolStripMenuItem";
    this.loadMessageFileMenuItem.Size = new System.Drawing.Size (126, 22);
    this.loadMessageFileMenuItem.Text = "Rég/Guide";
    this.loadMessageFileMenuItem.Click += new System.EventHandler (this.LoadMessageFile);
//
// logContactMenuItem
//
    this.logContactMenuItem.Name = "clientAppToolStripMenuItem";
    this.logContactMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys) ((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Alt)));
    this.logContactMenuItem.Size = new System.Drawing.Size (57, 21);
    this.logContactMenuItem.Text = "License";
    this.logContactMenuItem.Click += new System.EventHandler (this.LogContact);
//
// helpMenuItem
//
    this.helpMenuItem.Name = "reloadCurrentClientPageToolStripMenuItem";
    this.helpMenuItem.Size = new System.Drawing.Size (47, 21);
    this.helpMenuItem.Text = "Help";
    this.helpMenuItem.Click += new System.EventHandler (this.ShowHelp);
//
// sendContextMenu
//
    this.sendContextMenu.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.copyMenuItem});
    this.sendContextMenu.Name = "rightClickMenuStrip";
    this.sendContextMenu.Size = new System.Drawing.Size (266, 26);
//
// copyMenuItem
//
    this.copyMenuItem.Name = "copyMenuItem";
    this.copyMenuItem.Size = new System.Drawing.Size (265, 22);
    this.copyMenuItem.Text = "Copy";
//
// exitMenu
//
    this.exitMenu.DropDownItems.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.exitMenuItem});
    this.exitMenu.Name = StringTable.Get (176703);
    this.exitMenu.Size = new System.Drawing.Size (39, 21);
    this.exitMenu.Text = StringTable.Get (176728);
    this.exitMenu.DropDownOpening += new System.EventHandler (this.AnnounceExitMenuOpening);
//
// mainMenu
//
    this.mainMenu.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.exitMenu,
                this.optionsMenu,
                this.viewMenu,
                this.fileMenu,
                this.logContactMenuItem,
                this.helpMenuItem});
    this.mainMenu.Location = new System.Drawing.Point (0, 0);
    this.mainMenu.Name = "menuStrip1";
    this.mainMenu.Size = new System.Drawing.Size (592, 25);
    this.mainMenu.TabIndex = 50;
    this.mainMenu.Text = "menuStrip1";
//
// commentTextBox
//
    this.commentTextBox.AccessibleName = "urlInput";
    this.commentTextBox.BackColor = System.Drawing.Color.Black;
    this.commentTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    this.commentTextBox.ForeColor = System.Drawing.Color.Gold;
    this.commentTextBox.Location = new System.Drawing.Point (234, 8);
    this.commentTextBox.Name = "urlTextBox";
    this.commentTextBox.Size = new System.Drawing.Size (98, 20);
    this.commentTextBox.TabIndex = 2;
    this.commentTextBox.TabStop = false;
    this.toolTip.SetToolTip (this.commentTextBox, "enter URL to load...");
    this.commentTextBox.Click += new System.EventHandler (this.ClearPlaceholderText);
//
// queryButton
//
    this.queryButton.AccessibleName = "trayLayout";
    this.queryButton.BackColor = System.Drawing.Color.Gainsboro;
    this.queryButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.queryButton.ForeColor = System.Drawing.Color.Black;
    this.queryButton.Location = new System.Drawing.Point (66, 8);
    this.queryButton.Name = "goButton";
    this.queryButton.Size = new System.Drawing.Size (65, 23);
    this.queryButton.TabIndex = 0;
    this.queryButton.Text = "trayLayout";
    this.toolTip.SetToolTip (this.queryButton, "start background process...");
    this.queryButton.UseVisualStyleBackColor = false;
    this.queryButton.Click += new System.EventHandler (this.ToggleSending);
//
// autoScrollCheckBox
//
    this.autoScrollCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.autoScrollCheckBox.AutoSize = true;
    this.autoScrollCheckBox.ForeColor = System.Drawing.Color.Gold;
    this.autoScrollCheckBox.Location = new System.Drawing.Point (117, 65);
    this.autoScrollCheckBox.Name = "RestartbackgroundCheckBox";
    this.autoScrollCheckBox.Size = new System.Drawing.Size (99, 17);
    this.autoScrollCheckBox.TabIndex = 54;
    this.autoScrollCheckBox.TabStop = false;
    this.autoScrollCheckBox.Tag = "header";
    this.autoScrollCheckBox.Text = "Background App";
    this.toolTip.SetToolTip (this.autoScrollCheckBox, "when this is checked a local server and some background apps will start, the serv" +
            "er and apps will close when un-checked.");
    this.autoScrollCheckBox.UseVisualStyleBackColor = true;
    this.autoScrollCheckBox.Click += new System.EventHandler (this.OnSpeedValueChanged);
//
// statusLabel
//
    this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.statusLabel.AutoSize = true;
    this.statusLabel.ForeColor = System.Drawing.Color.Gold;
    this.statusLabel.Location = new System.Drawing.Point (336, 66);
    this.statusLabel.Name = "lblTTSready";
    this.statusLabel.Size = new System.Drawing.Size (111, 13);
    this.statusLabel.TabIndex = 53;
    this.statusLabel.Tag = "header";
    this.statusLabel.Text = "TTS is Not loaded...";
    this.toolTip.SetToolTip (this.statusLabel, "TTS is ready/loaded and browser speech will be spoken on your selected audio dev" +
            "ice");
//
// pageMenu
//
    this.pageMenu.Items.AddRange (new System.Windows.Forms.ToolStripItem [] {
                this.editPageMenuItem});
    this.pageMenu.Name = "contextMenuStrip1";
    this.pageMenu.Size = new System.Drawing.Size (99, 26);
    this.pageMenu.Click += new System.EventHandler (this.EditPage);
//
// editPageMenuItem
//
    this.editPageMenuItem.Name = "browserTTSsettingsToolStripMenuItem";
    this.editPageMenuItem.Size = new System.Drawing.Size (98, 22);
    this.editPageMenuItem.Text = "Settings";
//
// openFileDialog
//
    this.openFileDialog.DefaultExt = "wav";
    this.openFileDialog.FileName = "Audio File";
//
// speechCheckBox
//
    this.speechCheckBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.speechCheckBox.AutoSize = true;
    this.speechCheckBox.ForeColor = System.Drawing.Color.Gold;
    this.speechCheckBox.Location = new System.Drawing.Point (13, 65);
    this.speechCheckBox.Name = "showLogCheckBox";
    this.speechCheckBox.Size = new System.Drawing.Size (63, 17);
    this.speechCheckBox.TabIndex = 1;
    this.speechCheckBox.TabStop = false;
    this.speechCheckBox.Tag = "header";
    this.speechCheckBox.Text = "Dev Log";
    this.speechCheckBox.UseVisualStyleBackColor = true;
    this.speechCheckBox.Click += new System.EventHandler (this.OnWkEnableChanged);
//
// outputBox
//
    this.outputBox.AccessibleName = "runTextInput";
    this.outputBox.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.outputBox.BackColor = System.Drawing.Color.Black;
    this.outputBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.outputBox.ForeColor = System.Drawing.Color.Gold;
    this.outputBox.Location = new System.Drawing.Point (0, 4);
    this.outputBox.Name = "runInREAPERbox";
    this.outputBox.Size = new System.Drawing.Size (575, 53);
    this.outputBox.TabIndex = 0;
    this.outputBox.Text = "";
    this.outputBox.KeyDown += new System.Windows.Forms.KeyEventHandler (this.OnTerminalKeyDown);
    this.outputBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.OnTerminalKeyPress);
//
// inputPanel
//
    this.inputPanel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.inputPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.inputPanel.Controls.Add (this.brightnessSlider);
    this.inputPanel.Controls.Add (this.callSignLabel);
    this.inputPanel.Controls.Add (this.frequencyLabel);
    this.inputPanel.Controls.Add (this.signalLabel);
    this.inputPanel.Controls.Add (this.callSignTextBox);
    this.inputPanel.Controls.Add (this.fieldTwoTextBox);
    this.inputPanel.Controls.Add (this.commentTextBox);
    this.inputPanel.Controls.Add (this.sendButton);
    this.inputPanel.Location = new System.Drawing.Point (9, 35);
    this.inputPanel.Name = "mainPanel";
    this.inputPanel.Size = new System.Drawing.Size (575, 56);
    this.inputPanel.TabIndex = 2;
//
// brightnessSlider
//
    this.brightnessSlider.AccessibleName = "ttsVol";
    this.brightnessSlider.BackColor = System.Drawing.Color.Transparent;
    this.brightnessSlider.BarInnerColor = System.Drawing.Color.DarkGray;
    this.brightnessSlider.BarPenColorBottom = System.Drawing.Color.FromArgb (87, 94, 110);
    this.brightnessSlider.BarPenColorTop = System.Drawing.Color.FromArgb (55, 60, 74);
    this.brightnessSlider.BorderRoundRectSize = new System.Drawing.Size (8, 8);
    this.brightnessSlider.ElapsedInnerColor = System.Drawing.Color.FromArgb (99, 130, 208);
    this.brightnessSlider.ElapsedPenColorBottom = System.Drawing.Color.FromArgb (99, 130, 208);
    this.brightnessSlider.ElapsedPenColorTop = System.Drawing.Color.FromArgb (99, 130, 208);
    this.brightnessSlider.Font = new System.Drawing.Font ("Segoe UI", 6F);
    this.brightnessSlider.ForeColor = System.Drawing.Color.White;
    this.brightnessSlider.LargeChange = ((uint) (5u));
    this.brightnessSlider.Location = new System.Drawing.Point (445, 2);
    this.brightnessSlider.Maximum = 255;
    this.brightnessSlider.MouseWheelBarPartitions = 42;
    this.brightnessSlider.Name = "TTSslider";
    this.brightnessSlider.ScaleDivisions = 10;
    this.brightnessSlider.ScaleSubDivisions = 5;
    this.brightnessSlider.ShowDivisionsText = false;
    this.brightnessSlider.ShowSmallScale = false;
    this.brightnessSlider.Size = new System.Drawing.Size (103, 33);
    this.brightnessSlider.SmallChange = ((uint) (6u));
    this.brightnessSlider.TabIndex = 4;
    this.brightnessSlider.Text = "colorSlider1";
    this.brightnessSlider.ThumbInnerColor = System.Drawing.Color.FromArgb (21, 56, 152);
    this.brightnessSlider.ThumbPenColor = System.Drawing.Color.FromArgb (21, 56, 152);
    this.brightnessSlider.ThumbRoundRectSize = new System.Drawing.Size (8, 8);
    this.brightnessSlider.ThumbSize = new System.Drawing.Size (9, 20);
    this.brightnessSlider.TickAdd = 0F;
    this.brightnessSlider.TickColor = System.Drawing.Color.White;
    this.brightnessSlider.TickDivide = 0F;
    this.brightnessSlider.TickStyle = System.Windows.Forms.TickStyle.BottomRight;
    this.brightnessSlider.Value = 100;
    this.brightnessSlider.Scroll += new System.Windows.Forms.ScrollEventHandler (this.BrightnessSlider_Scroll);
//
// callSignLabel
//
    this.callSignLabel.AutoSize = true;
    this.callSignLabel.ForeColor = System.Drawing.Color.Gold;
    this.callSignLabel.Location = new System.Drawing.Point (470, 38);
    this.callSignLabel.Name = "lblTTSport";
    this.callSignLabel.Size = new System.Drawing.Size (55, 13);
    this.callSignLabel.TabIndex = 42;
    this.callSignLabel.Tag = "header";
    this.callSignLabel.Text = "Spd - vol";
//
// frequencyLabel
//
    this.frequencyLabel.AutoSize = true;
    this.frequencyLabel.ForeColor = System.Drawing.Color.Gold;
    this.frequencyLabel.Location = new System.Drawing.Point (81, 11);
    this.frequencyLabel.Name = "lblTTSbps";
    this.frequencyLabel.Size = new System.Drawing.Size (29, 13);
    this.frequencyLabel.TabIndex = 43;
    this.frequencyLabel.Tag = "header";
    this.frequencyLabel.Text = "Bytes";
//
// signalLabel
//
    this.signalLabel.AutoSize = true;
    this.signalLabel.ForeColor = System.Drawing.Color.Gold;
    this.signalLabel.Location = new System.Drawing.Point (8, 12);
    this.signalLabel.Name = "lblTTSbit";
    this.signalLabel.Size = new System.Drawing.Size (33, 13);
    this.signalLabel.TabIndex = 41;
    this.signalLabel.Tag = "header";
    this.signalLabel.Text = "Bytes";
//
// callSignTextBox
//
    this.callSignTextBox.AccessibleName = "ttsBps";
    this.callSignTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    this.callSignTextBox.Location = new System.Drawing.Point (47, 8);
    this.callSignTextBox.MaxLength = 3;
    this.callSignTextBox.Name = "zmqTTSBitrate";
    this.callSignTextBox.Size = new System.Drawing.Size (28, 20);
    this.callSignTextBox.TabIndex = 0;
    this.callSignTextBox.TabStop = false;
    this.callSignTextBox.Text = "2";
    this.callSignTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.BlockZeroKey);
//
// fieldTwoTextBox
//
    this.fieldTwoTextBox.AccessibleName = "ttsPort";
    this.fieldTwoTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
    this.fieldTwoTextBox.Location = new System.Drawing.Point (116, 8);
    this.fieldTwoTextBox.MaxLength = 3;
    this.fieldTwoTextBox.Name = "zmqTTSPort";
    this.fieldTwoTextBox.Size = new System.Drawing.Size (28, 20);
    this.fieldTwoTextBox.TabIndex = 1;
    this.fieldTwoTextBox.TabStop = false;
    this.fieldTwoTextBox.Text = "2";
    this.fieldTwoTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler (this.RestrictToDigits);
//
// sendButton
//
    this.sendButton.AccessibleName = "routIt";
    this.sendButton.BackColor = System.Drawing.Color.Gainsboro;
    this.sendButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.sendButton.ForeColor = System.Drawing.Color.Black;
    this.sendButton.Location = new System.Drawing.Point (338, 6);
    this.sendButton.Name = "zmqTTSadd";
    this.sendButton.Size = new System.Drawing.Size (46, 23);
    this.sendButton.TabIndex = 3;
    this.sendButton.TabStop = false;
    this.sendButton.Text = "Reset";
    this.sendButton.UseVisualStyleBackColor = false;
    this.sendButton.Click += new System.EventHandler (this.OnQrzLookupClick);
//
// modeLabel
//
    this.modeLabel.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
    this.modeLabel.AutoSize = true;
    this.modeLabel.ForeColor = System.Drawing.Color.Gold;
    this.modeLabel.Location = new System.Drawing.Point (478, 66);
    this.modeLabel.Name = "lblTTSvolume";
    this.modeLabel.Size = new System.Drawing.Size (79, 13);
    this.modeLabel.TabIndex = 51;
    this.modeLabel.Tag = "header";
    this.modeLabel.Text = "Test sent volume";
//
// bottomPanel
//
    this.bottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles) (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.bottomPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.bottomPanel.Controls.Add (this.f2Button);
    this.bottomPanel.Controls.Add (this.timeLabel);
    this.bottomPanel.Controls.Add (this.f3Button);
    this.bottomPanel.Controls.Add (this.f1Button);
    this.bottomPanel.Controls.Add (this.f4Button);
    this.bottomPanel.Controls.Add (this.queryButton);
    this.bottomPanel.Controls.Add (this.f5Button);
    this.bottomPanel.Controls.Add (this.f10Button);
    this.bottomPanel.Controls.Add (this.f6Button);
    this.bottomPanel.Controls.Add (this.f7Button);
    this.bottomPanel.Controls.Add (this.printButton);
    this.bottomPanel.Controls.Add (this.f8Button);
    this.bottomPanel.Controls.Add (this.f9Button);
    this.bottomPanel.Location = new System.Drawing.Point (9, 97);
    this.bottomPanel.Name = "statusPanel";
    this.bottomPanel.Size = new System.Drawing.Size (575, 71);
    this.bottomPanel.TabIndex = 1;
//
// f2Button
//
    this.f2Button.AccessibleName = "loadRegion";
    this.f2Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f2Button.ContextMenuStrip = this.pageMenu;
    this.f2Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f2Button.ForeColor = System.Drawing.Color.Black;
    this.f2Button.Location = new System.Drawing.Point (305, 8);
    this.f2Button.Name = "button1";
    this.f2Button.Size = new System.Drawing.Size (62, 23);
    this.f2Button.TabIndex = 3;
    this.f2Button.Text = "Paste";
    this.f2Button.UseVisualStyleBackColor = false;
    this.f2Button.Click += new System.EventHandler (this.SendMessage1Click);
//
// timeLabel
//
    this.timeLabel.AutoSize = true;
    this.timeLabel.Font = new System.Drawing.Font ("Segoe UI", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte) (0)));
    this.timeLabel.ForeColor = System.Drawing.Color.Gold;
    this.timeLabel.Location = new System.Drawing.Point (8, 11);
    this.timeLabel.Name = "lblClosing";
    this.timeLabel.Size = new System.Drawing.Size (44, 16);
    this.timeLabel.TabIndex = 22;
    this.timeLabel.Text = "closing...";
//
// f3Button
//
    this.f3Button.AccessibleName = "createNewRegion";
    this.f3Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f3Button.ContextMenuStrip = this.pageMenu;
    this.f3Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f3Button.ForeColor = System.Drawing.Color.Black;
    this.f3Button.Location = new System.Drawing.Point (368, 8);
    this.f3Button.Name = "button5";
    this.f3Button.Size = new System.Drawing.Size (62, 23);
    this.f3Button.TabIndex = 4;
    this.f3Button.Text = "Delete All";
    this.f3Button.UseVisualStyleBackColor = false;
    this.f3Button.Click += new System.EventHandler (this.SendMessage2Click);
//
// f1Button
//
    this.f1Button.AccessibleName = "loadSampleToTrack";
    this.f1Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f1Button.ContextMenuStrip = this.pageMenu;
    this.f1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f1Button.ForeColor = System.Drawing.Color.Black;
    this.f1Button.Location = new System.Drawing.Point (242, 8);
    this.f1Button.Name = "button6";
    this.f1Button.Size = new System.Drawing.Size (62, 23);
    this.f1Button.TabIndex = 2;
    this.f1Button.Text = "Paste Loop";
    this.f1Button.UseVisualStyleBackColor = false;
    this.f1Button.Click += new System.EventHandler (this.SendMessage0Click);
//
// f4Button
//
    this.f4Button.AccessibleName = "recStart";
    this.f4Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f4Button.ContextMenuStrip = this.pageMenu;
    this.f4Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f4Button.ForeColor = System.Drawing.Color.Black;
    this.f4Button.Location = new System.Drawing.Point (431, 8);
    this.f4Button.Name = "button7";
    this.f4Button.Size = new System.Drawing.Size (62, 23);
    this.f4Button.TabIndex = 5;
    this.f4Button.Text = "Crop";
    this.f4Button.UseVisualStyleBackColor = false;
    this.f4Button.Click += new System.EventHandler (this.SendMessage3Click);
//
// f5Button
//
    this.f5Button.AccessibleName = "insertMedia";
    this.f5Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f5Button.ContextMenuStrip = this.pageMenu;
    this.f5Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f5Button.ForeColor = System.Drawing.Color.Black;
    this.f5Button.Location = new System.Drawing.Point (494, 8);
    this.f5Button.Name = "button11";
    this.f5Button.Size = new System.Drawing.Size (62, 23);
    this.f5Button.TabIndex = 6;
    this.f5Button.Text = "Take Screenshot";
    this.f5Button.UseVisualStyleBackColor = false;
    this.f5Button.Click += new System.EventHandler (this.SendMessage4Click);
//
// f10Button
//
    this.f10Button.AccessibleName = "loadIntoTrack";
    this.f10Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f10Button.ContextMenuStrip = this.pageMenu;
    this.f10Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f10Button.ForeColor = System.Drawing.Color.Black;
    this.f10Button.Location = new System.Drawing.Point (494, 36);
    this.f10Button.Name = "button14";
    this.f10Button.Size = new System.Drawing.Size (62, 23);
    this.f10Button.TabIndex = 11;
    this.f10Button.Text = "_loadToTrack";
    this.f10Button.UseVisualStyleBackColor = false;
    this.f10Button.Click += new System.EventHandler (this.SendMessage9Click);
//
// f6Button
//
    this.f6Button.AccessibleName = "playBack";
    this.f6Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f6Button.ContextMenuStrip = this.pageMenu;
    this.f6Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f6Button.ForeColor = System.Drawing.Color.Black;
    this.f6Button.Location = new System.Drawing.Point (242, 36);
    this.f6Button.Name = "button13";
    this.f6Button.Size = new System.Drawing.Size (62, 23);
    this.f6Button.TabIndex = 7;
    this.f6Button.Text = "_playBack";
    this.f6Button.UseVisualStyleBackColor = false;
    this.f6Button.Click += new System.EventHandler (this.SendMessage5Click);
//
// f7Button
//
    this.f7Button.AccessibleName = "recPlay";
    this.f7Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f7Button.ContextMenuStrip = this.pageMenu;
    this.f7Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f7Button.ForeColor = System.Drawing.Color.Black;
    this.f7Button.Location = new System.Drawing.Point (305, 36);
    this.f7Button.Name = "buttonRecPlay";
    this.f7Button.Size = new System.Drawing.Size (62, 23);
    this.f7Button.TabIndex = 8;
    this.f7Button.Text = "_recPlay";
    this.f7Button.UseVisualStyleBackColor = false;
    this.f7Button.Click += new System.EventHandler (this.SendMessage6Click);
//
// printButton
//
    this.printButton.AccessibleName = "ttsAdd";
    this.printButton.BackColor = System.Drawing.Color.Gainsboro;
    this.printButton.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.printButton.ForeColor = System.Drawing.Color.Black;
    this.printButton.Location = new System.Drawing.Point (140, 8);
    this.printButton.Name = "buttonPlayBack";
    this.printButton.Size = new System.Drawing.Size (65, 23);
    this.printButton.TabIndex = 1;
    this.printButton.Text = "Say It";
    this.printButton.UseVisualStyleBackColor = false;
    this.printButton.Click += new System.EventHandler (this.ClearOutput);
//
// f8Button
//
    this.f8Button.AccessibleName = "stop";
    this.f8Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f8Button.ContextMenuStrip = this.pageMenu;
    this.f8Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f8Button.ForeColor = System.Drawing.Color.Black;
    this.f8Button.Location = new System.Drawing.Point (368, 36);
    this.f8Button.Name = "button15";
    this.f8Button.Size = new System.Drawing.Size (62, 23);
    this.f8Button.TabIndex = 9;
    this.f8Button.Text = "_stop";
    this.f8Button.UseVisualStyleBackColor = false;
    this.f8Button.Click += new System.EventHandler (this.SendMessage7Click);
//
// f9Button
//
    this.f9Button.AccessibleName = "timeSelection";
    this.f9Button.BackColor = System.Drawing.Color.Gainsboro;
    this.f9Button.ContextMenuStrip = this.pageMenu;
    this.f9Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
    this.f9Button.ForeColor = System.Drawing.Color.Black;
    this.f9Button.Location = new System.Drawing.Point (431, 36);
    this.f9Button.Name = "buttonCutSelection";
    this.f9Button.Size = new System.Drawing.Size (62, 23);
    this.f9Button.TabIndex = 10;
    this.f9Button.Text = "+ Listen";
    this.f9Button.UseVisualStyleBackColor = false;
    this.f9Button.Click += new System.EventHandler (this.SendMessage8Click);
//
// colorPanel
//
    this.colorPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.colorPanel.Controls.Add (this.rightPanel);
    this.colorPanel.Controls.Add (this.bottomPanel);
    this.colorPanel.Controls.Add (this.inputPanel);
    this.colorPanel.Location = new System.Drawing.Point (0, 0);
    this.colorPanel.Name = "toolBarPanel";
    this.colorPanel.Size = new System.Drawing.Size (592, 267);
    this.colorPanel.TabIndex = 0;
//
// rightPanel
//
    this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles) ((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                | System.Windows.Forms.AnchorStyles.Left)
                | System.Windows.Forms.AnchorStyles.Right)));
    this.rightPanel.Controls.Add (this.autoScrollCheckBox);
    this.rightPanel.Controls.Add (this.outputBox);
    this.rightPanel.Controls.Add (this.modeLabel);
    this.rightPanel.Controls.Add (this.speechCheckBox);
    this.rightPanel.Controls.Add (this.statusLabel);
    this.rightPanel.Location = new System.Drawing.Point (9, 170);
    this.rightPanel.Name = "rndrControl";
    this.rightPanel.Size = new System.Drawing.Size (576, 89);
    this.rightPanel.TabIndex = 0;
//
// MainForm9
//
    this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
    this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
    this.BackColor = System.Drawing.Color.Black;
    this.ClientSize = new System.Drawing.Size (592, 261);
    this.Controls.Add (this.mainMenu);
    this.Controls.Add (this.colorPanel);
    this.Icon = ((System.Drawing.Icon) (resources.GetObject ("$this.Icon")));
    this.KeyPreview = true;
    this.MaximizeBox = false;
    this.MaximumSize = new System.Drawing.Size (1280, 1024);
    this.MinimumSize = new System.Drawing.Size (608, 300);
    this.Name = "main";
    this.Text = "Intro";
    this.FormClosing += new System.Windows.Forms.FormClosingEventHandler (this.SaveSettingsOnClose);
    this.Load += new System.EventHandler (this.LoadSettings);
    this.Shown += new System.EventHandler (this.InitializeTerminal);
    this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.HandleShortcutKeys);
    this.sendContextMenu.ResumeLayout (false);
    this.mainMenu.ResumeLayout (false);
    this.mainMenu.PerformLayout ();
    this.pageMenu.ResumeLayout (false);
    this.inputPanel.ResumeLayout (false);
    this.inputPanel.PerformLayout ();
    this.bottomPanel.ResumeLayout (false);
    this.bottomPanel.PerformLayout ();
    this.colorPanel.ResumeLayout (false);
    this.rightPanel.ResumeLayout (false);
    this.rightPanel.PerformLayout ();
    this.ResumeLayout (false);
    this.PerformLayout ();
}
}
}
