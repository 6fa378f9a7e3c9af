/*
 * Shows a grid of repeaters read from a comma-separated file whose path lives in the application
 * settings, lets the user narrow it by country, state, city and receive frequency, and hands the
 * double-clicked row back through a ten-slot string array. The constructor builds the controls and
 * then calls LoadRepeaters, which picks a grid layout from the file's column count (17 or 18) and
 * rejects any other count. That choice is kept in fileFormat, and both the search handler and the
 * double-click handler branch on it to choose filter expressions and cell positions.
 * validRepeaterFile gates searching and clearing. Window size and the country, state and city
 * fields are restored on Load and Shown and saved to settings on FormClosing.
 */
namespace RadioControl {
    using System.Data;
    using System;
    using System.Globalization;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using WelveTor;

public class RepeaterForm : Form {
        private SourceState sourceState;
        private CsvParser csvParser;
        private DataView repeaterView;
        /// <summary>
        /// Static, so every instance of the form shares it; each successful load replaces it with a
        /// new empty table and ClearButton_Click empties it.
        /// </summary>
        public static DataTable SearchResults;
        /// <summary>
        /// Set in RepeaterForm_Shown from the skin; the search button switches to this colour and
        /// Popup style when no filter is in effect.
        /// </summary>
        private Color inactiveColor;
        private Color activeColor;
        private string repeaterFileName;
        private DataGridView repeaterGrid;
        private Panel outerPanel;
        private Panel innerPanel;
        private Panel gridPanel;
        private Panel searchPanel;
        private TextBox stateTextBox;
        private Label cityLabel;
        private Button clearButton;
        private TextBox rxFrequencyTextBox;
        private TextBox countryTextBox;
        private Label countryLabel;
        private Label stateLabel;
        private Label frequencyLabel;
        private TextBox cityTextBox;
        private Button searchButton;
        private Label hintLabel;
        private Button loadFileButton;
        private OpenFileDialog openFileDialog;
        /// <summary>
        /// Starts as an empty table so the Clear calls in LoadFileButton_Click and the reject path
        /// work before any file has loaded; a successful parse replaces it with the parser's table.
        /// </summary>
        private DataTable repeaterTable = new DataTable();
        /// <summary>
        /// False until a 17- or 18-column file has been parsed; while false, Search and Clear
        /// return at once.
        /// </summary>
        private bool validRepeaterFile = false;
        /// <summary>
        /// Ten slots filled by RepeaterGrid_CellDoubleClick. The 17-column branch fills slots 0–4,
        /// 6, 7 and 9, so slots 5 and 8 keep whatever they held before (null on a new form). The
        /// 18-column branch fills all ten.
        /// </summary>
        private readonly string[] selectedRepeater = new string[10];
        /// <summary>
        /// Starts at the same marker the 17-column branch assigns, so before any load the search
        /// and double-click handlers take their 17-column paths.
        /// </summary>
        private string fileFormat = StringTable.Get(152236);
        private IContainer components = null;
/// <summary>
/// InitializeComponent must run first, because LoadRepeaters configures and binds repeaterGrid.
/// </summary>
public RepeaterForm() {
            InitializeComponent();
            LoadRepeaters();
        }
        public static bool isLoaded = false;
        /// <summary>
        /// Returns the array field itself, not a copy, so a caller reading it after the form closes
        /// sees the values the double-click handler wrote.
        /// </summary>
        public string[] repeaterData {
            get { return selectedRepeater; }
        }
/// <summary>
/// Reads the repeater file named in settings into repeaterTable and binds the grid to its default
/// view. An empty path shows a message and leaves the file invalid. Any exception from parsing or
/// grid setup is caught, a message is shown, and validRepeaterFile is set false.
/// </summary>
public void LoadRepeaters() {		
		// Set up DataTable of D-STAR Repeater information.
		//
        try {
		// With no stored path nothing is parsed, and the grid keeps whatever it showed before.
		if(WelveTor.Properties.Settings.Default.DStarRepeaterFIlename == "")
			{
			MessageBox.Show(StringTable.Get(151618));
			validRepeaterFile = false;
			return;
			}
		repeaterFileName = WelveTor.Properties.Settings.Default.DStarRepeaterFIlename;

			// Load the data stored in comma separated repeater file into a data table and assign it to the data grid
			//

		  sourceState = new SourceState();
			// A new parser is made on each call, so a reload from LoadFileButton_Click never
			// reuses state from the previous file.
			csvParser = new CsvParser();
			csvParser.Delimiter = ',' ;
			// The steps must run in this order: Load opens the file, ReadHeaders consumes the
			// header line, and GetDataTable builds the table from what follows.
			csvParser.Load(repeaterFileName);
            var headerRead = csvParser.ReadHeaders();
            repeaterTable = csvParser.GetDataTable();
            // The column count is the only test of the file's layout. For example, a file with 17
            // fields per line takes the first branch and one with 18 takes the second.
            int i = repeaterTable.Columns.Count;
			if(i == 17)
				{
				fileFormat = StringTable.Get(152236);
				validRepeaterFile = true;
			// Set up Repeater Data Grid
				//
				repeaterGrid.AutoGenerateColumns = false;
				// Automatic column generation is off, so only the columns configured below appear,
				// in this order. Each one binds by DataPropertyName to a table column of the same
				// name, and a name that matches no column leaves that grid column empty.
				repeaterGrid.AllowUserToAddRows = false;
				repeaterGrid.AllowUserToDeleteRows = false;
				repeaterGrid.AllowUserToOrderColumns = true;
				repeaterGrid.ReadOnly = true;
				// Setting ColumnCount creates the 17 text columns so they can be named and bound
				// by index. The double-click handler reads cells by these same indices.
				repeaterGrid.ColumnCount = 17;
				repeaterGrid.Columns[0].Name = StringTable.Get(152241);
				repeaterGrid.Columns[0].DataPropertyName = StringTable.Get(24919);
				repeaterGrid.Columns[0].Width = 40;
				repeaterGrid.Columns[1].Name = StringTable.Get(76643);
				repeaterGrid.Columns[1].DataPropertyName = StringTable.Get(24934);
				repeaterGrid.Columns[1].Width = 100;
				repeaterGrid.Columns[2].Name = StringTable.Get(21043);
				repeaterGrid.Columns[2].DataPropertyName = StringTable.Get(8384);
				repeaterGrid.Columns[2].Width = 90;
				repeaterGrid.Columns[3].Name = StringTable.Get(21052);
				repeaterGrid.Columns[3].DataPropertyName = StringTable.Get(152252);
				repeaterGrid.Columns[3].Width = 90;
				repeaterGrid.Columns[4].Name = StringTable.Get(152267);
				repeaterGrid.Columns[4].DataPropertyName = StringTable.Get(76628);
				repeaterGrid.Columns[4].Width = 80;
				repeaterGrid.Columns[5].Name = StringTable.Get(152304);
				repeaterGrid.Columns[5].DataPropertyName = StringTable.Get(152339);
				repeaterGrid.Columns[5].Width = 80;
				repeaterGrid.Columns[6].Name = StringTable.Get(152354);
				repeaterGrid.Columns[6].DataPropertyName = StringTable.Get(152373);
				repeaterGrid.Columns[6].Width = 70;
				repeaterGrid.Columns[7].Name = StringTable.Get(21137);
				repeaterGrid.Columns[7].DataPropertyName = StringTable.Get(152388);
				repeaterGrid.Columns[7].Width = 50;
				repeaterGrid.Columns[8].Name = StringTable.Get(21150);
				repeaterGrid.Columns[8].DataPropertyName = StringTable.Get(152403);
				repeaterGrid.Columns[8].Width = 40;
				repeaterGrid.Columns[9].Name = StringTable.Get(7196);
				repeaterGrid.Columns[9].DataPropertyName = StringTable.Get(152418);
				repeaterGrid.Columns[9].Width = 50;
				repeaterGrid.Columns[10].Name = StringTable.Get(48428);
				repeaterGrid.Columns[10].DataPropertyName = StringTable.Get(152435);
				repeaterGrid.Columns[10].Width = 50;
				repeaterGrid.Columns[11].Name = StringTable.Get(152452);
				repeaterGrid.Columns[11].DataPropertyName = StringTable.Get(152479);
				repeaterGrid.Columns[11].Width = 60;
				repeaterGrid.Columns[12].Name = StringTable.Get(152496);
				repeaterGrid.Columns[12].DataPropertyName = StringTable.Get(152511);
				repeaterGrid.Columns[12].Width = 60;
				repeaterGrid.Columns[13].Name = StringTable.Get(67190);
				repeaterGrid.Columns[13].DataPropertyName = StringTable.Get(152528);
				repeaterGrid.Columns[13].Width = 70;
				repeaterGrid.Columns[14].Name = StringTable.Get(152545);
				repeaterGrid.Columns[14].DataPropertyName = StringTable.Get(152562);
				repeaterGrid.Columns[14].Width = 60;
				repeaterGrid.Columns[15].Name = StringTable.Get(152579);
				repeaterGrid.Columns[15].DataPropertyName = StringTable.Get(152598);
				repeaterGrid.Columns[15].Width = 60;
				repeaterGrid.Columns[16].Name = StringTable.Get(152615);
				repeaterGrid.Columns[16].DataPropertyName = StringTable.Get(152636);
				repeaterGrid.Columns[16].Width = 50;
				// The grid is bound to the table's DefaultView, so setting repeaterView.RowFilter
				// later refilters the displayed rows without rebinding.
				repeaterView = repeaterTable.DefaultView;
				repeaterGrid.DataSource = repeaterView;
				repeaterGrid.Refresh();
				// Create Repeater Sort Table
				//
		  	SearchResults = new DataTable();
				}
			else if(i == 18)
				{
				// This layout orders its columns differently from the 17-column one, which is why
				// the double-click handler's old-format branch reads other cell indices.
				validRepeaterFile = true;
				fileFormat = StringTable.Get(50704);
				// Set up Repeater Data Grid
				//
				repeaterGrid.AutoGenerateColumns = false;
				repeaterGrid.AllowUserToAddRows = false;
				repeaterGrid.AllowUserToDeleteRows = false;
				repeaterGrid.AllowUserToOrderColumns = true;
				repeaterGrid.ReadOnly = true;
				// An eighteenth column is created here. RepeaterForm_Shown aligns only columns
				// 0–16, so this one keeps the default alignment.
				repeaterGrid.ColumnCount = 18;
				repeaterGrid.Columns[0].Name = StringTable.Get(152653);
				repeaterGrid.Columns[0].DataPropertyName =  StringTable.Get(24919);
				repeaterGrid.Columns[0].Width = 40;
				repeaterGrid.Columns[1].Name = StringTable.Get(152666);
				repeaterGrid.Columns[1].DataPropertyName =  StringTable.Get(24934);
				repeaterGrid.Columns[1].Width = 100;
				repeaterGrid.Columns[2].Name = StringTable.Get(152691);
				repeaterGrid.Columns[2].DataPropertyName = StringTable.Get(8384);
				repeaterGrid.Columns[2].Width = 100;
				repeaterGrid.Columns[3].Name = StringTable.Get(21150);
				repeaterGrid.Columns[3].DataPropertyName =  StringTable.Get(152252);
				repeaterGrid.Columns[3].Width = 70;
				repeaterGrid.Columns[4].Name = StringTable.Get(21137);
				repeaterGrid.Columns[4].DataPropertyName =  StringTable.Get(76628);
				repeaterGrid.Columns[4].Width = 60;
				repeaterGrid.Columns[5].Name = StringTable.Get(21043);
				repeaterGrid.Columns[5].DataPropertyName =  StringTable.Get(152339);
				repeaterGrid.Columns[5].Width = 100;
				repeaterGrid.Columns[6].Name = StringTable.Get(152241);
				repeaterGrid.Columns[6].DataPropertyName =  StringTable.Get(152373);
				repeaterGrid.Columns[6].Width = 100;
				repeaterGrid.Columns[7].Name = StringTable.Get(152716);
				repeaterGrid.Columns[7].DataPropertyName =  StringTable.Get(152388);
				repeaterGrid.Columns[7].Width = 60;
				repeaterGrid.Columns[8].Name = StringTable.Get(152733);
				repeaterGrid.Columns[8].DataPropertyName =  StringTable.Get(152403);
				repeaterGrid.Columns[8].Width = 70;
				repeaterGrid.Columns[9].Name = StringTable.Get(152768);
				repeaterGrid.Columns[9].DataPropertyName =  StringTable.Get(152418);
				repeaterGrid.Columns[9].Width = 70;
				repeaterGrid.Columns[10].Name = StringTable.Get(21052);
				repeaterGrid.Columns[10].DataPropertyName =  StringTable.Get(152435);
				repeaterGrid.Columns[10].Width = 80;
				repeaterGrid.Columns[11].Name = StringTable.Get(152801);
				repeaterGrid.Columns[11].DataPropertyName =  StringTable.Get(152479);
				repeaterGrid.Columns[11].Width = 70;
				repeaterGrid.Columns[12].Name = StringTable.Get(152814);
				repeaterGrid.Columns[12].DataPropertyName =  StringTable.Get(152511);
				repeaterGrid.Columns[12].Width = 60;
				repeaterGrid.Columns[13].Name = StringTable.Get(152615);
				repeaterGrid.Columns[13].DataPropertyName =  StringTable.Get(152528);
				repeaterGrid.Columns[13].Width = 60;
				repeaterGrid.Columns[14].Name = StringTable.Get(152823);
				repeaterGrid.Columns[14].DataPropertyName =  StringTable.Get(152562);
				repeaterGrid.Columns[14].Width = 50;
				repeaterGrid.Columns[15].Name = StringTable.Get(152545);
				repeaterGrid.Columns[15].DataPropertyName =  StringTable.Get(152598);
				repeaterGrid.Columns[15].Width = 80;
				repeaterGrid.Columns[16].Name = StringTable.Get(152579);
				repeaterGrid.Columns[16].DataPropertyName =  StringTable.Get(152636);
				repeaterGrid.Columns[16].Width = 80;
				repeaterGrid.Columns[17].Name = StringTable.Get(15879);
				repeaterGrid.Columns[17].DataPropertyName =  StringTable.Get(152836);
				repeaterGrid.Columns[17].Width = 50;
				repeaterView = repeaterTable.DefaultView;
				repeaterGrid.DataSource = repeaterView;
				repeaterGrid.Refresh();
				//
				// Create Repeater Sort Table
				//
				SearchResults = new DataTable();
				}
			else
				{
                // Any column count other than 17 or 18 is rejected.
                MessageBox.Show(StringTable.Get(152853));
                validRepeaterFile = false;
				// The grid is unbound before Rows.Clear, because rows of a data-bound grid cannot
				// be cleared directly.
				repeaterGrid.DataSource = null;
				repeaterGrid.Rows.Clear();
				repeaterGrid.Refresh();
				// Blanking the stored path means the next LoadRepeaters takes the empty-path
				// message branch. FormClosing or LoadFileButton_Click writes this blank value to
				// disk when they call Save.
				WelveTor.Properties.Settings.Default.DStarRepeaterFIlename = "";
				repeaterTable.Clear();
				return;
				}
			}
		catch(Exception)
			{
            // validRepeaterFile becomes false here even after a partial setup, so Search and Clear
            // do nothing until a file loads cleanly.
            DialogResult dr = MessageBox.Show(StringTable.Get(153205));
            validRepeaterFile = false;
            }
        }
        /// <summary>
        /// Doubles each single quote so user text can sit inside a quoted RowFilter literal. For
        /// example, St. John's becomes St. John''s.
        /// </summary>
        private static string EscapeFilterValue(string value) {
            return value.Replace("'", "''");
        }
        /// <summary>
        /// Builds a DataView RowFilter from the non-empty fields. The first non-empty field,
        /// checked in the order country, state, city, frequency, supplies the leading clause, and
        /// each later non-empty field is appended with its own prefix. Every value is escaped and
        /// followed by the same closing string.
        /// </summary>
        private void SearchButton_Click(object sender, EventArgs e) {
		if(validRepeaterFile == false) return;	// Missing a legitimate Repeater file so no value in pressing the search button
		// If all four fields are empty, the button only returns to its inactive look, and any
		// RowFilter already set on the view stays in place.
		if(countryTextBox.Text == "" && stateTextBox.Text == "" && cityTextBox.Text == "" && rxFrequencyTextBox.Text == "")
		 {
			searchButton.ForeColor = inactiveColor;
			searchButton.FlatStyle = FlatStyle.Popup;
			}
		else
			{
		  	// Any exception while building or applying the filter is caught. The button colour
		  	// lines then do not run, so the button keeps its previous look.
		  	try
		  		{
				// Setup row filtering
				//
				string rowFilter;
				// The two layouts name their columns differently, so each branch uses its own set
				// of expression prefixes.
				if(fileFormat == StringTable.Get(152236))		// New Repeater control database
					{
					if(countryTextBox.Text != "")
						{
						// Each field has two prefixes: one for when it starts the expression and
						// one for when it is appended. For example, with country and city filled
						// and state empty, the result is the country leading prefix, the country
						// value, the closing string, the city appended prefix (153501), the city
						// value and the closing string again.
						rowFilter = StringTable.Get(153429) + EscapeFilterValue(countryTextBox.Text) + StringTable.Get(76623);
						if(stateTextBox.Text != "")
							rowFilter += StringTable.Get(153460) + EscapeFilterValue(stateTextBox.Text) + StringTable.Get(76623);
						if(cityTextBox.Text != "")
							rowFilter += StringTable.Get(153501) + EscapeFilterValue(cityTextBox.Text) + StringTable.Get(76623);
						if(rxFrequencyTextBox.Text != "")
							rowFilter += StringTable.Get(153542) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						// Assigning RowFilter refilters repeaterView at once, and the bound grid
						// shows only the matching rows.
						repeaterView.RowFilter = rowFilter;
						}
					else if(stateTextBox.Text != "")
						{
						rowFilter = StringTable.Get(153583) + EscapeFilterValue(stateTextBox.Text) + StringTable.Get(76623);
						if(cityTextBox.Text != "")
							rowFilter += StringTable.Get(153501) + EscapeFilterValue(cityTextBox.Text) + StringTable.Get(76623);
						if(rxFrequencyTextBox.Text != "")
							rowFilter += StringTable.Get(153542) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					else if(cityTextBox.Text != "")
						{
						rowFilter = StringTable.Get(153614) + EscapeFilterValue(cityTextBox.Text) + StringTable.Get(76623);
						if(rxFrequencyTextBox.Text != "")
							rowFilter += StringTable.Get(153542) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					else if(rxFrequencyTextBox.Text != "")
						{
						rowFilter = StringTable.Get(153645) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					// The active colour and Standard style show that a filter is now applied.
					searchButton.ForeColor = activeColor;
					searchButton.FlatStyle = FlatStyle.Standard;
					}
				else
					{
					// Search using old Repeater control file format.
					//
					if(countryTextBox.Text != "")
						{
						// This branch has the same structure as the 17-column branch above, but
						// its prefixes match the 18-column file's column names.
						rowFilter = StringTable.Get(153676) + EscapeFilterValue(countryTextBox.Text) + StringTable.Get(76623);
						if(stateTextBox.Text != "")
							rowFilter += StringTable.Get(153707) + EscapeFilterValue(stateTextBox.Text) + StringTable.Get(76623);
						if(cityTextBox.Text != "")
							rowFilter += StringTable.Get(153750) + EscapeFilterValue(cityTextBox.Text) + StringTable.Get(76623);
						if(rxFrequencyTextBox.Text != "")
							rowFilter += StringTable.Get(153791) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					else if(stateTextBox.Text != "")
						{
						rowFilter = StringTable.Get(153832) + EscapeFilterValue(stateTextBox.Text) + StringTable.Get(76623);
						if(cityTextBox.Text != "")
							rowFilter += StringTable.Get(153750) + EscapeFilterValue(cityTextBox.Text) + StringTable.Get(76623);
						if(rxFrequencyTextBox.Text != "")
							rowFilter += StringTable.Get(153791) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					else if(cityTextBox.Text != "")
						{
						rowFilter = StringTable.Get(153865) + EscapeFilterValue(cityTextBox.Text) + StringTable.Get(76623);
						if(rxFrequencyTextBox.Text != "")
							rowFilter += StringTable.Get(153791) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					else if(rxFrequencyTextBox.Text != "")
						{
						rowFilter = StringTable.Get(153896) + EscapeFilterValue(rxFrequencyTextBox.Text) + StringTable.Get(76623);
						repeaterView.RowFilter = rowFilter;
						}
					searchButton.ForeColor = activeColor;
					searchButton.FlatStyle = FlatStyle.Standard;
					}
					}
		  	catch(Exception)
		  		{
				}
		  	}
            }
        /// <summary>
        /// Load runs before Shown, so the stored size is applied before the form first appears. The
        /// MinimumSize and MaximumSize set in InitializeComponent limit the size that takes effect.
        /// </summary>
        private void RepeaterForm_Load(object sender, EventArgs e) {
            Size = new Size(WelveTor.Properties.Settings.Default.RepeaterFormWidth, WelveTor.Properties.Settings.Default.RepeaterFormHeight);
        }
        /// <summary>
        /// Runs after the constructor has already loaded the file. It fetches theme colours, aligns
        /// the columns, refills the country, state and city fields from settings, and reruns the
        /// search when any of them holds text.
        /// </summary>
        private void RepeaterForm_Shown(object sender, EventArgs e) {
		// Set up GUI colors.
		Color[] colors = new Color[4];
		// The theme is read from innerPanel. Index 0 is used for the active search state and index 1
		// for the inactive one.
		colors = ColorPalette.LoadSkin(innerPanel);
		
		// Set colors based on the color theme used
		//
		activeColor = colors[0];	
		// These colours have to be read before the search can run, since SearchButton_Click
		// assigns them to the button.
		inactiveColor = colors[1];	
		
		// Columns 0–16 exist in both layouts, so this indexing is valid for either. Without a
		// valid file, the columns would not exist.
		if(validRepeaterFile)
			{
			// Every column is left-aligned except column 9, which is centred.
			repeaterGrid.Columns[0].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[2].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[3].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[4].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[5].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[6].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[7].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[8].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[9].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
			repeaterGrid.Columns[10].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[11].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[12].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[13].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[14].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[15].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			repeaterGrid.Columns[16].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
			}
			
		bool doFilter = false;
		// Only country, state and city are restored; FormClosing does not save the frequency
		// field, so it starts empty.
		countryTextBox.Text = WelveTor.Properties.Settings.Default.RepeaterCountry;
		stateTextBox.Text = WelveTor.Properties.Settings.Default.RepeaterState;
		cityTextBox.Text = WelveTor.Properties.Settings.Default.RepeaterCity;
		if(countryTextBox.Text != "") 
			{
		   	doFilter = true;
		  	}
		if(stateTextBox.Text != "") 
			{
		   	doFilter = true;
		  	}
		if(cityTextBox.Text != "") 
			{
		   	doFilter = true;
		  	}

		// Force the filter to execute if there is data to filter
		//
		if(doFilter == true)
			searchButton.PerformClick();
    
        }
        /// <summary>
        /// Resets the search. It empties all four fields, clears SearchResults, removes the view
        /// filter so every row shows again, and sets the button back to its inactive look.
        /// </summary>
        private void ClearButton_Click(object sender, EventArgs e) {
		if(validRepeaterFile == false) return;	// Missing a legitimate Repeater file so no value in pressing the clear button

		stateTextBox.Text="";
		countryTextBox.Text="";
		cityTextBox.Text="";
		rxFrequencyTextBox.Text="";
		SearchResults.Clear();
	    // An empty RowFilter removes filtering from the view.
	    repeaterView.RowFilter="";
	    searchButton.ForeColor = inactiveColor;
	    searchButton.FlatStyle = FlatStyle.Popup;
            }

        /// <summary>
        /// Saves the three search fields and the window size, then persists them. DialogResult is
        /// set to OK on every close, whether or not a row was double-clicked.
        /// </summary>
        private void RepeaterForm_FormClosing(object sender, FormClosingEventArgs e) {
		WelveTor.Properties.Settings.Default.RepeaterCountry = countryTextBox.Text;
		WelveTor.Properties.Settings.Default.RepeaterState = stateTextBox.Text;
		WelveTor.Properties.Settings.Default.RepeaterCity = cityTextBox.Text;
		// Storing Width and Height here is what lets RepeaterForm_Load restore the same size next
		// time.
		WelveTor.Properties.Settings.Default.RepeaterFormWidth = this.Width;
		WelveTor.Properties.Settings.Default.RepeaterFormHeight = this.Height;
		
		// Save the user settings
		//
		WelveTor.Properties.Settings.Default.Save();
		// Signal to the parent the user clicked on a repeater to load
		//
		DialogResult = DialogResult.OK;

        }
        /// <summary>
        /// Copies fields from the double-clicked row into repeaterData, choosing cell positions by
        /// fileFormat, and then closes the form. A click on the header row or the row header gives
        /// index -1, so nothing is copied, but the form still closes.
        /// </summary>
        private void RepeaterGrid_CellDoubleClick(object sender, DataGridViewCellEventArgs e) {
		// double-click on a repeater row selects the Repeater

			if(fileFormat == StringTable.Get(152236))
				{
				// New Repeater control file format
				//
				if(e.RowIndex > -1 && e.ColumnIndex > -1)
					{
					repeaterData[0] = repeaterGrid.Rows[e.RowIndex].Cells[4].Value.ToString();		// Call sign
                    repeaterData[1] = repeaterGrid.Rows[e.RowIndex].Cells[5].Value.ToString();		// Gateway
                    repeaterData[2] = repeaterGrid.Rows[e.RowIndex].Cells[6].Value.ToString();		// Band
                    repeaterData[3] = repeaterGrid.Rows[e.RowIndex].Cells[7].Value.ToString();		// Mod
                    // The frequency cell is parsed with the invariant culture and converted to
                    // kHz. For example, 146.5 becomes 146500. If the text does not parse, a fixed
                    // fallback string is stored instead.
                    double freqMhz;
                    if(double.TryParse(repeaterGrid.Rows[e.RowIndex].Cells[8].Value.ToString(), NumberStyles.Float, CultureInfo.InvariantCulture, out freqMhz))
                        repeaterData[4] = Convert.ToString(freqMhz * 1000, CultureInfo.InvariantCulture);	// Freq in kHz
                    else
                        repeaterData[4] = StringTable.Get(39394);
					// City and state come from cells 2 and 3 in this layout.
					repeaterData[6] = repeaterGrid.Rows[e.RowIndex].Cells[2].Value.ToString();		// City
					repeaterData[7] = repeaterGrid.Rows[e.RowIndex].Cells[3].Value.ToString();		// State
					repeaterData[9] = repeaterGrid.Rows[e.RowIndex].Cells[16].Value.ToString();	// Zone
					}
				}
			else
				{
				// Old Repeater control file format
				//
				if(e.RowIndex > -1 && e.ColumnIndex > -1)
					{
					// Cell indices follow the 18-column order set up in LoadRepeaters, not the
					// 17-column one.
					repeaterData[0] = repeaterGrid.Rows[e.RowIndex].Cells[8].Value.ToString();		// Call sign
					repeaterData[1] = repeaterGrid.Rows[e.RowIndex].Cells[9].Value.ToString();		// Gateway
					repeaterData[2] = repeaterGrid.Rows[e.RowIndex].Cells[1].Value.ToString();		// Band
					repeaterData[3] = repeaterGrid.Rows[e.RowIndex].Cells[4].Value.ToString();		// Mod

					// Old Repeater database had band name in it so convert it to the format required by 38-17
					//
					if(repeaterData[3] == StringTable.Get(153927))
						{
						// Only two specific values of the mode cell are translated; any other
						// value is kept as read.
						repeaterData[3] = StringTable.Get(21238);
						}
					else if(repeaterData[3] == StringTable.Get(153936))
						{
						repeaterData[3] = StringTable.Get(21229);
						}
					// Format frequency to that desired by 38-17
					//
					if(repeaterGrid.Rows[e.RowIndex].Cells[3].Value.ToString().Contains(StringTable.Get(1559)))
						{
						// When the cell contains the first marker, a marker string is removed and
						// the remaining text is kept without any numeric change.
						repeaterData[4] = repeaterGrid.Rows[e.RowIndex].Cells[3].Value.ToString().Replace(StringTable.Get(153945),"");
						}
					else if(repeaterGrid.Rows[e.RowIndex].Cells[3].Value.ToString().Contains(StringTable.Get(153954)))
						{
						double freqKhz = Convert.ToDouble(repeaterGrid.Rows[e.RowIndex].Cells[3].Value.ToString().Replace(StringTable.Get(153961),""), CultureInfo.InvariantCulture) * 1000;
						repeaterData[4] = Convert.ToString(freqKhz, CultureInfo.InvariantCulture);
						}
					else
						{
						// A cell matching neither marker gets the same fallback string used in the
						// 17-column branch.
						repeaterData[4] = StringTable.Get(39394);
						}

                    // Slot 5 is set to a fixed value only in this branch.
                    repeaterData[5] = StringTable.Get(21357);																// Low Power
                    repeaterData[6] = repeaterGrid.Rows[e.RowIndex].Cells[5].Value.ToString();		// City
					repeaterData[7] = repeaterGrid.Rows[e.RowIndex].Cells[10].Value.ToString();		// State										
                    repeaterData[8] = repeaterGrid.Rows[e.RowIndex].Cells[2].Value.ToString();		// Country										
                    // Slot 9 comes from cell 13 here but from cell 16 in the 17-column layout.
                    repeaterData[9] = repeaterGrid.Rows[e.RowIndex].Cells[13].Value.ToString();		// DStarZone										
                    }
				}
			
		// Close the form on selection of the row
		//
		Close();
            }
        /// <summary>
        /// Lets the user pick a new repeater file. The path is stored in settings, LoadRepeaters
        /// reparses it, and the settings are saved.
        /// </summary>
        private void LoadFileButton_Click(object sender, EventArgs e) {
		MessageBox.Show(StringTable.Get(153970));
		// Reset returns the dialog to its defaults, dropping the FileName, Filter and FilterIndex
		// set in InitializeComponent, before the new filter is applied.
		openFileDialog.Reset();
		openFileDialog.Filter = StringTable.Get(154424);
		if(openFileDialog.ShowDialog() == DialogResult.OK)
			{
			try
				{
				// Read selected source file path
				//
				string fileToRead = openFileDialog.FileName;
				// This is set before parsing; LoadRepeaters then sets it to true or false
				// according to the file it reads.
				validRepeaterFile = true;
				// The grid is unbound first so its rows can be cleared. The old table is then
				// emptied before the new file replaces it.
				repeaterGrid.DataSource = null;
				repeaterGrid.Rows.Clear();
				repeaterGrid.Refresh();
				repeaterTable.Clear();
				//
				// Set the Repeater file to the selected file
				//
				WelveTor.Properties.Settings.Default.DStarRepeaterFIlename = fileToRead;
				// If this file is rejected, LoadRepeaters blanks the stored path, and the Save
				// below writes that empty value to disk.
				LoadRepeaters();
				// Save all changes
				//
				WelveTor.Properties.Settings.Default.Save();
				}
			catch(Exception)
				{
				}
			}
            }
        /// <summary>
        /// components is never assigned in InitializeComponent, so it stays null here. The child
        /// controls are disposed through the base Form.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Builds the layout. The grid and its panel are anchored on all four sides so they stretch
        /// with the window, while the search panel is anchored to the bottom, left and right edges.
        /// It also wires the Click, CellDoubleClick, Load, Shown and FormClosing handlers and
        /// limits the form size to between 920×300 and 1400×800.
        /// </summary>
        private void InitializeComponent() {
            var cellStyle = new DataGridViewCellStyle();
            this.repeaterGrid = new DataGridView();
            this.outerPanel = new Panel();
            this.innerPanel = new Panel();
            this.searchPanel = new Panel();
            this.loadFileButton = new Button();
            this.hintLabel = new Label();
            this.stateTextBox = new TextBox();
            this.cityLabel = new Label();
            this.clearButton = new Button();
            this.rxFrequencyTextBox = new TextBox();
            this.countryTextBox = new TextBox();
            this.countryLabel = new Label();
            this.stateLabel = new Label();
            this.frequencyLabel = new Label();
            this.cityTextBox = new TextBox();
            this.searchButton = new Button();
            this.gridPanel = new Panel();
            this.openFileDialog = new OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.repeaterGrid)).BeginInit();
            this.outerPanel.SuspendLayout();
            this.innerPanel.SuspendLayout();
            this.searchPanel.SuspendLayout();
            this.gridPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // DataGridView1
            // 
            this.repeaterGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.repeaterGrid.BackgroundColor = System.Drawing.Color.Black;
            this.repeaterGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.repeaterGrid.Location = new System.Drawing.Point(4, 3);
            this.repeaterGrid.Name = "DataGridView1";
            cellStyle.BackColor = System.Drawing.Color.Black;
            cellStyle.ForeColor = System.Drawing.Color.Gold;
            this.repeaterGrid.RowsDefaultCellStyle = cellStyle;
            this.repeaterGrid.Size = new System.Drawing.Size(879, 384);
            this.repeaterGrid.TabIndex = 0;
            this.repeaterGrid.CellDoubleClick += new DataGridViewCellEventHandler(this.RepeaterGrid_CellDoubleClick);
            // 
            // Panel1
            // 
            this.outerPanel.BackColor = System.Drawing.Color.Black;
            this.outerPanel.Controls.Add(this.innerPanel);
            this.outerPanel.Dock = DockStyle.Fill;
            this.outerPanel.Location = new System.Drawing.Point(0, 0);
            this.outerPanel.Name = "Panel1";
            this.outerPanel.Size = new System.Drawing.Size(904, 486);
            this.outerPanel.TabIndex = 1;
            // 
            // Panel3
            // 
            this.innerPanel.Controls.Add(this.searchPanel);
            this.innerPanel.Controls.Add(this.gridPanel);
            this.innerPanel.Dock = DockStyle.Fill;
            this.innerPanel.Location = new System.Drawing.Point(0, 0);
            this.innerPanel.Name = "Panel3";
            this.innerPanel.Size = new System.Drawing.Size(904, 486);
            this.innerPanel.TabIndex = 1;
            // 
            // Panel4
            // 
            this.searchPanel.Anchor = ((AnchorStyles)(((AnchorStyles.Bottom | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.searchPanel.BorderStyle = BorderStyle.FixedSingle;
            this.searchPanel.Controls.Add(this.loadFileButton);
            this.searchPanel.Controls.Add(this.hintLabel);
            this.searchPanel.Controls.Add(this.stateTextBox);
            this.searchPanel.Controls.Add(this.cityLabel);
            this.searchPanel.Controls.Add(this.clearButton);
            this.searchPanel.Controls.Add(this.rxFrequencyTextBox);
            this.searchPanel.Controls.Add(this.countryTextBox);
            this.searchPanel.Controls.Add(this.countryLabel);
            this.searchPanel.Controls.Add(this.stateLabel);
            this.searchPanel.Controls.Add(this.frequencyLabel);
            this.searchPanel.Controls.Add(this.cityTextBox);
            this.searchPanel.Controls.Add(this.searchButton);
            this.searchPanel.Location = new System.Drawing.Point(6, 407);
            this.searchPanel.Name = "Panel4";
            this.searchPanel.Size = new System.Drawing.Size(890, 73);
            this.searchPanel.TabIndex = 2;
            // 
            // Button_Clear2
            // 
            this.loadFileButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.loadFileButton.BackColor = System.Drawing.Color.Gainsboro;
            this.loadFileButton.FlatStyle = FlatStyle.Popup;
            this.loadFileButton.ForeColor = System.Drawing.Color.Black;
            this.loadFileButton.Location = new System.Drawing.Point(820, 9);
            this.loadFileButton.Name = "Button_Clear2";
            this.loadFileButton.Size = new System.Drawing.Size(53, 23);
            this.loadFileButton.TabIndex = 55;
            this.loadFileButton.Text = StringTable.Get(154502);
            this.loadFileButton.UseVisualStyleBackColor = false;
            this.loadFileButton.Click += new EventHandler(this.LoadFileButton_Click);
            // 
            // Label10
            // 
            this.hintLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.hintLabel.AutoSize = true;
            this.hintLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.hintLabel.ForeColor = System.Drawing.Color.Gold;
            this.hintLabel.Location = new System.Drawing.Point(307, 45);
            this.hintLabel.Name = "Label10";
            this.hintLabel.Size = new System.Drawing.Size(239, 13);
            this.hintLabel.TabIndex = 54;
            this.hintLabel.Text = StringTable.Get(154515);
            // 
            // State
            // 
            this.stateTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.stateTextBox.BackColor = System.Drawing.Color.Black;
            this.stateTextBox.ForeColor = System.Drawing.Color.Gold;
            this.stateTextBox.Location = new System.Drawing.Point(273, 11);
            this.stateTextBox.Name = "State";
            this.stateTextBox.Size = new System.Drawing.Size(112, 20);
            this.stateTextBox.TabIndex = 45;
            // 
            // Label8
            // 
            this.cityLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cityLabel.AutoSize = true;
            this.cityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cityLabel.ForeColor = System.Drawing.Color.Gold;
            this.cityLabel.Location = new System.Drawing.Point(401, 14);
            this.cityLabel.Name = "Label8";
            this.cityLabel.Size = new System.Drawing.Size(29, 13);
            this.cityLabel.TabIndex = 48;
            this.cityLabel.Text = StringTable.Get(154596);
            // 
            // Button_Clear
            // 
            this.clearButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.clearButton.BackColor = System.Drawing.Color.Gainsboro;
            this.clearButton.FlatStyle = FlatStyle.Popup;
            this.clearButton.ForeColor = System.Drawing.Color.Black;
            this.clearButton.Location = new System.Drawing.Point(751, 40);
            this.clearButton.Name = "Button_Clear";
            this.clearButton.Size = new System.Drawing.Size(53, 23);
            this.clearButton.TabIndex = 53;
            this.clearButton.Text = StringTable.Get(154634);
            this.clearButton.UseVisualStyleBackColor = false;
            this.clearButton.Click += new EventHandler(this.ClearButton_Click);
            // 
            // RXFrequency
            // 
            this.rxFrequencyTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.rxFrequencyTextBox.BackColor = System.Drawing.Color.Black;
            this.rxFrequencyTextBox.ForeColor = System.Drawing.Color.Gold;
            this.rxFrequencyTextBox.Location = new System.Drawing.Point(149, 42);
            this.rxFrequencyTextBox.Name = "RXFrequency";
            this.rxFrequencyTextBox.Size = new System.Drawing.Size(84, 20);
            this.rxFrequencyTextBox.TabIndex = 47;
            // 
            // Comments
            // 
            this.countryTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.countryTextBox.BackColor = System.Drawing.Color.Black;
            this.countryTextBox.ForeColor = System.Drawing.Color.Gold;
            this.countryTextBox.Location = new System.Drawing.Point(88, 11);
            this.countryTextBox.Name = "Comments";
            this.countryTextBox.Size = new System.Drawing.Size(125, 20);
            this.countryTextBox.TabIndex = 52;
            // 
            // Label5
            // 
            this.countryLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.countryLabel.AutoSize = true;
            this.countryLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.countryLabel.ForeColor = System.Drawing.Color.Gold;
            this.countryLabel.Location = new System.Drawing.Point(32, 14);
            this.countryLabel.Name = "Label5";
            this.countryLabel.Size = new System.Drawing.Size(50, 13);
            this.countryLabel.TabIndex = 51;
            this.countryLabel.Text = StringTable.Get(76643);
            // 
            // Label4
            // 
            this.stateLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.stateLabel.AutoSize = true;
            this.stateLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stateLabel.ForeColor = System.Drawing.Color.Gold;
            this.stateLabel.Location = new System.Drawing.Point(230, 14);
            this.stateLabel.Name = "Label4";
            this.stateLabel.Size = new System.Drawing.Size(37, 13);
            this.stateLabel.TabIndex = 44;
            this.stateLabel.Text = StringTable.Get(21052);
            // 
            // Label13
            // 
            this.frequencyLabel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.frequencyLabel.AutoSize = true;
            this.frequencyLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.frequencyLabel.ForeColor = System.Drawing.Color.Gold;
            this.frequencyLabel.Location = new System.Drawing.Point(32, 45);
            this.frequencyLabel.Name = "Label13";
            this.frequencyLabel.Size = new System.Drawing.Size(113, 13);
            this.frequencyLabel.TabIndex = 46;
            this.frequencyLabel.Text = StringTable.Get(152267);
            // 
            // City
            // 
            this.cityTextBox.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.cityTextBox.BackColor = System.Drawing.Color.Black;
            this.cityTextBox.ForeColor = System.Drawing.Color.Gold;
            this.cityTextBox.Location = new System.Drawing.Point(436, 11);
            this.cityTextBox.Name = "City";
            this.cityTextBox.Size = new System.Drawing.Size(112, 20);
            this.cityTextBox.TabIndex = 49;
            // 
            // Button_Search
            // 
            this.searchButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.searchButton.BackColor = System.Drawing.Color.Gainsboro;
            this.searchButton.FlatStyle = FlatStyle.Popup;
            this.searchButton.ForeColor = System.Drawing.Color.Black;
            this.searchButton.Location = new System.Drawing.Point(751, 9);
            this.searchButton.Name = "Button_Search";
            this.searchButton.Size = new System.Drawing.Size(53, 23);
            this.searchButton.TabIndex = 50;
            this.searchButton.Text = StringTable.Get(154704);
            this.searchButton.UseVisualStyleBackColor = false;
            this.searchButton.Click += new EventHandler(this.SearchButton_Click);
            // 
            // Panel5
            // 
            this.gridPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
            | AnchorStyles.Left)
            | AnchorStyles.Right)));
            this.gridPanel.BorderStyle = BorderStyle.FixedSingle;
            this.gridPanel.Controls.Add(this.repeaterGrid);
            this.gridPanel.Location = new System.Drawing.Point(6, 7);
            this.gridPanel.Name = "Panel5";
            this.gridPanel.Size = new System.Drawing.Size(890, 394);
            this.gridPanel.TabIndex = 1;
            // 
            // openFileDialog
            // 
            this.openFileDialog.AddExtension = false;
            this.openFileDialog.FileName = StringTable.Get(154744);
            this.openFileDialog.Filter = StringTable.Get(154751);
            this.openFileDialog.FilterIndex = 2;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 486);
            this.Controls.Add(this.outerPanel);
            this.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(1400, 800);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(920, 300);
            this.Name = StringTable.Get(154814);
            this.Text = StringTable.Get(154814);
            this.FormClosing += new FormClosingEventHandler(this.RepeaterForm_FormClosing);
            this.Load += new EventHandler(this.RepeaterForm_Load);
            this.Shown += new EventHandler(this.RepeaterForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.repeaterGrid)).EndInit();
            this.outerPanel.ResumeLayout(false);
            this.innerPanel.ResumeLayout(false);
            this.searchPanel.ResumeLayout(false);
            this.searchPanel.PerformLayout();
            this.gridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
