/*
 * A tool window holds forty macro buttons, and clicking one sends a stored command string through
 * the document model. A macro file fills the buttons. It is loaded at startup from the saved file
 * name, or picked through the shared context menu. Its first line must contain a marker string,
 * and each of the next forty lines gives one slot as label, comma, command. Labels go onto the
 * buttons, and labels and commands both go into application settings, which the click handlers
 * read. Window position, size and file name are restored on Load and saved on FormClosing, and the
 * Space key writes one transceiver status string on press and another on release.
 */
namespace RadioControl
{
    /// <summary>
    /// Most state lives in WelveTor settings: the forty MacroN and MacroNLabel pairs, the file
    /// name, position and size. The fields below hold only colors, the current file path, the
    /// controls and the model that receives commands.
    /// </summary>
    public class MacroForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Fore color a button shows while its command is sent. It is parsed once in the
        /// constructor from the ButtonOnColor setting, so a later change to that setting only
        /// reaches a newly built form.
        /// </summary>
        private System.Drawing.Color buttonOnColor;
        /// <summary>
        /// Holds the macro editor most recently opened from the context menu; each Edit click
        /// replaces it with a new instance.
        /// </summary>
        private System.Windows.Forms.Form settingsDialog;
        /// <summary>
        /// Path of the loaded macro file. It is set from the MacroFileName setting on Load and
        /// after editing, or by the open dialog, and written back to that setting when the form
        /// closes.
        /// </summary>
        private string currentMacroFile;
        /// <summary>
        /// Skin background color that ColorPalette.LoadSkin returns when the form is first shown.
        /// </summary>
        private System.Drawing.Color panelBackColor;
        /// <summary>
        /// Normal button text color from the skin, read in Shown; each click handler puts its
        /// button back to this color after sending. Until Shown has run it holds the default Color
        /// value.
        /// </summary>
        private System.Drawing.Color buttonForeColor;
        /// <summary>
        /// File picker used when OpenMacroFile gets an empty name. Its Filter is set in
        /// InitializeComponent and its FileName is cleared before each showing.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog macroOpenDialog;
        private System.Windows.Forms.Button macroButton20;
        private System.Windows.Forms.Button macroButton19;
        private System.Windows.Forms.Button macroButton18;
        private System.Windows.Forms.Button macroButton17;
        private System.Windows.Forms.Button macroButton16;
        private System.Windows.Forms.Button macroButton15;
        private System.Windows.Forms.Button macroButton14;
        private System.Windows.Forms.Button macroButton13;
        private System.Windows.Forms.Button macroButton4;
        private System.Windows.Forms.Button macroButton8;
        private System.Windows.Forms.Button macroButton12;
        private System.Windows.Forms.Button macroButton11;
        private System.Windows.Forms.Button macroButton10;
        private System.Windows.Forms.Button macroButton9;
        private System.Windows.Forms.Button macroButton5;
        private System.Windows.Forms.Button macroButton6;
        private System.Windows.Forms.Button macroButton7;
        private System.Windows.Forms.Button macroButton3;
        private System.Windows.Forms.Button macroButton2;
        /// <summary>
        /// Slot 1's button, the only one declared public; InitializeComponent wires its Click to
        /// macroButton1_Click.
        /// </summary>
        public System.Windows.Forms.Button Macro1Button;
        /// <summary>
        /// Holds the forty buttons in Controls.Add order 1 to 40, which is the order they flow in.
        /// The Location values given to the buttons do not place them inside this panel.
        /// </summary>
        private System.Windows.Forms.FlowLayoutPanel macroFlowPanel;
        /// <summary>
        /// One tooltip text is attached to every button, to the flow panel and to the form.
        /// </summary>
        private System.Windows.Forms.ToolTip macroToolTip;
        /// <summary>
        /// Shared by all forty buttons and the form itself, so a right-click anywhere on the window
        /// offers the edit and load items.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip macroContextMenu;
        private System.Windows.Forms.ToolStripMenuItem loadMacroFileMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMacrosMenuItem;
        /// <summary>
        /// Outer panel passed to LoadSkin in Shown. It holds the flow panel, and both are anchored
        /// on all four sides so they grow and shrink with the form.
        /// </summary>
        private System.Windows.Forms.Panel macroPanel;
        private System.Windows.Forms.Button macroButton21;
        private System.Windows.Forms.Button macroButton22;
        private System.Windows.Forms.Button macroButton23;
        private System.Windows.Forms.Button macroButton24;
        private System.Windows.Forms.Button macroButton25;
        private System.Windows.Forms.Button macroButton26;
        private System.Windows.Forms.Button macroButton27;
        private System.Windows.Forms.Button macroButton28;
        private System.Windows.Forms.Button macroButton29;
        private System.Windows.Forms.Button macroButton30;
        private System.Windows.Forms.Button macroButton31;
        private System.Windows.Forms.Button macroButton32;
        private System.Windows.Forms.Button macroButton33;
        private System.Windows.Forms.Button macroButton34;
        private System.Windows.Forms.Button macroButton35;
        private System.Windows.Forms.Button macroButton36;
        private System.Windows.Forms.Button macroButton37;
        private System.Windows.Forms.Button macroButton38;
        private System.Windows.Forms.Button macroButton39;
        private System.Windows.Forms.Button macroButton40;
        /// <summary>
        /// Receives each macro command through SendCommand and is told through UncheckMacroMenu
        /// when this form closes; it is set only in the constructor.
        /// </summary>
        private IDocumentModel documentModel = null;
        /// <summary>
        /// Container for the tooltip and context menu, disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent runs first so every control exists before anything else touches it.
        /// The on color is parsed with ColorTranslator.FromHtml, which accepts forms such as
        /// "#RRGGBB" or a known color name.
        /// </summary>
        public MacroForm(IDocumentModel model)
        {
            InitializeComponent();
            
            
            documentModel = model;
            string hex = WelveTor.Properties.Settings.Default.ButtonOnColor;
            buttonOnColor = System.Drawing.ColorTranslator.FromHtml(hex);
        }
        /// <summary>
        /// Every click handler follows the same pattern: show the on color, pass the slot's stored
        /// command to SendCommand, restore the normal color. All three steps run synchronously on the
        /// UI thread, so the on color is visible only if the call in between lets the form repaint.
        /// The command is read from settings at click time, not from the button. A slot whose file
        /// line was blank holds an empty command.
        /// </summary>
        private void macroButton1_Click(object sender, System.EventArgs e)
        {
            Macro1Button.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro1;
            // If SendCommand throws, the line restoring the color never runs and the button keeps
            // the on color.
            documentModel.SendCommand(macString);
            Macro1Button.ForeColor = buttonForeColor;
        }
        private void macroButton2_Click(object sender, System.EventArgs e)
        {
            macroButton2.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro2;
            documentModel.SendCommand(macString);
            macroButton2.ForeColor = buttonForeColor;
        }
        private void macroButton3_Click(object sender, System.EventArgs e)
        {
            macroButton3.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro3;
            documentModel.SendCommand(macString);
            macroButton3.ForeColor = buttonForeColor;
        }
        private void macroButton4_Click(object sender, System.EventArgs e)
        {
            macroButton4.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro4;
            documentModel.SendCommand(macString);
            macroButton4.ForeColor = buttonForeColor;
        }
        private void macroButton5_Click(object sender, System.EventArgs e)
        {
            macroButton5.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro5;
            documentModel.SendCommand(macString);
            macroButton5.ForeColor = buttonForeColor;
        }
        private void macroButton6_Click(object sender, System.EventArgs e)
        {
            macroButton6.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro6;
            documentModel.SendCommand(macString);
            macroButton6.ForeColor = buttonForeColor;
        }
        private void macroButton7_Click(object sender, System.EventArgs e)
        {
            macroButton7.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro7;
            documentModel.SendCommand(macString);
            macroButton7.ForeColor = buttonForeColor;
        }
        private void macroButton8_Click(object sender, System.EventArgs e)
        {
            macroButton8.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro8;
            documentModel.SendCommand(macString);
            macroButton8.ForeColor = buttonForeColor;
        }
        private void macroButton9_Click(object sender, System.EventArgs e)
        {
            macroButton9.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro9;
            documentModel.SendCommand(macString);
            macroButton9.ForeColor = buttonForeColor;
        }
        private void macroButton10_Click(object sender, System.EventArgs e)
        {
            macroButton10.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro10;
            documentModel.SendCommand(macString);
            macroButton10.ForeColor = buttonForeColor;
        }
        private void macroButton11_Click(object sender, System.EventArgs e)
        {
            macroButton11.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro11;
            documentModel.SendCommand(macString);
            macroButton11.ForeColor = buttonForeColor;
        }
        private void macroButton12_Click(object sender, System.EventArgs e)
        {
            macroButton12.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro12;
            documentModel.SendCommand(macString);
            macroButton12.ForeColor = buttonForeColor;
        }
        private void macroButton13_Click(object sender, System.EventArgs e)
        {
            macroButton13.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro13;
            documentModel.SendCommand(macString);
            macroButton13.ForeColor = buttonForeColor;
        }
        private void macroButton14_Click(object sender, System.EventArgs e)
        {
            macroButton14.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro14;
            documentModel.SendCommand(macString);
            macroButton14.ForeColor = buttonForeColor;
        }
        private void macroButton15_Click(object sender, System.EventArgs e)
        {
            macroButton15.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro15;
            documentModel.SendCommand(macString);
            macroButton15.ForeColor = buttonForeColor;
        }
        private void macroButton16_Click(object sender, System.EventArgs e)
        {
            macroButton16.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro16;
            documentModel.SendCommand(macString);
            macroButton16.ForeColor = buttonForeColor;
        }
        private void macroButton17_Click(object sender, System.EventArgs e)
        {
            macroButton17.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro17;
            documentModel.SendCommand(macString);
            macroButton17.ForeColor = buttonForeColor;
        }
        private void macroButton18_Click(object sender, System.EventArgs e)
        {
            macroButton18.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro18;
            documentModel.SendCommand(macString);
            macroButton18.ForeColor = buttonForeColor;
        }
        private void macroButton19_Click(object sender, System.EventArgs e)
        {
            macroButton19.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro19;
            documentModel.SendCommand(macString);
            macroButton19.ForeColor = buttonForeColor;
        }
        private void macroButton20_Click(object sender, System.EventArgs e)
        {
            macroButton20.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro20;
            documentModel.SendCommand(macString);
            macroButton20.ForeColor = buttonForeColor;
        }
        private void macroButton21_Click(object sender, System.EventArgs e)
        {
            macroButton21.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro21;
            documentModel.SendCommand(macString);
            macroButton21.ForeColor = buttonForeColor;
        }
        private void macroButton22_Click(object sender, System.EventArgs e)
        {
            macroButton22.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro22;
            documentModel.SendCommand(macString);
            macroButton22.ForeColor = buttonForeColor;
        }
        private void macroButton23_Click(object sender, System.EventArgs e)
        {
            macroButton23.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro23;
            documentModel.SendCommand(macString);
            macroButton23.ForeColor = buttonForeColor;
        }
        private void macroButton24_Click(object sender, System.EventArgs e)
        {
            macroButton24.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro24;
            documentModel.SendCommand(macString);
            macroButton24.ForeColor = buttonForeColor;
        }
        private void macroButton25_Click(object sender, System.EventArgs e)
        {
            macroButton25.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro25;
            documentModel.SendCommand(macString);
            macroButton25.ForeColor = buttonForeColor;
        }
        private void macroButton26_Click(object sender, System.EventArgs e)
        {
            macroButton26.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro26;
            documentModel.SendCommand(macString);
            macroButton26.ForeColor = buttonForeColor;
        }
        private void macroButton27_Click(object sender, System.EventArgs e)
        {
            macroButton27.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro27;
            documentModel.SendCommand(macString);
            macroButton27.ForeColor = buttonForeColor;
        }
        private void macroButton28_Click(object sender, System.EventArgs e)
        {
            macroButton28.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro28;
            documentModel.SendCommand(macString);
            macroButton28.ForeColor = buttonForeColor;
        }
        private void macroButton29_Click(object sender, System.EventArgs e)
        {
            macroButton29.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro29;
            documentModel.SendCommand(macString);
            macroButton29.ForeColor = buttonForeColor;
        }
        private void macroButton30_Click(object sender, System.EventArgs e)
        {
            macroButton30.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro30;
            documentModel.SendCommand(macString);
            macroButton30.ForeColor = buttonForeColor;
        }
        private void macroButton31_Click(object sender, System.EventArgs e)
        {
            macroButton31.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro31;
            documentModel.SendCommand(macString);
            macroButton31.ForeColor = buttonForeColor;
        }
        private void macroButton32_Click(object sender, System.EventArgs e)
        {
            macroButton32.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro32;
            documentModel.SendCommand(macString);
            macroButton32.ForeColor = buttonForeColor;
        }
        private void macroButton33_Click(object sender, System.EventArgs e)
        {
            macroButton33.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro33;
            documentModel.SendCommand(macString);
            macroButton33.ForeColor = buttonForeColor;
        }
        private void macroButton34_Click(object sender, System.EventArgs e)
        {
            macroButton34.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro34;
            documentModel.SendCommand(macString);
            macroButton34.ForeColor = buttonForeColor;
        }
        private void macroButton35_Click(object sender, System.EventArgs e)
        {
            macroButton35.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro35;
            documentModel.SendCommand(macString);
            macroButton35.ForeColor = buttonForeColor;
        }
        private void macroButton36_Click(object sender, System.EventArgs e)
        {
            macroButton36.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro36;
            documentModel.SendCommand(macString);
            macroButton36.ForeColor = buttonForeColor;
        }
        private void macroButton37_Click(object sender, System.EventArgs e)
        {
            macroButton37.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro37;
            documentModel.SendCommand(macString);
            macroButton37.ForeColor = buttonForeColor;
        }
        private void macroButton38_Click(object sender, System.EventArgs e)
        {
            macroButton38.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro38;
            documentModel.SendCommand(macString);
            macroButton38.ForeColor = buttonForeColor;
        }
        private void macroButton39_Click(object sender, System.EventArgs e)
        {
            macroButton39.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro39;
            documentModel.SendCommand(macString);
            macroButton39.ForeColor = buttonForeColor;
        }
        private void macroButton40_Click(object sender, System.EventArgs e)
        {
            macroButton40.ForeColor = buttonOnColor;
            string macString = WelveTor.Properties.Settings.Default.Macro40;
            documentModel.SendCommand(macString);
            macroButton40.ForeColor = buttonForeColor;
        }
        /// <summary>
        /// Returns true when the point lies strictly inside any screen's bounds. Because the tests
        /// are strict, a point on a left or top edge counts as off screen. With a primary screen
        /// spanning X 0 to 1920, a saved X of 0 fails 0 &gt; 0, and Load falls back to the default
        /// position. Rectangle's Right and Bottom lie one past the last pixel, so the upper tests
        /// still accept the last pixel.
        /// </summary>
        private bool IsOnScreen(System.Drawing.Point point)
        {
            foreach (System.Windows.Forms.Screen screen in System.Windows.Forms.Screen.AllScreens)
                if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                    return true;
            return false;
        }
        private void MacroForm_Load(object sender, System.EventArgs e)
        {
            // These two settings are the ones FormClosing writes from the form's Location.
            int x = WelveTor.Properties.Settings.Default.MacroFormStartPositionX;
            int y = WelveTor.Properties.Settings.Default.MacroFormStartPositionY;
            System.Drawing.Point pos = new System.Drawing.Point(x, y);
            // Only the saved top-left corner is tested, so a window whose corner is visible can
            // still reach past a screen edge.
            bool resXY = IsOnScreen(pos);
            if (resXY == true)
            {
                Location = pos;
            }
            else
            {
                // Used when the saved corner lies on no attached screen, such as a position saved
                // on a display that is gone.
                x = 140;
                y = 140;
                pos = new System.Drawing.Point(x, y);
                Location = pos;
            }
            // Size is taken from settings unchecked. The MinimumSize and MaximumSize set in
            // InitializeComponent (107 by 93 up to 1108 by 654) bound what the form accepts.
            this.Size = new System.Drawing.Size(WelveTor.Properties.Settings.Default.MacroFormXSize, WelveTor.Properties.Settings.Default.MacroFormYSize);
            currentMacroFile = WelveTor.Properties.Settings.Default.MacroFileName;
            // An empty saved name skips loading, and the buttons keep the texts
            // InitializeComponent gave them. Passing "" to OpenMacroFile would instead open the
            // file dialog during Load.
            if (currentMacroFile != "")
            {
                OpenMacroFile(currentMacroFile);
            }
        }
        private void MacroForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {            
            // The main window's macro menu check is cleared before the settings below are
            // written and saved.
            documentModel.UncheckMacroMenu(false);
            // The form is restored before its Location and size are read, so the saved values are
            // those of the normal window and not the minimized one.
            if (this.WindowState == System.Windows.Forms.FormWindowState.Minimized)
            {
                this.WindowState = System.Windows.Forms.FormWindowState.Normal;
            }
            WelveTor.Properties.Settings.Default.MacroFormStartPositionX = this.Location.X;
            WelveTor.Properties.Settings.Default.MacroFormStartPositionY = this.Location.Y;
            WelveTor.Properties.Settings.Default.MacroFormXSize = this.Width;
            WelveTor.Properties.Settings.Default.MacroFormYSize = this.Height;
            WelveTor.Properties.Settings.Default.MacroFileName = currentMacroFile;
            // Save also writes any slot settings changed in memory since the last save.
            WelveTor.Properties.Settings.Default.Save();            
        }
        /// <summary>
        /// An empty name asks the user for a file, and any other name is loaded as given. Only the
        /// dialog path updates currentMacroFile and the MacroFileName setting. Callers that pass a
        /// name set currentMacroFile themselves first. Cancel returns silently, and any result
        /// other than OK or Cancel shows a message and loads nothing.
        /// </summary>
        private void OpenMacroFile(string  fileName)
        {
            if (fileName == "")
            {
                // FileName is cleared so the dialog does not start from the previous choice.
                macroOpenDialog.FileName = string.Empty;
                System.Windows.Forms.DialogResult result = macroOpenDialog.ShowDialog();
                if (result == System.Windows.Forms.DialogResult.OK)
                {
                    fileName = macroOpenDialog.FileName;
                    currentMacroFile = fileName;
                    // This setting is only changed in memory here. It reaches disk through
                    // LoadMacroFile's Save or through FormClosing.
                    WelveTor.Properties.Settings.Default.MacroFileName = currentMacroFile;
                    LoadMacroFile(currentMacroFile);
                }
                else if (result == System.Windows.Forms.DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    System.Windows.Forms.DialogResult result1 = System.Windows.Forms.MessageBox.Show(StringTable.GetString(54333));                    
                }
            }
            else
            {
                LoadMacroFile(fileName);
            }
        }
        /// <summary>
        /// Reads a macro file. The first line must contain the marker string, and the next forty
        /// lines fill slots 1 to 40 in order. Button texts are blanked before the marker test, so a
        /// file without the marker leaves the buttons empty while the stored slot settings stay as
        /// they were. Any exception is caught: a missing path, an empty file (ReadLine returns
        /// null, so Contains throws), or a line without a comma. Then the reader is closed, a
        /// message shown and Save skipped, but slots already assigned keep their new values in
        /// memory.
        /// </summary>
        private void LoadMacroFile(string fileName)
        {
            System.IO.StreamReader strrdr = null;
            try
            {
                string readLine;                   
                string[] macroLine4;  
                // The file is opened here, so a bad path throws straight into the catch with
                // strrdr still null.
                strrdr = new System.IO.StreamReader(fileName);
                readLine = strrdr.ReadLine();
                
                ClearButtonLabels();
                // The header test is a substring match, so the marker may sit anywhere in the
                // first line.
                if (readLine.Contains(StringTable.GetString(54215)))
                {
                    // All forty slots are emptied before parsing, so no command from a previous
                    // file survives in a slot this file leaves blank.
                    ClearStoredMacros(40);
                    readLine = strrdr.ReadLine();
                    // A blank or missing line skips this slot. Its button stays blank from
                    // ClearButtonLabels, and Macro1Label and Macro1 in settings stay empty from
                    // ClearStoredMacros, so the click handler sends an empty command. A file
                    // shorter than forty lines behaves the same way for every remaining slot.
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        // The line is split on every comma. Field 0 becomes the label, field 1 the
                        // command, and anything after a second comma is dropped, so "X,AB,C" gives
                        // label "X" and command "AB". A line with no comma has one field, so index
                        // 1 throws and the load stops in the catch with earlier slots already set.
                        macroLine4 = readLine.Split(new char[] { ',' });
                        Macro1Button.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro1Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro1 = macroLine4[1];
                    }
                    // Each slot block reads exactly one line, blank or not, so file line k+1
                    // always maps to slot k no matter which earlier lines were empty.
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton2.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro2Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro2 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton3.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro3Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro3 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton4.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro4Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro4 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton5.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro5Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro5 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton6.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro6Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro6 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton7.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro7Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro7 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton8.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro8Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro8 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton9.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro9Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro9 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton10.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro10Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro10 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton11.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro11Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro11 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton12.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro12Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro12 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton13.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro13Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro13 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton14.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro14Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro14 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton15.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro15Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro15 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton16.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro16Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro16 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton17.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro17Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro17 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton18.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro18Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro18 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton19.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro19Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro19 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton20.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro20Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro20 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton21.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro21Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro21 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton22.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro22Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro22 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton23.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro23Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro23 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton24.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro24Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro24 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton25.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro25Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro25 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton26.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro26Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro26 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton27.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro27Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro27 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton28.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro28Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro28 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton29.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro29Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro29 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton30.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro30Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro30 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton31.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro31Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro31 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton32.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro32Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro32 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton33.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro33Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro33 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton34.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro34Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro34 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton35.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro35Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro35 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton36.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro36Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro36 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton37.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro37Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro37 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton38.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro38Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro38 = macroLine4[1];
                    }
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton39.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro39Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro39 = macroLine4[1];
                    }
                    // Slot 40 is the last line read; anything further in the file is ignored.
                    readLine = strrdr.ReadLine();
                    if (!string.IsNullOrEmpty(readLine))
                    {
                        macroLine4 = readLine.Split(new char[] { ',' });
                        macroButton40.Text = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro40Label = macroLine4[0];
                        WelveTor.Properties.Settings.Default.Macro40 = macroLine4[1];
                    }                   
                }
                else
                {
                    // On a wrong header only this message is shown. The reader is still closed and
                    // Save still runs below, but no slot setting was touched on this path.
                    System.Windows.Forms.DialogResult xxx = System.Windows.Forms.MessageBox.Show(StringTable.GetString(54370));
                }
                // On the normal path the reader is closed inside the try; the catch closes it on
                // the exception path.
                strrdr.Close();
                // Persists the slot settings and MacroFileName together.
                WelveTor.Properties.Settings.Default.Save();
            }
            catch
            {
                // strrdr is still null when the StreamReader constructor itself threw, as with a
                // missing file.
                if (strrdr != null)
                {
                    strrdr.Close();
                }
                System.Windows.Forms.DialogResult yyy = System.Windows.Forms.MessageBox.Show(StringTable.GetString(54407));                
            }
        }
        /// <summary>
        /// Empties the commands and labels of slots 1 to count. Slots 21 to 40 keep their
        /// settings under hidden keys, so each is set through its property.
        /// </summary>
        internal static void ClearStoredMacros(int count)
        {
            WelveTor.Properties.Settings settings = WelveTor.Properties.Settings.Default;
            for (int i = 1; i <= count; i++)
            {
                // Property names are built as "Macro" + i and "Macro" + i + "Label", so a count of
                // 40 reaches Macro40 and Macro40Label. A count of 0 or less clears nothing.
                settings.GetType().GetProperty("Macro" + i).SetValue(settings, "");
                settings.GetType().GetProperty("Macro" + i + "Label").SetValue(settings, "");
            }
        }
        /// <summary>
        /// Passing an empty name always goes through the file dialog.
        /// </summary>
        private void loadMacroFileMenuItem_Click(object sender, System.EventArgs e)
        {
            OpenMacroFile("");
        }
        /// <summary>
        /// Shows the editor modally, then reloads from whatever MacroFileName holds once the editor
        /// closes. If that setting is empty at that point, OpenMacroFile opens the file dialog
        /// right after the editor.
        /// </summary>
        private void editMacrosMenuItem_Click(object sender, System.EventArgs e)
        {
            settingsDialog = new MacroEditorForm();
            settingsDialog.ShowDialog();
            // currentMacroFile is synced first, so FormClosing saves the same name that is
            // reloaded here.
            currentMacroFile = WelveTor.Properties.Settings.Default.MacroFileName;
            OpenMacroFile(WelveTor.Properties.Settings.Default.MacroFileName);
        }
        /// <summary>
        /// Blanks the visible text of all forty buttons without touching the stored settings.
        /// LoadMacroFile calls it before checking the header.
        /// </summary>
        private void ClearButtonLabels()
        {
            Macro1Button.Text = "";
            macroButton2.Text = "";
            macroButton3.Text = "";
            macroButton4.Text = "";
            macroButton5.Text = "";
            macroButton6.Text = "";
            macroButton7.Text = "";
            macroButton8.Text = "";
            macroButton9.Text = "";
            macroButton10.Text = "";
            macroButton11.Text = "";
            macroButton12.Text = "";
            macroButton13.Text = "";
            macroButton14.Text = "";
            macroButton15.Text = "";
            macroButton16.Text = "";
            macroButton17.Text = "";
            macroButton18.Text = "";
            macroButton19.Text = "";
            macroButton20.Text = "";
            macroButton21.Text = "";
            macroButton22.Text = "";
            macroButton23.Text = "";
            macroButton24.Text = "";
            macroButton25.Text = "";
            macroButton26.Text = "";
            macroButton27.Text = "";
            macroButton28.Text = "";
            macroButton29.Text = "";
            macroButton30.Text = "";
            macroButton31.Text = "";
            macroButton32.Text = "";
            macroButton33.Text = "";
            macroButton34.Text = "";
            macroButton35.Text = "";
            macroButton36.Text = "";
            macroButton37.Text = "";
            macroButton38.Text = "";
            macroButton39.Text = "";
            macroButton40.Text = "";
        }        
        /// <summary>
        /// Shown fires after Load, so the skin colors arrive after the saved file has been loaded.
        /// LoadSkin's result replaces the four-element array built on the line before. Element 0 is
        /// kept as the panel back color, and element 1 is the color the click handlers put buttons
        /// back to.
        /// </summary>
        private void MacroForm_Shown(object sender, System.EventArgs e)
        {
            System.Drawing.Color[] recieveVolumeColors = new System.Drawing.Color[4];
            recieveVolumeColors = ColorPalette.LoadSkin(macroPanel);
            panelBackColor = recieveVolumeColors[0];
            buttonForeColor = recieveVolumeColors[1];
        }
        /// <summary>
        /// This handler works whichever button has focus, because KeyPreview lets the form see the
        /// key first. Pressing Space writes one status string through DeviceCommands, and marking
        /// it handled keeps the key-down from reaching the focused control. Holding Space raises
        /// KeyDown again for each auto-repeat, so the write repeats too.
        /// </summary>
        private void MacroForm_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                DeviceCommands.WriteTransceiverStatus(StringTable.GetString(18840));
                e.Handled = true;
            }
        }
        /// <summary>
        /// Releasing Space writes the second status string. The key-up is not marked handled, so
        /// the focused control still receives it.
        /// </summary>
        private void MacroForm_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {            
            if (e.KeyCode == System.Windows.Forms.Keys.Space)
            {
                string pttResult = DeviceCommands.WriteTransceiverStatus(StringTable.GetString(18922));                
            }            
        }
        /// <summary>
        /// The tooltip and context menu are disposed through components before the base form
        /// releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the forty buttons with one style, size 75 by 23, the shared context menu and
        /// tooltip text, and wires each Click to the handler with its number. Layout is suspended
        /// while controls are added and resumed at the end. In the flow panel each button takes 81
        /// pixels with its default margins, so two fit per row in the 167-pixel panel. Their
        /// Controls.Add order therefore decides placement. KeyPreview, which the Space handlers
        /// need, is set here along with the Load, Shown, FormClosing and key events.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            macroOpenDialog = new System.Windows.Forms.OpenFileDialog();
            macroButton20 = new System.Windows.Forms.Button();
            macroContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            editMacrosMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            loadMacroFileMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            macroButton19 = new System.Windows.Forms.Button();
            macroButton18 = new System.Windows.Forms.Button();
            macroButton17 = new System.Windows.Forms.Button();
            macroButton16 = new System.Windows.Forms.Button();
            macroButton15 = new System.Windows.Forms.Button();
            macroButton14 = new System.Windows.Forms.Button();
            macroButton13 = new System.Windows.Forms.Button();
            macroButton4 = new System.Windows.Forms.Button();
            macroButton8 = new System.Windows.Forms.Button();
            macroButton12 = new System.Windows.Forms.Button();
            macroButton11 = new System.Windows.Forms.Button();
            macroButton10 = new System.Windows.Forms.Button();
            macroButton9 = new System.Windows.Forms.Button();
            macroButton5 = new System.Windows.Forms.Button();
            macroButton6 = new System.Windows.Forms.Button();
            macroButton7 = new System.Windows.Forms.Button();
            macroButton3 = new System.Windows.Forms.Button();
            macroButton2 = new System.Windows.Forms.Button();
            Macro1Button = new System.Windows.Forms.Button();
            macroFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            macroToolTip = new System.Windows.Forms.ToolTip(this.components);
            macroPanel = new System.Windows.Forms.Panel();
            macroButton21 = new System.Windows.Forms.Button();
            macroButton22 = new System.Windows.Forms.Button();
            macroButton23 = new System.Windows.Forms.Button();
            macroButton24 = new System.Windows.Forms.Button();
            macroButton25 = new System.Windows.Forms.Button();
            macroButton26 = new System.Windows.Forms.Button();
            macroButton27 = new System.Windows.Forms.Button();
            macroButton28 = new System.Windows.Forms.Button();
            macroButton29 = new System.Windows.Forms.Button();
            macroButton30 = new System.Windows.Forms.Button();
            macroButton31 = new System.Windows.Forms.Button();
            macroButton32 = new System.Windows.Forms.Button();
            macroButton33 = new System.Windows.Forms.Button();
            macroButton34 = new System.Windows.Forms.Button();
            macroButton35 = new System.Windows.Forms.Button();
            macroButton36 = new System.Windows.Forms.Button();
            macroButton37 = new System.Windows.Forms.Button();
            macroButton38 = new System.Windows.Forms.Button();
            macroButton39 = new System.Windows.Forms.Button();
            macroButton40 = new System.Windows.Forms.Button();                        
            macroContextMenu.SuspendLayout();
            macroFlowPanel.SuspendLayout();
            macroPanel.SuspendLayout();
            this.SuspendLayout();
            macroOpenDialog.Filter = StringTable.GetString(75194);
            macroButton20.BackColor = System.Drawing.Color.Gainsboro;
            macroButton20.ContextMenuStrip = macroContextMenu;
            macroButton20.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton20.ForeColor = System.Drawing.Color.Black;
            macroButton20.Location = new System.Drawing.Point(84, 264);
            macroButton20.Name = StringTable.GetString(73011);
            macroButton20.Size = new System.Drawing.Size(75, 23);
            macroButton20.TabIndex = 19;
            macroButton20.Text = StringTable.GetString(73036);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton20), StringTable.GetString(183529));
            macroButton20.UseVisualStyleBackColor = false;
            macroButton20.Click += new System.EventHandler(macroButton20_Click);
            macroContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            editMacrosMenuItem,
            loadMacroFileMenuItem});
            macroContextMenu.Name = StringTable.GetString(25292);
            macroContextMenu.Size = new System.Drawing.Size(157, 48);
            editMacrosMenuItem.Name = StringTable.GetString(183578);
            editMacrosMenuItem.Size = new System.Drawing.Size(156, 22);
            editMacrosMenuItem.Text = StringTable.GetString(183623);
            editMacrosMenuItem.Click += new System.EventHandler(editMacrosMenuItem_Click);
            loadMacroFileMenuItem.Name = StringTable.GetString(183646);
            loadMacroFileMenuItem.Size = new System.Drawing.Size(156, 22);
            loadMacroFileMenuItem.Text = StringTable.GetString(183707);
            loadMacroFileMenuItem.Click += new System.EventHandler(loadMacroFileMenuItem_Click);
            macroButton19.BackColor = System.Drawing.Color.Gainsboro;
            macroButton19.ContextMenuStrip = macroContextMenu;
            macroButton19.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton19.ForeColor = System.Drawing.Color.Black;
            macroButton19.Location = new System.Drawing.Point(3, 264);
            macroButton19.Name = StringTable.GetString(73053);
            macroButton19.Size = new System.Drawing.Size(75, 23);
            macroButton19.TabIndex = 18;
            macroButton19.Text = StringTable.GetString(73078);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton19), StringTable.GetString(183529));
            macroButton19.UseVisualStyleBackColor = false;
            macroButton19.Click += new System.EventHandler(macroButton19_Click);
            macroButton18.BackColor = System.Drawing.Color.Gainsboro;
            macroButton18.ContextMenuStrip = macroContextMenu;
            macroButton18.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton18.ForeColor = System.Drawing.Color.Black;
            macroButton18.Location = new System.Drawing.Point(84, 235);
            macroButton18.Name = StringTable.GetString(73095);
            macroButton18.Size = new System.Drawing.Size(75, 23);
            macroButton18.TabIndex = 17;
            macroButton18.Text = StringTable.GetString(73120);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton18), StringTable.GetString(183529));
            macroButton18.UseVisualStyleBackColor = false;
            macroButton18.Click += new System.EventHandler(macroButton18_Click);
            macroButton17.BackColor = System.Drawing.Color.Gainsboro;
            macroButton17.ContextMenuStrip = macroContextMenu;
            macroButton17.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton17.ForeColor = System.Drawing.Color.Black;
            macroButton17.Location = new System.Drawing.Point(3, 235);
            macroButton17.Name = StringTable.GetString(73137);
            macroButton17.Size = new System.Drawing.Size(75, 23);
            macroButton17.TabIndex = 16;
            macroButton17.Text = StringTable.GetString(73162);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton17), StringTable.GetString(183529));
            macroButton17.UseVisualStyleBackColor = false;
            macroButton17.Click += new System.EventHandler(macroButton17_Click);
            macroButton16.BackColor = System.Drawing.Color.Gainsboro;
            macroButton16.ContextMenuStrip = macroContextMenu;
            macroButton16.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton16.ForeColor = System.Drawing.Color.Black;
            macroButton16.Location = new System.Drawing.Point(84, 206);
            macroButton16.Name = StringTable.GetString(73179);
            macroButton16.Size = new System.Drawing.Size(75, 23);
            macroButton16.TabIndex = 15;
            macroButton16.Text = StringTable.GetString(73204);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton16), StringTable.GetString(183529));
            macroButton16.UseVisualStyleBackColor = false;
            macroButton16.Click += new System.EventHandler(macroButton16_Click);
            macroButton15.BackColor = System.Drawing.Color.Gainsboro;
            macroButton15.ContextMenuStrip = macroContextMenu;
            macroButton15.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton15.ForeColor = System.Drawing.Color.Black;
            macroButton15.Location = new System.Drawing.Point(3, 206);
            macroButton15.Name = StringTable.GetString(73221);
            macroButton15.Size = new System.Drawing.Size(75, 23);
            macroButton15.TabIndex = 14;
            macroButton15.Text = StringTable.GetString(73246);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton15), StringTable.GetString(183529));
            macroButton15.UseVisualStyleBackColor = false;
            macroButton15.Click += new System.EventHandler(macroButton15_Click);
            macroButton14.BackColor = System.Drawing.Color.Gainsboro;
            macroButton14.ContextMenuStrip = macroContextMenu;
            macroButton14.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton14.ForeColor = System.Drawing.Color.Black;
            macroButton14.Location = new System.Drawing.Point(84, 177);
            macroButton14.Name = StringTable.GetString(73263);
            macroButton14.Size = new System.Drawing.Size(75, 23);
            macroButton14.TabIndex = 13;
            macroButton14.Text = StringTable.GetString(73288);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton14), StringTable.GetString(183529));
            macroButton14.UseVisualStyleBackColor = false;
            macroButton14.Click += new System.EventHandler(macroButton14_Click);
            macroButton13.BackColor = System.Drawing.Color.Gainsboro;
            macroButton13.ContextMenuStrip = macroContextMenu;
            macroButton13.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton13.ForeColor = System.Drawing.Color.Black;
            macroButton13.Location = new System.Drawing.Point(3, 177);
            macroButton13.Name = StringTable.GetString(73305);
            macroButton13.Size = new System.Drawing.Size(75, 23);
            macroButton13.TabIndex = 12;
            macroButton13.Text = StringTable.GetString(73330);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton13), StringTable.GetString(183529));
            macroButton13.UseVisualStyleBackColor = false;
            macroButton13.Click += new System.EventHandler(macroButton13_Click);
            macroButton4.BackColor = System.Drawing.Color.Gainsboro;
            macroButton4.ContextMenuStrip = macroContextMenu;
            macroButton4.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton4.ForeColor = System.Drawing.Color.Black;
            macroButton4.Location = new System.Drawing.Point(84, 32);
            macroButton4.Name = StringTable.GetString(73691);
            macroButton4.Size = new System.Drawing.Size(75, 23);
            macroButton4.TabIndex = 3;
            macroButton4.Text = StringTable.GetString(73714);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton4), StringTable.GetString(183529));
            macroButton4.UseVisualStyleBackColor = false;
            macroButton4.Click += new System.EventHandler(macroButton4_Click);
            macroButton8.BackColor = System.Drawing.Color.Gainsboro;
            macroButton8.ContextMenuStrip = macroContextMenu;
            macroButton8.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton8.ForeColor = System.Drawing.Color.Black;
            macroButton8.Location = new System.Drawing.Point(84, 90);
            macroButton8.Name = StringTable.GetString(73539);
            macroButton8.Size = new System.Drawing.Size(75, 23);
            macroButton8.TabIndex = 7;
            macroButton8.Text = StringTable.GetString(73562);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton8), StringTable.GetString(183529));
            macroButton8.UseVisualStyleBackColor = false;
            macroButton8.Click += new System.EventHandler(macroButton8_Click);
            macroButton12.BackColor = System.Drawing.Color.Gainsboro;
            macroButton12.ContextMenuStrip = macroContextMenu;
            macroButton12.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton12.ForeColor = System.Drawing.Color.Black;
            macroButton12.Location = new System.Drawing.Point(84, 148);
            macroButton12.Name = StringTable.GetString(73375);
            macroButton12.Size = new System.Drawing.Size(75, 23);
            macroButton12.TabIndex = 11;
            macroButton12.Text = StringTable.GetString(73400);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton12), StringTable.GetString(183529));
            macroButton12.UseVisualStyleBackColor = false;
            macroButton12.Click += new System.EventHandler(macroButton12_Click);
            macroButton11.BackColor = System.Drawing.Color.Gainsboro;
            macroButton11.ContextMenuStrip = macroContextMenu;
            macroButton11.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton11.ForeColor = System.Drawing.Color.Black;
            macroButton11.Location = new System.Drawing.Point(3, 148);
            macroButton11.Name = StringTable.GetString(73417);
            macroButton11.Size = new System.Drawing.Size(75, 23);
            macroButton11.TabIndex = 10;
            macroButton11.Text = StringTable.GetString(73442);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton11), StringTable.GetString(183529));
            macroButton11.UseVisualStyleBackColor = false;
            macroButton11.Click += new System.EventHandler(macroButton11_Click);
            macroButton10.BackColor = System.Drawing.Color.Gainsboro;
            macroButton10.ContextMenuStrip = macroContextMenu;
            macroButton10.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton10.ForeColor = System.Drawing.Color.Black;
            macroButton10.Location = new System.Drawing.Point(84, 119);
            macroButton10.Name = StringTable.GetString(73459);
            macroButton10.Size = new System.Drawing.Size(75, 23);
            macroButton10.TabIndex = 9;
            macroButton10.Text = StringTable.GetString(73484);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton10), StringTable.GetString(183529));
            macroButton10.UseVisualStyleBackColor = false;
            macroButton10.Click += new System.EventHandler(macroButton10_Click);
            macroButton9.BackColor = System.Drawing.Color.Gainsboro;
            macroButton9.ContextMenuStrip = macroContextMenu;
            macroButton9.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton9.ForeColor = System.Drawing.Color.Black;
            macroButton9.Location = new System.Drawing.Point(3, 119);
            macroButton9.Name = StringTable.GetString(73501);
            macroButton9.Size = new System.Drawing.Size(75, 23);
            macroButton9.TabIndex = 8;
            macroButton9.Text = StringTable.GetString(73524);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton9), StringTable.GetString(183529));
            macroButton9.UseVisualStyleBackColor = false;
            macroButton9.Click += new System.EventHandler(macroButton9_Click);
            macroButton5.BackColor = System.Drawing.Color.Gainsboro;
            macroButton5.ContextMenuStrip = macroContextMenu;
            macroButton5.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton5.ForeColor = System.Drawing.Color.Black;
            macroButton5.Location = new System.Drawing.Point(3, 61);
            macroButton5.Name = StringTable.GetString(73653);
            macroButton5.Size = new System.Drawing.Size(75, 23);
            macroButton5.TabIndex = 4;
            macroButton5.Text = StringTable.GetString(73676);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton5), StringTable.GetString(183529));
            macroButton5.UseVisualStyleBackColor = false;
            macroButton5.Click += new System.EventHandler(macroButton5_Click);
            macroButton6.BackColor = System.Drawing.Color.Gainsboro;
            macroButton6.ContextMenuStrip = macroContextMenu;
            macroButton6.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton6.ForeColor = System.Drawing.Color.Black;
            macroButton6.Location = new System.Drawing.Point(84, 61);
            macroButton6.Name = StringTable.GetString(73615);
            macroButton6.Size = new System.Drawing.Size(75, 23);
            macroButton6.TabIndex = 5;
            macroButton6.Text = StringTable.GetString(73638);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton6), StringTable.GetString(183529));
            macroButton6.UseVisualStyleBackColor = false;
            macroButton6.Click += new System.EventHandler(macroButton6_Click);
            macroButton7.BackColor = System.Drawing.Color.Gainsboro;
            macroButton7.ContextMenuStrip = macroContextMenu;
            macroButton7.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton7.ForeColor = System.Drawing.Color.Black;
            macroButton7.Location = new System.Drawing.Point(3, 90);
            macroButton7.Name = StringTable.GetString(73577);
            macroButton7.Size = new System.Drawing.Size(75, 23);
            macroButton7.TabIndex = 6;
            macroButton7.Text = StringTable.GetString(73600);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton7), StringTable.GetString(183529));
            macroButton7.UseVisualStyleBackColor = false;
            macroButton7.Click += new System.EventHandler(macroButton7_Click);
            macroButton3.BackColor = System.Drawing.Color.Gainsboro;
            macroButton3.ContextMenuStrip = macroContextMenu;
            macroButton3.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton3.ForeColor = System.Drawing.Color.Black;
            macroButton3.Location = new System.Drawing.Point(3, 32);
            macroButton3.Name = StringTable.GetString(73729);
            macroButton3.Size = new System.Drawing.Size(75, 23);
            macroButton3.TabIndex = 2;
            macroButton3.Text = StringTable.GetString(73752);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton3), StringTable.GetString(183529));
            macroButton3.UseVisualStyleBackColor = false;
            macroButton3.Click += new System.EventHandler(macroButton3_Click);
            macroButton2.BackColor = System.Drawing.Color.Gainsboro;
            macroButton2.ContextMenuStrip = macroContextMenu;
            macroButton2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton2.ForeColor = System.Drawing.Color.Black;
            macroButton2.Location = new System.Drawing.Point(84, 3);
            macroButton2.Name = StringTable.GetString(73767);
            macroButton2.Size = new System.Drawing.Size(75, 23);
            macroButton2.TabIndex = 1;
            macroButton2.Text = StringTable.GetString(73790);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton2), StringTable.GetString(183529));
            macroButton2.UseVisualStyleBackColor = false;
            macroButton2.Click += new System.EventHandler(macroButton2_Click);
            Macro1Button.BackColor = System.Drawing.Color.Gainsboro;
            Macro1Button.ContextMenuStrip = macroContextMenu;
            Macro1Button.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            Macro1Button.ForeColor = System.Drawing.Color.Black;
            Macro1Button.Location = new System.Drawing.Point(3, 3);
            Macro1Button.Name = StringTable.GetString(73832);
            Macro1Button.Size = new System.Drawing.Size(75, 23);
            Macro1Button.TabIndex = 0;
            Macro1Button.Text = StringTable.GetString(73855);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.Macro1Button), StringTable.GetString(183529));
            Macro1Button.UseVisualStyleBackColor = false;
            Macro1Button.Click += new System.EventHandler(macroButton1_Click);
            macroFlowPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            macroFlowPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.Macro1Button));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton2));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton3));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton4));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton5));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton6));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton7));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton8));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton9));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton10));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton11));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton12));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton13));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton14));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton15));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton16));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton17));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton18));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton19));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton20));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton21));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton22));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton23));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton24));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton25));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton26));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton27));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton28));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton29));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton30));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton31));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton32));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton33));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton34));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton35));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton36));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton37));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton38));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton39));
            macroFlowPanel.Controls.Add((System.Windows.Forms.Control)(this.macroButton40));            
            macroFlowPanel.Location = new System.Drawing.Point(4, 6);
            macroFlowPanel.Name = StringTable.GetString(183738);
            macroFlowPanel.Size = new System.Drawing.Size(167, 582);
            macroFlowPanel.TabIndex = 20;
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroFlowPanel), StringTable.GetString(183529));            
            macroPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            macroPanel.Controls.Add((System.Windows.Forms.Control)(this.macroFlowPanel));
            macroPanel.Location = new System.Drawing.Point(8, 8);
            macroPanel.Name = StringTable.GetString(3158);
            macroPanel.Size = new System.Drawing.Size(174, 596);
            macroPanel.TabIndex = 21;
            macroButton21.BackColor = System.Drawing.Color.Gainsboro;
            macroButton21.ContextMenuStrip = macroContextMenu;
            macroButton21.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton21.ForeColor = System.Drawing.Color.Black;
            macroButton21.Location = new System.Drawing.Point(3, 293);
            macroButton21.Name = StringTable.GetString(183771);
            macroButton21.Size = new System.Drawing.Size(75, 23);
            macroButton21.TabIndex = 20;
            macroButton21.Text = StringTable.GetString(183796);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton21), StringTable.GetString(183529));
            macroButton21.UseVisualStyleBackColor = false;
            macroButton21.Click += new System.EventHandler(macroButton21_Click);
            macroButton22.BackColor = System.Drawing.Color.Gainsboro;
            macroButton22.ContextMenuStrip = macroContextMenu;
            macroButton22.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton22.ForeColor = System.Drawing.Color.Black;
            macroButton22.Location = new System.Drawing.Point(84, 293);
            macroButton22.Name = StringTable.GetString(183813);
            macroButton22.Size = new System.Drawing.Size(75, 23);
            macroButton22.TabIndex = 21;
            macroButton22.Text = StringTable.GetString(183838);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton22), StringTable.GetString(183529));
            macroButton22.UseVisualStyleBackColor = false;
            macroButton22.Click += new System.EventHandler(macroButton22_Click);
            macroButton23.BackColor = System.Drawing.Color.Gainsboro;
            macroButton23.ContextMenuStrip = macroContextMenu;
            macroButton23.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton23.ForeColor = System.Drawing.Color.Black;
            macroButton23.Location = new System.Drawing.Point(3, 322);
            macroButton23.Name = StringTable.GetString(183855);
            macroButton23.Size = new System.Drawing.Size(75, 23);
            macroButton23.TabIndex = 22;
            macroButton23.Text = StringTable.GetString(183880);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton23), StringTable.GetString(183529));
            macroButton23.UseVisualStyleBackColor = false;
            macroButton23.Click += new System.EventHandler(macroButton23_Click);
            macroButton24.BackColor = System.Drawing.Color.Gainsboro;
            macroButton24.ContextMenuStrip = macroContextMenu;
            macroButton24.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton24.ForeColor = System.Drawing.Color.Black;
            macroButton24.Location = new System.Drawing.Point(84, 322);
            macroButton24.Name = StringTable.GetString(183897);
            macroButton24.Size = new System.Drawing.Size(75, 23);
            macroButton24.TabIndex = 23;
            macroButton24.Text = StringTable.GetString(183922);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton24), StringTable.GetString(183529));
            macroButton24.UseVisualStyleBackColor = false;
            macroButton24.Click += new System.EventHandler(macroButton24_Click);
            macroButton25.BackColor = System.Drawing.Color.Gainsboro;
            macroButton25.ContextMenuStrip = macroContextMenu;
            macroButton25.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton25.ForeColor = System.Drawing.Color.Black;
            macroButton25.Location = new System.Drawing.Point(3, 351);
            macroButton25.Name = StringTable.GetString(183939);
            macroButton25.Size = new System.Drawing.Size(75, 23);
            macroButton25.TabIndex = 24;
            macroButton25.Text = StringTable.GetString(183964);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton25), StringTable.GetString(183529));
            macroButton25.UseVisualStyleBackColor = false;
            macroButton25.Click += new System.EventHandler(macroButton25_Click);
            macroButton26.BackColor = System.Drawing.Color.Gainsboro;
            macroButton26.ContextMenuStrip = macroContextMenu;
            macroButton26.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton26.ForeColor = System.Drawing.Color.Black;
            macroButton26.Location = new System.Drawing.Point(84, 351);
            macroButton26.Name = StringTable.GetString(183981);
            macroButton26.Size = new System.Drawing.Size(75, 23);
            macroButton26.TabIndex = 25;
            macroButton26.Text = StringTable.GetString(184006);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton26), StringTable.GetString(183529));
            macroButton26.UseVisualStyleBackColor = false;
            macroButton26.Click += new System.EventHandler(macroButton26_Click);
            macroButton27.BackColor = System.Drawing.Color.Gainsboro;
            macroButton27.ContextMenuStrip = macroContextMenu;
            macroButton27.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton27.ForeColor = System.Drawing.Color.Black;
            macroButton27.Location = new System.Drawing.Point(3, 380);
            macroButton27.Name = StringTable.GetString(184023);
            macroButton27.Size = new System.Drawing.Size(75, 23);
            macroButton27.TabIndex = 26;
            macroButton27.Text = StringTable.GetString(184048);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton27), StringTable.GetString(183529));
            macroButton27.UseVisualStyleBackColor = false;
            macroButton27.Click += new System.EventHandler(macroButton27_Click);
            macroButton28.BackColor = System.Drawing.Color.Gainsboro;
            macroButton28.ContextMenuStrip = macroContextMenu;
            macroButton28.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton28.ForeColor = System.Drawing.Color.Black;
            macroButton28.Location = new System.Drawing.Point(84, 380);
            macroButton28.Name = StringTable.GetString(184065);
            macroButton28.Size = new System.Drawing.Size(75, 23);
            macroButton28.TabIndex = 27;
            macroButton28.Text = StringTable.GetString(184090);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton28), StringTable.GetString(183529));
            macroButton28.UseVisualStyleBackColor = false;
            macroButton28.Click += new System.EventHandler(macroButton28_Click);
            macroButton29.BackColor = System.Drawing.Color.Gainsboro;
            macroButton29.ContextMenuStrip = macroContextMenu;
            macroButton29.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton29.ForeColor = System.Drawing.Color.Black;
            macroButton29.Location = new System.Drawing.Point(3, 409);
            macroButton29.Name = StringTable.GetString(184107);
            macroButton29.Size = new System.Drawing.Size(75, 23);
            macroButton29.TabIndex = 28;
            macroButton29.Text = StringTable.GetString(184132);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton29), StringTable.GetString(183529));
            macroButton29.UseVisualStyleBackColor = false;
            macroButton29.Click += new System.EventHandler(macroButton29_Click);
            macroButton30.BackColor = System.Drawing.Color.Gainsboro;
            macroButton30.ContextMenuStrip = macroContextMenu;
            macroButton30.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton30.ForeColor = System.Drawing.Color.Black;
            macroButton30.Location = new System.Drawing.Point(84, 409);
            macroButton30.Name = StringTable.GetString(184149);
            macroButton30.Size = new System.Drawing.Size(75, 23);
            macroButton30.TabIndex = 29;
            macroButton30.Text = StringTable.GetString(184174);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton30), StringTable.GetString(183529));
            macroButton30.UseVisualStyleBackColor = false;
            macroButton30.Click += new System.EventHandler(macroButton30_Click);
            macroButton31.BackColor = System.Drawing.Color.Gainsboro;
            macroButton31.ContextMenuStrip = macroContextMenu;
            macroButton31.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton31.ForeColor = System.Drawing.Color.Black;
            macroButton31.Location = new System.Drawing.Point(3, 438);
            macroButton31.Name = StringTable.GetString(184191);
            macroButton31.Size = new System.Drawing.Size(75, 23);
            macroButton31.TabIndex = 30;
            macroButton31.Text = StringTable.GetString(184216);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton31), StringTable.GetString(183529));
            macroButton31.UseVisualStyleBackColor = false;
            macroButton31.Click += new System.EventHandler(macroButton31_Click);
            macroButton32.BackColor = System.Drawing.Color.Gainsboro;
            macroButton32.ContextMenuStrip = macroContextMenu;
            macroButton32.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton32.ForeColor = System.Drawing.Color.Black;
            macroButton32.Location = new System.Drawing.Point(84, 438);
            macroButton32.Name = StringTable.GetString(184233);
            macroButton32.Size = new System.Drawing.Size(75, 23);
            macroButton32.TabIndex = 31;
            macroButton32.Text = StringTable.GetString(184258);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton32), StringTable.GetString(183529));
            macroButton32.UseVisualStyleBackColor = false;
            macroButton32.Click += new System.EventHandler(macroButton32_Click);
            macroButton33.BackColor = System.Drawing.Color.Gainsboro;
            macroButton33.ContextMenuStrip = macroContextMenu;
            macroButton33.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton33.ForeColor = System.Drawing.Color.Black;
            macroButton33.Location = new System.Drawing.Point(3, 467);
            macroButton33.Name = StringTable.GetString(184275);
            macroButton33.Size = new System.Drawing.Size(75, 23);
            macroButton33.TabIndex = 32;
            macroButton33.Text = StringTable.GetString(184300);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton33), StringTable.GetString(183529));
            macroButton33.UseVisualStyleBackColor = false;
            macroButton33.Click += new System.EventHandler(macroButton33_Click);
            macroButton34.BackColor = System.Drawing.Color.Gainsboro;
            macroButton34.ContextMenuStrip = macroContextMenu;
            macroButton34.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton34.ForeColor = System.Drawing.Color.Black;
            macroButton34.Location = new System.Drawing.Point(84, 467);
            macroButton34.Name = StringTable.GetString(184317);
            macroButton34.Size = new System.Drawing.Size(75, 23);
            macroButton34.TabIndex = 33;
            macroButton34.Text = StringTable.GetString(184342);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton34), StringTable.GetString(183529));
            macroButton34.UseVisualStyleBackColor = false;
            macroButton34.Click += new System.EventHandler(macroButton34_Click);
            macroButton35.BackColor = System.Drawing.Color.Gainsboro;
            macroButton35.ContextMenuStrip = macroContextMenu;
            macroButton35.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton35.ForeColor = System.Drawing.Color.Black;
            macroButton35.Location = new System.Drawing.Point(3, 496);
            macroButton35.Name = StringTable.GetString(184359);
            macroButton35.Size = new System.Drawing.Size(75, 23);
            macroButton35.TabIndex = 34;
            macroButton35.Text = StringTable.GetString(184384);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton35), StringTable.GetString(183529));
            macroButton35.UseVisualStyleBackColor = false;
            macroButton35.Click += new System.EventHandler(macroButton35_Click);
            macroButton36.BackColor = System.Drawing.Color.Gainsboro;
            macroButton36.ContextMenuStrip = macroContextMenu;
            macroButton36.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton36.ForeColor = System.Drawing.Color.Black;
            macroButton36.Location = new System.Drawing.Point(84, 496);
            macroButton36.Name = StringTable.GetString(184401);
            macroButton36.Size = new System.Drawing.Size(75, 23);
            macroButton36.TabIndex = 35;
            macroButton36.Text = StringTable.GetString(184426);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton36), StringTable.GetString(183529));
            macroButton36.UseVisualStyleBackColor = false;
            macroButton36.Click += new System.EventHandler(macroButton36_Click);
            macroButton37.BackColor = System.Drawing.Color.Gainsboro;
            macroButton37.ContextMenuStrip = macroContextMenu;
            macroButton37.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton37.ForeColor = System.Drawing.Color.Black;
            macroButton37.Location = new System.Drawing.Point(3, 525);
            macroButton37.Name = StringTable.GetString(184443);
            macroButton37.Size = new System.Drawing.Size(75, 23);
            macroButton37.TabIndex = 36;
            macroButton37.Text = StringTable.GetString(184468);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton37), StringTable.GetString(183529));
            macroButton37.UseVisualStyleBackColor = false;
            macroButton37.Click += new System.EventHandler(macroButton37_Click);
            macroButton38.BackColor = System.Drawing.Color.Gainsboro;
            macroButton38.ContextMenuStrip = macroContextMenu;
            macroButton38.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton38.ForeColor = System.Drawing.Color.Black;
            macroButton38.Location = new System.Drawing.Point(84, 525);
            macroButton38.Name = StringTable.GetString(184485);
            macroButton38.Size = new System.Drawing.Size(75, 23);
            macroButton38.TabIndex = 37;
            macroButton38.Text = StringTable.GetString(184510);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton38), StringTable.GetString(183529));
            macroButton38.UseVisualStyleBackColor = false;
            macroButton38.Click += new System.EventHandler(macroButton38_Click);
            macroButton39.BackColor = System.Drawing.Color.Gainsboro;
            macroButton39.ContextMenuStrip = macroContextMenu;
            macroButton39.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton39.ForeColor = System.Drawing.Color.Black;
            macroButton39.Location = new System.Drawing.Point(3, 554);
            macroButton39.Name = StringTable.GetString(184527);
            macroButton39.Size = new System.Drawing.Size(75, 23);
            macroButton39.TabIndex = 38;
            macroButton39.Text = StringTable.GetString(184552);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton39), StringTable.GetString(183529));
            macroButton39.UseVisualStyleBackColor = false;
            macroButton39.Click += new System.EventHandler(macroButton39_Click);
            macroButton40.BackColor = System.Drawing.Color.Gainsboro;
            macroButton40.ContextMenuStrip = macroContextMenu;
            macroButton40.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            macroButton40.ForeColor = System.Drawing.Color.Black;
            macroButton40.Location = new System.Drawing.Point(84, 554);
            macroButton40.Name = StringTable.GetString(184569);
            macroButton40.Size = new System.Drawing.Size(75, 23);
            macroButton40.TabIndex = 39;
            macroButton40.Text = StringTable.GetString(184594);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this.macroButton40), StringTable.GetString(183529));
            macroButton40.UseVisualStyleBackColor = false;
            macroButton40.Click += new System.EventHandler(macroButton40_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(188, 613);
            this.ContextMenuStrip = macroContextMenu;
            this.Controls.Add((System.Windows.Forms.Control)(this.macroPanel));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1108, 654);
            this.MinimumSize = new System.Drawing.Size(107, 93);
            this.Name = StringTable.GetString(184611);
            this.Text = StringTable.GetString(70774);
            macroToolTip.SetToolTip((System.Windows.Forms.Control)(this), StringTable.GetString(183529));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(MacroForm_FormClosing);
            this.Load += new System.EventHandler(MacroForm_Load);
            this.Shown += new System.EventHandler(MacroForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(MacroForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(MacroForm_KeyUp);
            macroContextMenu.ResumeLayout(false);
            macroFlowPanel.ResumeLayout(false);
            macroPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
