namespace RadioControl {
    public partial class RangeGridForm : System.Windows.Forms.Form {
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.ColorPanel = new System.Windows.Forms.Panel();
            this.toolbarPanel = new System.Windows.Forms.Panel();
            this.headerPanel = new System.Windows.Forms.Panel();
            this.summaryPanel = new System.Windows.Forms.Panel();
            this.orderPanel = new System.Windows.Forms.Panel();
            this.filterPanel = new System.Windows.Forms.Panel();
            this.itemPanel = new System.Windows.Forms.Panel();
            this.customerPanel = new System.Windows.Forms.Panel();
            this.logPanel = new System.Windows.Forms.Panel();
            this.reportPanel = new System.Windows.Forms.Panel();
            this.stockPanel = new System.Windows.Forms.Panel();
            this.sidePanel = new System.Windows.Forms.Panel();
            this.mainPanel = new System.Windows.Forms.Panel();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.ItemGrid = new System.Windows.Forms.DataGridView();
            this.ItemGridTwo = new System.Windows.Forms.DataGridView();
            this.ItemGridThree = new System.Windows.Forms.DataGridView();
            this.ItemGridFour = new System.Windows.Forms.DataGridView();
            this.ItemGridFive = new System.Windows.Forms.DataGridView();
            this.ItemGridSix = new System.Windows.Forms.DataGridView();
            this.ItemGridSeven = new System.Windows.Forms.DataGridView();
            this.ItemGridEight = new System.Windows.Forms.DataGridView();
            this.ItemGridNine = new System.Windows.Forms.DataGridView();
            this.RangeGridOne = new System.Windows.Forms.DataGridView();
            this.RangeGridTwo = new System.Windows.Forms.DataGridView();
            this.RangeGridThree = new System.Windows.Forms.DataGridView();
            this.headerLabel = new System.Windows.Forms.Label();
            this.detailLabel = new System.Windows.Forms.Label();
            this.summaryLabel = new System.Windows.Forms.Label();
            this.orderLabel = new System.Windows.Forms.Label();
            this.footerLabel = new System.Windows.Forms.Label();
            this.totalLabel = new System.Windows.Forms.Label();
            this.filterLabel = new System.Windows.Forms.Label();
            this.invoiceLabel = new System.Windows.Forms.Label();
            this.noteLabel = new System.Windows.Forms.Label();
            this.reportLabel = new System.Windows.Forms.Label();
            this.stockLabel = new System.Windows.Forms.Label();
            this.dateLabel = new System.Windows.Forms.Label();
            this.headerButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.detailButton = new System.Windows.Forms.Button();
            this.summaryButton = new System.Windows.Forms.Button();
            this.orderButton = new System.Windows.Forms.Button();
            this.exportButton = new System.Windows.Forms.Button();
            this.filterButton = new System.Windows.Forms.Button();
            this.customerButton = new System.Windows.Forms.Button();
            this.invoiceButton = new System.Windows.Forms.Button();
            this.reportButton = new System.Windows.Forms.Button();
            this.stockButton = new System.Windows.Forms.Button();
            this.closeButton = new System.Windows.Forms.Button();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.printButton = new System.Windows.Forms.Button();
            this.nameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.codeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.dateColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.totalColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.typeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.descriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.referenceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.regionColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.emailColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.phoneColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priorityColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.addressColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.countryColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.notesColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.weightColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.carrierColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.trackingColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sizeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colorColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.skuColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lotColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.warehouseColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.binColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.serialColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.minColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.maxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gradeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.discountColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.currencyColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.SuspendLayout();
            // 
            // One panel per band, in band order: its title, its grid (start, stop, mode) and the
            // button that deletes the selected rows.
            // 
            System.Windows.Forms.Panel[] panels = { this.headerPanel, this.summaryPanel, this.orderPanel, this.filterPanel, this.itemPanel, this.customerPanel, this.logPanel, this.reportPanel, this.stockPanel, this.sidePanel, this.mainPanel, this.footerPanel };
            System.Windows.Forms.DataGridView[] grids = { this.ItemGrid, this.ItemGridTwo, this.ItemGridThree, this.ItemGridFour, this.ItemGridSix, this.ItemGridFive, this.ItemGridSeven, this.ItemGridEight, this.ItemGridNine, this.RangeGridOne, this.RangeGridTwo, this.RangeGridThree };
            System.Windows.Forms.Label[] labels = { this.headerLabel, this.detailLabel, this.summaryLabel, this.orderLabel, this.footerLabel, this.totalLabel, this.filterLabel, this.invoiceLabel, this.noteLabel, this.reportLabel, this.stockLabel, this.dateLabel };
            System.Windows.Forms.Button[] deleteButtons = { this.headerButton, this.detailButton, this.orderButton, this.summaryButton, this.stockButton, this.reportButton, this.invoiceButton, this.customerButton, this.filterButton, this.refreshButton, this.exportButton, this.closeButton };
            System.Windows.Forms.DataGridViewColumn[] columns = { this.nameColumn, this.codeColumn, this.statusColumn, this.quantityColumn, this.priceColumn, this.categoryColumn, this.dateColumn, this.totalColumn, this.typeColumn, this.descriptionColumn, this.referenceColumn, this.regionColumn, this.emailColumn, this.phoneColumn, this.priorityColumn, this.addressColumn, this.cityColumn, this.countryColumn, this.notesColumn, this.weightColumn, this.carrierColumn, this.trackingColumn, this.sizeColumn, this.colorColumn, this.skuColumn, this.lotColumn, this.warehouseColumn, this.binColumn, this.serialColumn, this.unitColumn, this.minColumn, this.maxColumn, this.gradeColumn, this.discountColumn, this.taxColumn, this.currencyColumn };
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
            this.ItemGrid.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateFirstRangeCell);
            this.ItemGridTwo.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateSixthRangeCell);
            this.ItemGridThree.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateFifthRangeCell);
            this.ItemGridFour.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateSeventhRangeCell);
            this.ItemGridFive.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateEighthRangeCell);
            this.ItemGridSix.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateNinthRangeCell);
            this.ItemGridSeven.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateFourthRangeCell);
            this.ItemGridEight.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateThirdRangeCell);
            this.ItemGridNine.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.ValidateSecondRangeCell);
            this.RangeGridOne.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.RangeGrid4_CellValidating);
            this.RangeGridTwo.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.RangeGrid2_CellValidating);
            this.RangeGridThree.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.RangeGrid7_CellValidating);
            this.headerButton.Click += new System.EventHandler(this.DeleteRowsGrid1_Click);
            this.detailButton.Click += new System.EventHandler(this.DeleteRowsGrid3_Click);
            this.orderButton.Click += new System.EventHandler(this.DeleteRowsGrid5_Click);
            this.summaryButton.Click += new System.EventHandler(this.DeleteRowsGrid6_Click);
            this.stockButton.Click += new System.EventHandler(this.DeleteRowsGrid9_Click);
            this.reportButton.Click += new System.EventHandler(this.DeleteRowsGrid8_Click);
            this.invoiceButton.Click += new System.EventHandler(this.DeleteRowsGrid10_Click);
            this.customerButton.Click += new System.EventHandler(this.DeleteRowsGrid11_Click);
            this.filterButton.Click += new System.EventHandler(this.DeleteRowsGrid12_Click);
            this.refreshButton.Click += new System.EventHandler(this.DeleteRowsGrid4_Click);
            this.exportButton.Click += new System.EventHandler(this.DeleteRowsGrid2_Click);
            this.closeButton.Click += new System.EventHandler(this.DeleteRowsGrid7_Click);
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
                itemsTable = dataSet.Tables[StringTable.GetMessage(7044)];
                ordersTable = dataSet.Tables[StringTable.GetMessage(7057)];
                customersTable = dataSet.Tables[StringTable.GetMessage(7068)];
                invoicesTable = dataSet.Tables[StringTable.GetMessage(7079)];
                shipmentsTable = dataSet.Tables[StringTable.GetMessage(7090)];
                suppliersTable = dataSet.Tables[StringTable.GetMessage(7101)];
                warehousesTable = dataSet.Tables[StringTable.GetMessage(7112)];
                categoriesTable = dataSet.Tables[StringTable.GetMessage(7123)];
                stockTable = dataSet.Tables[StringTable.GetMessage(7134)];
                logsTable = dataSet.Tables[StringTable.GetMessage(7145)];
                usersTable = dataSet.Tables[StringTable.GetMessage(7156)];
                reportsTable = dataSet.Tables[StringTable.GetMessage(7165)];

                ItemGrid.DataSource = itemsTable;
                ItemGridTwo.DataSource = ordersTable;
                ItemGridThree.DataSource = customersTable;
                ItemGridFour.DataSource = invoicesTable;
                ItemGridSix.DataSource = shipmentsTable;
                ItemGridFive.DataSource = suppliersTable;
                ItemGridSeven.DataSource = warehousesTable;
                ItemGridEight.DataSource = categoriesTable;
                ItemGridNine.DataSource = stockTable;
                RangeGridOne.DataSource = logsTable;
                RangeGridTwo.DataSource = usersTable;
                RangeGridThree.DataSource = reportsTable;
            } catch (System.Exception loadEx) {
                itemsTable.Columns.Add(StringTable.GetMessage(7174), typeof(double));
                itemsTable.Columns.Add(StringTable.GetMessage(7185), typeof(double));
                itemsTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                ordersTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                ordersTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                ordersTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                customersTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                customersTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                customersTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                invoicesTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                invoicesTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                invoicesTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                shipmentsTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                shipmentsTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                shipmentsTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                suppliersTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                suppliersTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                suppliersTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                warehousesTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                warehousesTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                warehousesTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                categoriesTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                categoriesTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                categoriesTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                stockTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                stockTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                stockTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                logsTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                logsTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                logsTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                usersTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                usersTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                usersTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                reportsTable.Columns.Add(StringTable.GetMessage(7174), typeof(string));
                reportsTable.Columns.Add(StringTable.GetMessage(7185), typeof(string));
                reportsTable.Columns.Add(StringTable.GetMessage(7196), typeof(string));

                System.Data.DataRow row = itemsTable.NewRow();

                try {
                    row[StringTable.GetMessage(7174)] = 1800;
                    row[StringTable.GetMessage(7185)] = 2000;
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);

                    itemsTable.Rows.Add(row);
                    row = itemsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7212);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7221);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    itemsTable.Rows.Add(row);
                    row = itemsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7235);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7244);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    itemsTable.Rows.Add(row);
                    row = itemsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7221);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7235);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);

                    itemsTable.Rows.Add(row);

                    ItemGrid.DataSource = itemsTable;
                    row = ordersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7269);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7278);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    ordersTable.Rows.Add(row);
                    row = ordersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7269);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7287);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    ordersTable.Rows.Add(row);
                    row = ordersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7296);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7305);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    ordersTable.Rows.Add(row);
                    row = ordersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7305);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7314);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    ordersTable.Rows.Add(row);

                    ItemGridTwo.DataSource = ordersTable;
                    row = customersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7323);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7332);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    customersTable.Rows.Add(row);

                    ItemGridThree.DataSource = customersTable;
                    row = invoicesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7341);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7350);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    invoicesTable.Rows.Add(row);
                    row = invoicesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7341);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7359);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    invoicesTable.Rows.Add(row);
                    row = invoicesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7368);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7377);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    invoicesTable.Rows.Add(row);
                    row = invoicesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7377);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7386);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    invoicesTable.Rows.Add(row);

                    ItemGridFour.DataSource = invoicesTable;
                    row = shipmentsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7395);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7406);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    shipmentsTable.Rows.Add(row);

                    ItemGridSix.DataSource = shipmentsTable;
                    row = suppliersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7417);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7428);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    suppliersTable.Rows.Add(row);
                    row = suppliersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7417);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7446);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    suppliersTable.Rows.Add(row);
                    row = suppliersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7457);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7468);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    suppliersTable.Rows.Add(row);
                    row = suppliersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7479);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7446);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);

                    suppliersTable.Rows.Add(row);

                    ItemGridFive.DataSource = suppliersTable;
                    row = warehousesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7490);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7501);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    warehousesTable.Rows.Add(row);
                    row = warehousesTable.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7490);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7512);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    warehousesTable.Rows.Add(row);
                    row = warehousesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7523);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7534);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    warehousesTable.Rows.Add(row);
                    row = warehousesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7534);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7512);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    warehousesTable.Rows.Add(row);

                    ItemGridSeven.DataSource = warehousesTable;
                    row = categoriesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7545);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7556);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    categoriesTable.Rows.Add(row);
                    row = categoriesTable.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7545);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7567);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    categoriesTable.Rows.Add(row);
                    row = categoriesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7578);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7589);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    categoriesTable.Rows.Add(row);
                    row = categoriesTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7589);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7567);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    categoriesTable.Rows.Add(row);

                    ItemGridEight.DataSource = categoriesTable;
                    row = stockTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7600);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7611);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    stockTable.Rows.Add(row);
                    row = stockTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7600);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7622);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    stockTable.Rows.Add(row);
                    row = stockTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7633);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7644);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    stockTable.Rows.Add(row);
                    row = stockTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7644);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7622);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    stockTable.Rows.Add(row);

                    ItemGridNine.DataSource = stockTable;
                    row = logsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7655);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7666);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    logsTable.Rows.Add(row);
                    row = logsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7655);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7677);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    logsTable.Rows.Add(row);
                    row = logsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7688);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7699);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    logsTable.Rows.Add(row);
                    row = logsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7699);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7710);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    logsTable.Rows.Add(row);

                    RangeGridOne.DataSource = logsTable;
                    row = usersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7721);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7732);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    usersTable.Rows.Add(row);
                    row = usersTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7721);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7743);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    usersTable.Rows.Add(row);

                    RangeGridTwo.DataSource = usersTable;
                    row = reportsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7754);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7767);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    reportsTable.Rows.Add(row);
                    row = reportsTable.NewRow();

                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7754);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7780);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    reportsTable.Rows.Add(row);

                    RangeGridThree.DataSource = reportsTable;
                } catch (System.Exception ex) {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(7793) + ex);
                }

                dataSet.Tables.Add(itemsTable);
                dataSet.Tables.Add(ordersTable);
                dataSet.Tables.Add(customersTable);
                dataSet.Tables.Add(invoicesTable);
                dataSet.Tables.Add(shipmentsTable);
                dataSet.Tables.Add(suppliersTable);
                dataSet.Tables.Add(warehousesTable);
                dataSet.Tables.Add(categoriesTable);
                dataSet.Tables.Add(stockTable);
                dataSet.Tables.Add(logsTable);
                dataSet.Tables.Add(usersTable);
                dataSet.Tables.Add(reportsTable);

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
