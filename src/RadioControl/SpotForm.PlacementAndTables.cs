/*
 * Restores the window's saved position and size when the form loads, starts two repeating timers,
 * and fills the DataSet field database with twelve DataTables held in the Table fields. The tables
 * come from an XML file in the user's documents folder. If reading that file throws, the handler
 * gives each existing Table field three columns named by StringTable messages, fills in fixed
 * rows, attaches the tables to database and, only when no file exists yet, writes them out so the
 * next load can read them. The keep-alive timer starts before the tables are loaded and the purge
 * timer after. Both raise Elapsed on thread-pool threads.
 */
using System;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class SpotForm : Form, ITextTransformer
    {
        /// <summary>
        /// The order of steps is placement, then the keep-alive timer, then the tables, then the
        /// AutoTune check and the purge timer. An exception that escapes the inner try blocks, such
        /// as one from the Tables.Add calls, ends the handler before the purge timer is created.
        /// </summary>
        private void HandleFormLoad(object sender, EventArgs args)
        {
            // Processes pending window messages before the saved position is applied.
            Application.DoEvents();
            // The saved coordinates come straight from user settings and get no range check beyond
            // the two tests below.
            int x = WelveTor.Properties.Settings.Default.clFormXPosition;
            int y = WelveTor.Properties.Settings.Default.clFormYPosition;

            // If either coordinate is -32000, both become 20, so a saved (-32000, 400) turns into
            // (20, 20). The single | evaluates both comparisons, which for ints gives the same
            // result as ||.
            if (x == -32000 | y == -32000)
            {
                x = 20;
                y = 20;
            }

            System.Drawing.Point location = new System.Drawing.Point(x,y);
            // The point, whether saved or the 20,20 replacement, must still pass IsPointOnScreen
            // before it is used.
            bool onScreen = IsPointOnScreen(location);

            if (onScreen)
            {
                Location = location;
            }
            else
            {
                // When the check fails, 120,120 is applied directly, without a second
                // IsPointOnScreen call.
                x = 120;
                y = 120;

                location = new System.Drawing.Point(x, y);
                Location = location;
            }

            // Size is restored after the location on both branches and is taken from settings
            // unchanged.
            this.Width = WelveTor.Properties.Settings.Default.clFormWidth;
            this.Height = WelveTor.Properties.Settings.Default.clFormHeight;

            keepAliveTimer.Interval = 300000; //5 minutes
            // With AutoReset true, the timer keeps firing every interval instead of once.
            keepAliveTimer.AutoReset = true;
            // System.Timers.Timer raises Elapsed on a thread-pool thread unless
            // SynchronizingObject is set, so OnKeepAliveElapsed must marshal to the UI thread before
            // touching controls. The handler is attached on every load, so loading twice would
            // make it fire twice per interval.
            keepAliveTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnKeepAliveElapsed);
            // This timer starts before the XML load, so it runs even if table loading fails; its
            // first Elapsed comes one full interval later.
            keepAliveTimer.Start();
            // This is plain concatenation, so the message text must begin with a path separator.
            // The save further down builds the same path and must stay in step with this one, or the
            // next load will not find the file.
            string xmlPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.GetMessage(6993);  //XML
            try
            {
                // Reads the file's data into the existing database DataSet. A missing or malformed
                // file throws and sends control to the catch block, which builds the default
                // tables.
                database.ReadXml(xmlPath);

                // Each field is rebound to the table of that name from the file, replacing the
                // DataTable it held before; only the twelve names looked up here are used.
                Table160m = database.Tables[StringTable.GetMessage(7044)];
                Table80m = database.Tables[StringTable.GetMessage(7057)];
                Table60m = database.Tables[StringTable.GetMessage(7068)];
                Table40m = database.Tables[StringTable.GetMessage(7079)];
                Table30m = database.Tables[StringTable.GetMessage(7090)];
                Table20m = database.Tables[StringTable.GetMessage(7101)];
                Table17m = database.Tables[StringTable.GetMessage(7112)];
                Table15m = database.Tables[StringTable.GetMessage(7123)];
                Table12m = database.Tables[StringTable.GetMessage(7134)];
                Table10m = database.Tables[StringTable.GetMessage(7145)];
                Table6m = database.Tables[StringTable.GetMessage(7156)];
                Table2m = database.Tables[StringTable.GetMessage(7165)];
            }
            catch (Exception loadEx)
            {
                // Every table gets the same three columns, named by messages 7174, 7185 and 7196,
                // so code that reads rows by these names works on any table. In Table160m the
                // first two columns are Double, and every other column in all twelve tables is
                // String. Adding a name a table already has throws DuplicateNameException, which
                // escapes the handler from here.
                Table160m.Columns.Add(StringTable.GetMessage(7174), typeof(System.Double));
                Table160m.Columns.Add(StringTable.GetMessage(7185), typeof(System.Double));
                Table160m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table80m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table80m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table80m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table60m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table60m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table60m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table40m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table40m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table40m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table30m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table30m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table30m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table20m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table20m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table20m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table17m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table17m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table17m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table15m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table15m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table15m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table12m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table12m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table12m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table10m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table10m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table10m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table6m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table6m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table6m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                Table2m.Columns.Add(StringTable.GetMessage(7174), typeof(System.String));
                Table2m.Columns.Add(StringTable.GetMessage(7185), typeof(System.String));
                Table2m.Columns.Add(StringTable.GetMessage(7196), typeof(System.String));
                // Each row is made by NewRow on the table it is then added to. Rows.Add rejects a
                // row created by a different table, so each NewRow and Rows.Add pair must name the
                // same field.
                System.Data.DataRow row = Table160m.NewRow();
                try
                {
                    // The integer literals are stored in the Double columns as 1800.0 and 2000.0.
                    row[StringTable.GetMessage(7174)] = 1800;
                    row[StringTable.GetMessage(7185)] = 2000;
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    Table160m.Rows.Add(row);

                    row = Table160m.NewRow();
                    // From here on the values are strings. In Table160m's Double columns they are
                    // converted to double when assigned, and a string that does not parse throws,
                    // which skips every remaining row of every table.
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7212);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7221);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table160m.Rows.Add(row);

                    row = Table160m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7235);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7244);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table160m.Rows.Add(row);

                    row = Table160m.NewRow();
                    // Message ids recur: 7221 is the second column of the second row and the first
                    // column here, and 7235 is reused the same way. Changing one message changes
                    // every row that uses it.
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7221);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7235);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table160m.Rows.Add(row);

                    // Table160m, Table80m, Table40m, Table20m, Table17m, Table15m, Table12m and
                    // Table10m get four rows each, Table60m and Table30m get one, and Table6m and
                    // Table2m get two.
                    row = Table80m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7269);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7278);
                    // The third column reuses Table160m's ids 7205, 7230, 7253 and 7260 in the
                    // same order, so the four rows carry the same third-column texts as that
                    // table.
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    Table80m.Rows.Add(row);

                    row = Table80m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7269);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7287);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table80m.Rows.Add(row);

                    row = Table80m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7296);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7305);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table80m.Rows.Add(row);

                    row = Table80m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7305);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7314);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table80m.Rows.Add(row);

                    // This table's single row uses only the first third-column id, 7205.
                    row = Table60m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7323);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7332);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    Table60m.Rows.Add(row);

                    row = Table40m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7341);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7350);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7205);
                    Table40m.Rows.Add(row);

                    row = Table40m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7341);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7359);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table40m.Rows.Add(row);

                    row = Table40m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7368);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7377);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table40m.Rows.Add(row);

                    row = Table40m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7377);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7386);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table40m.Rows.Add(row);

                    // This table's single row uses 7230, the id the other tables put in their
                    // second row.
                    row = Table30m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7395);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7406);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table30m.Rows.Add(row);

                    // From Table20m on, the first row's third column uses message 7439 where the
                    // lower tables used 7205; the other third-column ids stay 7230, 7253 and 7260.
                    row = Table20m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7417);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7428);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table20m.Rows.Add(row);

                    row = Table20m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7417);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7446);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table20m.Rows.Add(row);

                    row = Table20m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7457);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7468);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table20m.Rows.Add(row);

                    // The second-column id 7446 appears in both this row and the second row of the
                    // table.
                    row = Table20m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7479);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7446);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table20m.Rows.Add(row);

                    row = Table17m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7490);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7501);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table17m.Rows.Add(row);

                    row = Table17m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7490);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7512);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table17m.Rows.Add(row);

                    row = Table17m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7523);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7534);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table17m.Rows.Add(row);

                    row = Table17m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7534);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7512);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table17m.Rows.Add(row);

                    row = Table15m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7545);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7556);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table15m.Rows.Add(row);

                    row = Table15m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7545);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7567);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table15m.Rows.Add(row);

                    row = Table15m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7578);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7589);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table15m.Rows.Add(row);

                    row = Table15m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7589);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7567);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table15m.Rows.Add(row);

                    row = Table12m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7600);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7611);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table12m.Rows.Add(row);

                    row = Table12m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7600);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7622);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table12m.Rows.Add(row);

                    row = Table12m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7633);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7644);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table12m.Rows.Add(row);

                    row = Table12m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7644);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7622);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table12m.Rows.Add(row);

                    row = Table10m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7655);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7666);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table10m.Rows.Add(row);

                    row = Table10m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7655);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7677);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table10m.Rows.Add(row);

                    row = Table10m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7688);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7699);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7253);
                    Table10m.Rows.Add(row);

                    row = Table10m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7699);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7710);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7260);
                    Table10m.Rows.Add(row);

                    // Table6m and Table2m get only the first two row kinds, with third columns
                    // 7439 and 7230.
                    row = Table6m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7721);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7732);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table6m.Rows.Add(row);

                    row = Table6m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7721);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7743);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table6m.Rows.Add(row);

                    row = Table2m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7754);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7767);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7439);
                    Table2m.Rows.Add(row);

                    row = Table2m.NewRow();
                    row[StringTable.GetMessage(7174)] = StringTable.GetMessage(7754);
                    row[StringTable.GetMessage(7185)] = StringTable.GetMessage(7780);
                    row[StringTable.GetMessage(7196)] = StringTable.GetMessage(7230);
                    Table2m.Rows.Add(row);
                }
                catch (Exception exc1)
                {
                    DialogResult result1;
                    // Shows the message text followed by the exception. Rows added before the
                    // failure stay, the rest are skipped, and loading continues with the
                    // Tables.Add calls below.
                    result1 = MessageBox.Show(StringTable.GetMessage(7793) + exc1);
                }

                // The tables are attached to database only on this path and after their rows, so
                // the WriteXml below includes them. A DataTable can belong to only one DataSet,
                // table names must be unique within it, and an exception from these calls is not
                // caught here, so it ends the handler.
                database.Tables.Add(Table160m);
                database.Tables.Add(Table80m);
                database.Tables.Add(Table60m);
                database.Tables.Add(Table40m);
                database.Tables.Add(Table30m);
                database.Tables.Add(Table20m);
                database.Tables.Add(Table17m);
                database.Tables.Add(Table15m);
                database.Tables.Add(Table12m);
                database.Tables.Add(Table10m);
                database.Tables.Add(Table6m);
                database.Tables.Add(Table2m);

                try
                {
                    // This is the same base folder as xmlPath, so the write targets the path the
                    // next load reads.
                    string documentsPath = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    // An existing file means the read failed for some other reason. The load
                    // exception is shown and the file is left untouched; only a missing file is
                    // replaced by the defaults.
                    if (System.IO.File.Exists(xmlPath))
                    {
                        // This shows the original read exception, not an error from this block.
                        MessageBox.Show(loadEx.ToString());
                    }
                    else
                    {
                        // WriteXml(string) writes the data without an inline schema, so on the
                        // next load ReadXml infers the columns and their types from the elements.
                        database.WriteXml(documentsPath + StringTable.GetMessage(6993)); //create an xml file in the documents folder containing the band tables.
                    }
                }
                catch (Exception exc2)
                {
                    DialogResult result2;
                    // A failure to check or write the file only shows a message; the default
                    // tables stay in memory for this session.
                    result2 = MessageBox.Show(StringTable.GetMessage(7806) + exc2);
                }
            }

            // This runs on both paths, after the tables are in place, and reads the setting
            // unchanged.
            AutoTune.Checked = WelveTor.Properties.Settings.Default.UseBandMapsForSpots;

            // A new timer is created on each load. As with keepAliveTimer, OnPurgeElapsed runs on a
            // thread-pool thread, and its first call comes a full interval after Start, not
            // immediately.
            purgeTimer = new System.Timers.Timer(180000); //Interval is 180,000mSec or 3 minutes
            // The timer repeats every three minutes until it is stopped.
            purgeTimer.AutoReset = true;
            purgeTimer.Elapsed += new System.Timers.ElapsedEventHandler(OnPurgeElapsed);
            // This line is reached only if no exception escaped the steps above.
            purgeTimer.Start();
        }
    }
}
