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
        private Color PrimaryColor;
        private Color SecondaryColor;
        private Panel headerPanel;
        private DataGridView ItemGrid;
        private Button headerButton;
        private Label headerLabel;
        private Button refreshButton;
        private DataGridView RangeGridTwo;
        private Label detailLabel;
        private Button detailButton;
        private DataGridView ItemGridNine;
        private Panel summaryPanel;
        private Button summaryButton;
        private Label summaryLabel;
        private DataGridView RangeGridOne;
        private Button orderButton;
        private Panel orderPanel;
        private Label orderLabel;
        private Panel footerPanel;
        private Label footerLabel;
        private Button saveButton;
        private Button cancelButton;
        private Button closeButton;
        private Label totalLabel;
        private Button exportButton;
        private Panel filterPanel;
        private DataGridView ItemGridEight;
        private Button filterButton;
        private Label filterLabel;
        private DataGridView ItemGridSeven;
        private Panel itemPanel;
        private DataGridView RangeGridThree;
        private Button customerButton;
        private Panel customerPanel;
        private DataGridView ItemGridThree;
        private Button invoiceButton;
        private Label invoiceLabel;
        private Label noteLabel;
        private DataGridView ItemGridTwo;
        private Panel logPanel;
        private DataGridView ItemGridFour;
        private Button reportButton;
        private Label reportLabel;
        private Panel reportPanel;
        private DataGridView ItemGridFive;
        private Panel stockPanel;
        private Button stockButton;
        private Label stockLabel;
        private Label dateLabel;
        private Panel toolbarPanel;
        private Button printButton;
        private Panel sidePanel;
        private DataGridView ItemGridSix;
        /// <summary>
        /// Combo box columns only accept values found in their Items or DataSource. Any other cell
        /// value raises the grid's DataError event when the cell is shown or edited.
        /// </summary>
        private DataGridViewTextBoxColumn nameColumn;
        private DataGridViewTextBoxColumn codeColumn;
        private DataGridViewComboBoxColumn statusColumn;
        private DataGridViewTextBoxColumn quantityColumn;
        private DataGridViewTextBoxColumn priceColumn;
        private DataGridViewComboBoxColumn categoryColumn;
        private DataGridViewTextBoxColumn dateColumn;
        private DataGridViewTextBoxColumn totalColumn;
        private DataGridViewComboBoxColumn typeColumn;
        private DataGridViewTextBoxColumn descriptionColumn;
        private DataGridViewTextBoxColumn referenceColumn;
        private DataGridViewComboBoxColumn regionColumn;
        private DataGridViewTextBoxColumn emailColumn;
        private DataGridViewTextBoxColumn phoneColumn;
        private DataGridViewComboBoxColumn priorityColumn;
        private DataGridViewTextBoxColumn addressColumn;
        private DataGridViewTextBoxColumn cityColumn;
        private DataGridViewComboBoxColumn countryColumn;
        private DataGridViewTextBoxColumn notesColumn;
        private DataGridViewTextBoxColumn weightColumn;
        private DataGridViewComboBoxColumn carrierColumn;
        private DataGridViewTextBoxColumn trackingColumn;
        private DataGridViewTextBoxColumn sizeColumn;
        private DataGridViewComboBoxColumn colorColumn;
        private DataGridViewTextBoxColumn skuColumn;
        private DataGridViewTextBoxColumn lotColumn;
        private DataGridViewComboBoxColumn warehouseColumn;
        private DataGridViewTextBoxColumn binColumn;
        private DataGridViewTextBoxColumn serialColumn;
        private DataGridViewComboBoxColumn unitColumn;
        private DataGridViewTextBoxColumn minColumn;
        private DataGridViewTextBoxColumn maxColumn;
        private DataGridViewComboBoxColumn gradeColumn;
        private DataGridViewTextBoxColumn discountColumn;
        private DataGridViewTextBoxColumn taxColumn;
        private DataGridViewComboBoxColumn currencyColumn;
        private Panel mainPanel;
        private Panel ColorPanel;
        /// <summary>
        /// Field initializers run before the constructor body, so StringTable is called and all
        /// these tables exist before InitializeComponent builds any control. Each table takes its
        /// name from its message id. If two ids return the same text, adding both tables to one
        /// DataSet throws DuplicateNameException.
        /// </summary>
        DataTable itemsTable = new DataTable(StringTable.GetMessage(7044));
        DataTable ordersTable = new DataTable(StringTable.GetMessage(7057));
        DataTable customersTable = new DataTable(StringTable.GetMessage(7068));
        DataTable invoicesTable = new DataTable(StringTable.GetMessage(7079));
        DataTable shipmentsTable = new DataTable(StringTable.GetMessage(7090));
        DataTable suppliersTable = new DataTable(StringTable.GetMessage(7101));
        DataTable warehousesTable = new DataTable(StringTable.GetMessage(7112));
        DataTable categoriesTable = new DataTable(StringTable.GetMessage(7123));
        DataTable stockTable = new DataTable(StringTable.GetMessage(7134));
        DataTable logsTable = new DataTable(StringTable.GetMessage(7145));
        DataTable usersTable = new DataTable(StringTable.GetMessage(7156));
        DataTable reportsTable = new DataTable(StringTable.GetMessage(7165));
        DataSet dataSet = new DataSet(StringTable.GetMessage(11062));
        double refreshInterval = 8000.0;
        /// <summary>
        /// Designer container for components that need disposing. It stays null until the designer
        /// code assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public RangeGridForm()
        {
            // Until this call, every control, panel and column field above is null. Code in the
            // constructor that touches them must come after it.
            InitializeComponent();
        }

        /// <summary>
        /// Static, so one flag is shared by every RangeGridForm in the process and starts false
        /// when the type loads. Nothing here resets it when a child window closes, and it has no
        /// locking, so only the UI thread should touch it.
        /// </summary>
        public static bool IsChildFormOpen = false;
    }
}
