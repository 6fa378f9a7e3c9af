/*
 * Shows radio memory channels in a grid bound to a DataTable, and restores the window and the
 * user's last choices from saved application settings. The constructor binds the document model,
 * builds the table's columns, binds the grid and stops grid data errors from throwing. The Load
 * handler then restores position, size, column formatting, the active bank, the radio model and
 * the memory view. The model checks and the channel conversion compare currentMode, which the Load
 * handler fills from settings, so their results depend on Load having run.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ImportForm : Form
    {
        /// <summary>
        /// Read once in the constructor from the current culture, so a culture change afterwards
        /// does not update it.
        /// </summary>
        string DecimalSeparator;
        Color HighlightColor;
        Color InactiveColor;
        string currentMode;
        /// <summary>
        /// Stays null until the constructor stores its argument.
        /// </summary>
        IDocumentModel Radio = null; 
        AboutForm2 OwnedForm;
        /// <summary>
        /// Serves as the grid's data source. The constructor builds its columns once; adding the
        /// same names a second time would throw DuplicateNameException.
        /// </summary>
        DataTable resultTable = new DataTable();
        public DataSet MemoryDataSet = new DataSet();
        public DataTable ExportTable = new DataTable();
        bool IsBusy;
        /// <summary>
        /// A non-null value is what CanCancel treats as "an operation can be cancelled".
        /// </summary>
        System.Threading.CancellationTokenSource CancelSource = null;
        const string VfoAFrequencyText = "VFO A FREQUENCY";
        string[] MemoryViewNames;
        /// <summary>
        /// Starts at 1 and is replaced in Load; Convert.ToByte throws OverflowException for a saved
        /// value outside 0 to 255.
        /// </summary>
        byte ActiveMemoryBank = 1;

        private Label FrequencyLabel;
        private DataGridView MemoryGrid;
        private Panel LeftPanel;
        private Panel RightPanel;
        private ContextMenuStrip GridContextMenu;
        private ToolStripMenuItem CopyMenuItem;
        private Button ExitButton;
        private SaveFileDialog SaveDialog;
        private OpenFileDialog OpenDialog;
        private ToolStripMenuItem LoadMenuItem;
        private DataGridViewTextBoxColumn ColumnFrequency;
        private DataGridViewTextBoxColumn ColumnName;
        private Panel MemoryPanel;
        private Panel ButtonPanel;
        private Button HelpLinkButton;
        private Button Bank1Button;
        private Button Bank5Button;
        private Button Bank4Button;
        private Button Bank3Button;
        private Button Bank2Button;
        private RadioButton FirstViewRadio;
        private RadioButton SecondViewRadio;
        private RadioButton MemoryRadio;
        private Label ViewLabel;
        private ToolTip HelpToolTip;
        private DataGridViewButtonColumn ActionColumn;
        private DataGridViewTextBoxColumn ColumnIndex;
        private DataGridViewTextBoxColumn ColumnMode;
        private DataGridViewTextBoxColumn ColumnTone;
        private DataGridViewTextBoxColumn ColumnPower;
        private DataGridViewTextBoxColumn ColumnStep;
        private DataGridViewTextBoxColumn ColumnFilter;
        private DataGridViewTextBoxColumn ColumnAgc;
        private DataGridViewTextBoxColumn ColumnSquelch;
        private DataGridViewTextBoxColumn ColumnOffset;
        private DataGridViewTextBoxColumn ColumnSplit;
        private DataGridViewTextBoxColumn ColumnDuplex;
        private DataGridViewTextBoxColumn ColumnNotes;
        private DataGridViewTextBoxColumn ColumnLock;
        private DataGridViewTextBoxColumn ColumnScan;
        private DataGridViewTextBoxColumn ColumnBand;
        private DataGridViewTextBoxColumn ColumnVoice;
        private DataGridViewTextBoxColumn ColumnComment;
        private DataGridViewTextBoxColumn ColumnRepeater;
        private DataGridViewTextBoxColumn ColumnCtcss;
        private DataGridViewTextBoxColumn ColumnDcs;
        private DataGridViewTextBoxColumn ColumnBandwidth;
        private NumericUpDown BankNumeric;
        private Label BankLabel;
        private Button ReloadButton;
        private NumericUpDown DwellNumeric;
        private Button CancelScanButton;
        private Button StartScanButton;
        private CheckBox AutoReadCheckBox;
        private Button NextChannelButton;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// InitializeComponent must run first because it creates MemoryGrid. The columns are added
        /// before DataSource is set so that binding sees all of them at once.
        /// </summary>
        public ImportForm(IDocumentModel radio)
        {
            InitializeComponent();
            Radio = radio;
            // The handler swallows formatting and parsing failures for single cells, so one bad
            // value does not stop the grid.
            MemoryGrid.DataError += new DataGridViewDataErrorEventHandler(OnMemoryGridDataError);
            DecimalSeparator = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            // Sets a non-public DataGridView property by reflection, with the name taken from
            // StringTable. Where no such property exists (the StringTable stand-in's placeholder
            // names none), the grid keeps its default and the window still opens.
            try { typeof(DataGridView).InvokeMember(StringTable.Get(20566), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, MemoryGrid, new object[] { true }); }
            catch (MissingMethodException) { }
            BuildMemoryColumns();
            MemoryGrid.DataSource = resultTable;
        }

        /// <summary>
        /// Static, so every instance of the form shares this one flag.
        /// </summary>
        public static bool ChildFormVisible = false;

        const int PollIntervalMs = 250;
        const int TimeoutMs = 2000;

        /// <summary>
        /// True when currentMode equals any of six string-table entries. The B and C checks below
        /// work the same way with three entries each.
        /// </summary>
        bool IsSupportedModelA()
        {
            return currentMode == StringTable.Get(38009) || currentMode == StringTable.Get(38039) ||
            currentMode == StringTable.Get(38054) || currentMode == StringTable.Get(44223) || currentMode == StringTable.Get(38069) ||
            currentMode == StringTable.Get(44164);
        }

        bool IsSupportedModelB()
        {
            return currentMode == StringTable.Get(38378) || currentMode == StringTable.Get(38393) || currentMode == StringTable.Get(38024);
        }

        bool IsSupportedModelC()
        {
            return currentMode == StringTable.Get(42260) || currentMode == StringTable.Get(20791) || currentMode == StringTable.Get(38262);
        }

        /// <summary>
        /// The model checked here is one of the C group and already counts channels from zero, so 5
        /// stays 5; for any other mode 5 becomes 4. Nothing guards the lower bound, so 0 becomes
        /// -1.
        /// </summary>
        int ToZeroBasedChannel(int channel)
        {
            return (currentMode == StringTable.Get(38262)) ? channel : channel - 1;
        }

        /// <summary>
        /// Derived only from whether a token source is currently held; it stores no state of its
        /// own.
        /// </summary>
        bool CanCancel
        {
            get
            {
                return CancelSource != null;
            }
        }

		/// <summary>
		/// Adds 24 columns in a fixed order. That order sets the column indices, and Load relies on
		/// them when it addresses column 1 by position.
		/// </summary>
		void BuildMemoryColumns()
        {
            resultTable.Columns.Add(StringTable.Get(179309));
            resultTable.Columns.Add(StringTable.Get(141594));
            resultTable.Columns.Add(StringTable.Get(179324));
            resultTable.Columns.Add(StringTable.Get(179355));
            resultTable.Columns.Add(StringTable.Get(179376));
            resultTable.Columns.Add(StringTable.Get(179399));
            resultTable.Columns.Add(StringTable.Get(37998));
            resultTable.Columns.Add(StringTable.Get(179424));
            resultTable.Columns.Add(StringTable.Get(179455));
            resultTable.Columns.Add(StringTable.Get(179476));
            resultTable.Columns.Add(StringTable.Get(179501));
            resultTable.Columns.Add(StringTable.Get(179524));
            resultTable.Columns.Add(StringTable.Get(179547));
            resultTable.Columns.Add(StringTable.Get(179578));
            resultTable.Columns.Add(StringTable.Get(179601));
            resultTable.Columns.Add(StringTable.Get(179614));
            resultTable.Columns.Add(StringTable.Get(179627));
            resultTable.Columns.Add(StringTable.Get(179650));
            resultTable.Columns.Add(StringTable.Get(179681));
            resultTable.Columns.Add(StringTable.Get(179704));
            resultTable.Columns.Add(StringTable.Get(179713));
            resultTable.Columns.Add(StringTable.Get(179730));
            resultTable.Columns.Add(StringTable.Get(179739));
            resultTable.Columns.Add(StringTable.Get(179748));
        }

        private void OnMemoryGridDataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Clearing ThrowException keeps the grid from raising the exception it would otherwise
            // throw for the failing cell.
            e.ThrowException = false;
        }

		/// <summary>
		/// Left and Top are inclusive, Right and Bottom exclusive. On a single 1920-wide screen at
		/// X 0, X 1919 is on screen and X 1920 is not. Only the given point is tested, so a window
		/// whose corner is visible may still be mostly off screen.
		/// </summary>
		bool IsPointOnScreen(Point point)
        {
            foreach(Screen screen in Screen.AllScreens)
            if(point.X < screen.Bounds.Right && point.X >= screen.Bounds.Left &&
                point.Y >= screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
                    return true;    
           
            return false;
        }

        private void FrequencyForm_Load(object sender, System.EventArgs e)
        {
            int x = WelveTor.Properties.Settings.Default.FreqFormStartPositionX;
            int y = WelveTor.Properties.Settings.Default.FreqFormStartPositionY;
            Point location = new Point(x, y);
            bool onScreen = IsPointOnScreen(location);
            // A saved corner outside every screen, for example after a monitor was removed, falls
            // back to (100, 100).
            if (onScreen)
                Location = location;
            else
            {
                x = 100;
                y = 100;
                location = new Point(x, y);
                Location = location;
            }
            // The saved size is applied as it stands, with no check against the screen.
            Size = new Size(global::WelveTor.Properties.Settings.Default.FreqFormXSize, global::WelveTor.Properties.Settings.Default.FreqFormYSize);
            // Index 1 is the second column added by BuildMemoryColumns.
            MemoryGrid.Columns[1].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            MemoryGrid.Columns[StringTable.Get(21150)].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            MemoryGrid.Columns[StringTable.Get(21150)].DefaultCellStyle.Format = StringTable.Get(179773);

            // The bank and the model are read before the view is restored, so they already hold
            // the saved values when PerformClick raises a radio button's Click event.
            ActiveMemoryBank = Convert.ToByte(WelveTor.Properties.Settings.Default.ActiveMemoryBank);
            currentMode = WelveTor.Properties.Settings.Default.IcomModel;

            string view = WelveTor.Properties.Settings.Default.ActiveMemoryView;
            // If the saved view matches none of the three entries, no button is checked here and
            // no Click is raised.
            if (view == StringTable.Get(179778))
            {
                FirstViewRadio.Checked = true;
                // Setting Checked raises only CheckedChanged; PerformClick also raises Click, so
                // the handlers for the restored view run just as they would for a user's click.
                FirstViewRadio.PerformClick();
            }
            else if (view == StringTable.Get(179785))
            {
                SecondViewRadio.Checked = true;
                SecondViewRadio.PerformClick();
            }
            else if (view == StringTable.Get(37701))
            {
                MemoryRadio.Checked = true;
                MemoryRadio.PerformClick();
            }
        }
    }
}
