/*
 * Lets the user edit account, cluster, colour and spot-list settings for a SpotForm, then writes
 * them to WelveTor.Properties.Settings.Default and back onto that SpotForm. The constructor copies
 * the current values into the controls, and the Shown handler applies a skin and refreshes the
 * last-update date. The colour buttons change a label here and a SpotForm checkbox right away,
 * while the other settings are only stored when the form closes. FormClosing checks the account
 * and custom-cluster fields, can cancel the close through a Yes/No prompt, saves in several steps
 * and logs any exception to a text file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>
    /// Settings dialog bound to one SpotForm, which is passed in at construction and kept for the
    /// form's lifetime.
    /// </summary>
    public class SettingsForm3 : Form {

        /// <summary>
        /// Source and target of the edited values: its properties and the ForeColor of its mode
        /// checkboxes are read in the constructor and written by the colour handlers and
        /// FormClosing.
        /// </summary>
        SpotForm spotForm;

        /// <summary>
        /// Filled from the first two entries returned by ColorPalette.LoadSkin in
        /// SettingsForm3_Shown.
        /// </summary>
        Color highlightColor;
        Color secondaryColor;

        private ColorDialog colorDialog;
        private Panel clusterPanel;
        private Label setupHintLabel;
        private Label clusterNodeLabel;
        private TextBox clusterCallSignBox;
        private Label clusterCallSignLabel;
        private Label clusterTitleLabel;
        private Label callsignLabel;
        private Button okButton;
        private Button confirmedSpotColorButton;
        private Button workedSpotColorButton;
        private Button verifiedSpotColorButton;
        private Panel colorPanel;
        private Button newSpotColorButton;
        private Label verifiedSpotColorLabel;
        private Label confirmedSpotColorLabel;
        private Label workedSpotColorLabel;
        private Label newSpotColorLabel;
        private Label colorTitleLabel;
        private Label accountTitleLabel;
        private Panel rangePanel;
        private TextBox emailBox;
        private Panel accountPanel;
        private TextBox passwordBox;
        private TextBox callsignBox;
        private Label emailLabel;
        private Label passwordLabel;
        private Label customPortLabel;
        private Label customAddressLabel;
        private TextBox customPortBox;
        private TextBox customAddressBox;
        private CheckBox customClusterCheckBox;
        private Button rangeButton;
        private Label rangeTitleLabel;
        private Panel updatePanel;
        private Button updateButton;
        /// <summary>
        /// Public, and filled twice: first with LastEntityUpdate in the constructor, then with the
        /// write date of lastUpdate.ini once the form is shown.
        /// </summary>
        public TextBox versionBox;
        private Label lastUpdateLabel;
        private Label updateTitleLabel;
        private Panel spotPanel;
        private NumericUpDown spotAgeUpDown;
        private Label spotAgeLabel;
        private Label spotTitleLabel;
        private Panel buttonPanel;
        private Panel mainPanel;
        private Panel clubLogPanel;
        private RadioButton lowestFirstRadio;
        private ToolTip toolTip;
        private RadioButton greatestFirstRadio;
        private Label clubLogTitleLabel;
        private NumericUpDown clubLogSpotsUpDown;
        private Label clubLogSpotsLabel;
        private ComboBox clusterNodeComboBox;
        /// <summary>
        /// Owns the ToolTip created in InitializeComponent, so disposing it in Dispose also
        /// releases the tooltip.
        /// </summary>
        private IContainer components = null;
        
        /// <summary>
        /// InitializeComponent has to run first, because every control field is null until it does.
        /// After that, each control is loaded from the SpotForm or the saved settings.
        /// </summary>
        public SettingsForm3(SpotForm form) {
            InitializeComponent();
            spotForm = form;
            callsignBox.Text = spotForm.Callsign;
            passwordBox.Text = spotForm.Password;
            emailBox.Text = spotForm.Email;
            versionBox.Text = Convert.ToString(spotForm.LastEntityUpdate);
            // The four colour labels start with the ForeColor of the SpotForm checkboxes they
            // control. FormClosing turns these label colours into the saved hex strings.
            newSpotColorLabel.ForeColor = spotForm.DefaultModeCheckBox.ForeColor;
            workedSpotColorLabel.ForeColor = spotForm.ModeFilterCheckBox2.ForeColor;
            confirmedSpotColorLabel.ForeColor = spotForm.ModeFilterCheckBox1.ForeColor;
            verifiedSpotColorLabel.ForeColor = spotForm.ModeFilterCheckBox3.ForeColor;
            clusterCallSignBox.Text = spotForm.ClientCallSign;
            clusterNodeComboBox.SelectedItem = spotForm.ClusterHost;
            customAddressBox.Text = WelveTor.Properties.Settings.Default.clCustomClusterAddress;
            customPortBox.Text = WelveTor.Properties.Settings.Default.clCustumClusterPort;
            // NumericUpDown throws ArgumentOutOfRangeException for values outside its range, so
            // SpotAge must lie between 2 and 1440 and ClubLogNumSpots between 10 and 200.
            spotAgeUpDown.Value = (WelveTor.Properties.Settings.Default.SpotAge);
            
            if (WelveTor.Properties.Settings.Default.clUseDXCluster) {
                    clusterNodeComboBox.Enabled = true;
                    clusterCallSignBox.Enabled = true;
            }
            else {
                clusterCallSignBox.Enabled = false;
                clusterNodeComboBox.Enabled = false;
            }
            // This block sets clusterNodeComboBox.Enabled again, so its final state depends only
            // on clUseCustomCluster: the list is disabled when a custom cluster is in use,
            // whatever clUseDXCluster says.
            if (WelveTor.Properties.Settings.Default.clUseCustomCluster) {
                customClusterCheckBox.Checked = true;
                clusterNodeComboBox.Enabled = false;
                customAddressBox.Enabled = true;
                customPortBox.Enabled = true;
            }
            else {
                customClusterCheckBox.Checked = false;
                clusterNodeComboBox.Enabled = true;
                customAddressBox.Enabled = false;
                customPortBox.Enabled = false;
            }
            // setupHintLabel is hidden when FirstRun is true and shown when it is false.
            if (spotForm.FirstRun)
            {
                setupHintLabel.Visible = false;
            }
            else {
                setupHintLabel.Visible = true;
            }
            // Only the exact string "Greatest" selects greatestFirstRadio. Any other value,
            // including the "LowestToHighest" written on save, selects lowestFirstRadio.
            if (WelveTor.Properties.Settings.Default.ClubLogFirstSpots == "Greatest")
            {
                greatestFirstRadio.Checked = true; lowestFirstRadio.Checked = false;
            }
            else {
                greatestFirstRadio.Checked = false; lowestFirstRadio.Checked = true;
            }
            clubLogSpotsUpDown.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.ClubLogNumSpots);
        }

        private void SettingsForm3_FormClosing(object sender, FormClosingEventArgs e) {
            try {
                // Any empty account or cluster field, or a callsign containing ZZ9ZZZ, takes the
                // warning path. Confirming it sets FirstRun, which is persisted as clFirstRun, so
                // the constructor shows setupHintLabel again next time.
                if (string.IsNullOrEmpty(callsignBox.Text)
                    || string.IsNullOrEmpty(passwordBox.Text)
                    || string.IsNullOrEmpty(emailBox.Text)
                    || string.IsNullOrEmpty(clusterCallSignBox.Text)
                    || callsignBox.Text.Contains("ZZ9ZZZ"))
                {
                    DialogResult answer = MessageBox.Show("You're using MY LogBook Id, Username and Password! \r\n If you press YES your spots will be uploaded to MY LogBook of the World, are you sure?", "WARNING! WARNING! WARNING!", MessageBoxButtons.YesNo);
                    // Answering No cancels the close before anything is saved, and the form stays
                    // open with its edits intact.
                    if (answer == DialogResult.No) { e.Cancel = true; return; }
                    spotForm.SetupIncomplete = true;
                    spotForm.FirstRun = true;
                    WelveTor.Properties.Settings.Default.clFirstRun = spotForm.FirstRun;
                    WelveTor.Properties.Settings.Default.Save();
                }
                else {
                    spotForm.SetupIncomplete = false;
                    spotForm.FirstRun = false;
                    spotForm.Callsign = callsignBox.Text;
                    spotForm.Password = passwordBox.Text;
                    spotForm.Email = emailBox.Text;
                }
                // These run on both paths, so the typed values are persisted even when the warning
                // was accepted. On that path spotForm keeps its previous callsign and email.
                WelveTor.Properties.Settings.Default.clUserid = callsignBox.Text;
                spotForm.Password = passwordBox.Text;
                WelveTor.Properties.Settings.Default.clPassword = passwordBox.Text;
                WelveTor.Properties.Settings.Default.clEmail = emailBox.Text;
                // Written again here because the else branch changes FirstRun without saving it.
                WelveTor.Properties.Settings.Default.clFirstRun = spotForm.FirstRun;
                WelveTor.Properties.Settings.Default.Save();

                // For an opaque colour, ToArgb is negative and its hex form has eight digits,
                // alpha first. Substring(2, 6) drops the alpha byte, so Color.Red (0xFFFF0000)
                // gives "FFFF0000", then "FF0000", then "#FF0000".
                string argb = newSpotColorLabel.ForeColor.ToArgb().ToString("X2");
                string col = argb.Substring(2, 6);
                col = "#" + col;
                WelveTor.Properties.Settings.Default.clNewSpotColor = (col);

                argb = workedSpotColorLabel.ForeColor.ToArgb().ToString("X2");
                col = argb.Substring(2, 6);
                col = "#" + col;
                WelveTor.Properties.Settings.Default.clWorkedSpotColor = (col);

                argb = confirmedSpotColorLabel.ForeColor.ToArgb().ToString("X2");
                col = argb.Substring(2, 6);
                col = "#" + col;
                WelveTor.Properties.Settings.Default.clConfirmedSpotColor = (col);

                argb = verifiedSpotColorLabel.ForeColor.ToArgb().ToString("X2");
                col = argb.Substring(2, 6);
                col = "#" + col;
                WelveTor.Properties.Settings.Default.clVerifiedSpotColor = (col);

                // The custom-cluster flag is cleared here and only set again in the valid branch
                // below, so a custom cluster with an empty address or port is saved as not in use.
                WelveTor.Properties.Settings.Default.clUseDXCluster = true;
                WelveTor.Properties.Settings.Default.clUseCustomCluster = false;
                // SelectedItem is null when no listed node was chosen. The stored node is then
                // kept as it is.
                if (clusterNodeComboBox.SelectedItem != null) {
                    WelveTor.Properties.Settings.Default.clClusterNode = clusterNodeComboBox.SelectedItem.ToString();
                    spotForm.ClusterHost = clusterNodeComboBox.SelectedItem.ToString();
                }
                WelveTor.Properties.Settings.Default.clClusterCallSign = clusterCallSignBox.Text;
                spotForm.ClientCallSign = clusterCallSignBox.Text;
                

                if (customClusterCheckBox.Checked) {
                    if (string.IsNullOrEmpty(customAddressBox.Text) || string.IsNullOrEmpty(customPortBox.Text))
                    {
                        // If this prompt cancels the close, the account and colour settings have
                        // already been saved and ClusterHost and ClientCallSign are already
                        // updated on spotForm. The cluster settings changed in memory are not
                        // saved until a later Save call.
                        DialogResult answer = MessageBox.Show("Remote Cluster checked but address or port not selected, cancel?", "WARNING! WARNING! WARNING!", MessageBoxButtons.YesNo);
                        if (answer == DialogResult.No) { e.Cancel = true; return; }
                        spotForm.SetupIncomplete = true;
                        spotForm.FirstRun = true;
                        WelveTor.Properties.Settings.Default.clFirstRun = spotForm.FirstRun;
                        WelveTor.Properties.Settings.Default.Save();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.clUseCustomCluster = true;
                        WelveTor.Properties.Settings.Default.clCustomClusterAddress = customAddressBox.Text;
                        spotForm.CustomClusterAddress = customAddressBox.Text;
                        WelveTor.Properties.Settings.Default.clCustumClusterPort = customPortBox.Text;
                        spotForm.CustomClusterPort = customPortBox.Text;
                    }
                }
                // The spot age and Club Log choices are saved only when no earlier prompt has
                // cancelled the close.
                WelveTor.Properties.Settings.Default.SpotAge = spotAgeUpDown.Value;
                if (greatestFirstRadio.Checked) {
                    
                    WelveTor.Properties.Settings.Default.ClubLogFirstSpots = "Greatest";
                }
                else {
                    WelveTor.Properties.Settings.Default.ClubLogFirstSpots = "LowestToHighest";
                }
                // The control's range limits this to a value from 10 to 200, so the conversion to
                // int cannot overflow.
                WelveTor.Properties.Settings.Default.ClubLogNumSpots = Convert.ToInt32(clubLogSpotsUpDown.Value);
                WelveTor.Properties.Settings.Default.Save();
            }
            catch (Exception ex) {
                string ver = Application.ProductVersion;
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string logFolder = System.IO.Path.Combine(path, "SyleNo");
                System.IO.Directory.CreateDirectory(logFolder);
                string logFilePath = System.IO.Path.Combine(logFolder, "errorlog.txt");

                using (System.IO.FileStream fs = System.IO.File.Open(logFilePath, System.IO.FileMode.Append))
                {
                    // Closing the writer flushes the line and closes fs. The using block then
                    // disposes the stream again.
                    System.IO.StreamWriter writer = new System.IO.StreamWriter(fs);
                    writer.WriteLine("   Exception caught : " + Convert.ToString(DateTime.Now) + ", build : " +
                        ver + ", " + ex.ToString());
                    writer.Close();
                }
                MessageBox.Show("Some settings could not be saved: " + ex.Message, "Settings");
            }
        }
        /// <summary>
        /// Each colour button opens the one shared ColorDialog. On OK, it recolours its label here
        /// and the matching SpotForm checkbox at once, so the change shows even if the settings are
        /// never saved. Cancel leaves both colours unchanged.
        /// </summary>
        private void newSpotColorButton_Click(object sender, EventArgs e) {
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK) {
                newSpotColorLabel.ForeColor = colorDialog.Color;
                spotForm.DefaultModeCheckBox.ForeColor = colorDialog.Color;
                spotForm.DefaultModeCheckBox.ForeColor = colorDialog.Color;
            }     
        }
        /// <summary>
        /// Worked-spot colour goes to ModeFilterCheckBox2, the same control the constructor reads
        /// it from.
        /// </summary>
        private void workedSpotColorButton_Click(object sender, EventArgs e) {
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK) {
                workedSpotColorLabel.ForeColor = colorDialog.Color;
                spotForm.ModeFilterCheckBox2.ForeColor = colorDialog.Color;
                spotForm.ModeFilterCheckBox2.ForeColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Confirmed-spot colour goes to ModeFilterCheckBox1.
        /// </summary>
        private void confirmedSpotColorButton_Click(object sender, EventArgs e) {
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK) {
                confirmedSpotColorLabel.ForeColor = colorDialog.Color;
                spotForm.ModeFilterCheckBox1.ForeColor = colorDialog.Color;
                spotForm.ModeFilterCheckBox1.ForeColor = colorDialog.Color;
            }
        }
        /// <summary>
        /// Verified-spot colour goes to ModeFilterCheckBox3.
        /// </summary>
        private void verifiedSpotColorButton_Click(object sender, EventArgs e) {
            DialogResult result = colorDialog.ShowDialog();
            if (result == DialogResult.OK) {
                verifiedSpotColorLabel.ForeColor = colorDialog.Color;
                spotForm.ModeFilterCheckBox3.ForeColor = colorDialog.Color;
                spotForm.ModeFilterCheckBox3.ForeColor = colorDialog.Color;
            }
        }
        private void updateButton_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// MouseClick is raised after the box has toggled, so Checked already holds the new state.
        /// The enable rules match the custom-cluster branch of the constructor.
        /// </summary>
        private void customClusterCheckBox_MouseClick(object sender, MouseEventArgs e)
        {
            if (customClusterCheckBox.Checked)
            {
                clusterNodeComboBox.Enabled = false;
                customAddressBox.Enabled = true;
                customPortBox.Enabled = true;
            }
            else {
                clusterNodeComboBox.Enabled = true;
                customAddressBox.Enabled = false;
                customPortBox.Enabled = false;
            }
        }

        /// <summary>
        /// ShowDialog blocks until RangeGridForm is closed, with the new form centred over this
        /// one.
        /// </summary>
        private void rangeButton_Click(object sender, EventArgs e) {
            Form form = new RangeGridForm();
            form.StartPosition = FormStartPosition.CenterParent;
            DialogResult result = form.ShowDialog();
        }

        private void okButton_Click(object sender, EventArgs e) {

        }

        /// <summary>
        /// ColorPalette.LoadSkin returns the colours used here, so the array allocated just above
        /// is replaced at once. Only the first two entries are read.
        /// </summary>
        private void SettingsForm3_Shown(object sender, EventArgs e) {
            Color[] colors=new Color[4];
            // The skin is applied to mainPanel, which fills the form and holds every panel.
            colors=ColorPalette.LoadSkin(mainPanel);
            highlightColor=colors[0];
            secondaryColor = colors[1];
            try {
                // This overwrites the LastEntityUpdate text set in the constructor with the write
                // time of lastUpdate.ini. Any failure is ignored and the earlier text stays.
                string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                // Builds the same Personal\SyleNo folder path that the error log in FormClosing
                // uses.
                path += @"\SyleNo";
                DateTime lastUpdate = System.IO.File.GetLastWriteTime(path + @"\lastUpdate.ini");
                versionBox.Text = lastUpdate.ToShortDateString();
            } catch (Exception) { }
        }

        /// <summary>
        /// Disposes the components container when disposing is true, then lets Form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, sets its layout and wires the event handlers, with Name, Text,
        /// Tag and font names taken from StringTable.Get by number. SuspendLayout and BeginInit
        /// hold back layout and value checks until all properties are set. The defaults given here
        /// (spot age 30, Club Log count 100, greatest-first checked, updateButton hidden,
        /// versionBox read-only) apply only until the constructor loads the saved values.
        /// </summary>
        private void InitializeComponent() {
            components = new Container();
            colorDialog = new ColorDialog();
            clusterPanel = new Panel();
            customPortLabel = new Label();
            customAddressLabel = new Label();
            customPortBox = new TextBox();
            customAddressBox = new TextBox();
            customClusterCheckBox = new CheckBox();
            setupHintLabel = new Label();
            clusterNodeLabel = new Label();
            clusterCallSignBox = new TextBox();
            clusterCallSignLabel = new Label();
            clusterTitleLabel = new Label();
            callsignLabel = new Label();
            okButton = new Button();
            confirmedSpotColorButton = new Button();
            workedSpotColorButton = new Button();
            verifiedSpotColorButton = new Button();
            colorPanel = new Panel();
            newSpotColorButton = new Button();
            verifiedSpotColorLabel = new Label();
            confirmedSpotColorLabel = new Label();
            workedSpotColorLabel = new Label();
            newSpotColorLabel = new Label();
            colorTitleLabel = new Label();
            accountTitleLabel = new Label();
            rangePanel = new Panel();
            rangeButton = new Button();
            rangeTitleLabel = new Label();
            emailBox = new TextBox();
            accountPanel = new Panel();
            passwordBox = new TextBox();
            callsignBox = new TextBox();
            emailLabel = new Label();
            passwordLabel = new Label();
            updatePanel = new Panel();
            updateButton = new Button();
            versionBox = new TextBox();
            lastUpdateLabel = new Label();
            updateTitleLabel = new Label();
            spotPanel = new Panel();
            clubLogSpotsUpDown = new NumericUpDown();
            clubLogSpotsLabel = new Label();
            spotAgeUpDown = new NumericUpDown();
            spotAgeLabel = new Label();
            spotTitleLabel = new Label();
            buttonPanel = new Panel();
            mainPanel = new Panel();
            clubLogPanel = new Panel();
            lowestFirstRadio = new RadioButton();
            greatestFirstRadio = new RadioButton();
            clubLogTitleLabel = new Label();
            toolTip = new ToolTip(components);
            clusterNodeComboBox = new ComboBox();
            clusterPanel.SuspendLayout();
            colorPanel.SuspendLayout();
            rangePanel.SuspendLayout();
            accountPanel.SuspendLayout();
            updatePanel.SuspendLayout();
            spotPanel.SuspendLayout();
            ((ISupportInitialize)clubLogSpotsUpDown).BeginInit();
            ((ISupportInitialize)spotAgeUpDown).BeginInit();
            buttonPanel.SuspendLayout();
            mainPanel.SuspendLayout();
            clubLogPanel.SuspendLayout();
            SuspendLayout();

            // clusterPanel
            clusterPanel.BorderStyle = BorderStyle.FixedSingle;
            clusterPanel.Controls.Add(clusterNodeComboBox);
            clusterPanel.Controls.Add(customPortLabel);
            clusterPanel.Controls.Add(customAddressLabel);
            clusterPanel.Controls.Add(customPortBox);
            clusterPanel.Controls.Add(customAddressBox);
            clusterPanel.Controls.Add(customClusterCheckBox);
            clusterPanel.Controls.Add(setupHintLabel);
            clusterPanel.Controls.Add(clusterNodeLabel);
            clusterPanel.Controls.Add(clusterCallSignBox);
            clusterPanel.Controls.Add(clusterCallSignLabel);
            clusterPanel.Controls.Add(clusterTitleLabel);
            clusterPanel.Location = new Point(291, 14);
            clusterPanel.Name = StringTable.Get(2347);
            clusterPanel.Size = new Size(293, 234);
            clusterPanel.TabIndex = 19;

            // customPortLabel
            customPortLabel.AutoSize = true;
            customPortLabel.BackColor = Color.Transparent;
            customPortLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            customPortLabel.ForeColor = SystemColors.Control;
            customPortLabel.Location = new Point(71, 160);
            customPortLabel.Name = StringTable.Get(9187);
            customPortLabel.Size = new Size(26, 13);
            customPortLabel.TabIndex = 24;
            customPortLabel.Tag = StringTable.Get(2497);
            customPortLabel.Text = StringTable.Get(12729);

            // customAddressLabel
            customAddressLabel.AutoSize = true;
            customAddressLabel.BackColor = Color.Transparent;
            customAddressLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            customAddressLabel.ForeColor = SystemColors.Control;
            customAddressLabel.Location = new Point(52, 134);
            customAddressLabel.Name = StringTable.Get(9461);
            customAddressLabel.Size = new Size(45, 13);
            customAddressLabel.TabIndex = 23;
            customAddressLabel.Tag = StringTable.Get(2497);
            customAddressLabel.Text = StringTable.Get(12738);

            // customPortBox
            customPortBox.BackColor = Color.Black;
            customPortBox.ForeColor = SystemColors.Control;
            customPortBox.Location = new Point(103, 157);
            customPortBox.Name = StringTable.Get(12753);
            customPortBox.Size = new Size(88, 20);
            customPortBox.TabIndex = 22;

            // customAddressBox
            customAddressBox.BackColor = Color.Black;
            customAddressBox.ForeColor = SystemColors.Control;
            customAddressBox.Location = new Point(103, 131);
            customAddressBox.Name = StringTable.Get(12792);
            customAddressBox.Size = new Size(152, 20);
            customAddressBox.TabIndex = 21;

            // customClusterCheckBox
            customClusterCheckBox.AutoSize = true;
            customClusterCheckBox.BackColor = Color.Transparent;
            customClusterCheckBox.ForeColor = SystemColors.Control;
            customClusterCheckBox.Location = new Point(33, 108);
            customClusterCheckBox.Name = StringTable.Get(12837);
            customClusterCheckBox.Size = new Size(122, 17);
            customClusterCheckBox.TabIndex = 20;
            customClusterCheckBox.Tag = StringTable.Get(2497);
            customClusterCheckBox.Text = StringTable.Get(12870);
            customClusterCheckBox.UseVisualStyleBackColor = false;
            customClusterCheckBox.MouseClick += new MouseEventHandler(customClusterCheckBox_MouseClick);

            // setupHintLabel
            setupHintLabel.AutoSize = true;
            setupHintLabel.BackColor = Color.Transparent;
            setupHintLabel.ForeColor = SystemColors.Control;
            setupHintLabel.Location = new Point(168, 205);
            setupHintLabel.Name = StringTable.Get(12909);
            setupHintLabel.Size = new Size(116, 13);
            setupHintLabel.TabIndex = 13;
            setupHintLabel.Tag = StringTable.Get(2497);
            setupHintLabel.Text = StringTable.Get(12930);

            // clusterNodeLabel
            clusterNodeLabel.AutoSize = true;
            clusterNodeLabel.BackColor = Color.Transparent;
            clusterNodeLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            clusterNodeLabel.ForeColor = SystemColors.Control;
            clusterNodeLabel.Location = new Point(30, 76);
            clusterNodeLabel.Name = StringTable.Get(4763);
            clusterNodeLabel.Size = new Size(67, 13);
            clusterNodeLabel.TabIndex = 11;
            clusterNodeLabel.Tag = StringTable.Get(2497);
            clusterNodeLabel.Text = StringTable.Get(12977);

            // clusterCallSignBox
            clusterCallSignBox.BackColor = Color.Black;
            clusterCallSignBox.ForeColor = SystemColors.Control;
            clusterCallSignBox.Location = new Point(103, 40);
            clusterCallSignBox.Name = StringTable.Get(12998);
            clusterCallSignBox.Size = new Size(152, 20);
            clusterCallSignBox.TabIndex = 9;

            // clusterCallSignLabel
            clusterCallSignLabel.AutoSize = true;
            clusterCallSignLabel.BackColor = Color.Transparent;
            clusterCallSignLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            clusterCallSignLabel.ForeColor = SystemColors.Control;
            clusterCallSignLabel.Location = new Point(42, 43);
            clusterCallSignLabel.Name = StringTable.Get(4334);
            clusterCallSignLabel.Size = new Size(57, 13);
            clusterCallSignLabel.TabIndex = 8;
            clusterCallSignLabel.Tag = StringTable.Get(2497);
            clusterCallSignLabel.Text = StringTable.Get(13033);

            // clusterTitleLabel
            clusterTitleLabel.AutoSize = true;
            clusterTitleLabel.BackColor = Color.Transparent;
            clusterTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            clusterTitleLabel.ForeColor = Color.Gold;
            clusterTitleLabel.Location = new Point(17, 13);
            clusterTitleLabel.Name = StringTable.Get(4240);
            clusterTitleLabel.Size = new Size(80, 16);
            clusterTitleLabel.TabIndex = 7;
            clusterTitleLabel.Tag = StringTable.Get(8425);
            clusterTitleLabel.Text = StringTable.Get(12977);

            // callsignLabel
            callsignLabel.AutoSize = true;
            callsignLabel.BackColor = Color.Transparent;
            callsignLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            callsignLabel.ForeColor = SystemColors.Control;
            callsignLabel.Location = new Point(42, 41);
            callsignLabel.Name = StringTable.Get(2593);
            callsignLabel.Size = new Size(57, 13);
            callsignLabel.TabIndex = 0;
            callsignLabel.Tag = StringTable.Get(2497);
            callsignLabel.Text = StringTable.Get(13033);

            // okButton
            okButton.BackColor = Color.Gainsboro;
            okButton.DialogResult = DialogResult.OK;
            okButton.FlatStyle = FlatStyle.Popup;
            okButton.ForeColor = Color.Black;
            okButton.Location = new Point(19, 6);
            okButton.Name = StringTable.Get(4540);
            okButton.Size = new Size(73, 24);
            okButton.TabIndex = 17;
            okButton.Text = StringTable.Get(4551);
            okButton.UseVisualStyleBackColor = false;
            okButton.Click += new EventHandler(okButton_Click);

            // confirmedSpotColorButton
            confirmedSpotColorButton.BackColor = Color.Gainsboro;
            confirmedSpotColorButton.FlatStyle = FlatStyle.Popup;
            confirmedSpotColorButton.ForeColor = Color.Black;
            confirmedSpotColorButton.Location = new Point(224, 42);
            confirmedSpotColorButton.Name = StringTable.Get(13052);
            confirmedSpotColorButton.Size = new Size(45, 23);
            confirmedSpotColorButton.TabIndex = 14;
            confirmedSpotColorButton.Text = StringTable.Get(13087);
            confirmedSpotColorButton.UseVisualStyleBackColor = false;
            confirmedSpotColorButton.Click += new EventHandler(confirmedSpotColorButton_Click);

            // workedSpotColorButton
            workedSpotColorButton.BackColor = Color.Gainsboro;
            workedSpotColorButton.FlatStyle = FlatStyle.Popup;
            workedSpotColorButton.ForeColor = Color.Black;
            workedSpotColorButton.Location = new Point(90, 72);
            workedSpotColorButton.Name = StringTable.Get(13098);
            workedSpotColorButton.Size = new Size(45, 23);
            workedSpotColorButton.TabIndex = 13;
            workedSpotColorButton.Text = StringTable.Get(13087);
            workedSpotColorButton.UseVisualStyleBackColor = false;
            workedSpotColorButton.Click += new EventHandler(workedSpotColorButton_Click);

            // verifiedSpotColorButton
            verifiedSpotColorButton.BackColor = Color.Gainsboro;
            verifiedSpotColorButton.FlatStyle = FlatStyle.Popup;
            verifiedSpotColorButton.ForeColor = Color.Black;
            verifiedSpotColorButton.Location = new Point(224, 72);
            verifiedSpotColorButton.Name = StringTable.Get(13127);
            verifiedSpotColorButton.Size = new Size(45, 23);
            verifiedSpotColorButton.TabIndex = 15;
            verifiedSpotColorButton.Text = StringTable.Get(13087);
            verifiedSpotColorButton.UseVisualStyleBackColor = false;
            verifiedSpotColorButton.Click += new EventHandler(verifiedSpotColorButton_Click);

            // colorPanel
            colorPanel.BorderStyle = BorderStyle.FixedSingle;
            colorPanel.Controls.Add(verifiedSpotColorButton);
            colorPanel.Controls.Add(confirmedSpotColorButton);
            colorPanel.Controls.Add(workedSpotColorButton);
            colorPanel.Controls.Add(newSpotColorButton);
            colorPanel.Controls.Add(verifiedSpotColorLabel);
            colorPanel.Controls.Add(confirmedSpotColorLabel);
            colorPanel.Controls.Add(workedSpotColorLabel);
            colorPanel.Controls.Add(newSpotColorLabel);
            colorPanel.Controls.Add(colorTitleLabel);
            colorPanel.Location = new Point(291, 254);
            colorPanel.Name = StringTable.Get(4282);
            colorPanel.Size = new Size(293, 143);
            colorPanel.TabIndex = 16;

            // newSpotColorButton
            newSpotColorButton.BackColor = Color.Gainsboro;
            newSpotColorButton.FlatStyle = FlatStyle.Popup;
            newSpotColorButton.ForeColor = Color.Black;
            newSpotColorButton.Location = new Point(90, 42);
            newSpotColorButton.Name = StringTable.Get(13160);
            newSpotColorButton.Size = new Size(45, 23);
            newSpotColorButton.TabIndex = 12;
            newSpotColorButton.Text = StringTable.Get(13087);
            newSpotColorButton.UseVisualStyleBackColor = false;
            newSpotColorButton.Click += new EventHandler(newSpotColorButton_Click);

            // verifiedSpotColorLabel
            verifiedSpotColorLabel.AutoSize = true;
            verifiedSpotColorLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            verifiedSpotColorLabel.ForeColor = SystemColors.Control;
            verifiedSpotColorLabel.Location = new Point(168, 77);
            verifiedSpotColorLabel.Name = StringTable.Get(13183);
            verifiedSpotColorLabel.Size = new Size(50, 13);
            verifiedSpotColorLabel.TabIndex = 11;
            verifiedSpotColorLabel.Text = StringTable.Get(13216);

            // confirmedSpotColorLabel
            confirmedSpotColorLabel.AutoSize = true;
            confirmedSpotColorLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            confirmedSpotColorLabel.ForeColor = SystemColors.Control;
            confirmedSpotColorLabel.Location = new Point(155, 47);
            confirmedSpotColorLabel.Name = StringTable.Get(13233);
            confirmedSpotColorLabel.Size = new Size(63, 13);
            confirmedSpotColorLabel.TabIndex = 10;
            confirmedSpotColorLabel.Text = StringTable.Get(13268);

            // workedSpotColorLabel
            workedSpotColorLabel.AutoSize = true;
            workedSpotColorLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            workedSpotColorLabel.ForeColor = SystemColors.Control;
            workedSpotColorLabel.Location = new Point(33, 77);
            workedSpotColorLabel.Name = StringTable.Get(13287);
            workedSpotColorLabel.Size = new Size(51, 13);
            workedSpotColorLabel.TabIndex = 9;
            workedSpotColorLabel.Text = StringTable.Get(13316);

            // newSpotColorLabel
            newSpotColorLabel.AutoSize = true;
            newSpotColorLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            newSpotColorLabel.ForeColor = SystemColors.Control;
            newSpotColorLabel.Location = new Point(16, 47);
            newSpotColorLabel.Name = StringTable.Get(13329);
            newSpotColorLabel.Size = new Size(68, 13);
            newSpotColorLabel.TabIndex = 8;
            newSpotColorLabel.Text = StringTable.Get(13352);

            // colorTitleLabel
            colorTitleLabel.AutoSize = true;
            colorTitleLabel.BackColor = Color.Transparent;
            colorTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            colorTitleLabel.ForeColor = Color.Gold;
            colorTitleLabel.Location = new Point(13, 13);
            colorTitleLabel.Name = StringTable.Get(4612);
            colorTitleLabel.Size = new Size(178, 16);
            colorTitleLabel.TabIndex = 7;
            colorTitleLabel.Tag = StringTable.Get(8425);
            colorTitleLabel.Text = StringTable.Get(13371);

            // accountTitleLabel
            accountTitleLabel.AutoSize = true;
            accountTitleLabel.BackColor = Color.Transparent;
            accountTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            accountTitleLabel.ForeColor = Color.Gold;
            accountTitleLabel.Location = new Point(13, 12);
            accountTitleLabel.Name = StringTable.Get(4212);
            accountTitleLabel.Size = new Size(128, 16);
            accountTitleLabel.TabIndex = 6;
            accountTitleLabel.Tag = StringTable.Get(8425);
            accountTitleLabel.Text = StringTable.Get(13420);

            // rangePanel
            rangePanel.BorderStyle = BorderStyle.FixedSingle;
            rangePanel.Controls.Add(rangeButton);
            rangePanel.Controls.Add(rangeTitleLabel);
            rangePanel.Location = new Point(6, 220);
            rangePanel.Name = StringTable.Get(4160);
            rangePanel.Size = new Size(279, 43);
            rangePanel.TabIndex = 15;

            // rangeButton
            rangeButton.BackColor = Color.Gainsboro;
            rangeButton.FlatStyle = FlatStyle.Popup;
            rangeButton.ForeColor = Color.Black;
            rangeButton.Location = new Point(197, 9);
            rangeButton.Name = StringTable.Get(13453);
            rangeButton.Size = new Size(63, 24);
            rangeButton.TabIndex = 11;
            rangeButton.Text = StringTable.Get(13482);
            rangeButton.UseVisualStyleBackColor = false;
            rangeButton.Click += new EventHandler(rangeButton_Click);

            // rangeTitleLabel
            rangeTitleLabel.AutoSize = true;
            rangeTitleLabel.BackColor = Color.Transparent;
            rangeTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            rangeTitleLabel.ForeColor = Color.Gold;
            rangeTitleLabel.Location = new Point(16, 13);
            rangeTitleLabel.Name = StringTable.Get(13491);
            rangeTitleLabel.Size = new Size(86, 16);
            rangeTitleLabel.TabIndex = 8;
            rangeTitleLabel.Tag = StringTable.Get(8425);
            rangeTitleLabel.Text = StringTable.Get(11043);

            // emailBox
            emailBox.BackColor = Color.Black;
            emailBox.ForeColor = SystemColors.Control;
            emailBox.Location = new Point(105, 92);
            emailBox.Name = StringTable.Get(13506);
            emailBox.Size = new Size(152, 20);
            emailBox.TabIndex = 5;

            // accountPanel
            accountPanel.BorderStyle = BorderStyle.FixedSingle;
            accountPanel.Controls.Add(accountTitleLabel);
            accountPanel.Controls.Add(emailBox);
            accountPanel.Controls.Add(passwordBox);
            accountPanel.Controls.Add(callsignBox);
            accountPanel.Controls.Add(emailLabel);
            accountPanel.Controls.Add(passwordLabel);
            accountPanel.Controls.Add(callsignLabel);
            accountPanel.Location = new Point(6, 14);
            accountPanel.Name = StringTable.Get(960);
            accountPanel.Size = new Size(279, 126);
            accountPanel.TabIndex = 14;

            // passwordBox
            passwordBox.BackColor = Color.Black;
            passwordBox.ForeColor = SystemColors.Control;
            passwordBox.Location = new Point(105, 65);
            passwordBox.Name = StringTable.Get(13521);
            passwordBox.Size = new Size(152, 20);
            passwordBox.TabIndex = 4;
            passwordBox.UseSystemPasswordChar = true;

            // callsignBox
            callsignBox.BackColor = Color.Black;
            callsignBox.ForeColor = SystemColors.Control;
            callsignBox.Location = new Point(105, 38);
            callsignBox.Name = StringTable.Get(13542);
            callsignBox.Size = new Size(152, 20);
            callsignBox.TabIndex = 3;

            // emailLabel
            emailLabel.AutoSize = true;
            emailLabel.BackColor = Color.Transparent;
            emailLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            emailLabel.ForeColor = SystemColors.Control;
            emailLabel.Location = new Point(13, 95);
            emailLabel.Name = StringTable.Get(4118);
            emailLabel.Size = new Size(86, 13);
            emailLabel.TabIndex = 2;
            emailLabel.Tag = StringTable.Get(2497);
            emailLabel.Text = StringTable.Get(13559);

            // passwordLabel
            passwordLabel.AutoSize = true;
            passwordLabel.BackColor = Color.Transparent;
            passwordLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            passwordLabel.ForeColor = SystemColors.Control;
            passwordLabel.Location = new Point(38, 68);
            passwordLabel.Name = StringTable.Get(2484);
            passwordLabel.Size = new Size(61, 13);
            passwordLabel.TabIndex = 1;
            passwordLabel.Tag = StringTable.Get(2497);
            passwordLabel.Text = StringTable.Get(13586);

            // updatePanel
            updatePanel.BorderStyle = BorderStyle.FixedSingle;
            updatePanel.Controls.Add(updateButton);
            updatePanel.Controls.Add(versionBox);
            updatePanel.Controls.Add(lastUpdateLabel);
            updatePanel.Controls.Add(updateTitleLabel);
            updatePanel.Location = new Point(6, 146);
            updatePanel.Name = StringTable.Get(10802);
            updatePanel.Size = new Size(279, 68);
            updatePanel.TabIndex = 20;

            // updateButton
            updateButton.BackColor = Color.Gainsboro;
            updateButton.FlatStyle = FlatStyle.Popup;
            updateButton.ForeColor = Color.Black;
            updateButton.Location = new Point(198, 10);
            updateButton.Name = StringTable.Get(13603);
            updateButton.Size = new Size(63, 24);
            updateButton.TabIndex = 14;
            updateButton.Text = StringTable.Get(13632);
            updateButton.UseVisualStyleBackColor = false;
            updateButton.Visible = false;
            updateButton.Click += new EventHandler(updateButton_Click);

            // versionBox
            versionBox.BackColor = Color.Black;
            versionBox.ForeColor = SystemColors.Control;
            versionBox.Location = new Point(108, 36);
            versionBox.Name = StringTable.Get(13645);
            versionBox.ReadOnly = true;
            versionBox.Size = new Size(149, 20);
            versionBox.TabIndex = 13;
            versionBox.Text = StringTable.Get(13662);

            // lastUpdateLabel
            lastUpdateLabel.AutoSize = true;
            lastUpdateLabel.BackColor = Color.Transparent;
            lastUpdateLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            lastUpdateLabel.ForeColor = SystemColors.Control;
            lastUpdateLabel.Location = new Point(26, 39);
            lastUpdateLabel.Name = StringTable.Get(4362);
            lastUpdateLabel.Size = new Size(76, 13);
            lastUpdateLabel.TabIndex = 12;
            lastUpdateLabel.Tag = StringTable.Get(2497);
            lastUpdateLabel.Text = StringTable.Get(13681);

            // updateTitleLabel
            updateTitleLabel.AutoSize = true;
            updateTitleLabel.BackColor = Color.Transparent;
            updateTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            updateTitleLabel.ForeColor = Color.Gold;
            updateTitleLabel.Location = new Point(16, 14);
            updateTitleLabel.Name = StringTable.Get(4404);
            updateTitleLabel.Size = new Size(74, 16);
            updateTitleLabel.TabIndex = 11;
            updateTitleLabel.Tag = StringTable.Get(8425);
            updateTitleLabel.Text = StringTable.Get(13704);

            // spotPanel
            spotPanel.BorderStyle = BorderStyle.FixedSingle;
            spotPanel.Controls.Add(clubLogSpotsUpDown);
            spotPanel.Controls.Add(clubLogSpotsLabel);
            spotPanel.Controls.Add(spotAgeUpDown);
            spotPanel.Controls.Add(spotAgeLabel);
            spotPanel.Controls.Add(spotTitleLabel);
            spotPanel.Location = new Point(6, 317);
            spotPanel.Name = StringTable.Get(10728);
            spotPanel.Size = new Size(279, 80);
            spotPanel.TabIndex = 21;

            // clubLogSpotsUpDown
            clubLogSpotsUpDown.BackColor = Color.Black;
            clubLogSpotsUpDown.ForeColor = SystemColors.Control;
            clubLogSpotsUpDown.Location = new Point(200, 53);
            clubLogSpotsUpDown.Maximum = new decimal(200);
            clubLogSpotsUpDown.Minimum = new decimal(10);
            clubLogSpotsUpDown.Name = StringTable.Get(13727);
            clubLogSpotsUpDown.Size = new Size(64, 20);
            clubLogSpotsUpDown.TabIndex = 13;
            clubLogSpotsUpDown.TextAlign = HorizontalAlignment.Center;
            clubLogSpotsUpDown.Value = new decimal(100);

            // clubLogSpotsLabel
            clubLogSpotsLabel.AutoSize = true;
            clubLogSpotsLabel.BackColor = Color.Transparent;
            clubLogSpotsLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            clubLogSpotsLabel.ForeColor = SystemColors.Control;
            clubLogSpotsLabel.Location = new Point(26, 55);
            clubLogSpotsLabel.Name = StringTable.Get(13764);
            clubLogSpotsLabel.Size = new Size(152, 13);
            clubLogSpotsLabel.TabIndex = 12;
            clubLogSpotsLabel.Tag = StringTable.Get(2497);
            clubLogSpotsLabel.Text = StringTable.Get(13779);

            // spotAgeUpDown
            spotAgeUpDown.BackColor = Color.Black;
            spotAgeUpDown.ForeColor = SystemColors.Control;
            spotAgeUpDown.Location = new Point(200, 31);
            spotAgeUpDown.Maximum = new decimal(1440);
            spotAgeUpDown.Minimum = new decimal(2);
            spotAgeUpDown.Name = StringTable.Get(13826);
            spotAgeUpDown.Size = new Size(64, 20);
            spotAgeUpDown.TabIndex = 11;
            spotAgeUpDown.TextAlign = HorizontalAlignment.Center;
            spotAgeUpDown.Value = new decimal(30);

            // spotAgeLabel
            spotAgeLabel.AutoSize = true;
            spotAgeLabel.BackColor = Color.Transparent;
            spotAgeLabel.Font = new Font(StringTable.Get(2360), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            spotAgeLabel.ForeColor = SystemColors.Control;
            spotAgeLabel.Location = new Point(26, 33);
            spotAgeLabel.Name = StringTable.Get(13847);
            spotAgeLabel.Size = new Size(163, 13);
            spotAgeLabel.TabIndex = 10;
            spotAgeLabel.Tag = StringTable.Get(2497);
            spotAgeLabel.Text = StringTable.Get(13862);

            // spotTitleLabel
            spotTitleLabel.AutoSize = true;
            spotTitleLabel.BackColor = Color.Transparent;
            spotTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            spotTitleLabel.ForeColor = Color.Gold;
            spotTitleLabel.Location = new Point(16, 8);
            spotTitleLabel.Name = StringTable.Get(6309);
            spotTitleLabel.Size = new Size(128, 16);
            spotTitleLabel.TabIndex = 9;
            spotTitleLabel.Tag = StringTable.Get(8425);
            spotTitleLabel.Text = StringTable.Get(13915);

            // buttonPanel
            buttonPanel.BorderStyle = BorderStyle.FixedSingle;
            buttonPanel.Controls.Add(okButton);
            buttonPanel.Location = new Point(6, 403);
            buttonPanel.Name = StringTable.Get(10772);
            buttonPanel.Size = new Size(578, 40);
            buttonPanel.TabIndex = 22;

            // mainPanel
            mainPanel.Controls.Add(clubLogPanel);
            mainPanel.Controls.Add(accountPanel);
            mainPanel.Controls.Add(rangePanel);
            mainPanel.Controls.Add(colorPanel);
            mainPanel.Controls.Add(clusterPanel);
            mainPanel.Controls.Add(updatePanel);
            mainPanel.Controls.Add(spotPanel);
            mainPanel.Controls.Add(buttonPanel);
            mainPanel.Dock = DockStyle.Fill;
            mainPanel.Location = new Point(0, 0);
            mainPanel.Name = StringTable.Get(3158);
            mainPanel.Size = new Size(598, 450);
            mainPanel.TabIndex = 23;

            // clubLogPanel
            clubLogPanel.BorderStyle = BorderStyle.FixedSingle;
            clubLogPanel.Controls.Add(lowestFirstRadio);
            clubLogPanel.Controls.Add(greatestFirstRadio);
            clubLogPanel.Controls.Add(clubLogTitleLabel);
            clubLogPanel.Location = new Point(6, 268);
            clubLogPanel.Name = StringTable.Get(9152);
            clubLogPanel.Size = new Size(279, 43);
            clubLogPanel.TabIndex = 23;

            // lowestFirstRadio
            lowestFirstRadio.AutoSize = true;
            lowestFirstRadio.ForeColor = SystemColors.Control;
            lowestFirstRadio.Location = new Point(181, 13);
            lowestFirstRadio.Name = StringTable.Get(13948);
            lowestFirstRadio.Size = new Size(81, 17);
            lowestFirstRadio.TabIndex = 10;
            lowestFirstRadio.Text = StringTable.Get(13973);
            toolTip.SetToolTip(lowestFirstRadio, StringTable.Get(13990));
            lowestFirstRadio.UseVisualStyleBackColor = true;

            // greatestFirstRadio
            greatestFirstRadio.AutoSize = true;
            greatestFirstRadio.Checked = true;
            greatestFirstRadio.ForeColor = SystemColors.Control;
            greatestFirstRadio.Location = new Point(108, 13);
            greatestFirstRadio.Name = StringTable.Get(14117);
            greatestFirstRadio.Size = new Size(67, 17);
            greatestFirstRadio.TabIndex = 9;
            greatestFirstRadio.TabStop = true;
            greatestFirstRadio.Text = StringTable.Get(14142);
            toolTip.SetToolTip(greatestFirstRadio, StringTable.Get(14155));
            greatestFirstRadio.UseVisualStyleBackColor = true;

            // clubLogTitleLabel
            clubLogTitleLabel.AutoSize = true;
            clubLogTitleLabel.BackColor = Color.Transparent;
            clubLogTitleLabel.Font = new Font(StringTable.Get(2360), 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            clubLogTitleLabel.ForeColor = Color.Gold;
            clubLogTitleLabel.Location = new Point(16, 13);
            clubLogTitleLabel.Name = StringTable.Get(6634);
            clubLogTitleLabel.Size = new Size(82, 16);
            clubLogTitleLabel.TabIndex = 8;
            clubLogTitleLabel.Tag = StringTable.Get(8425);
            clubLogTitleLabel.Text = StringTable.Get(14246);

            // clusterNodeComboBox
            clusterNodeComboBox.BackColor = Color.Black;
            clusterNodeComboBox.ForeColor = SystemColors.Control;
            clusterNodeComboBox.FormattingEnabled = true;
            clusterNodeComboBox.Items.AddRange(new object[] {
                StringTable.Get(14269),
                StringTable.Get(14302),
                StringTable.Get(14329),
                StringTable.Get(14364),
                StringTable.Get(14387),
                StringTable.Get(14416),
                StringTable.Get(14465),
                StringTable.Get(14504),
                StringTable.Get(14541),
                StringTable.Get(14580),
                StringTable.Get(14611),
                StringTable.Get(14628),
                StringTable.Get(14681),
                StringTable.Get(14722),
                StringTable.Get(14751)});
            clusterNodeComboBox.Location = new Point(103, 73);
            clusterNodeComboBox.Name = StringTable.Get(14790);
            clusterNodeComboBox.Size = new Size(152, 21);
            clusterNodeComboBox.TabIndex = 26;
            clusterNodeComboBox.Text = StringTable.Get(14302);

            // SettingsForm3
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.Black;
            ClientSize = new Size(598, 450);
            Controls.Add(mainPanel);
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            Name = StringTable.Get(14813);
            Text = StringTable.Get(11368);
            FormClosing += new FormClosingEventHandler(SettingsForm3_FormClosing);
            Shown += new EventHandler(SettingsForm3_Shown);
            clusterPanel.ResumeLayout(false);
            clusterPanel.PerformLayout();
            colorPanel.ResumeLayout(false);
            colorPanel.PerformLayout();
            rangePanel.ResumeLayout(false);
            rangePanel.PerformLayout();
            accountPanel.ResumeLayout(false);
            accountPanel.PerformLayout();
            updatePanel.ResumeLayout(false);
            updatePanel.PerformLayout();
            spotPanel.ResumeLayout(false);
            spotPanel.PerformLayout();
            ((ISupportInitialize)clubLogSpotsUpDown).EndInit();
            ((ISupportInitialize)spotAgeUpDown).EndInit();
            buttonPanel.ResumeLayout(false);
            mainPanel.ResumeLayout(false);
            clubLogPanel.ResumeLayout(false);
            clubLogPanel.PerformLayout();
            ResumeLayout(false);
        }
    }
}
