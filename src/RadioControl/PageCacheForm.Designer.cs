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
            this.FilterButton01 = new Button();
            this.FilterButton02 = new Button();
            this.FilterButton03 = new Button();
            this.FilterButton04 = new Button();
            this.FilterButton05 = new Button();
            this.FilterButton06 = new Button();
            this.FilterButton07 = new Button();
            this.FilterButton08 = new Button();
            this.FilterButton09 = new Button();
            this.FilterButton10 = new Button();
            this.FilterButton11 = new Button();
            this.FilterButton12 = new Button();
            this.FilterButton13 = new Button();
            this.BandOneButton = new Button();
            this.BandTwoButton = new Button();
            this.BandThreeButton = new Button();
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
            Button[] rangeButtons = { this.BandThreeButton, this.BandTwoButton, this.BandOneButton, this.FilterButton01, this.FilterButton12, this.FilterButton07, this.FilterButton09, this.FilterButton02, this.FilterButton13, this.FilterButton11, this.FilterButton10, this.FilterButton08, this.FilterButton06, this.FilterButton05, this.FilterButton04, this.FilterButton03, this.liveButton, this.FrequencyButton, this.applyButton };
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
            this.BandThreeButton.Click += new System.EventHandler(this.OnBandThreeClick);
            this.BandTwoButton.Click += new System.EventHandler(this.OnBandTwoClick);
            this.BandOneButton.Click += new System.EventHandler(this.OnBandOneClick);
            this.FilterButton01.Click += new System.EventHandler(this.OnRangeOneResetClick);
            this.FilterButton12.Click += new System.EventHandler(this.OnRangeFiveClick);
            this.FilterButton07.Click += new System.EventHandler(this.OnRangeThreeClick);
            this.FilterButton09.Click += new System.EventHandler(this.OnRangeFourClick);
            this.FilterButton02.Click += new System.EventHandler(this.OnRangeOneClick);
            this.FilterButton13.Click += new System.EventHandler(this.OnFifthFilterClick);
            this.FilterButton11.Click += new System.EventHandler(this.OnFourthFilterClick);
            this.FilterButton10.Click += new System.EventHandler(this.OnThirdFilterClick);
            this.FilterButton08.Click += new System.EventHandler(this.OnSecondFilterClick);
            this.FilterButton06.Click += new System.EventHandler(this.OnFirstFilterClick);
            this.FilterButton05.Click += new System.EventHandler(this.ToggleThirdRange);
            this.FilterButton04.Click += new System.EventHandler(this.ToggleSecondRange);
            this.FilterButton03.Click += new System.EventHandler(this.ToggleFirstRange);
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
