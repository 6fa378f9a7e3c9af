/*
 * A small fixed-size window drives a device's scanning modes through static DeviceCommands calls
 * and keeps each button's state in its own ForeColor, FlatStyle or Text rather than in separate
 * fields. Load places the window, Shown fetches the two skin colours that the scan buttons compare
 * against, and FormClosing clears the owner's menu check and saves the position. The upper button
 * pair and the middle button pair lock each other out: while any button in one pair shows
 * primaryColour, clicks on the other pair do nothing. The mode and single-value buttons cycle
 * through fixed StringTable texts, and Space sends one status write on key down and another on key
 * up.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl {
    public class ScanningForm : Form {
        /// <summary>
        /// Set once by the constructor and read only in FormClosing, so the model passed in must be
        /// non-null or closing throws.
        /// </summary>
        private IDocumentModel parentModel = null;

        public ScanningForm(IDocumentModel model) {
            InitializeComponent();

            parentModel = model;
        }

        // Only restore the saved position if it lies on one of the screens, otherwise fall back to 200,200

        private bool IsOnScreen(Point location) {
            // The tests are strict, so a point lying exactly on a screen's left or top edge is
            // off-screen; a saved (0,0) on a screen whose origin is (0,0) fails X > 0 and falls
            // back to 200,200.
            foreach (Screen screen in Screen.AllScreens) {
                if ((location.X < screen.Bounds.Right) && (location.X > screen.Bounds.Left) && (location.Y > screen.Bounds.Top) && (location.Y < screen.Bounds.Bottom)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Load runs before Shown, so the window is placed before the skin colours are loaded.
        /// </summary>
        private void ScanningForm_Load(Object sender, EventArgs e) {
            int x = WelveTor.Properties.Settings.Default.ScanningFormXPosition;
            int y = WelveTor.Properties.Settings.Default.ScanningFormYPosition;
            Point location = new Point(x, y);
            bool onScreen = IsOnScreen(location);
            if (onScreen == true) {
                Location = location; // Position is saved in the FormClosing event
            } else {
                x = 200;
                y = 200;
                location = new Point(x, y);
                Location = location;
            }
        }

        private void ScanningForm_Shown(Object sender, EventArgs e) {
            Color[] colours = new Color[4];
            // The array allocated on the line above is replaced by whatever LoadSkin returns;
            // index 0 and index 1 must both exist.
            colours = ColorPalette.LoadSkin(mainPanel);
            primaryColour = colours[0];
            secondaryColour = colours[1];

            string result = DeviceCommands.CheckAlternateCommand();
        }

        /// <summary>
        /// Settings are saved only here, so a process that ends without closing this form keeps the
        /// previous position.
        /// </summary>
        private void ScanningForm_FormClosing(Object sender, FormClosingEventArgs e) {
            string result = DeviceCommands.CheckAlternateCommand();
            // Clears the owning window's scanning menu check when this window closes.
            parentModel.UncheckScanningMenu(false);
            // A minimized window's Location does not give its normal position, so it is restored
            // before the coordinates are read.
            if (WindowState == FormWindowState.Minimized) { WindowState = FormWindowState.Normal; }
            WelveTor.Properties.Settings.Default.ScanningFormXPosition = Location.X;
            WelveTor.Properties.Settings.Default.ScanningFormYPosition = Location.Y;
            WelveTor.Properties.Settings.Default.Save();
        }

        /// <summary>
        /// A click on a button that is not in secondaryColour only marks it secondaryColour; a
        /// click on a button already in secondaryColour sends the start command, marks it
        /// primaryColour with Standard style and puts its partner back to secondaryColour. A later
        /// click on the primary button takes the else branch and returns it to secondaryColour.
        /// </summary>
        private void upperTopButton_Click(Object sender, EventArgs e) {
            // Either middle button in primaryColour blocks the whole upper pair, and the middle
            // handlers check the upper pair the same way.
            if (middleLeftButton.ForeColor == primaryColour) { return; }
            if (middleRightButton.ForeColor == primaryColour) { return; }
            if (upperTopButton.ForeColor == secondaryColour) { // If I am already enabled, turn me off
                string result = DeviceCommands.WriteCourseFrequencyScanStart();
                upperTopButton.ForeColor = primaryColour;
                upperTopButton.FlatStyle = FlatStyle.Standard;
                // Resets the partner button's text to the same StringTable key that
                // InitializeComponent gives it.
                upperBottomButton.Text = StringTable.Get(61015);
                upperBottomButton.ForeColor = secondaryColour;
                upperBottomButton.FlatStyle = FlatStyle.Popup;
            } else { // I must be off, turn me on
                string result = DeviceCommands.CheckAlternateCommand();
                upperTopButton.ForeColor = secondaryColour;
                upperTopButton.FlatStyle = FlatStyle.Popup;
            }
        }

        private void upperBottomButton_Click(Object sender, EventArgs e) {
            if (middleLeftButton.ForeColor == primaryColour) { return; }
            if (middleRightButton.ForeColor == primaryColour) { return; }
            if (upperBottomButton.ForeColor == secondaryColour) { // If I am already enabled, turn me off
                string result = DeviceCommands.WriteFineFrequencyScanStart();
                upperBottomButton.ForeColor = primaryColour;
                upperBottomButton.FlatStyle = FlatStyle.Standard;
                // Only one button of the upper pair can be primary, because starting one always
                // puts the other back to secondaryColour.
                upperTopButton.ForeColor = secondaryColour;
                upperTopButton.FlatStyle = FlatStyle.Popup;
            } else { // I must be off, turn me on
                string result = DeviceCommands.CheckAlternateCommand();
                upperBottomButton.ForeColor = secondaryColour;
                upperBottomButton.FlatStyle = FlatStyle.Popup;
            }
        }

        /// <summary>
        /// Follows the upper pair's pattern but sends the programmed-scan start commands.
        /// </summary>
        private void middleLeftButton_Click(Object sender, EventArgs e) {
            if (upperTopButton.ForeColor == primaryColour) { return; }
            if (upperBottomButton.ForeColor == primaryColour) { return; }
            if (middleLeftButton.ForeColor == secondaryColour) { // If I am already enabled, turn me off
                string result = DeviceCommands.WriteCourseProgrammedScanStart();
                middleLeftButton.ForeColor = primaryColour;
                middleLeftButton.FlatStyle = FlatStyle.Standard;
                middleRightButton.ForeColor = secondaryColour;
                middleRightButton.FlatStyle = FlatStyle.Popup;
            } else { // I must be off, turn me on
                string result = DeviceCommands.CheckAlternateCommand();
                middleLeftButton.ForeColor = secondaryColour;
                middleLeftButton.FlatStyle = FlatStyle.Popup;
            }
        }

        private void middleRightButton_Click(Object sender, EventArgs e) {
            if (upperTopButton.ForeColor == primaryColour) { return; }
            if (upperBottomButton.ForeColor == primaryColour) { return; }
            if (middleRightButton.ForeColor == secondaryColour) { // If I am already enabled, turn me off
                string result = DeviceCommands.WriteFineProgrammedScanStart();
                middleRightButton.ForeColor = primaryColour;
                middleRightButton.FlatStyle = FlatStyle.Standard;
                middleLeftButton.ForeColor = secondaryColour;
                middleLeftButton.FlatStyle = FlatStyle.Popup;
            } else { // I must be off, turn me on
                string result = DeviceCommands.CheckAlternateCommand();
                middleRightButton.ForeColor = secondaryColour;
                middleRightButton.FlatStyle = FlatStyle.Popup;
            }
        }

        private void CheckCommand_Click(Object sender, EventArgs e) {
            DeviceCommands.CheckCommand();
        }

        private void singleValueButton_Click(Object sender, EventArgs e) {
            // The displayed text is the only state: text from key 3282 sends 0 and switches to key
            // 3238; any other text sends 1 and switches back to 3282.
            if (singleValueButton.Text == StringTable.Get(3282)) {
                string result = DeviceCommands.WriteSingleValue(0);
                singleValueButton.Text = StringTable.Get(3238);
            } else {
                string result = DeviceCommands.WriteSingleValue(1);
                singleValueButton.Text = StringTable.Get(3282);
            }
        }

        /// <summary>
        /// Same toggle as singleValueButton, keyed on StringTable entry 154833.
        /// </summary>
        private void altSingleValueButton_Click(Object sender, EventArgs e) {
            if (altSingleValueButton.Text == StringTable.Get(154833)) {
                string result = DeviceCommands.WriteAltSingleValue(0);
                altSingleValueButton.Text = StringTable.Get(154838);
            } else {
                string result = DeviceCommands.WriteAltSingleValue(1);
                altSingleValueButton.Text = StringTable.Get(154833);
            }
        }

        /// <summary>
        /// Seven texts form a cycle, each sending one span value and moving to the next text. The
        /// button starts on key 154901, so its first click sends the value from key 18471 and shows
        /// key 77777; a text matching no entry leaves the button unchanged and sends nothing.
        /// </summary>
        private void scanModeButton_Click(Object sender, EventArgs e) {
            string currentText = scanModeButton.Text;
            if (currentText == StringTable.Get(77777)) {
                DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(18448));
                scanModeButton.Text = StringTable.Get(77887);
            } else if (currentText == StringTable.Get(77887)) {
                string result = DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(18474));
                scanModeButton.Text = StringTable.Get(154845);
            } else if (currentText == StringTable.Get(154845)) {
                string result = DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(37895));
                scanModeButton.Text = StringTable.Get(154858);
            } else if (currentText == StringTable.Get(154858)) {
                string result = DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(40033));
                scanModeButton.Text = StringTable.Get(154871);
            } else if (currentText == StringTable.Get(154871)) {
                string result = DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(18445));
                scanModeButton.Text = StringTable.Get(154886);
            } else if (currentText == StringTable.Get(154886)) {
                string result = DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(62621));
                scanModeButton.Text = StringTable.Get(154901);
            } else if (currentText == StringTable.Get(154901)) {
                DeviceCommands.WriteFrequencyScanSpan(StringTable.Get(18471));
                scanModeButton.Text = StringTable.Get(77777);
            }
        }

        private void ScanningForm_KeyDown(Object sender, KeyEventArgs e) {
            // KeyPreview is set in InitializeComponent, so Space reaches this handler even when a
            // button has focus; marking it handled stops that button from also being clicked.
            // Keyboard auto-repeat can raise KeyDown several times while Space is held.
            if (e.KeyCode == Keys.Space) {
            string result = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18840));
                e.Handled = true;
            }
        }

        private void ScanningForm_KeyUp(Object sender, KeyEventArgs e) {
            // KeyUp is not marked handled, so the focused control still gets the release.
            if (e.KeyCode == Keys.Space) {
            string result = DeviceCommands.WriteTransceiverStatus(StringTable.Get(18922));
            }
        }

        /// <summary>
        /// components stays null unless something assigns it, so usually only the base Form
        /// disposal runs.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every panel and the form while bounds and children are set, then
        /// resumed, with PerformLayout on the three inner panels. All nine event handlers are wired
        /// here, so the constructor must call this method before the form is used.
        /// </summary>
        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ScanningForm));
            this.mainPanel = new Panel();
            this.lowerPanel = new Panel();
            this.lowerRightLabel = new Label();
            this.lowerLeftLabel = new Label();
            this.altSingleValueButton = new Button();
            this.lowerTitleLabel = new Label();
            this.singleValueButton = new Button();
            this.middlePanel = new Panel();
            this.middleRightButton = new Button();
            this.middleTitleLabel = new Label();
            this.middleLeftButton = new Button();
            this.upperPanel = new Panel();
            this.upperTopButton = new Button();
            this.upperBottomButton = new Button();
            this.scanModeButton = new Button();
            this.scanModeLabel = new Label();
            this.upperTitleLabel = new Label();
            this.mainPanel.SuspendLayout();
            this.lowerPanel.SuspendLayout();
            this.middlePanel.SuspendLayout();
            this.upperPanel.SuspendLayout();
            base.SuspendLayout();
            this.mainPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mainPanel.BackColor = Color.Black;
            this.mainPanel.Controls.Add(this.lowerPanel);
            this.mainPanel.Controls.Add(this.middlePanel);
            this.mainPanel.Controls.Add(this.upperPanel);
            this.mainPanel.Location = new Point(0, 0);
            this.mainPanel.Name = StringTable.Get(3158);
            this.mainPanel.Size = new Size(230, 263);
            this.mainPanel.TabIndex = 0;
            this.lowerPanel.BorderStyle = BorderStyle.FixedSingle;
            this.lowerPanel.Controls.Add(this.lowerRightLabel);
            this.lowerPanel.Controls.Add(this.lowerLeftLabel);
            this.lowerPanel.Controls.Add(this.altSingleValueButton);
            this.lowerPanel.Controls.Add(this.lowerTitleLabel);
            this.lowerPanel.Controls.Add(this.singleValueButton);
            this.lowerPanel.Location = new Point(5, 173);
            this.lowerPanel.Name = StringTable.Get(960);
            this.lowerPanel.Size = new Size(217, 78);
            this.lowerPanel.TabIndex = 55;
            this.lowerRightLabel.AutoSize = true;
            this.lowerRightLabel.ForeColor = Color.Gold;
            this.lowerRightLabel.Location = new Point(146, 55);
            this.lowerRightLabel.Name = StringTable.Get(4404);
            this.lowerRightLabel.Size = new Size(46, 13);
            this.lowerRightLabel.TabIndex = 56;
            this.lowerRightLabel.Tag = StringTable.Get(2497);
            this.lowerRightLabel.Text = StringTable.Get(154912);
            this.lowerLeftLabel.AutoSize = true;
            this.lowerLeftLabel.ForeColor = Color.Gold;
            this.lowerLeftLabel.Location = new Point(26, 55);
            this.lowerLeftLabel.Name = StringTable.Get(4334);
            this.lowerLeftLabel.Size = new Size(38, 13);
            this.lowerLeftLabel.TabIndex = 55;
            this.lowerLeftLabel.Tag = StringTable.Get(2497);
            this.lowerLeftLabel.Text = StringTable.Get(80880);
            this.altSingleValueButton.BackColor = Color.Gainsboro;
            this.altSingleValueButton.FlatStyle = FlatStyle.Popup;
            this.altSingleValueButton.ForeColor = Color.Black;
            this.altSingleValueButton.Location = new Point(135, 27);
            this.altSingleValueButton.Name = StringTable.Get(154925);
            this.altSingleValueButton.Size = new Size(65, 23);
            this.altSingleValueButton.TabIndex = 54;
            this.altSingleValueButton.Text = StringTable.Get(154833);
            this.altSingleValueButton.UseVisualStyleBackColor = false;
            this.altSingleValueButton.Click += new EventHandler(this.altSingleValueButton_Click);
            this.lowerTitleLabel.AutoSize = true;
            this.lowerTitleLabel.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.lowerTitleLabel.ForeColor = Color.Gold;
            this.lowerTitleLabel.Location = new Point(3, 5);
            this.lowerTitleLabel.Name = StringTable.Get(4362);
            this.lowerTitleLabel.Size = new Size(61, 16);
            this.lowerTitleLabel.TabIndex = 52;
            this.lowerTitleLabel.Tag = StringTable.Get(8425);
            this.lowerTitleLabel.Text = StringTable.Get(154952);
            this.singleValueButton.BackColor = Color.Gainsboro;
            this.singleValueButton.FlatStyle = FlatStyle.Popup;
            this.singleValueButton.ForeColor = Color.Black;
            this.singleValueButton.Location = new Point(14, 27);
            this.singleValueButton.Name = StringTable.Get(154967);
            this.singleValueButton.Size = new Size(63, 23);
            this.singleValueButton.TabIndex = 53;
            this.singleValueButton.Text = StringTable.Get(3282);
            this.singleValueButton.UseVisualStyleBackColor = false;
            this.singleValueButton.Click += new EventHandler(this.singleValueButton_Click);
            this.middlePanel.BorderStyle = BorderStyle.FixedSingle;
            this.middlePanel.Controls.Add(this.middleRightButton);
            this.middlePanel.Controls.Add(this.middleTitleLabel);
            this.middlePanel.Controls.Add(this.middleLeftButton);
            this.middlePanel.Location = new Point(5, 103);
            this.middlePanel.Name = StringTable.Get(4160);
            this.middlePanel.Size = new Size(217, 64);
            this.middlePanel.TabIndex = 54;
            this.middleRightButton.BackColor = Color.Gainsboro;
            this.middleRightButton.FlatStyle = FlatStyle.Popup;
            this.middleRightButton.ForeColor = Color.Black;
            this.middleRightButton.Location = new Point(135, 27);
            this.middleRightButton.Name = StringTable.Get(154990);
            this.middleRightButton.Size = new Size(65, 23);
            this.middleRightButton.TabIndex = 54;
            this.middleRightButton.Text = StringTable.Get(61015);
            this.middleRightButton.UseVisualStyleBackColor = false;
            this.middleRightButton.Click += new EventHandler(this.middleRightButton_Click);
            this.middleTitleLabel.AutoSize = true;
            this.middleTitleLabel.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.middleTitleLabel.ForeColor = Color.Gold;
            this.middleTitleLabel.Location = new Point(3, 5);
            this.middleTitleLabel.Name = StringTable.Get(2593);
            this.middleTitleLabel.Size = new Size(136, 16);
            this.middleTitleLabel.TabIndex = 52;
            this.middleTitleLabel.Tag = StringTable.Get(8425);
            this.middleTitleLabel.Text = StringTable.Get(155033);
            this.middleLeftButton.BackColor = Color.Gainsboro;
            this.middleLeftButton.FlatStyle = FlatStyle.Popup;
            this.middleLeftButton.ForeColor = Color.Black;
            this.middleLeftButton.Location = new Point(14, 27);
            this.middleLeftButton.Name = StringTable.Get(155064);
            this.middleLeftButton.Size = new Size(63, 23);
            this.middleLeftButton.TabIndex = 53;
            this.middleLeftButton.Text = StringTable.Get(155111);
            this.middleLeftButton.UseVisualStyleBackColor = false;
            this.middleLeftButton.Click += new EventHandler(this.middleLeftButton_Click);
            this.upperPanel.BorderStyle = BorderStyle.FixedSingle;
            this.upperPanel.Controls.Add(this.upperTopButton);
            this.upperPanel.Controls.Add(this.upperBottomButton);
            this.upperPanel.Controls.Add(this.scanModeButton);
            this.upperPanel.Controls.Add(this.scanModeLabel);
            this.upperPanel.Controls.Add(this.upperTitleLabel);
            this.upperPanel.Location = new Point(5, 5);
            this.upperPanel.Name = StringTable.Get(2347);
            this.upperPanel.Size = new Size(217, 92);
            this.upperPanel.TabIndex = 0;
            this.upperTopButton.BackColor = Color.Gainsboro;
            this.upperTopButton.FlatStyle = FlatStyle.Popup;
            this.upperTopButton.ForeColor = Color.Black;
            this.upperTopButton.Location = new Point(14, 29);
            this.upperTopButton.Name = StringTable.Get(155124);
            this.upperTopButton.Size = new Size(63, 23);
            this.upperTopButton.TabIndex = 51;
            this.upperTopButton.Text = StringTable.Get(155111);
            this.upperTopButton.UseVisualStyleBackColor = false;
            this.upperTopButton.Click += new EventHandler(this.upperTopButton_Click);
            this.upperBottomButton.BackColor = Color.Gainsboro;
            this.upperBottomButton.FlatStyle = FlatStyle.Popup;
            this.upperBottomButton.ForeColor = Color.Black;
            this.upperBottomButton.Location = new Point(14, 58);
            this.upperBottomButton.Name = StringTable.Get(155169);
            this.upperBottomButton.Size = new Size(63, 23);
            this.upperBottomButton.TabIndex = 50;
            this.upperBottomButton.Text = StringTable.Get(61015);
            this.upperBottomButton.UseVisualStyleBackColor = false;
            this.upperBottomButton.Click += new EventHandler(this.upperBottomButton_Click);
            this.scanModeButton.BackColor = Color.Gainsboro;
            this.scanModeButton.FlatStyle = FlatStyle.Popup;
            this.scanModeButton.ForeColor = Color.Black;
            this.scanModeButton.Location = new Point(128, 29);
            this.scanModeButton.Name = StringTable.Get(155210);
            this.scanModeButton.Size = new Size(72, 23);
            this.scanModeButton.TabIndex = 48;
            this.scanModeButton.Text = StringTable.Get(154901);
            this.scanModeButton.UseVisualStyleBackColor = false;
            this.scanModeButton.Click += new EventHandler(this.scanModeButton_Click);
            this.scanModeLabel.AutoSize = true;
            this.scanModeLabel.ForeColor = Color.Gold;
            this.scanModeLabel.Location = new Point(146, 58);
            this.scanModeLabel.Name = StringTable.Get(2484);
            this.scanModeLabel.Size = new Size(32, 13);
            this.scanModeLabel.TabIndex = 47;
            this.scanModeLabel.Tag = StringTable.Get(2497);
            this.scanModeLabel.Text = StringTable.Get(155251);
            this.upperTitleLabel.AutoSize = true;
            this.upperTitleLabel.Font = new Font(StringTable.Get(2360), 9.75f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.upperTitleLabel.ForeColor = Color.Gold;
            this.upperTitleLabel.Location = new Point(3, 3);
            this.upperTitleLabel.Name = StringTable.Get(4118);
            this.upperTitleLabel.Size = new Size(120, 16);
            this.upperTitleLabel.TabIndex = 7;
            this.upperTitleLabel.Tag = StringTable.Get(8425);
            this.upperTitleLabel.Text = StringTable.Get(155260);
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(227, 258);
            base.Controls.Add(this.mainPanel);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon)resources.GetObject(StringTable.Get(3884));
            this.KeyPreview = true;
            base.MaximizeBox = false;
            base.Name = StringTable.Get(155289);
            this.Text = StringTable.Get(70840);
            base.FormClosing += new FormClosingEventHandler(this.ScanningForm_FormClosing);
            base.Load += new EventHandler(this.ScanningForm_Load);
            base.Shown += new EventHandler(this.ScanningForm_Shown);
            this.KeyDown += new KeyEventHandler(this.ScanningForm_KeyDown);
            this.KeyUp += new KeyEventHandler(this.ScanningForm_KeyUp);
            this.mainPanel.ResumeLayout(false);
            this.lowerPanel.ResumeLayout(false);
            this.lowerPanel.PerformLayout();
            this.middlePanel.ResumeLayout(false);
            this.middlePanel.PerformLayout();
            this.upperPanel.ResumeLayout(false);
            this.upperPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        private Panel mainPanel;

        private Panel middlePanel;

        private Label middleTitleLabel;

        private Button middleLeftButton;

        private Panel upperPanel;

        private Button upperTopButton;

        private Button upperBottomButton;

        private Button scanModeButton;

        private Label scanModeLabel;

        private Label upperTitleLabel;

        private Panel lowerPanel;

        private Label lowerRightLabel;

        private Label lowerLeftLabel;

        private Button altSingleValueButton;

        private Label lowerTitleLabel;

        private Button singleValueButton;

        private Button middleRightButton;

        /// <summary>
        /// Both colours stay default(Color) until Shown assigns them, so the scan-button handlers
        /// compare against default(Color) if they run before that.
        /// </summary>
        private Color secondaryColour;

        private Color primaryColour;

        private System.ComponentModel.IContainer components = null;
    }
}
