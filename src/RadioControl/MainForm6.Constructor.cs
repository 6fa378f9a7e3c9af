/*
 * Declares the state of a radio-control form and the constructor that wires it up. Field
 * initializers run first, in textual order, on every construction; many set default strings by
 * looking up numeric ids in StringTable. The static properties forward to static fields of the
 * class, so all instances of the form share those values. The constructor then builds the designer
 * controls, stores the host form, and sets the default VFO and twin-peak status text. After that
 * it starts a background worker that runs PollGamepad, subscribes input and status handlers, and
 * starts a one-second UI timer that calls LogVersionInfo.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using WelveTor.Properties;
namespace RadioControl
{
    public partial class MainForm6 : Form, IDocumentModel
    {
        #region Private Fields
        /// <summary>
        /// Holds the MainForm2 passed to the constructor; it stays null until the constructor body
        /// runs.
        /// </summary>
        private MainForm2 sessionHost = null;
        private Form childFormA = null;
        private Form childFormB = null;
        private bool isInitialized = false;
        /// <summary>
        /// Marked volatile so a write on one thread is seen by reads on another without a lock.
        /// This matters because the constructor starts a background worker, so code in this form
        /// runs on more than one thread.
        /// </summary>
        public volatile bool agcEnabled = true;
        public volatile bool stopRequested = false;
        public volatile bool isPolling = false;
        private bool aux1Present = false;
        private bool aux2Present = false;
        private bool aux3Present = false;
        private bool aux4Present = false;
        private bool aux5Present = false;
        private bool aux6Present = false;
        private bool isDirty = false;
        /// <summary>
        /// Starts at 1, not 0.
        /// </summary>
        private int retryCount = 1;
        private ToolTip hoverTips = new ToolTip();
        private int stepMultiplier = 1;
        private int modeIndex = 0;
        private int filterIndex = 0;
        private int cursorPosition = 0;
        private int cursorIndex = 0;
        /// <summary>
        /// Each form instance gets its own RadioState object.
        /// </summary>
        private RadioState radioState = new RadioState();
        private bool isConnected2 = false;
        private bool isAutoConnect = false;
        private bool isPowerOn = false;
        public bool isDebugMode = false;
        public bool isLogging = true;
        private int sliderStep = 1;
        /// <summary>
        /// Ten byte settings that each start at 1; a byte holds only 0 to 255.
        /// </summary>
        private byte levelSetting1 = 1;
        private byte levelSetting2 = 1;
        private byte levelSetting3 = 1;
        private byte levelSetting4 = 1;
        private byte levelSetting5 = 1;
        private byte levelSetting6 = 1;
        private byte levelSetting7 = 1;
        private byte levelSetting8 = 1;
        private byte levelSetting9 = 1;
        private byte levelSetting10 = 1;
        private bool isFirstRun = true;
        /// <summary>
        /// Each of these lookups runs once per construction, before InitializeComponent.
        /// </summary>
        private string promptTitle = StringTable.GetString(18393);
        private bool isPressed = false;
        private string lastPanel = StringTable.GetString(7230);
        private bool aux1Ready = false;
        private bool isWarningShown = false;
        private bool isErrorShown = false;
        private bool isClosing = false;
        private bool isLoading = false;
        private bool isSaving = false;
        private bool isAutoScroll = true;
        /// <summary>
        /// Each numbered entry has a main string, Alpha, Beta and Gamma companions, and an enabled
        /// flag. Several companions use the same lookup id, so they hold equal strings.
        /// </summary>
        private string entry01 = StringTable.GetString(75265);
        private string entry01Alpha = StringTable.GetString(7205);
        private string entry01Beta = StringTable.GetString(21362);
        private string entry01Gamma = StringTable.GetString(21367);
        private bool isEntry01Enabled = true;
        private string entry02 = StringTable.GetString(75280);
        private string entry02Alpha = StringTable.GetString(7205);
        private string entry02Beta = StringTable.GetString(21362);
        private string entry02Gamma = StringTable.GetString(21367);
        private bool isEntry02Enabled = true;
        private string entry03 = StringTable.GetString(75295);
        private string entry03Alpha = StringTable.GetString(7205);
        private string entry03Beta = StringTable.GetString(21362);
        private string entry03Gamma = StringTable.GetString(21367);
        private bool isEntry03Enabled = true;
        private string entry04 = StringTable.GetString(75310);
        private string entry04Alpha = StringTable.GetString(7205);
        private string entry04Beta = StringTable.GetString(21362);
        private string entry04Gamma = StringTable.GetString(21367);
        private bool isEntry04Enabled = true;
        private string entry05 = StringTable.GetString(75325);
        private string entry05Alpha = StringTable.GetString(7439);
        private string entry05Beta = StringTable.GetString(21362);
        private string entry05Gamma = StringTable.GetString(21367);
        private bool isEntry05Enabled = true;
        private string entry06 = StringTable.GetString(75342);
        private string entry06Alpha = StringTable.GetString(7439);
        private string entry06Beta = StringTable.GetString(21362);
        private string entry06Gamma = StringTable.GetString(21367);
        private bool isEntry06Enabled = true;
        private string entry07 = StringTable.GetString(75359);
        private string entry07Alpha = StringTable.GetString(7439);
        private string entry07Beta = StringTable.GetString(21362);
        private string entry07Gamma = StringTable.GetString(21367);
        private bool isEntry07Enabled = true;
        private string entry08 = StringTable.GetString(75376);
        private string entry08Alpha = StringTable.GetString(7439);
        private string entry08Beta = StringTable.GetString(21362);
        private string entry08Gamma = StringTable.GetString(21367);
        private bool isEntry08Enabled = true;
        private string entry09 = StringTable.GetString(75393);
        private string entry09Alpha = StringTable.GetString(7439);
        private string entry09Beta = StringTable.GetString(21362);
        private string entry09Gamma = StringTable.GetString(21367);
        private bool isEntry09Enabled = true;
        private string entry10 = StringTable.GetString(75410);
        private string entry10Alpha = StringTable.GetString(7439);
        private string entry10Beta = StringTable.GetString(21362);
        private string entry10Gamma = StringTable.GetString(21367);
        private bool isEntry10Enabled = true;
        private string entry11 = StringTable.GetString(75427);
        private string entry11Alpha = StringTable.GetString(7439);
        private string entry11Beta = StringTable.GetString(21362);
        private string entry11Gamma = StringTable.GetString(21367);
        private bool isEntry11Enabled = true;
        private string entry12 = StringTable.GetString(75444);
        private string entry12Alpha = StringTable.GetString(7439);
        private string entry12Beta = StringTable.GetString(21362);
        private string entry12Gamma = StringTable.GetString(21367);
        /// <summary>
        /// Entries 12 to 14 break the usual pattern: each group ends with an initialLoad flag
        /// instead of an enabled flag, and entries 13 and 14 use bindingKey fields for their
        /// companions.
        /// </summary>
        private bool initialLoadA = true;
        private string entry13 = StringTable.GetString(75461);
        private string bindingKeyA = StringTable.GetString(7439);
        private string bindingKeyB = StringTable.GetString(21362);
        private string bindingKeyC = StringTable.GetString(21367);
        private bool initialLoadB = true;
        private string entry14 = StringTable.GetString(75480);
        private string bindingKeyD = StringTable.GetString(8370);
        private string bindingKeyE = StringTable.GetString(21362);
        private string bindingKeyF = StringTable.GetString(21367);
        private bool initialLoadC = true;
        private string entry15 = StringTable.GetString(75499);
        private string entry15Alpha = StringTable.GetString(21357);
        private string entry15Beta = StringTable.GetString(21362);
        private string entry15Gamma = StringTable.GetString(21367);
        private bool isEntry15Enabled = true;
        /// <summary>
        /// Unlike the earlier entry flags, this one starts disabled.
        /// </summary>
        private bool isEntry16Enabled = false;
        private bool filterLocked = false;
        private string entry16 = StringTable.GetString(39394);
        private string entry16Alpha = StringTable.GetString(7439);
        private string entry16Beta = StringTable.GetString(21367);
        private string entry16Gamma = StringTable.GetString(21367);
        private bool isStatusShown = false;
        private string statusText = "";
        /// <summary>
        /// Fifteen limits that all start at 0.
        /// </summary>
        private double bandPowerLimit01 = 0;
        private double bandPowerLimit02 = 0;
        private double bandPowerLimit03 = 0;
        private double bandPowerLimit04 = 0;
        private double bandPowerLimit05 = 0;
        private double bandPowerLimit06 = 0;
        private double bandPowerLimit07 = 0;
        private double bandPowerLimit08 = 0;
        private double bandPowerLimit09 = 0;
        private double bandPowerLimit10 = 0;
        private double bandPowerLimit11 = 0;
        private double bandPowerLimit12 = 0;
        private double bandPowerLimit13 = 0;
        private double bandPowerLimit14 = 0;
        private double bandPowerLimit15 = 0;
        private bool ignoreSliderEvents = false;
        private bool isBusy = false;
        private bool isFlagThree = false;
        private bool isConnected = false;
        /// <summary>
        /// A separate worker from the Worker object the constructor creates and starts. This one is
        /// created here but not started.
        /// </summary>
        private BackgroundWorker readWorker = new BackgroundWorker();
        private bool isFlagFive = true;
        private bool isFlagSix = true;
        private bool isFlagSeven = false;
        private bool isFlagEight = true;
        private bool isFlagNine = true;
        private bool alternateMode = false;
        private bool isFlagEleven = false;
        private bool errorShown = false;
        private bool isFlagThirteen = true;
        private string footerText = StringTable.GetString(48446);
        private bool digitSelectMode = false;
        /// <summary>
        /// A speech synthesizer is created for every form instance; SpeechSynthesizer implements
        /// IDisposable.
        /// </summary>
        System.Speech.Synthesis.SpeechSynthesizer speechSynth = new System.Speech.Synthesis.SpeechSynthesizer();
        private bool isFlagFifteen = false;
        private string activeMenuKey = StringTable.GetString(44767);
        private bool includeCw = false;
        private bool isFlagSeventeen = true;
        private bool isFlagEighteen = false;
        private string intervalText = StringTable.GetString(37986);
        /// <summary>
        /// 5000 ms is five seconds.
        /// </summary>
        private int pollIntervalMs = 5000;
        private bool isFlagNineteen = false;
        private bool isFlagTwenty = false;
        private bool isFlagTwentyOne = false;
        private bool isFlagTwentyTwo = false;
        private bool tv2Active = false;
        private bool isFlagTwentyFour = false;
        private bool tv70Active = false;
        private bool tv23Active = false;
        private bool tv13Active = false;
        private bool tv9Active = false;
        private bool tv6cmActive = false;
        private bool isFlagThirty = false;
        private bool isFlagThirtyOne = false;
        private bool isFlagThirtyTwo = false;
        private bool isFlagThirtyThree = false;
        private bool isFlagThirtyFour = false;
        private bool isFlagThirtyFive = false;
        private double offsetHz = 0;
        private bool offsetEnabled = false;
        private double rfLevel = 0;
        private int pendingCount = 0;
        private string footerLabel = StringTable.GetString(75520);
        private bool ignoreSendEvents = false;
        private string hintText = StringTable.GetString(54519);
        private bool isFlagThirtyEight = false;
        private int retryStep = 0;
        private int errorCount = 0;
        private int caretStep = 3;
        /// <summary>
        /// Static, so one DataTable is created when the type is initialized and shared by every
        /// MainForm6 instance; rows added through one form are visible to all of them.
        /// </summary>
        public static System.Data.DataTable ChannelTable = new System.Data.DataTable();
        private bool isEnabledOne = true;
        private bool analyzerRestorePending = true;
        private bool isEnabledThree = true;
        private bool isEnabledFour = true;
        private bool isEnabledFive = true;
        private bool caretPending = true;
        private System.ComponentModel.IContainer components = null;
        #endregion
        #region Public Properties

        /// <summary>
        /// A static property that reads and writes TitleText directly, so the value is shared
        /// across instances and can be used without a form reference.
        /// </summary>
        public static string vfoAFrequency
        {
            get { return TitleText; }
            set { TitleText = value; }
        }

        public static string vfoBFrequency
        {
            get { return vfoBFrequencyValue; }
            set { vfoBFrequencyValue = value; }
        }

        public static string Mode
        {
            get { return modeValue; }
            set { modeValue = value; }
        }

        public static string subMode
        {
            get { return subModeValue; }
            set { subModeValue = value; }
        }

        public static string filter
        {
            get { return filterValue; }
            set { filterValue = value; }
        }

        public static string splitStatus
        {
            get { return splitStatusValue; }
            set { splitStatusValue = value; }
        }

        public static string s_Meter
        {
            get { return meterValue; }
            set { meterValue = value; }
        }

        public static string itFrequency
        {
            get { return itFrequencyValue; }
            set { itFrequencyValue = value; }
        }

        public static string ritStatus
        {
            get { return ritStatusValue; }
            set { ritStatusValue = value; }
        }

        public static string xitStatus
        {
            get { return xitStatusValue; }
            set { xitStatusValue = value; }
        }

        public static string dualWatchStatus
        {
            get { return dualWatchStatusValue; }
            set { dualWatchStatusValue = value; }
        }

        /// <summary>
        /// Reads and writes MaxRetries directly, so setting volume changes MaxRetries and setting
        /// MaxRetries changes volume.
        /// </summary>
        public static int volume
        {
            get { return MaxRetries; }
            set { MaxRetries = value; }
        }

        public static string activeVFO
        {
            get { return activeVfoValue; }
            set { activeVfoValue = value; }
        }

        public static int ifRawBandwidth
        {
            get { return ifRawBandwidthValue; }
            set { ifRawBandwidthValue = value; }
        }

        public static int cwSpeed
        {
            get { return cwSpeedValue; }
            set { cwSpeedValue = value; }
        }
        #endregion

        /// <summary>
        /// Static flags, so one value applies to every instance.
        /// </summary>
        public static bool IsTwinPeak = false;
        public static bool IsDemoMode = false;
        /// <summary>
        /// A single object for the whole type, so any lock taken on it excludes other threads
        /// across all instances, not just within one form.
        /// </summary>
        private static readonly Object syncRoot = new Object();
        /// <summary>
        /// Evaluated once at type initialization rather than once per form.
        /// </summary>
        public static string currentBand = StringTable.GetString(38009);


        /// <summary>
        /// Expects the hosting MainForm2, which it keeps in sessionHost.
        /// </summary>
        public MainForm6(MainForm2 host)
        {
            // This must run before any control is used; scrollSlider is accessed a few lines later
            // and would not exist yet if this call came later.
            InitializeComponent();

            sessionHost = host;

            // These are static setters, so constructing a new form resets the shared VFO value for
            // every instance.
            activeVFO = StringTable.GetString(21223);
            twinPeakStatus = StringTable.GetString(18625);

            // Screen readers announce the slider with the scroll bar role instead of the control's
            // default role.
            scrollSlider.AccessibleRole = AccessibleRole.ScrollBar;

            // A new worker is made on each construction, and the DoWork handler is attached before
            // RunWorkerAsync so PollGamepad actually runs on a thread-pool thread.
            // WorkerSupportsCancellation lets CancelAsync set CancellationPending, which stops the
            // loop only if PollGamepad checks that flag.
            Worker = new BackgroundWorker();
            Worker.DoWork += new DoWorkEventHandler(PollGamepad);
            Worker.WorkerSupportsCancellation = true;
            Worker.RunWorkerAsync();

            // Routes Notified events to HandleInputMessage for the lifetime of this subscription.
            Notified += HandleInputMessage;

            // The stored value is copied here, but the comparison on the next line reads Settings
            // again.
            connectionType = Settings.Default.ConnectionType;
            if (Settings.Default.ConnectionType == StringTable.GetString(46649))
                IcomStreamClient.StateChanged += ShowStatus;

            // A Windows Forms timer raises Tick on the UI thread, so LogVersionInfo can touch
            // controls directly. With an interval of 1000 ms it runs roughly once per second until
            // the timer is stopped.
            RefreshTimer = new System.Windows.Forms.Timer();
            RefreshTimer.Interval = 1000;
            RefreshTimer.Tick += new EventHandler(LogVersionInfo);
            RefreshTimer.Start();
        }
    }
}
