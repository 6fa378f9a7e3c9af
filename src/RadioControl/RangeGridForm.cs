/*
 * Holds the state of a Windows Forms window that gives each of twelve bands, from 160m down to 2m,
 * its own panel, label, grid and delete button, plus start, stop and mode columns. Each band also
 * gets a DataTable named by a fixed StringTable message number, and a DataSet is created next to
 * them. Field initializers build these tables and the DataSet before the constructor body runs, so
 * they already exist when InitializeComponent creates the controls. A public static flag holds one
 * open-or-not value shared by every instance.
 */
using System.ComponentModel;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace RadioControl
{
    public partial class RangeGridForm : Form
    {
        private string pageTitle;
        private string statusText;
        /// <summary>
        /// Both colours start as the default Color value and keep it until something assigns them.
        /// </summary>
        private Color PrimaryColor;
        private Color SecondaryColor;
        /// <summary>
        /// The band controls are declared in no band order, so find one by its name suffix; each
        /// reference stays null until InitializeComponent assigns it.
        /// </summary>
        private Panel panel160m;
        private DataGridView grid160m;
        private Button delete160mButton;
        private Label label160m;
        private Button delete10mButton;
        private DataGridView grid6m;
        private Label label80m;
        private Button delete80mButton;
        private DataGridView grid12m;
        private Panel panel80m;
        private Button delete40mButton;
        private Label label60m;
        private DataGridView grid10m;
        private Button delete60mButton;
        private Panel panel60m;
        private Label label40m;
        private Panel panel2m;
        private Label label30m;
        private Button saveButton;
        private Button cancelButton;
        private Button delete2mButton;
        private Label label20m;
        private Button delete6mButton;
        private Panel panel40m;
        private DataGridView grid15m;
        private Button delete12mButton;
        private Label label17m;
        private DataGridView grid17m;
        private Panel panel30m;
        private DataGridView grid2m;
        private Button delete15mButton;
        private Panel panel20m;
        private DataGridView grid60m;
        private Button delete17mButton;
        private Label label15m;
        private Label label12m;
        private DataGridView grid80m;
        private Panel panel17m;
        private DataGridView grid40m;
        private Button delete20mButton;
        private Label label10m;
        private Panel panel15m;
        private DataGridView grid20m;
        private Panel panel12m;
        private Button delete30mButton;
        private Label label6m;
        private Label label2m;
        private Panel toolbarPanel;
        private Button printButton;
        private Panel panel10m;
        private DataGridView grid30m;
        /// <summary>
        /// Every band has exactly three columns: start and stop are free-text cells, while mode is
        /// a combo box column, so its cell value is expected to match one of that column's items.
        /// </summary>
        private DataGridViewTextBoxColumn start160mColumn;
        private DataGridViewTextBoxColumn stop160mColumn;
        private DataGridViewComboBoxColumn mode160mColumn;
        private DataGridViewTextBoxColumn start80mColumn;
        private DataGridViewTextBoxColumn stop80mColumn;
        private DataGridViewComboBoxColumn mode80mColumn;
        private DataGridViewTextBoxColumn start60mColumn;
        private DataGridViewTextBoxColumn stop60mColumn;
        private DataGridViewComboBoxColumn mode60mColumn;
        private DataGridViewTextBoxColumn start40mColumn;
        private DataGridViewTextBoxColumn stop40mColumn;
        private DataGridViewComboBoxColumn mode40mColumn;
        private DataGridViewTextBoxColumn start30mColumn;
        private DataGridViewTextBoxColumn stop30mColumn;
        private DataGridViewComboBoxColumn mode30mColumn;
        private DataGridViewTextBoxColumn start20mColumn;
        private DataGridViewTextBoxColumn stop20mColumn;
        private DataGridViewComboBoxColumn mode20mColumn;
        private DataGridViewTextBoxColumn start17mColumn;
        private DataGridViewTextBoxColumn stop17mColumn;
        private DataGridViewComboBoxColumn mode17mColumn;
        private DataGridViewTextBoxColumn start15mColumn;
        private DataGridViewTextBoxColumn stop15mColumn;
        private DataGridViewComboBoxColumn mode15mColumn;
        private DataGridViewTextBoxColumn start12mColumn;
        private DataGridViewTextBoxColumn stop12mColumn;
        private DataGridViewComboBoxColumn mode12mColumn;
        private DataGridViewTextBoxColumn start10mColumn;
        private DataGridViewTextBoxColumn stop10mColumn;
        private DataGridViewComboBoxColumn mode10mColumn;
        private DataGridViewTextBoxColumn start6mColumn;
        private DataGridViewTextBoxColumn stop6mColumn;
        private DataGridViewComboBoxColumn mode6mColumn;
        private DataGridViewTextBoxColumn start2mColumn;
        private DataGridViewTextBoxColumn stop2mColumn;
        private DataGridViewComboBoxColumn mode2mColumn;
        private Panel panel6m;
        private Panel ColorPanel;
        /// <summary>
        /// These names are fetched from StringTable each time a form instance is created, so any
        /// exception thrown by StringTable.GetMessage here surfaces from the constructor. Each
        /// table starts with no columns and no rows.
        /// </summary>
        DataTable table160m = new DataTable(StringTable.GetMessage(7044));
        DataTable table80m = new DataTable(StringTable.GetMessage(7057));
        DataTable table60m = new DataTable(StringTable.GetMessage(7068));
        DataTable table40m = new DataTable(StringTable.GetMessage(7079));
        DataTable table30m = new DataTable(StringTable.GetMessage(7090));
        DataTable table20m = new DataTable(StringTable.GetMessage(7101));
        DataTable table17m = new DataTable(StringTable.GetMessage(7112));
        DataTable table15m = new DataTable(StringTable.GetMessage(7123));
        DataTable table12m = new DataTable(StringTable.GetMessage(7134));
        DataTable table10m = new DataTable(StringTable.GetMessage(7145));
        DataTable table6m = new DataTable(StringTable.GetMessage(7156));
        DataTable table2m = new DataTable(StringTable.GetMessage(7165));
        /// <summary>
        /// The DataSet is also created empty; these initializers add none of the band tables to it.
        /// </summary>
        DataSet dataSet = new DataSet(StringTable.GetMessage(11062));
        /// <summary>
        /// Each new form instance starts with this value at 8000.0.
        /// </summary>
        double refreshInterval = 8000.0;
        /// <summary>
        /// Starts null and stays null unless something assigns a container to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RangeGridForm()
        {
            // This call must come before any use of the controls, because every control field is
            // null until it is assigned here.
            InitializeComponent();
        }

        /// <summary>
        /// Being static, one flag is shared by all instances and can be read or set from other
        /// classes without a form reference; it starts false.
        /// </summary>
        public static bool IsChildFormOpen = false;
    }
}
