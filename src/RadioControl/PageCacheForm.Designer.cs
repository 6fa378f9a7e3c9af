using System.Drawing;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class PageCacheForm
    {
        private void BuildLayout()
        {
            this.components = new System.ComponentModel.Container();
            this.toolTip = new ToolTip(this.components);
            this.bottomPanel = new Panel();
            this.topPanel = new Panel();
            this.filterPanel = new Panel();
            this.rightPanel = new Panel();
            this.Range4000To4750Button = new Button();
            this.Range7450To9300Button = new Button();
            this.Band11mButton = new Button();
            this.Band13mButton = new Button();
            this.Band15mButton = new Button();
            this.Band16mButton = new Button();
            this.Band49mButton = new Button();
            this.Band19mButton = new Button();
            this.Band60mButton = new Button();
            this.Band22mButton = new Button();
            this.Band25mButton = new Button();
            this.Band41mButton = new Button();
            this.Band31mButton = new Button();
            this.Band75mButton = new Button();
            this.Band90mButton = new Button();
            this.Range16To2496Button = new Button();
            this.liveButton = new Button();
            this.FrequencyButton = new Button();
            this.applyButton = new Button();
            this.zoomInButton = new Button();
            this.searchButton = new Button();
            this.cancelButton = new Button();
            this.firstBox = new TextBox();
            this.keywordBox = new TextBox();
            this.codeBox = new TextBox();
            this.fourthBox = new TextBox();
            this.frequencyLabel = new Label();
            this.stationLabel = new Label();
            this.modeLabel = new Label();
            this.timeLabel = new Label();
            this.languageLabel = new Label();
            this.regionLabel = new Label();
            this.statusLabel = new Label();
            this.pageLabel = new Label();
            this.pageGrid = new DataGridView();
            ((System.ComponentModel.ISupportInitialize)(this.pageGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel: the frequency ranges (kHz), the live and the tuned-frequency filters
            // 
            Button[] rangeButtons = { this.Range16To2496Button, this.Band90mButton, this.Band75mButton, this.Range4000To4750Button, this.Band60mButton, this.Band49mButton, this.Band41mButton, this.Range7450To9300Button, this.Band31mButton, this.Band25mButton, this.Band22mButton, this.Band19mButton, this.Band16mButton, this.Band15mButton, this.Band13mButton, this.Band11mButton, this.liveButton, this.FrequencyButton, this.applyButton };
            string[] rangeTexts = { "16-2496", "3200-3400", "3900-4000", "4000-4750", "4750-5060", "5800-6200", "7200-7450", "7450-9300", "9300-9900", "11600-12100", "13570-13870", "15100-15830", "17480-17900", "18900-19020", "21450-21850", "25600-26100", "On air", "Below VFO", "All" };
            for (int i = 0; i < rangeButtons.Length; i++)
            {
                rangeButtons[i].FlatStyle = FlatStyle.Popup;
                rangeButtons[i].Location = new Point(4 + (i % 10) * 68, 4 + (i / 10) * 26);
                rangeButtons[i].Size = new Size(66, 24);
                rangeButtons[i].Text = rangeTexts[i];
                rangeButtons[i].UseVisualStyleBackColor = true;
                this.topPanel.Controls.Add(rangeButtons[i]);
            }
            this.Range16To2496Button.Click += new System.EventHandler(this.OnRange16To2496Click);
            this.Band90mButton.Click += new System.EventHandler(this.OnBand90mClick);
            this.Band75mButton.Click += new System.EventHandler(this.OnBand75mClick);
            this.Range4000To4750Button.Click += new System.EventHandler(this.OnRange4000To4750Click);
            this.Band41mButton.Click += new System.EventHandler(this.OnBand41mClick);
            this.Band49mButton.Click += new System.EventHandler(this.OnBand49mClick);
            this.Band60mButton.Click += new System.EventHandler(this.OnBand60mClick);
            this.Range7450To9300Button.Click += new System.EventHandler(this.OnRange7450To9300Click);
            this.Band31mButton.Click += new System.EventHandler(this.OnBand31mClick);
            this.Band25mButton.Click += new System.EventHandler(this.OnBand25mClick);
            this.Band22mButton.Click += new System.EventHandler(this.OnBand22mClick);
            this.Band19mButton.Click += new System.EventHandler(this.OnBand19mClick);
            this.Band16mButton.Click += new System.EventHandler(this.OnBand16mClick);
            this.Band15mButton.Click += new System.EventHandler(this.ToggleBand15m);
            this.Band13mButton.Click += new System.EventHandler(this.ToggleBand13m);
            this.Band11mButton.Click += new System.EventHandler(this.ToggleBand11m);
            this.liveButton.Click += new System.EventHandler(this.ToggleLiveFilter);
            this.FrequencyButton.Click += new System.EventHandler(this.OnFrequencyClick);
            this.applyButton.Click += new System.EventHandler(this.ResetFilters);
            this.topPanel.Dock = DockStyle.Top;
            this.topPanel.Size = new Size(697, 56);
            // 
            // filterPanel: the four search boxes
            // 
            Label[] boxLabels = { this.stationLabel, this.languageLabel, this.regionLabel, this.timeLabel };
            TextBox[] boxes = { this.firstBox, this.keywordBox, this.codeBox, this.fourthBox };
            string[] boxTexts = { "Station", "Language", "Target", "Time" };
            for (int i = 0; i < boxes.Length; i++)
            {
                boxLabels[i].Location = new Point(4 + i * 130, 4);
                boxLabels[i].Size = new Size(126, 16);
                boxLabels[i].Text = boxTexts[i];
                boxes[i].Location = new Point(4 + i * 130, 20);
                boxes[i].Size = new Size(126, 20);
                this.filterPanel.Controls.Add(boxLabels[i]);
                this.filterPanel.Controls.Add(boxes[i]);
            }
            this.searchButton.FlatStyle = FlatStyle.Popup;
            this.searchButton.Location = new Point(524, 18);
            this.searchButton.Size = new Size(60, 24);
            this.searchButton.Text = "Search";
            this.searchButton.Click += new System.EventHandler(this.OnSearchClick);
            this.cancelButton.FlatStyle = FlatStyle.Popup;
            this.cancelButton.Location = new Point(586, 18);
            this.cancelButton.Size = new Size(50, 24);
            this.cancelButton.Text = "Clear";
            this.cancelButton.Click += new System.EventHandler(this.OnResetClick);
            this.zoomInButton.FlatStyle = FlatStyle.Popup;
            this.zoomInButton.Location = new Point(638, 18);
            this.zoomInButton.Size = new Size(50, 24);
            this.zoomInButton.Text = "Help";
            this.zoomInButton.Click += new System.EventHandler(this.OpenHelp);
            this.frequencyLabel.Location = new Point(4, 44);
            this.frequencyLabel.Size = new Size(200, 16);
            this.modeLabel.Location = new Point(210, 44);
            this.modeLabel.Size = new Size(200, 16);
            this.statusLabel.Location = new Point(416, 44);
            this.statusLabel.Size = new Size(120, 16);
            this.pageLabel.Location = new Point(540, 44);
            this.pageLabel.Size = new Size(150, 16);
            this.pageLabel.Text = "shortwavedatabase.com";
            this.pageLabel.Click += new System.EventHandler(this.OpenLink);
            this.toolTip.SetToolTip(this.pageLabel, "Open the schedule's web site");
            this.filterPanel.Controls.Add(this.searchButton);
            this.filterPanel.Controls.Add(this.cancelButton);
            this.filterPanel.Controls.Add(this.zoomInButton);
            this.filterPanel.Controls.Add(this.frequencyLabel);
            this.filterPanel.Controls.Add(this.modeLabel);
            this.filterPanel.Controls.Add(this.statusLabel);
            this.filterPanel.Controls.Add(this.pageLabel);
            this.filterPanel.Dock = DockStyle.Top;
            this.filterPanel.Size = new Size(697, 62);
            // 
            // rightPanel: the schedule grid; a click on a row tunes the radio
            // 
            this.pageGrid.Dock = DockStyle.Fill;
            this.pageGrid.RowHeadersVisible = false;
            this.pageGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.pageGrid.CellClick += new DataGridViewCellEventHandler(this.OnStationCellClick);
            this.rightPanel.Controls.Add(this.pageGrid);
            this.rightPanel.Dock = DockStyle.Fill;
            // 
            // bottomPanel holds only panels, as the colour palette expects
            // 
            this.bottomPanel.Controls.Add(this.rightPanel);
            this.bottomPanel.Controls.Add(this.filterPanel);
            this.bottomPanel.Controls.Add(this.topPanel);
            this.bottomPanel.Dock = DockStyle.Fill;
            // 
            // PageCacheForm
            // 
            this.ClientSize = new Size(697, 500);
            this.Controls.Add(this.bottomPanel);
            this.Text = "Shortwave schedule";
            this.FormClosing += new FormClosingEventHandler(this.OnFormClosing);
            this.Load += new System.EventHandler(this.OnFormLoad2);
            this.Load += new System.EventHandler(this.OnFormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.pageGrid)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
