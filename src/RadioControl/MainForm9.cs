/*
 * Builds the main radio terminal window. Its fields hold the send and receive appearance, operator
 * and contact data, logging flags, a network endpoint and socket, and the designer controls. The
 * constructor chooses a message-page file from settings and from the radio mode reported by the
 * injected IDocumentModel. It then applies the saved send font and colours to the output box,
 * defines the contact and log tables, and starts a background receive worker. IsPointOnScreen
 * tests a point against every attached screen, and SpeakFocusedControl speaks the accessible name
 * of a focused button, slider or rich text box when speech is enabled.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Timers;
using System.IO;
using System.Data.OleDb;
using System.ComponentModel;
using System.Data;
using System.Xml.Linq;
using System.Xml.XPath;
using System.Net.Sockets;
using System.Net;
using Newtonsoft.Json.Linq;

namespace RadioControl
{
    public partial class MainForm9 : Form
    {
        #region << Class level variables and properties >>

        #region << For Help - no longer a separate form >>

        private bool isHelpOpen = false;
        /// <summary>
        /// Plain read/write wrapper over isHelpOpen with no side effects; setting it does not show
        /// or hide anything by itself.
        /// </summary>
        public bool helpOpen
        {
            get { return isHelpOpen; }
            set { isHelpOpen = value; }
        }

        #endregion << For Help - no longer a separate form >>

        private bool isQrzOpen = false;
        public bool qrzOpen
        {
            get { return isQrzOpen; }
            set { isQrzOpen = value; }
        }

        private string keyText;
        public string key
        {
            get { return keyText; }
            set { keyText = value; }
        }

        #region << All Form Level Variables Go Here >>

        /// <summary>
        /// Allocated in the constructor as 16 rows of two strings each, so it is null until the
        /// constructor body runs.
        /// </summary>
        private string[,] buttonTips;
        #region << For Change of Fonts and Colours >>
        Font defaultFont, sendFont;
        Color receiveForeColor, sendForeColor, receiveBackColor, sendBackColor;
        #endregion << For Change of Fonts and Colours >>

        private string lastCommand;
        private int pendingCount;
        private Color activeColor;
        private Color accentTextColor;
        private string currentMode;
        private string secondaryMode;
        private string lastReceivedLine;
        private string sendBuffer;
        private int portNumber;
        private string operatorCallSign;
        /// <summary>
        /// Created and started in the constructor, so it runs from the moment the form instance
        /// exists, not from when the form is shown.
        /// </summary>
        private System.ComponentModel.BackgroundWorker receiveWorker;
        public byte[] receiveBuffer;
        private byte endOfLineByte;
        private const int MaxFrameLength = 136;
        public string LogFilePath;
        public string[] RecordFields;
        private string operatorName;
        public string[] commandHistory;
        private UdpClient udpClient;
        private Form parentForm;
        private LogWriter logWriter;
        private OleDbConnection databaseConnection;
        private OleDbDataAdapter dataAdapter;
        public string qrzUserId;
        public string qrzPassword;
        public string Notes;
        public string Callsign;
        public string qthLocation;
        public string Address;
        public string City;
        public string StationCall;
        private ReportBuilder reportBuilder;
        public double Frequency;
        private Form optionsDialog;

        #endregion << All Form Level Variables Go Here >>

        #region << Designer controls >>

        private ToolStripMenuItem writeLogFileMenuItem;
        public ToolStripMenuItem logSettingsMenuItem;
        private ToolStripMenuItem fileMenu;
        public ToolStripMenuItem logWindowMenuItem;
        private ToolStripMenuItem appearanceMenuItem;
        private ToolStripMenuItem viewMenu;
        private ToolStripMenuItem exitMenuItem;
        private ToolStripMenuItem optionsMenu;
        private ToolStripMenuItem editMessagesMenuItem;
        private ToolStripMenuItem loadMessageFileMenuItem;
        public ToolStripMenuItem logContactMenuItem;
        private ToolStripMenuItem helpMenuItem;
        private ContextMenuStrip sendContextMenu;
        private ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private SaveFileDialog saveFileDialog;
        private ToolStripMenuItem exitMenu;
        private MenuStrip mainMenu;
        private ContextMenuStrip pageMenu;
        private ToolStripMenuItem editPageMenuItem;
        private OpenFileDialog openFileDialog;
        public CheckBox speechCheckBox;
        public Label statusLabel;
        private RichTextBox outputBox;
        private Panel inputPanel;
        private Label callSignLabel;
        private Label frequencyLabel;
        private Label signalLabel;
        private TextBox callSignTextBox;
        private TextBox fieldTwoTextBox;
        private TextBox commentTextBox;
        private Button sendButton;
        private Label modeLabel;
        private Panel bottomPanel;
        private Button f2Button;
        private Label timeLabel;
        private Button f3Button;
        private Button f1Button;
        private Button f4Button;
        private Button queryButton;
        private Button f5Button;
        private Button f10Button;
        private Button f6Button;
        private Button f7Button;
        private Button printButton;
        private Button f8Button;
        private Button f9Button;
        private Panel colorPanel;
        private Panel rightPanel;
        private ColorSlider.ColorSlider brightnessSlider;
        public CheckBox autoScrollCheckBox;

        #endregion << Designer controls >>

        #region << Texts and state >>

        private string currentPage = "";
        private object syncLock = new object();
        /// <summary>
        /// These StringTable lookups are field initializers, so they run when the instance is
        /// created, before InitializeComponent in the constructor body.
        /// </summary>
        private string promptText = StringTable.Get(178406);
        private string warningText = StringTable.Get(178419);
        private string captionText = StringTable.Get(169700);
        private string statusText = StringTable.Get(169713);
        private string menuText = StringTable.Get(169645);
        private string buttonText = StringTable.Get(169681);
        private string messageTitle = StringTable.Get(169728);
        private string promptHeader = StringTable.Get(178428);
        private string footerText = StringTable.Get(169885);
        public string terminalText = "";

        private bool isConnected = false;
        private int retryAttempts = 0;

        private bool isSending = false;
        private bool isListening = false;
        private bool isClosing = false;

        private int charDelay = 150;
        private int defaultHeight = 200;

        internal IDocumentModel channelSelector = null;

        private System.ComponentModel.BackgroundWorker scanWorker = new BackgroundWorker();

        private bool isScanning = false;

        private System.Data.DataTable contactTable = new System.Data.DataTable();

        int selectedRow = 0;

        private bool isLoaded = false;

        System.Windows.Forms.ToolTip helpToolTip = new System.Windows.Forms.ToolTip();

        /// <summary>
        /// The encoding is resolved by name at construction; GetEncoding throws if the looked-up
        /// name is not a known encoding, which would abort creating the form.
        /// </summary>
        System.Text.Encoding textEncoding = System.Text.Encoding.GetEncoding(StringTable.Get(5799));

        bool isAutoScroll = true;
        bool isEchoEnabled = true;
        string lastSentText = "";

        public bool IncludeHeader = true;
        private string headerLine = StringTable.Get(178447);

        public string Comments = "";
        public bool isDirty = false;

        public bool isLogOpen = false;

        public bool isRadioConnected = false;

        public bool contestLog = false;

        public bool cabrilloLog = false;

        public bool hamLog = false;

        public bool adifLog = false;

        public bool dxccLog = false;

        public System.Data.DataTable LogTable = new System.Data.DataTable();

        /// <summary>
        /// Built during field initialization from the saved settings. IPAddress.Parse throws on
        /// text that is not an IP address, and Convert.ToInt32 throws on a non-numeric port, so bad
        /// settings prevent the form from being created at all.
        /// </summary>
        private System.Net.IPEndPoint dxKeeperEndPoint = new IPEndPoint(System.Net.IPAddress.Parse(WelveTor.Properties.Settings.Default.DXKeeperIP), System.Convert.ToInt32(WelveTor.Properties.Settings.Default.DXKeeperPort));
        /// <summary>
        /// Only constructed here; creating a Socket opens no connection.
        /// </summary>
        private System.Net.Sockets.Socket tcpSocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

        public bool isCatEnabled = false;
        public bool isAutoConnect = false;
        public bool hardwareEnabled = false;
        public int brightnessLevel = 20;
        public int currentLine = 0;
        public int currentColumn = 0;
        public string PageText = StringTable.Get(46066);
        private bool isTimerRunning = false;
        private bool isPortOpen = false;

        private System.Data.DataTable historyTable = new System.Data.DataTable();

        bool isTerminalFileMode = false;

        public bool isLogging = false;

        int bufferCount = 0;

        private bool isInitialized = false;

        #endregion << Texts and state >>

        #endregion << Class level variables and properties >>

        #region << Constructor >>

        /// <summary>
        /// The model must not be null, because the constructor calls GetRadioMode (when
        /// terminal-file mode is on) and GetSuffix on it.
        /// </summary>
        public MainForm9(IDocumentModel model)
        {
            // Must run first, because the later steps write to outputBox, which only exists once
            // the designer code has created it.
            InitializeComponent();

            channelSelector = model;

            buttonTips = new string[16, 2];

            // When this setting is on, the file depends on the current radio mode. Otherwise the
            // last used TerminalMessageFileName is loaded, if one is set.
            isTerminalFileMode = WelveTor.Properties.Settings.Default.AssignTerminalFileToMode;
            if (isTerminalFileMode == true)
            {
            currentMode = channelSelector.GetRadioMode();
            // Only the two modes named by these strings load the CW terminal file. In any other
            // mode, no page file is loaded on this branch.
            if (currentMode == StringTable.Get(7230) || currentMode == StringTable.Get(11235))
            {if (!string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.CWTerminalFile))
                {
                LoadPagesFromFile(WelveTor.Properties.Settings.Default.CWTerminalFile); 
                // Records the CW file as the current message file, so the setting matches the
                // pages that were just loaded.
                WelveTor.Properties.Settings.Default.TerminalMessageFileName = WelveTor.Properties.Settings.Default.CWTerminalFile;}
            }

            { SetButtonToolTips(); }
            }
            else
            { if (!string.IsNullOrEmpty(WelveTor.Properties.Settings.Default.TerminalMessageFileName))
              { LoadPagesFromFile(WelveTor.Properties.Settings.Default.TerminalMessageFileName); }
            }

            // Each setting is copied into outputBox and then read back into a field, so the fields
            // hold the values the control actually accepted.
            try
            {
                outputBox.ForeColor = WelveTor.Properties.Settings.Default.SendFontColor;
                sendForeColor = outputBox.ForeColor;
                outputBox.BackColor = WelveTor.Properties.Settings.Default.SendFontBackColor;
                sendBackColor = outputBox.BackColor;
                outputBox.Font = WelveTor.Properties.Settings.Default.SendFont;
                sendFont = outputBox.Font;
            }
            catch (Exception ex)
            {
                // The failure is only reported, and construction continues. Any assignment made
                // before the exception stays applied, and the later fields keep their defaults;
                // for example, sendFont stays null if the font assignment throws.
                DialogResult ff = MessageBox.Show(StringTable.Get(15132) + ex);
            }
            // Reads the operator call sign from the model once; later changes in the model are not
            // reflected here.
            operatorCallSign = channelSelector.GetSuffix();
            // contactTable gets a single string column.
            System.Data.DataColumn fp = contactTable.Columns.Add(StringTable.Get(169010), typeof(string));
            receiveWorker = new System.ComponentModel.BackgroundWorker();
            // Lets CancelAsync set CancellationPending, which RunWorkerLoop can check in order to
            // stop.
            receiveWorker.WorkerSupportsCancellation = true;
            receiveWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(RunWorkerLoop);
            // Starts the receive loop on a thread-pool thread before the form is shown;
            // RunWorkerLoop therefore must not touch controls directly without marshalling to the
            // UI thread.
            receiveWorker.RunWorkerAsync();
            // Twenty slots, the same count as the columns added to LogTable below.
            RecordFields = new string[20];

            // Defines twenty string-typed columns in a fixed order. Code that fills rows by index
            // depends on this order, so inserting or reordering a column shifts every later index.
            System.Data.DataColumn fu = LogTable.Columns.Add(StringTable.Get(136776), typeof(string));
            System.Data.DataColumn fx = LogTable.Columns.Add(StringTable.Get(170526), typeof(string));
            System.Data.DataColumn gd = LogTable.Columns.Add(StringTable.Get(170554), typeof(string));
            System.Data.DataColumn gh = LogTable.Columns.Add(StringTable.Get(171233), typeof(string));
            System.Data.DataColumn gk = LogTable.Columns.Add(StringTable.Get(170588), typeof(string));
            System.Data.DataColumn go = LogTable.Columns.Add(StringTable.Get(170628), typeof(string));
            LogTable.Columns.Add(StringTable.Get(170660), typeof(string));
            LogTable.Columns.Add(StringTable.Get(170678), typeof(string));
            System.Data.DataColumn gz = LogTable.Columns.Add(StringTable.Get(136785), typeof(string));
            System.Data.DataColumn hd = LogTable.Columns.Add(StringTable.Get(136794), typeof(string));
            System.Data.DataColumn hh = LogTable.Columns.Add(StringTable.Get(38315), typeof(string));
            System.Data.DataColumn hl = LogTable.Columns.Add(StringTable.Get(136803), typeof(string));
            System.Data.DataColumn hp = LogTable.Columns.Add(StringTable.Get(136831), typeof(string));
            System.Data.DataColumn ht = LogTable.Columns.Add(StringTable.Get(136859), typeof(string));
            System.Data.DataColumn hw = LogTable.Columns.Add(StringTable.Get(136874), typeof(string));
            System.Data.DataColumn hz = LogTable.Columns.Add(StringTable.Get(171224), typeof(string));
            System.Data.DataColumn id = LogTable.Columns.Add(StringTable.Get(15941), typeof(string));
            System.Data.DataColumn ih = LogTable.Columns.Add(StringTable.Get(136900), typeof(string));
            LogTable.Columns.Add(StringTable.Get(178540), typeof(string));
            System.Data.DataColumn it = LogTable.Columns.Add(StringTable.Get(173627), typeof(string));
        }

        #endregion << Constructor >>

        /// <summary>
        /// Static, so it is shared by every MainForm9 instance, unlike the per-instance syncLock.
        /// </summary>
        private static readonly object SyncRoot = new object();

        /// <summary>
        /// Returns true when the point lies inside the bounds of any screen.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point p)
        {
            // Checks each connected screen and stops at the first one whose bounds contain the
            // point.
            foreach (Screen s in Screen.AllScreens)
            {
                // All four comparisons are strict, so a point exactly on an edge counts as
                // outside. For a screen with bounds 0,0 to 1920,1080, the point (0,10) fails X >
                // Left and is rejected, while (1919,1079) is accepted.
                if ((p.X < s.Bounds.Right) && (p.X > s.Bounds.Left) && (p.Y > s.Bounds.Top) && (p.Y < s.Bounds.Bottom))
                {
                    return true;
                }
            }
            // Reached when no screen contains the point, including when the point lies in a gap
            // between monitors.
            return false;
        }

        #region << For Accessibility >>

        /// <summary>
        /// Speaks the accessible name of the control that raised the event when speech is enabled.
        /// </summary>
        private void SpeakFocusedControl(object sender, EventArgs e)
        {
            // With speech disabled, nothing is stopped or spoken, so any speech already in
            // progress continues.
            if (!WelveTor.Properties.Settings.Default.SpeechEnable)
            {
                return;
            }

            // Hard cast: the handler must only be attached to controls, or it throws
            // InvalidCastException.
            Control control = (Control)sender;
            string spokenName = control.AccessibleName;

            if (sender is Button)
            {
                // This button is matched by its visible text rather than its accessible name, and
                // it speaks one of two fixed phrases depending on its state.
                if (((Button)sender).Text == StringTable.Get(48428))
                {
                    // A button counts as active when its foreground colour equals activeColor; the
                    // same test picks the suffix for the other buttons below.
                    bool active = control.ForeColor == activeColor;
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(active ? StringTable.Get(168430) : StringTable.Get(48428));
                }
                else
                {
                    // Speech is stopped before the name check, so focusing a button with no
                    // accessible name silences speech already in progress.
                    SpeechService.StopSpeaking();
                    if (!string.IsNullOrEmpty(spokenName))
                    {
                        if (control.ForeColor == activeColor)
                        {
                            // Active buttons get a fixed suffix appended to their name, so the
                            // state is heard along with the label.
                            SpeechService.Speak(spokenName + StringTable.Get(168457));
                        }
                        else
                        {
                            SpeechService.Speak(spokenName);
                        }
                    }
                }
            }
            else if (sender is ColorSlider.ColorSlider)
            {
                SpeechService.StopSpeaking();
                if (!string.IsNullOrEmpty(spokenName))
                {
                    SpeechService.Speak(spokenName);
                }
            }
            else if (sender is RichTextBox)
            {
                // Unlike the button and slider branches, speech here is stopped only when there is
                // a name to speak. Control types not matched by any branch produce no speech.
                if (!string.IsNullOrEmpty(spokenName))
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(spokenName);
                }
            }
        }

        #endregion << For Accessibility >>

        #region << For Form Designer >>

        /// <summary>
        /// Container for designer-created components.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion << For Form Designer >>
    }
}
