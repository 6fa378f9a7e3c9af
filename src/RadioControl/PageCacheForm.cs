/*
 * Implements a window that loads a shortwave schedule database from four delimited files and shows
 * it, sorted by frequency, in a read-only grid. When the load handler runs, it restores the saved
 * window position, falling back to 180,180 if that point is on no screen. It then calls
 * LoadDatabase, which parses a main table and three lookup tables with one shared parser.
 * LoadDatabase adds numeric frequency, start and end columns to the main table, plus name columns
 * copied from the lookups, and binds the grid to the main table's default view. The band fields
 * hold fixed lower and upper bounds with a matching selected flag for each button.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class PageCacheForm : Form
    {
        private SourceState windowLayout;
        private CsvParser csvParser;
        private DataTable mainTable;
        private DataTable stationTable;
        private DataTable languageTable;
        private DataTable regionTable;
        private DataView filterView;
        /// <summary>
        /// Static, so every instance of the form shares this one table; each load replaces it with
        /// a new empty table.
        /// </summary>
        public static DataTable FilteredTable;
        private string currentFilter;
        private Color highlightColor;
        private Color activeColor;
        private Button Range4000To4750Button;
        private Button Range7450To9300Button;
        private ToolTip toolTip;
        private Button Band11mButton;
        private Label statusLabel;
        private DataGridView pageGrid;
        private Button Band13mButton;
        private Label pageLabel;
        private Button Band15mButton;
        private Button Band16mButton;
        private Panel topPanel;
        private Button Band49mButton;
        private Button Band19mButton;
        private Button zoomInButton;
        private Button Band60mButton;
        private Button Band22mButton;
        private Button Band75mButton;
        private Button Band90mButton;
        private Button Band25mButton;
        private Button Band41mButton;
        private Button Range16To2496Button;
        private Button Band31mButton;
        private Panel filterPanel;
        private Label frequencyLabel;
        private TextBox fourthBox;
        private Label stationLabel;
        private TextBox codeBox;
        private Label modeLabel;
        private TextBox keywordBox;
        private Label timeLabel;
        private Button searchButton;
        private Label languageLabel;
        private TextBox firstBox;
        private Label regionLabel;
        private Button applyButton;
        private Button cancelButton;
        private Panel bottomPanel;
        private Button FrequencyButton;
        private Button liveButton;
        private Panel rightPanel;
        private bool hasPrimaryFilter = false;
        private bool anyFilterSelected = false;
        private bool resetRequested = false;
        private bool extraOn = false;
        /// <summary>
        /// Each Min/Max pair bounds one band or range button. Neighbouring pairs share endpoints:
        /// 4750 ends one range and starts the 60m band, 7450 ends the 41m band and starts the next
        /// range, and 9300 ends that range and starts the 31m band.
        /// </summary>
        private double range16To2496Min = 16.0;
        private double range16To2496Max = 2496.0;
        private double band90mMin = 3200.0;
        private double band90mMax = 3400.0;
        private double band75mMin = 3900.0;
        private double band75mMax = 4000.0;
        private double range4000To4750Min = 4000.0;
        private double range4000To4750Max = 4750.0;
        private double band60mMin = 4750.0;
        private double band60mMax = 5060.0;
        private double band49mMin = 5800.0;
        private double band49mMax = 6200.0;
        private double band41mMin = 7200.0;
        private double band41mMax = 7450.0;
        private double range7450To9300Min = 7450.0;
        private double range7450To9300Max = 9300.0;
        private double band31mMin = 9300.0;
        private double band31mMax = 9900.0;
        private double band25mMin = 11600.0;
        private double band25mMax = 12100.0;
        private double band22mMin = 13570.0;
        private double band22mMax = 13870.0;
        private double band19mMin = 15100.0;
        private double band19mMax = 15830.0;
        private double band16mMin = 17480.0;
        private double band16mMax = 17900.0;
        private double band15mMin = 18900.0;
        private double band15mMax = 19020.0;
        private double band13mMin = 21450.0;
        private double band13mMax = 21850.0;
        private double band11mMin = 25600.0;
        private double band11mMax = 26100.0;
        /// <summary>
        /// One selection flag per Min/Max pair above; all start cleared.
        /// </summary>
        private bool range16To2496Selected = false;
        private bool band90mSelected = false;
        private bool band75mSelected = false;
        private bool range4000To4750Selected = false;
        private bool band60mSelected = false;
        private bool band49mSelected = false;
        private bool band41mSelected = false;
        private bool range7450To9300Selected = false;
        private bool band31mSelected = false;
        private bool band25mSelected = false;
        private bool band22mSelected = false;
        private bool band19mSelected = false;
        private bool band16mSelected = false;
        private bool band15mSelected = false;
        private bool band13mSelected = false;
        private bool band11mSelected = false;
        /// <summary>
        /// Filter text fields start empty rather than null, so they can be concatenated before any
        /// filter is chosen.
        /// </summary>
        private string bandRangeFilter = "";
        private string frequencyFilter = "";
        private string combinedFilter = "";
        private string rowFilterText = "";
        private string primaryFilterText = "";
        private IDocumentModel hostWindow = null;
        private int pageIndex = 0;
        private IContainer components = null;

        /// <summary>
        /// The host is stored for later use; no data is read here, since loading waits for the load
        /// handler.
        /// </summary>
        public PageCacheForm(IDocumentModel host)
        {
          this.BuildLayout();
          this.hostWindow = host;
        }

        public static bool FilteredTableReady = false;

        /// <summary>
        /// Returns true only when the point lies strictly inside some screen's bounds. A point
        /// exactly on a left or top edge counts as off-screen: with bounds 0,0 to 1920,1080, the
        /// point (0,100) fails X &gt; Left and so returns false.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point point)
        {
          foreach (Screen screen in Screen.AllScreens)
          {
            bool flag;
            if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top)
              flag = point.Y < screen.Bounds.Bottom;
            else
              flag = false;
            if (flag)
              return true;
          }
          return false;
        }

        /// <summary>
        /// Has the EventHandler signature. It must create csvParser before calling LoadDatabase,
        /// which uses the parser at once.
        /// </summary>
        private void OnFormLoad2(object sender, EventArgs e)
        {
          this.windowLayout = new SourceState();
          this.csvParser = new CsvParser();
          this.mainTable = new DataTable();
          int x = Settings.Default.ShortWaveDBXposition;
          int y = Settings.Default.ShortwaveDBYPosition;
          System.Drawing.Point position = new System.Drawing.Point(x, y);
          // A saved position that lies on no current screen, for example after a monitor is
          // removed, is replaced by a fixed point so the window stays visible.
          if (this.IsPointOnScreen(position))
          {
            this.Location = position;
          }
          else
          {
            x = 180;
            y = 180;
            position = new System.Drawing.Point(x, y);
            this.Location = position;
          }
          // The width is always 705; only the height comes from settings.
          this.Size = new System.Drawing.Size(705, Settings.Default.ShortwaveYSize);
          this.LoadDatabase();
          // Set after loading, so FilteredTable is a new empty table even when LoadDatabase failed
          // and showed a message.
          PageCacheForm.FilteredTable = new DataTable();
        }

        /// <summary>
        /// Any exception, such as a missing file, a failed parse or short time text, ends the whole
        /// method after a message box. Steps after the failing one are skipped, so the grid may be
        /// left unbound.
        /// </summary>
        private void LoadDatabase()
        {
          try
          {
            // The one parser is reused for all four files, so the delimiter is set again before
            // each OpenFile. The main file uses semicolons and the lookup files use commas.
            this.csvParser.Delimiter = new char?(';');
            this.csvParser.OpenFile(StringTable.GetMessage(155829));
            this.csvParser.Parse();
            this.mainTable = this.csvParser.GetTable();
            this.csvParser.Delimiter = new char?(',');
            this.csvParser.OpenFile(StringTable.GetMessage(155854));
            this.csvParser.Parse();
            // All three lookup tables are loaded before the row loop, because the loop queries
            // each of them.
            this.stationTable = this.csvParser.GetTable();
            this.csvParser.Delimiter = new char?(',');
            this.csvParser.OpenFile(StringTable.GetMessage(155887));
            this.csvParser.Parse();
            this.languageTable = this.csvParser.GetTable();
            this.csvParser.Delimiter = new char?(',');
            this.csvParser.OpenFile(StringTable.GetMessage(155922));
            this.csvParser.Parse();
            this.regionTable = this.csvParser.GetTable();
            DataColumn frequencyColumn = this.mainTable.Columns.Add(StringTable.GetMessage(155953), typeof (double));
            DataColumn startColumn = this.mainTable.Columns.Add(StringTable.GetMessage(155990), typeof (double));
            DataColumn endColumn = this.mainTable.Columns.Add(StringTable.GetMessage(156009), typeof (double));
            DataColumn stationColumn = this.mainTable.Columns.Add(StringTable.GetMessage(76643), typeof (string));
            DataColumn languageColumn = this.mainTable.Columns.Add(StringTable.GetMessage(156024), typeof (string));
            DataColumn regionColumn = this.mainTable.Columns.Add(StringTable.GetMessage(156041), typeof (string));
            // Fills the six added columns row by row.
            for (int index = 0; index < this.mainTable.Rows.Count; ++index)
            {
              // The invariant culture makes a decimal point parse the same on any system locale.
              this.mainTable.Rows[index][StringTable.GetMessage(155953)] = System.Convert.ToDouble(this.mainTable.Rows[index][0], CultureInfo.InvariantCulture);
              // Column 1 is read as fixed-position text. Characters 0 to 3 give the start and
              // characters 5 to 8 give the end, so "0600-0700" yields 600 and 700. Text shorter
              // than nine characters makes Substring throw, which ends the load.
              this.mainTable.Rows[index][StringTable.GetMessage(155990)] = System.Convert.ToDouble(this.mainTable.Rows[index][1].ToString().Substring(0, 4));
              this.mainTable.Rows[index][StringTable.GetMessage(156009)] = System.Convert.ToDouble(this.mainTable.Rows[index][1].ToString().Substring(5, 4));
              object stationKey = this.mainTable.Rows[index][StringTable.GetMessage(152252)];
              // Single quotes in the key are doubled so that the key stays inside a quoted literal
              // in the Select filter expression; a key of O'Brien becomes O''Brien.
              DataRow[] stationRows = this.stationTable.Select(StringTable.GetMessage(156052) + stationKey.ToString().Replace("'", "''") + StringTable.GetMessage(21220));
              // Only the first matching row is used, and its second column is copied. When nothing
              // matches, the added column stays DBNull.
              if (stationRows.Length > 0 && stationKey != "")
                this.mainTable.Rows[index][StringTable.GetMessage(76643)] = stationRows[0][1];
              string languageKey = this.mainTable.Rows[index][StringTable.GetMessage(152339)].ToString();
              DataRow[] languageRows;
              // The language and region lookups below follow the same pattern as the station
              // lookup: the key is quote-escaped, the first match is taken, and an empty key is
              // skipped.
              if ((languageRows = this.languageTable.Select(StringTable.GetMessage(156052) + languageKey.Replace("'", "''") + StringTable.GetMessage(21220))).Length > 0 && languageKey != "")
                this.mainTable.Rows[index][StringTable.GetMessage(156024)] = languageRows[0][1];
              string regionKey = this.mainTable.Rows[index][StringTable.GetMessage(152373)].ToString();
              DataRow[] regionRows;
              if ((regionRows = this.regionTable.Select(StringTable.GetMessage(156052) + regionKey.Replace("'", "''") + StringTable.GetMessage(21220))).Length > 0 && regionKey != "")
                this.mainTable.Rows[index][StringTable.GetMessage(156041)] = regionRows[0][1];
            }
            // With auto-generation off, only the seven columns set up below are shown, each bound
            // through its DataPropertyName.
            this.pageGrid.AutoGenerateColumns = false;
            this.pageGrid.AllowUserToAddRows = false;
            this.pageGrid.AllowUserToDeleteRows = false;
            this.pageGrid.AllowUserToOrderColumns = true;
            this.pageGrid.ReadOnly = true;
            // Columns 3, 5 and 6 get no explicit width and keep the grid's default.
            this.pageGrid.ColumnCount = 7;
            this.pageGrid.Columns[0].Name = StringTable.GetMessage(152354);
            this.pageGrid.Columns[0].DataPropertyName = StringTable.GetMessage(155953);
            this.pageGrid.Columns[0].Width = 65;
            this.pageGrid.Columns[1].Name = StringTable.GetMessage(20823);
            this.pageGrid.Columns[1].DataPropertyName = StringTable.GetMessage(24934);
            this.pageGrid.Columns[1].Width = 65;
            this.pageGrid.Columns[2].Name = StringTable.GetMessage(156075);
            this.pageGrid.Columns[2].DataPropertyName = StringTable.GetMessage(76628);
            this.pageGrid.Columns[2].Width = 120;
            this.pageGrid.Columns[3].Name = StringTable.GetMessage(76643);
            this.pageGrid.Columns[3].DataPropertyName = StringTable.GetMessage(76643);
            this.pageGrid.Columns[4].Name = StringTable.GetMessage(156084);
            this.pageGrid.Columns[4].DataPropertyName = StringTable.GetMessage(8384);
            this.pageGrid.Columns[4].Width = 45;
            this.pageGrid.Columns[5].Name = StringTable.GetMessage(156024);
            this.pageGrid.Columns[5].DataPropertyName = StringTable.GetMessage(156024);
            this.pageGrid.Columns[6].Name = StringTable.GetMessage(156041);
            this.pageGrid.Columns[6].DataPropertyName = StringTable.GetMessage(156041);
            // Sorting by the added numeric column orders rows by value, not by text.
            this.mainTable.DefaultView.Sort = StringTable.GetMessage(155953);
            // The grid is bound to the table's default view. Changes made later to filterView's
            // sort or filter therefore show up in the grid without rebinding.
            this.filterView = this.mainTable.DefaultView;
            this.pageGrid.DataSource = this.filterView;
            this.pageGrid.Refresh();
          }
          catch (Exception ex)
          {
            MessageBox.Show(ex.Message);
          }
        }
    }
}
