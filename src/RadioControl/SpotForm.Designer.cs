using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpotForm
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolbarPanel = new Panel();
            this.headerPanel = new Panel();
            this.gridPanel = new Panel();
            this.footerPanel = new Panel();
            this.ClearBandButton = new Button();
            this.Band160mButton = new Button();
            this.Band80mButton = new Button();
            this.Band60mButton = new Button();
            this.Band40mButton = new Button();
            this.Band30mButton = new Button();
            this.Band20mButton = new Button();
            this.Band17mButton = new Button();
            this.Band15mButton = new Button();
            this.Band12mButton = new Button();
            this.Band10mButton = new Button();
            this.Band6mButton = new Button();
            this.BandOtherButton = new Button();
            this.presetIButton = new Button();
            this.presetIIButton = new Button();
            this.SpotGrid = new DataGridView();
            this.rowContextMenu = new ContextMenuStrip(this.components);
            this.lookupMenuItem = new ToolStripMenuItem();
            this.cellContextMenu = new ContextMenuStrip(this.components);
            this.reloadSpotsMenuItem = new ToolStripMenuItem();
            this.DefaultModeCheckBox = new CheckBox();
            this.ModeFilterCheckBox1 = new CheckBox();
            this.ModeFilterCheckBox2 = new CheckBox();
            this.ModeFilterCheckBox3 = new CheckBox();
            this.AutoTune = new CheckBox();
            this.statusLabel = new Label();
            this.totalLabel = new Label();
            this.clockLabel = new Label();
            this.logoPictureBox = new PictureBox();
            this.connectButton = new Button();
            this.settingsButton = new Button();
            this.accountButton = new Button();
            this.clubLogSpotsButton = new Button();
            this.closeButton = new Button();
            this.hintToolTip = new ToolTip(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.SpotGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel: "all", the band filters and the two presets
            // 
            Button[] bandButtons = { this.ClearBandButton, this.Band160mButton, this.Band80mButton, this.Band60mButton, this.Band40mButton, this.Band30mButton, this.Band20mButton, this.Band17mButton, this.Band15mButton, this.Band12mButton, this.Band10mButton, this.Band6mButton, this.BandOtherButton, this.presetIButton, this.presetIIButton };
            string[] bandTexts = { "All", "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "VHF+", "Preset I", "Preset II" };
            for (int i = 0; i < bandButtons.Length; i++)
            {
                bandButtons[i].FlatStyle = FlatStyle.Popup;
                bandButtons[i].Location = new Point(4 + i * 52, 4);
                bandButtons[i].Size = new Size(50, 24);
                bandButtons[i].Text = bandTexts[i];
                bandButtons[i].UseVisualStyleBackColor = true;
                this.headerPanel.Controls.Add(bandButtons[i]);
            }
            this.ClearBandButton.Click += new System.EventHandler(this.ClearButtonClick);
            this.Band160mButton.Click += new System.EventHandler(this.Band160mButtonClick);
            this.Band80mButton.Click += new System.EventHandler(this.Band80mButtonClick);
            this.Band60mButton.Click += new System.EventHandler(this.Band60mButtonClick);
            this.Band40mButton.Click += new System.EventHandler(this.ToggleBand40);
            this.Band30mButton.Click += new System.EventHandler(this.ToggleBand30);
            this.Band20mButton.Click += new System.EventHandler(this.ToggleBand20);
            this.Band17mButton.Click += new System.EventHandler(this.ToggleBand17);
            this.Band15mButton.Click += new System.EventHandler(this.ToggleBand15);
            this.Band12mButton.Click += new System.EventHandler(this.ToggleBand12);
            this.Band10mButton.Click += new System.EventHandler(this.ToggleBand10);
            this.Band6mButton.Click += new System.EventHandler(this.ToggleBand6);
            this.BandOtherButton.Click += new System.EventHandler(this.ToggleBandVhf);
            this.presetIButton.Click += new System.EventHandler(this.OnPresetIClick);
            this.presetIButton.MouseDown += new MouseEventHandler(this.HighlightPresetI);
            this.presetIIButton.Click += new System.EventHandler(this.OnPresetIIClick);
            this.presetIIButton.MouseDown += new MouseEventHandler(this.HighlightPresetII);
            this.headerPanel.Dock = DockStyle.Top;
            this.headerPanel.Size = new Size(790, 32);
            // 
            // SpotGrid: its columns are generated from SpotTable when OnFormLoad binds it
            // 
            this.SpotGrid.AllowUserToAddRows = false;
            this.SpotGrid.AllowUserToDeleteRows = false;
            this.SpotGrid.ContextMenuStrip = this.rowContextMenu;
            this.SpotGrid.Dock = DockStyle.Fill;
            this.SpotGrid.ReadOnly = true;
            this.SpotGrid.RowHeadersVisible = false;
            this.SpotGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.SpotGrid.CellClick += new DataGridViewCellEventHandler(this.SpotGridCellClick);
            this.SpotGrid.CellFormatting += new DataGridViewCellFormattingEventHandler(this.SpotGridCellFormatting);
            this.SpotGrid.KeyDown += new KeyEventHandler(this.OnSpaceKeyDown);
            this.lookupMenuItem.Text = "Look up on the web";
            this.lookupMenuItem.Click += new System.EventHandler(this.OpenLookupPage);
            this.rowContextMenu.Items.Add(this.lookupMenuItem);
            this.reloadSpotsMenuItem.Text = "Reload spots";
            this.reloadSpotsMenuItem.Click += new System.EventHandler(this.SendSpotRequest);
            this.cellContextMenu.Items.Add(this.reloadSpotsMenuItem);
            this.gridPanel.ContextMenuStrip = this.cellContextMenu;
            this.gridPanel.Controls.Add(this.SpotGrid);
            this.gridPanel.Dock = DockStyle.Fill;
            // 
            // footerPanel: status filters, band maps, status and the command buttons
            // 
            CheckBox[] checkBoxes = { this.DefaultModeCheckBox, this.ModeFilterCheckBox2, this.ModeFilterCheckBox1, this.ModeFilterCheckBox3, this.AutoTune };
            string[] checkTexts = { "New", "Worked", "Confirmed", "Verified", "Band maps" };
            for (int i = 0; i < checkBoxes.Length; i++)
            {
                checkBoxes[i].Location = new Point(4 + i * 84, 4);
                checkBoxes[i].Size = new Size(82, 20);
                checkBoxes[i].Text = checkTexts[i];
                this.footerPanel.Controls.Add(checkBoxes[i]);
            }
            Button[] commandButtons = { this.connectButton, this.clubLogSpotsButton, this.settingsButton, this.accountButton, this.closeButton };
            string[] commandTexts = { "Connect", "Spots", "Settings", "Account", "Exit" };
            for (int i = 0; i < commandButtons.Length; i++)
            {
                commandButtons[i].FlatStyle = FlatStyle.Popup;
                commandButtons[i].Location = new Point(424 + i * 72, 2);
                commandButtons[i].Size = new Size(70, 24);
                commandButtons[i].Text = commandTexts[i];
                commandButtons[i].UseVisualStyleBackColor = true;
                this.footerPanel.Controls.Add(commandButtons[i]);
            }
            this.connectButton.Click += new System.EventHandler(this.ToggleConnect);
            this.clubLogSpotsButton.Click += new System.EventHandler(this.SendClubLogSpots);
            this.settingsButton.Click += new System.EventHandler(this.OnSettingsClick);
            this.accountButton.Click += new System.EventHandler(this.OpenAccountPage);
            this.closeButton.Click += new System.EventHandler(this.ExitButtonClick);
            this.statusLabel.Location = new Point(4, 30);
            this.statusLabel.Size = new Size(300, 18);
            this.totalLabel.Location = new Point(310, 30);
            this.totalLabel.Size = new Size(100, 18);
            this.clockLabel.Location = new Point(420, 30);
            this.clockLabel.Size = new Size(100, 18);
            this.logoPictureBox.Location = new Point(740, 28);
            this.logoPictureBox.Size = new Size(40, 22);
            this.logoPictureBox.Click += new System.EventHandler(this.AboutClick);
            this.hintToolTip.SetToolTip(this.logoPictureBox, "About");
            this.footerPanel.Controls.Add(this.statusLabel);
            this.footerPanel.Controls.Add(this.totalLabel);
            this.footerPanel.Controls.Add(this.clockLabel);
            this.footerPanel.Controls.Add(this.logoPictureBox);
            this.footerPanel.Dock = DockStyle.Bottom;
            this.footerPanel.Size = new Size(790, 52);
            // 
            // toolbarPanel holds only panels, as the colour palette expects
            // 
            this.toolbarPanel.Controls.Add(this.gridPanel);
            this.toolbarPanel.Controls.Add(this.headerPanel);
            this.toolbarPanel.Controls.Add(this.footerPanel);
            this.toolbarPanel.Dock = DockStyle.Fill;
            // 
            // SpotForm
            // 
            this.ClientSize = new Size(790, 420);
            this.Controls.Add(this.toolbarPanel);
            this.KeyPreview = true;
            this.Text = "DX Spots";
            this.FormClosing += new FormClosingEventHandler(this.SaveSettingsOnClose);
            this.KeyDown += new KeyEventHandler(this.HandleFunctionKey);
            this.Load += new System.EventHandler(this.HandleFormLoad);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.SpotGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
