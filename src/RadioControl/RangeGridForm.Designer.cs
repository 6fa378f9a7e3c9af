namespace RadioControl {
    public partial class RangeGridForm : System.Windows.Forms.Form {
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
            } catch (System.Exception) {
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
                    dataSet.WriteXml(folder + StringTable.GetMessage(6993));
                } catch (System.Exception saveEx) {
                    System.Windows.Forms.MessageBox.Show(StringTable.GetMessage(7806) + saveEx);
                }
            }
        }
    }
}
