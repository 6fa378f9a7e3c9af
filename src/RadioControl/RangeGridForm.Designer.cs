namespace RadioControl {
    public partial class RangeGridForm : System.Windows.Forms.Form {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ColorPanel = new System.Windows.Forms.Panel();
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.panel160m = new System.Windows.Forms.Panel();
            this.panel80m = new System.Windows.Forms.Panel();
            this.panel60m = new System.Windows.Forms.Panel();
            this.panel40m = new System.Windows.Forms.Panel();
            this.panel30m = new System.Windows.Forms.Panel();
            this.panel20m = new System.Windows.Forms.Panel();
            this.panel17m = new System.Windows.Forms.Panel();
            this.panel15m = new System.Windows.Forms.Panel();
            this.panel12m = new System.Windows.Forms.Panel();
            this.panel10m = new System.Windows.Forms.Panel();
            this.panel6m = new System.Windows.Forms.Panel();
            this.panel2m = new System.Windows.Forms.Panel();
            this.grid160m = new System.Windows.Forms.DataGridView();
            this.grid80m = new System.Windows.Forms.DataGridView();
            this.grid60m = new System.Windows.Forms.DataGridView();
            this.grid40m = new System.Windows.Forms.DataGridView();
            this.grid20m = new System.Windows.Forms.DataGridView();
            this.grid30m = new System.Windows.Forms.DataGridView();
            this.grid17m = new System.Windows.Forms.DataGridView();
            this.grid15m = new System.Windows.Forms.DataGridView();
            this.grid12m = new System.Windows.Forms.DataGridView();
            this.grid10m = new System.Windows.Forms.DataGridView();
            this.grid6m = new System.Windows.Forms.DataGridView();
            this.grid2m = new System.Windows.Forms.DataGridView();
            this.label160m = new System.Windows.Forms.Label();
            this.label80m = new System.Windows.Forms.Label();
            this.label60m = new System.Windows.Forms.Label();
            this.label40m = new System.Windows.Forms.Label();
            this.label30m = new System.Windows.Forms.Label();
            this.label20m = new System.Windows.Forms.Label();
            this.label17m = new System.Windows.Forms.Label();
            this.label15m = new System.Windows.Forms.Label();
            this.label12m = new System.Windows.Forms.Label();
            this.label10m = new System.Windows.Forms.Label();
            this.label6m = new System.Windows.Forms.Label();
            this.label2m = new System.Windows.Forms.Label();
            this.delete160mButton = new System.Windows.Forms.Button();
            this.delete10mButton = new System.Windows.Forms.Button();
            this.delete80mButton = new System.Windows.Forms.Button();
            this.delete40mButton = new System.Windows.Forms.Button();
            this.delete60mButton = new System.Windows.Forms.Button();
            this.delete6mButton = new System.Windows.Forms.Button();
            this.delete12mButton = new System.Windows.Forms.Button();
            this.delete15mButton = new System.Windows.Forms.Button();
            this.delete17mButton = new System.Windows.Forms.Button();
            this.delete20mButton = new System.Windows.Forms.Button();
            this.delete30mButton = new System.Windows.Forms.Button();
            this.delete2mButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.start160mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop160mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode160mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start80mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop80mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode80mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start60mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop60mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode60mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start40mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop40mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode40mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start30mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop30mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode30mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start20mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop20mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode20mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start17mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop17mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode17mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start15mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop15mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode15mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start12mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop12mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode12mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start10mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop10mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode10mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start6mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop6mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode6mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.start2mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.stop2mColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mode2mColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SuspendLayout();
            // 
            // One panel per band, in band order: its title, its grid (start, stop, mode) and the
            // button that deletes the selected rows.
            // 
            System.Windows.Forms.Panel[] panels = { this.panel160m, this.panel80m, this.panel60m, this.panel40m, this.panel30m, this.panel20m, this.panel17m, this.panel15m, this.panel12m, this.panel10m, this.panel6m, this.panel2m };
            System.Windows.Forms.DataGridView[] grids = { this.grid160m, this.grid80m, this.grid60m, this.grid40m, this.grid30m, this.grid20m, this.grid17m, this.grid15m, this.grid12m, this.grid10m, this.grid6m, this.grid2m };
            System.Windows.Forms.Label[] labels = { this.label160m, this.label80m, this.label60m, this.label40m, this.label30m, this.label20m, this.label17m, this.label15m, this.label12m, this.label10m, this.label6m, this.label2m };
            System.Windows.Forms.Button[] deleteButtons = { this.delete160mButton, this.delete80mButton, this.delete60mButton, this.delete40mButton, this.delete30mButton, this.delete20mButton, this.delete17mButton, this.delete15mButton, this.delete12mButton, this.delete10mButton, this.delete6mButton, this.delete2mButton };
            System.Windows.Forms.DataGridViewColumn[] columns = { this.start160mColumn, this.stop160mColumn, this.mode160mColumn, this.start80mColumn, this.stop80mColumn, this.mode80mColumn, this.start60mColumn, this.stop60mColumn, this.mode60mColumn, this.start40mColumn, this.stop40mColumn, this.mode40mColumn, this.start30mColumn, this.stop30mColumn, this.mode30mColumn, this.start20mColumn, this.stop20mColumn, this.mode20mColumn, this.start17mColumn, this.stop17mColumn, this.mode17mColumn, this.start15mColumn, this.stop15mColumn, this.mode15mColumn, this.start12mColumn, this.stop12mColumn, this.mode12mColumn, this.start10mColumn, this.stop10mColumn, this.mode10mColumn, this.start6mColumn, this.stop6mColumn, this.mode6mColumn, this.start2mColumn, this.stop2mColumn, this.mode2mColumn };
            string[] bands = { "160m", "80m", "60m", "40m", "30m", "20m", "17m", "15m", "12m", "10m", "6m", "2m" };
            int[] columnIds = { 7174, 7185, 7196 };
            object[] modes = { StringTable.GetMessage(7205), StringTable.GetMessage(7230), StringTable.GetMessage(7253), StringTable.GetMessage(7260), StringTable.GetMessage(7439) };
            for (int i = 0; i < grids.Length; i++) {
                for (int c = 0; c < 3; c++) {
                    columns[i * 3 + c].DataPropertyName = StringTable.GetMessage(columnIds[c]);
                    columns[i * 3 + c].HeaderText = StringTable.GetMessage(columnIds[c]);
                }
                ((System.Windows.Forms.DataGridViewComboBoxColumn)columns[i * 3 + 2]).Items.AddRange(modes);
                grids[i].AutoGenerateColumns = false;
                grids[i].Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { columns[i * 3], columns[i * 3 + 1], columns[i * 3 + 2] });
                grids[i].Location = new System.Drawing.Point(2, 20);
                grids[i].RowHeadersWidth = 24;
                grids[i].Size = new System.Drawing.Size(250, 150);
                grids[i].KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.AllowDigitsOnlyKeyPress);
                labels[i].Location = new System.Drawing.Point(2, 2);
                labels[i].Size = new System.Drawing.Size(150, 16);
                labels[i].Text = bands[i];
                deleteButtons[i].Location = new System.Drawing.Point(176, 172);
                deleteButtons[i].Size = new System.Drawing.Size(76, 22);
                deleteButtons[i].Text = "Delete rows";
                panels[i].Controls.Add(labels[i]);
                panels[i].Controls.Add(grids[i]);
                panels[i].Controls.Add(deleteButtons[i]);
                panels[i].Location = new System.Drawing.Point(4 + (i % 4) * 256, 4 + (i / 4) * 198);
                panels[i].Size = new System.Drawing.Size(254, 196);
                this.ColorPanel.Controls.Add(panels[i]);
            }
            this.grid160m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate160mCell);
            this.grid80m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate80mCell);
            this.grid60m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate60mCell);
            this.grid40m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate40mCell);
            this.grid20m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate20mCell);
            this.grid30m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate30mCell);
            this.grid17m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate17mCell);
            this.grid15m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate15mCell);
            this.grid12m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate12mCell);
            this.grid10m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate10mCell);
            this.grid6m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate6mCell);
            this.grid2m.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.Validate2mCell);
            this.delete160mButton.Click += new System.EventHandler(this.Delete160mRows);
            this.delete80mButton.Click += new System.EventHandler(this.Delete80mRows);
            this.delete60mButton.Click += new System.EventHandler(this.Delete60mRows);
            this.delete40mButton.Click += new System.EventHandler(this.Delete40mRows);
            this.delete30mButton.Click += new System.EventHandler(this.Delete30mRows);
            this.delete20mButton.Click += new System.EventHandler(this.Delete20mRows);
            this.delete17mButton.Click += new System.EventHandler(this.Delete17mRows);
            this.delete15mButton.Click += new System.EventHandler(this.Delete15mRows);
            this.delete12mButton.Click += new System.EventHandler(this.Delete12mRows);
            this.delete10mButton.Click += new System.EventHandler(this.Delete10mRows);
            this.delete6mButton.Click += new System.EventHandler(this.Delete6mRows);
            this.delete2mButton.Click += new System.EventHandler(this.Delete2mRows);
            // 
            // toolbarPanel: save and close, cancel, and the companion window
            // 
            this.saveButton.Location = new System.Drawing.Point(4, 4);
            this.saveButton.Size = new System.Drawing.Size(120, 24);
            this.saveButton.Text = "Save and close";
            this.saveButton.Click += new System.EventHandler(this.SaveDataSetOnClose);
            this.cancelButton.Location = new System.Drawing.Point(128, 4);
            this.cancelButton.Size = new System.Drawing.Size(80, 24);
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.OnCloseClicked);
            this.printButton.Location = new System.Drawing.Point(212, 4);
            this.printButton.Size = new System.Drawing.Size(40, 24);
            this.printButton.Text = "?";
            this.printButton.Click += new System.EventHandler(this.OpenChildForm_Click);
            this.toolbarPanel.Controls.Add(this.saveButton);
            this.toolbarPanel.Controls.Add(this.cancelButton);
            this.toolbarPanel.Controls.Add(this.printButton);
            this.toolbarPanel.Location = new System.Drawing.Point(4, 598);
            this.toolbarPanel.Size = new System.Drawing.Size(1020, 32);
            this.ColorPanel.Controls.Add(this.toolbarPanel);
            this.ColorPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // RangeGridForm
            // 
            this.ClientSize = new System.Drawing.Size(1030, 636);
            this.Controls.Add(this.ColorPanel);
            this.Text = "Band maps";
            this.Load += new System.EventHandler(this.LoadDataTables);
            this.Load += new System.EventHandler(this.PickColors_Click);
            this.ResumeLayout(false);
        }

        private void LoadDataTables(object sender, System.EventArgs e) {
            string filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + StringTable.GetMessage(6993);

            try {
                dataSet.ReadXml(filePath);
                table160m = dataSet.Tables[StringTable.GetMessage(7044)];
                table80m = dataSet.Tables[StringTable.GetMessage(7057)];
                table60m = dataSet.Tables[StringTable.GetMessage(7068)];
                table40m = dataSet.Tables[StringTable.GetMessage(7079)];
                table30m = dataSet.Tables[StringTable.GetMessage(7090)];
                table20m = dataSet.Tables[StringTable.GetMessage(7101)];
                table17m = dataSet.Tables[StringTable.GetMessage(7112)];
                table15m = dataSet.Tables[StringTable.GetMessage(7123)];
                table12m = dataSet.Tables[StringTable.GetMessage(7134)];
                table10m = dataSet.Tables[StringTable.GetMessage(7145)];
                table6m = dataSet.Tables[StringTable.GetMessage(7156)];
                table2m = dataSet.Tables[StringTable.GetMessage(7165)];

                grid160m.DataSource = table160m;
                grid80m.DataSource = table80m;
                grid60m.DataSource = table60m;
                grid40m.DataSource = table40m;
                grid30m.DataSource = table30m;
                grid20m.DataSource = table20m;
                grid17m.DataSource = table17m;
                grid15m.DataSource = table15m;
                grid12m.DataSource = table12m;
                grid10m.DataSource = table10m;
                grid6m.DataSource = table6m;
                grid2m.DataSource = table2m;
            } catch (System.Exception loadEx) {
                table160m.Columns.Add(StringTable.GetMessage(7174), typeof(double));
                table160m.Columns.Add(StringTable.GetMessage(7185), typeof(double));
                table160m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table80m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table80m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table80m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table60m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table60m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table60m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table40m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table40m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table40m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table30m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table30m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table30m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table20m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table20m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table20m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table17m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table17m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table17m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table15m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table15m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table15m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table12m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table12m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table12m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table10m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table10m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table10m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table6m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table6m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table6m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                table2m.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                table2m.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                table2m.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                System.Data.DataRow row = table160m.NewRow();

                try {
                    row[StringTable.GetMessage(7174)] = 1800;
                    row[StringTable.GetMessage(7185)] = 2000;
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);

                    table160m.Rows.Add(row);
                    row = table160m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7212);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7221);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table160m.Rows.Add(row);
                    row = table160m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7235);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7244);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table160m.Rows.Add(row);
                    row = table160m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7221);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7235);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);

                    table160m.Rows.Add(row);

                    grid160m.DataSource = table160m;
                    row = table80m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7269);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7278);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    table80m.Rows.Add(row);
                    row = table80m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7269);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7287);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table80m.Rows.Add(row);
                    row = table80m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7296);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7305);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table80m.Rows.Add(row);
                    row = table80m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7305);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7314);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    table80m.Rows.Add(row);

                    grid80m.DataSource = table80m;
                    row = table60m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7323);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7332);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    table60m.Rows.Add(row);

                    grid60m.DataSource = table60m;
                    row = table40m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7341);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7350);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    table40m.Rows.Add(row);
                    row = table40m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7341);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7359);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table40m.Rows.Add(row);
                    row = table40m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7368);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7377);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table40m.Rows.Add(row);
                    row = table40m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7377);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7386);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    table40m.Rows.Add(row);

                    grid40m.DataSource = table40m;
                    row = table30m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7395);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7406);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table30m.Rows.Add(row);

                    grid30m.DataSource = table30m;
                    row = table20m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7417);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7428);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table20m.Rows.Add(row);
                    row = table20m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7417);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7446);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table20m.Rows.Add(row);
                    row = table20m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7457);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7468);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table20m.Rows.Add(row);
                    row = table20m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7479);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7446);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);

                    table20m.Rows.Add(row);

                    grid20m.DataSource = table20m;
                    row = table17m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7490);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7501);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table17m.Rows.Add(row);
                    row = table17m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7490);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7512);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table17m.Rows.Add(row);
                    row = table17m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7523);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7534);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table17m.Rows.Add(row);
                    row = table17m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7534);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7512);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    table17m.Rows.Add(row);

                    grid17m.DataSource = table17m;
                    row = table15m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7545);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7556);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table15m.Rows.Add(row);
                    row = table15m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7545);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7567);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table15m.Rows.Add(row);
                    row = table15m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7578);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7589);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table15m.Rows.Add(row);
                    row = table15m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7589);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7567);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    table15m.Rows.Add(row);

                    grid15m.DataSource = table15m;
                    row = table12m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7600);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7611);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table12m.Rows.Add(row);
                    row = table12m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7600);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7622);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table12m.Rows.Add(row);
                    row = table12m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7633);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7644);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table12m.Rows.Add(row);
                    row = table12m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7644);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7622);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    table12m.Rows.Add(row);

                    grid12m.DataSource = table12m;
                    row = table10m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7655);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7666);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table10m.Rows.Add(row);
                    row = table10m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7655);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7677);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table10m.Rows.Add(row);
                    row = table10m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7688);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7699);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    table10m.Rows.Add(row);
                    row = table10m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7699);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7710);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    table10m.Rows.Add(row);

                    grid10m.DataSource = table10m;
                    row = table6m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7721);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7732);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table6m.Rows.Add(row);
                    row = table6m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7721);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7743);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table6m.Rows.Add(row);

                    grid6m.DataSource = table6m;
                    row = table2m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7754);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7767);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    table2m.Rows.Add(row);
                    row = table2m.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7754);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7780);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    table2m.Rows.Add(row);

                    grid2m.DataSource = table2m;
                } catch (System.Exception ex) {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(7793) + ex);
                }

                dataSet.Tables.Add(table160m);
                dataSet.Tables.Add(table80m);
                dataSet.Tables.Add(table60m);
                dataSet.Tables.Add(table40m);
                dataSet.Tables.Add(table30m);
                dataSet.Tables.Add(table20m);
                dataSet.Tables.Add(table17m);
                dataSet.Tables.Add(table15m);
                dataSet.Tables.Add(table12m);
                dataSet.Tables.Add(table10m);
                dataSet.Tables.Add(table6m);
                dataSet.Tables.Add(table2m);

                try {
                    string folder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                    if (System.IO.File.Exists(filePath)) {
                        System.Windows.Forms.MessageBox.Show(loadEx.ToString());
                    } else {
                        dataSet.WriteXml(folder + StringTable.GetMessage(6993));
                    }
                } catch (System.Exception saveEx) {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(7806) + saveEx);
                }
            }
        }
    }
}
