/*
 * A WinForms window for a radio's band scope and waterfall, holding its display, range and device
 * state in fields. The constructor builds the controls and stores the document model. It then
 * starts a 500 ms repeating timer that calls RefreshTimerElapsed and sets up a UdpReporter from
 * the UDP_StreamName setting. Finally it picks a data path from the ConnectionType setting. One
 * connection type is driven by IcomStreamClient.StateChanged events, which
 * OnConnectionStateChanged handles by asking the UI thread whether to load and then loading pages
 * on the thread pool. Every other type gets a background thread running ProcessPackets.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm3 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Set only in the constructor's non-Icom branch, so it stays null when the
        /// IcomStreamClient event path is chosen.
        /// </summary>
        private System.Threading.Thread acquisitionThread;
        private System.Threading.Thread processingThread;

        private string sourceFileName;
        private string lastFrequencyText;
        private string lastUnitLabel;
        private string exportPath;
        private string lastModeText;
        private string currentMode;
        public string BandName;

        private string portName;
        private string deviceAddress;

        private string unitLabel;
        private string bandText;
        private string frequencyText;
        private string gainText;
        private string filterText;
        private string modeText;
        private double rateKhz;
        private double stopFrequency;
        private double centerFrequency2;
        private double bandwidth;
        private double sampleRate;
        private double savedYMax;
        private double minLevel;
        private double maxLevel;
        private double referenceLevel;
        private double attenuation;
        private double offsetLevel;
        private double timeSpan;
        private double stepSize;
        private double peakValue;
        public double Resolution;
        private double lastValue;

        private string qsyVoice;
        private string qsyDigital;
        public System.Drawing.Color TraceColor;
        private System.Drawing.Color activeColor;
        private System.Drawing.Color markerColor;
        private System.Drawing.Color backgroundColor;
        private System.Drawing.Color axisColor;
        public bool CompactLabels;

        private System.Timers.Timer refreshTimer;
        private System.Data.DataTable markerTable;
        private double centerFrequency;
        public double Bandwidth;
        private double gainDb;
        private string bandLabel;
        private string groupFilter;
        private string lastSourceMode;
        private string modeText2;
        private string configPath;

        private SettingsForm signalSource;

        private string sessionId;
        private string deviceSerial;
        private string firmwareText;
        private string channelText;
        private string deviceType;

        private UdpReporter dataProcessor;
        private System.Drawing.Color ActiveColor;
        private System.Drawing.Color InactiveColor;
        private string pollResponse;
        private string SelectedItem;
        private FrameSubscription displayOptions;

        private System.Windows.Forms.Timer uiTimer;
        private int frameCount;
        private int frameCount2;
        private int missedFrameCount;
        private double maxIntervalMs;
        private int averageCount;
        private double scrollPosition;
        private readonly int historyLength;
        private double[] smoothedPower;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.Button ActionButton;
        public System.Windows.Forms.Button Range2500Button;
        private System.Windows.Forms.Label statusLabel;
        public System.Windows.Forms.CheckBox AutoScaleCheck;
        private System.Windows.Forms.Label frequencyLabel;
        public System.Windows.Forms.Button ResetButton;
        private Mitov.PlotLab.Waterfall overviewWaterfall;
        public System.Windows.Forms.ToolTip HelpTip;
        private System.Windows.Forms.Button pollButton;
        public System.Windows.Forms.Button loadButton;
        private System.Windows.Forms.CheckBox gridCheck;
        public System.Windows.Forms.Button Range50000Button;
        private System.Windows.Forms.Panel controlPanel;
        public System.Windows.Forms.Button Range500000Button;
        public System.Windows.Forms.Button Range5000Button;
        public System.Windows.Forms.Button Range25000Button;
        public System.Windows.Forms.Button Range10000Button;
        public System.Windows.Forms.Button Range100000Button;
        public System.Windows.Forms.Button Range250000Button;
        private System.Windows.Forms.Panel toolbarPanel;
        private System.Windows.Forms.Button resetAllButton;
        private System.Windows.Forms.CheckBox FillCheckBox;
        private System.Windows.Forms.ToolStripMenuItem viewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem recentMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenu;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem contextCopyItem;
        private System.Windows.Forms.Label timeLabel;
        private System.Windows.Forms.Panel plotPanel;
        private System.Windows.Forms.Label cursorLabel;
        private System.Windows.Forms.SplitContainer mainSplitter;
        public Mitov.PlotLab.Scope BandScope;
        private Mitov.PlotLab.Waterfall waterfall;
        public Button NextButton;
        public Button HideCursorsButton;
        private Label markerLabel;
        private ToolStripMenuItem snapMenuItem;
        private Label rangeLabel;
        private ToolStripMenuItem channelMenuItem;
        private ToolStripMenuItem unitsMenuItem;
        private Panel legendPanel;
        private ColorSlider.ColorSlider intensitySlider;
        private ToolStripMenuItem debugMenuItem;
        private ToolStripMenuItem languageMenuItem;
        private Label noteLabel;
        private Button snapshotButton;
        private Button recordButton;
        private Button playButton;
        public System.Windows.Forms.Button StepButton;
        private System.Windows.Forms.Label valueLabel;
        private System.Windows.Forms.NumericUpDown averageUpDown;
        private IDocumentModel instrument = null;

        public bool IsConnected = false;

        /// <summary>
        /// Fixed-size buffers are allocated once with the form, so code that fills them reuses the
        /// same arrays instead of allocating per packet or sweep.
        /// </summary>
        private byte[] incomingPacket = new byte[1000];
        private byte[] packetBuffer = new byte[1000];
        private double[] powerLine = new double[689];
        private double[] averagedSpectrum = new double[689];
        private double[] baselineData = new double[689];
        /// <summary>
        /// Volatile, so a write on one thread is seen by reads on other threads instead of a cached
        /// value; this matters because the form runs a background thread, a timer thread and event
        /// callbacks alongside the UI thread.
        /// </summary>
        private volatile bool keepRunning = true;
        private volatile bool holdUpdates = true;
        private bool autoRefresh = true;
        private int headerStage = 1;
        public int Multiplier = 1;
        private double lastRateKhz = 0.0d;
        private double maximumValue = 0.0d;

        private bool qsySnap = true;
        private int maxPoints = 100;
        private int tickCount = 10;
        private bool isCalibrating = false;
        private bool isSaving = false;

        public double Threshold = 0.0d;
        public double ReferenceOffset = 0.0d;
        public double Gain = 0.0d;
        private double lastGain = 0.0d;
        private double baseline = 0.0d;

        private bool bandChanged = false;
        public bool ShowCursors = false;
        /// <summary>
        /// Looked up once, when the form is created, from StringTable by numeric id.
        /// </summary>
        public string DefaultLabel =
            StringTable.GetString(124804);

        private bool isBusy = true;
        private bool isLegendVisible = true;
        private bool allowZoom = true;
        private bool allowPan = true;
        private bool autoScroll = true;
        public bool AutoScale = false;
        private int decimalPlaces = 3;
        public int SelectedIndex = 0;
        private int retryCount = 0;
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        /// <summary>
        /// Read by OnConnectionStateChanged, which can run off the UI thread, to stop work once the
        /// form starts closing.
        /// </summary>
        private volatile bool isClosing = false;
        private System.Diagnostics.Stopwatch elapsedWatch = new System.Diagnostics.Stopwatch();
        private bool displayPaused = false;
        private bool qsy1kHzSnap = false;
        private int refreshInterval = 100;
        private bool isActive = true;
        private bool fastPolling = false;
        private string commandResponse = "";
        private DateTime lastRefresh = DateTime.MinValue;
        private DateTime lastRateUtc = DateTime.MinValue;
        private int eventCounter = 0;
        private bool isStarted = false;
        private bool isPaused = false;
        private double lastLevelValue = 0.0d;
        private double frequencyOffset = 0.0d;
        private int averaging = 1;

        private IContainer components;

        /// <summary>
        /// Creates the form, then starts its timer and data path; everything it starts can call
        /// back into this instance as soon as it starts.
        /// </summary>
        public MainForm3(IDocumentModel model)
        {
            // Comes first so the designer controls exist before the timer and the packet thread
            // are started.
            InitializeComponent();

            // Stored before the timer and thread start, so their callbacks see the model rather
            // than null.
            instrument = model;

            // With no SynchronizingObject set, a System.Timers.Timer raises Elapsed on a
            // thread-pool thread, not the UI thread. AutoReset true makes it fire every 500 ms
            // instead of once.
            refreshTimer = new System.Timers.Timer(500.0);
            refreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.RefreshTimerElapsed);
            refreshTimer.Enabled = true;
            refreshTimer.AutoReset = true;
            refreshTimer.Start();

            dataProcessor = new UdpReporter();
            // The stream name comes from the saved application settings, so changing the setting
            // only takes effect for forms created afterwards.
            dataProcessor.Configure(WelveTor.Properties.Settings.Default.UDP_StreamName);

            // The saved ConnectionType string picks the data path below, compared as text with a
            // StringTable entry.
            SelectedItem = WelveTor.Properties.Settings.Default.ConnectionType;
            if (SelectedItem == StringTable.GetString(46649))
            {
                // The Icom path starts no thread here; work begins only when the client raises
                // StateChanged.
                IcomStreamClient.StateChanged += new System.EventHandler<StatusEventArgs>(OnConnectionStateChanged);
            }
            else
            {
                // The other links queue the sub scope's sweeps in InboundQueue for this thread.
                acquisitionThread = new System.Threading.Thread(new System.Threading.ThreadStart(ProcessPackets)) { IsBackground = true };
                // A background thread does not keep the process alive, so the app can exit without
                // stopping ProcessPackets first.
                acquisitionThread.Start();
            }
        }

        /// <summary>
        /// Reacts to an Icom link state change. Only Major events go on: the UI thread decides
        /// through CanLoad whether to use the secondary source, and LoadPages then runs on the
        /// thread pool so this callback returns at once.
        /// </summary>
        private void OnConnectionStateChanged(object sender, StatusEventArgs args)
        {
            // The helper is created before the filters below, so an early return simply drops it.
            MainForm3.InvokeHelper helper = new MainForm3.InvokeHelper();
            helper.Owner = this;
            if (args.State != Importance.Major)
                return;

            // Invoke on a disposed or closing form would throw or block, so those events are
            // dropped before the call.
            if (this.IsDisposed || isClosing)
                return;

            try
            {
                // Invoke runs CanLoad on the UI thread and blocks this thread until it returns.
                // The boxed result is cast back to bool and kept on the helper for LoadPages.
                helper.UseSecondary = (bool)this.Invoke(new System.Func<bool>(helper.CanLoad));
            }
            catch
            {
                // Invoke can still throw if the window handle goes away after the check above, for
                // example while the form is closing. In that case the event is ignored and no load
                // is started.
                return;
            }

            // LoadPages runs on a thread-pool thread, and the handler returns without waiting for
            // the task.
            Task loadTask = Task.Run(new Action(helper.LoadPages));
        }
    }
}
