/*
 * Holds the state and control fields of a spectrum display window and starts its background work
 * when it is constructed. The constructor stores the document model, starts two repeating 500 ms
 * timers, and configures a UDP reporter from saved settings. It then reads the connection type
 * from settings: one value subscribes to a static connection-state event, and any other value
 * starts a background frame-processing thread. The state handler reads a checkbox on the UI
 * thread, then hands logging to a thread-pool task that marshals back to the UI thread. The
 * volatile flags and the closing and disposed checks let these threads share the form safely while
 * it shuts down.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.Data;
using System.Timers;

namespace RadioControl
{
    public partial class MainForm : Form
    {
        Thread acquisitionThread;
        Thread captureThread;
        string lastCenterText;
        string deviceName;
        string lastModeText;
        string firmwareVersion;
        string lastOffsetText;
        string calibrationDate;
        public string LastViewMode;
        string bandText;
        string lastErrorText;
        string levelText;
        string channelLabel;
        string filterText;
        string fileNameTemplate;
        string notes;
        double offsetValue;
        double rangeValue;
        double savedXMin;
        double centerFrequency;
        double lowerLevel;
        double gainDb;
        double offsetVolts;
        double minLevel;
        double maxLevel;
        double referenceLevel;
        double timeWindow;
        double pixelScale;
        double scrollPosition;
        double integrationTime;
        public double waterfallHeight;
        double updateInterval;
        string dataFormat;
        string hostAddress;
        public Color ButtonOnBackColor;
        Color ColorGood;
        Color ColorWarning;
        Color ColorAlert;
        Color ColorIdle;
        public bool ShowDetails = false;
        System.Timers.Timer pollTimer;
        System.Timers.Timer refreshTimer;
        /// <summary>
        /// Starts as null and is set from the constructor argument before either timer or thread is
        /// started.
        /// </summary>
        IDocumentModel chartLinker = null;
        public bool IsCompanionOpen = false;
        /// <summary>
        /// These buffers are allocated once at fixed lengths when the form is built, so code that
        /// fills them must stay within those lengths.
        /// </summary>
        byte[] incomingFrame = new byte[1000];
        byte[] frameBuffer = new byte[1000];
        double[] spectrumBuffer = new double[689];
        double[] averagedData = new double[689];
        double[] previousData = new double[689];
        /// <summary>
        /// The volatile fields can be written on one thread and read on another without a lock,
        /// because volatile stops a thread from keeping a stale cached copy; both of these start as
        /// true.
        /// </summary>
        private volatile bool isAcquiring = true;
        private volatile bool isProcessing = true;
        private bool showGrid = true;

        int displayChannel = 1;
        public int decimation = 1;
        double lastOffsetValue = 0;
        double maxValue = 0;
        bool isLive = true;

        int historyLength = 100;
        int digitalTuneIncrement = 10;
        bool isPaused = false;
        bool crosshairEnabled = false;

        DataTable SourceTable;
        DataTable LabelTable;
        double centerFrequency2;

        public double cursorX = 0;
        public double cursorY = 0;
        public double markerFrequency = 0;

        double lastMarkerValue = 0;
        double changeCount = 0;
        bool isZoomed = false;
        public bool CursorsEnabled = false;
        /// <summary>
        /// A field initializer, so it runs before the constructor body and before
        /// InitializeComponent.
        /// </summary>
        public string CursorMode = StringTable.Get(124804);
        public double Bandwidth;
        double noiseFloor;
        bool autoMode = true;
        bool lastAutoMode = true;
        bool isActive = true;
        bool isBusy = true;
        bool hasData = true;
        public bool LogEnabled = false;
        int averageCount = 3;
        public int selectedIndex = 0;
        int errorCount = 0;
        ToolTip hintToolTip = new ToolTip();
        /// <summary>
        /// Read from thread-pool threads by the connection-state handler and its task, which is why
        /// it is volatile; once it is true, both return without touching controls.
        /// </summary>
        private volatile bool isClosing = false;
        System.Diagnostics.Stopwatch frameTimer = new System.Diagnostics.Stopwatch();
        bool isCalibrating = false;
        bool isConnecting = false;
        int maxSamples = 100;
        bool autoRefresh = true;

        string statusLine;
        string secondaryLabel;
        string centerFrequencyText;
        string responseBuffer;

        SettingsForm companionForm;

        bool fastRefresh = false;
        string currentState = "";
        int retryCount = 0;
        bool isReconnecting = false;
        bool boundsEnabled = false;
        double currentLevel = 0;
        double currentTimeMs = 0;
        double offsetLevel = 0;
        int averagingCount = 1;
        string channelName;
        string channelUnit;
        string markerLabel;
        string cursorLabel;
        string captionText;
        /// <summary>
        /// Both start at DateTime.MinValue, which is earlier than any real timestamp, so the first
        /// comparison against the current time always counts as overdue.
        /// </summary>
        System.DateTime lastRefreshTime = DateTime.MinValue;
        System.DateTime lastSampleTime = DateTime.MinValue;

        UdpReporter acquisitionState;

        #region Private Data
        System.Windows.Forms.Form parentForm;
        #endregion

        /// <summary>
        /// InitializeComponent runs first so that controls exist before any timer or thread
        /// callback can reach them.
        /// </summary>
        public MainForm(IDocumentModel model)
        {
            InitializeComponent();
            chartLinker = model;

            // A System.Timers.Timer with no SynchronizingObject raises Elapsed on thread-pool
            // threads, so the handler must marshal to the UI thread before it touches controls;
            // with AutoReset set, it fires every 500 ms until it is stopped.
            pollTimer = new System.Timers.Timer(500);
            pollTimer.Elapsed += new ElapsedEventHandler(OnPollTimerElapsed);
            pollTimer.Enabled = true;
            pollTimer.AutoReset = true;
            pollTimer.Start();

            // Independent of pollTimer, with the same 500 ms period; their Elapsed handlers can
            // run at the same time on different pool threads.
            refreshTimer = new System.Timers.Timer(500);
            refreshTimer.Elapsed += new ElapsedEventHandler(OnTimerElapsed);
            refreshTimer.Enabled = true;
            refreshTimer.AutoReset = true;
            refreshTimer.Start();

            acquisitionState = new UdpReporter();
            acquisitionState.Configure(WelveTor.Properties.Settings.Default.UDP_StreamName);

            // The setting is read once, so changing the connection type takes effect only when a
            // new form is built.
            activeMode = WelveTor.Properties.Settings.Default.ConnectionType;

            // The branches are exclusive: when this branch is taken, acquisitionThread stays null
            // and no frame thread runs.
            if (activeMode == StringTable.Get(46649))
                IcomStreamClient.StateChanged += new EventHandler<StatusEventArgs>(OnConnectionStateChanged);
            else
            {
                // The other links queue the main scope's sweeps in OutboundQueue for this thread.
                acquisitionThread = new Thread(new ThreadStart(ProcessFrames)) { IsBackground = true };
                // As a background thread it does not keep the process alive once the application's
                // foreground threads end.
                acquisitionThread.Start();
            }
        }

        /// <summary>
        /// The handler can be raised off the UI thread, so every read or write of a control goes
        /// through Invoke.
        /// </summary>
        void OnConnectionStateChanged(object sender, StatusEventArgs e)
        {

            // Only events of Major importance get past this check; all others are ignored.
            if (e.State != Importance.Major)
            {
                return;
            }

            // This avoids calling Invoke on a form that is already disposed or closing, because
            // that call would throw.
            if (IsDisposed || isClosing) return;

            bool includeDetails;

            try
            {
                // Invoke blocks until the UI thread has read the checkbox; the Func<bool> cast
                // lets the boxed object it returns be unboxed directly to bool.
                includeDetails = (bool)Invoke((Func<bool>)(() =>
                {
                    return autoCheckBox.Checked;
                }));
            }
            catch
            {
                // The form can close between the check above and the Invoke call, so any exception
                // here simply drops the event.
                return;
            }

            // Running the rest on the thread pool keeps the thread that raised the event from
            // waiting on the UI thread to write the log.
            System.Threading.Tasks.Task.Run(() =>
            {
                // The checks are repeated because the task may start after the form has begun
                // closing.
                if (IsDisposed || isClosing) return;

                // includeDetails is the checkbox value captured when the event arrived, but
                // LogEnabled is read when the task runs, so a change made in between takes effect.
                if (includeDetails && LogEnabled)
                {
                    try
                    {
                        // WriteStatusLog runs on the UI thread, and any failure while marshaling
                        // the call ends the task silently.
                        Invoke((Action)(() => { WriteStatusLog(); }));
                    }
                    catch
                    {
                        return;
                    }
                }
            });

        }

        #region Controls
        System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        System.Windows.Forms.ToolStripMenuItem saveMenuItem;
        System.Windows.Forms.ToolStripSeparator menuSeparator;
        System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        System.Windows.Forms.ContextMenuStrip contextMenu;
        System.Windows.Forms.ToolStripMenuItem zoomInMenuItem;
        System.Windows.Forms.ToolStripMenuItem zoomOutMenuItem;
        System.Windows.Forms.ToolStripMenuItem resetZoomMenuItem;
        System.Windows.Forms.ToolStripMenuItem autoScaleMenuItem;
        System.Windows.Forms.ToolStripMenuItem gridMenuItem;
        System.Windows.Forms.ToolStripMenuItem legendMenuItem;
        System.Windows.Forms.Button loadButton;
        System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        System.Windows.Forms.Label statusLabel;
        public Mitov.PlotLab.Scope SpectrumDisplay;
        System.Windows.Forms.Label titleLabel;
        System.Windows.Forms.Panel mainPanel;
        System.Windows.Forms.SplitContainer spectrumSplitter;
        Mitov.PlotLab.Waterfall overviewWaterfall;
        public System.Windows.Forms.ToolTip toolTip;
        Mitov.PlotLab.Waterfall waterfall;
        System.Windows.Forms.CheckBox autoRangeCheck;
        System.Windows.Forms.Panel legendPanel;
        System.Windows.Forms.CheckBox spotsCheckBox;
        System.Windows.Forms.Button exportButton;
        public System.Windows.Forms.Button disconnectButton2;
        public System.Windows.Forms.Button connectButton;
        System.Windows.Forms.Label frequencyLabel;
        System.Windows.Forms.Button importButton;
        System.Windows.Forms.Label amplitudeLabel;
        System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        System.Windows.Forms.ToolStripMenuItem toolsMenuItem;
        System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        System.Windows.Forms.Panel sliderPanel;
        ColorSlider.ColorSlider colorSlider;
        System.Windows.Forms.Panel colorPanel;
        System.Windows.Forms.Label minLabel;
        System.Windows.Forms.Label maxLabel;
        public System.Windows.Forms.CheckBox autoCheckBox;
        public System.Windows.Forms.Button RangeButton2500;
        public System.Windows.Forms.Button RangeButton50000;
        System.Windows.Forms.Button autoScaleButton;
        public System.Windows.Forms.Button RangeButton500000;
        public System.Windows.Forms.Button RangeButton5000;
        public System.Windows.Forms.Button PopupButton;
        public System.Windows.Forms.Button ModeButton;
        public System.Windows.Forms.Button RangeButton25000;
        public System.Windows.Forms.Button RangeButton10000;
        public System.Windows.Forms.Button RangeButton100000;
        public System.Windows.Forms.Button RangeButton250000;
        private System.Windows.Forms.ToolStripMenuItem debugMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logMenuItem;
        private System.Windows.Forms.Button connectButton3;
        private System.Windows.Forms.Button disconnectButton;
        private System.Windows.Forms.Button calibrateButton;
        private System.Windows.Forms.Label valueLabel;
        public System.Windows.Forms.Button connectButton2;
        private System.Windows.Forms.Label unitLabel;
        private System.Windows.Forms.NumericUpDown averagingUpDown;

        Color popupButtonColor;
        Color standardButtonColor;
        Color borderColor;
        double[] smoothedPoints;
        string filePath;
        string activeMode;

        FrameSubscription channelSettings;

        int readCount;
        int frameCount;

        int dropCount;
        double elapsedSeconds;
        int bufferIndex;
        double lastUpdate;
        readonly int feedIndex;

        System.Windows.Forms.Timer uiTimer;

        System.ComponentModel.IContainer components = null;
        #endregion
    }
}
