/*
 * Holds the state of a radio scope window that shows a spectrum trace and a waterfall, and sets
 * that window running when it is constructed. The constructor stores the owning document model and
 * calls ApplySettings, ApplyRadioSelection and ResetDisplay. It then starts a dedicated receive
 * thread and two repeating 500 ms timers, and finally creates a UdpReporter. Many arrays, sockets
 * and flags are instance fields reachable from that thread, the timer callbacks and the UI. The
 * sync patterns, two spectrum buffers, the wait handles and a lock are static, so every open
 * instance shares them. RestoreWindowPlacement puts the window back at its saved position and
 * size, and falls back to fixed coordinates when the saved point is unusable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ScopeForm : System.Windows.Forms.Form
    {
        private Thread receiveThread;

        public string ComPortName;
        public string ChannelMode;

        private string lastFrequency;
        private string frequencyText;
        private string modeText;
        private string filterWidth;
        private string keyerText;
        private string currentMode;
        public string CurrentBand;
        private string cwSideTone;
        private string activeBand;
        private string vfoAMode;
        private string ifShift;
        private string subIfShift;
        private string lastSubFilterWidth;
        private string subMode;
        private string logFilePath;

        /// <summary>
        /// The backing fields are hidden from the debugger's variable windows, so each value is
        /// listed once, through its public property below, rather than twice.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double tunedFrequencyValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double radioHzScaleValue;
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private double samplingRateValue;

        /// <summary>
        /// radioTunedFrequency, radioHzScaleFactor and samplingRate are plain pass-through
        /// properties with no validation or change notification, so any value, including zero or a
        /// negative number, is stored exactly as given.
        /// </summary>
        public double radioTunedFrequency
        {
            get => tunedFrequencyValue;
            set => tunedFrequencyValue = value;
        }

        public double radioHzScaleFactor
        {
            get => radioHzScaleValue;
            set => radioHzScaleValue = value;
        }

        public double samplingRate
        {
            get => samplingRateValue;
            set => samplingRateValue = value;
        }

        private double hzPerBin;
        public int SpectrumBinCount;
        private string splitStatus;
        private double baseOffset;
        private System.Data.DataTable channelTable;
        private System.Data.DataTable memoryTable;

        private System.Drawing.Color gridColor;
        private System.Drawing.Color traceColor;
        private System.Drawing.Color confirmedSpotColor;
        private System.Drawing.Color backgroundColor;
        private double channelOffset;
        private double secondaryFrequencyMHz;
        public bool IsCapturing;
        private System.Timers.Timer refreshTimer;
        private System.Timers.Timer secondTimer;
        private string qsyVoice;
        private string qsyDigital;
        private string ipAddressText;
        private BandSettingsForm scopeSettings;
        private string[] commandQueue;
        private double noiseFloor;
        private double peakLevel;
        private double averageLevel;
        private double minLevel;
        private double maxLevel;
        private double thresholdLevel;
        private double versionBuild;
        private double versionRevision;
        private double panOffset;
        private double smoothingFactor;
        private double dynamicRange;
        private double referenceLevel;
        public double PeakHoldLevel;
        /// <summary>
        /// Defaults to 8192, which is half the 16384-element length of the spectrum arrays declared
        /// below.
        /// </summary>
        public uint FftSize = 8192;
        public uint SampleCount;
        public uint FramesReceived;
        private int averagingValue;
        private double CenterFrequency;
        public double CenterFrequency2;
        public double BandwidthHz;
        private double digitalFrequency;

        private string deviceName;
        private string deviceModel;
        private string portStatus;
        private string frameRate;
        private DetachedView detachedWindow;

        public CheckBox ReferenceLevelCheckBox;
        public RadioButton ModeCwRadio;
        public RadioButton ModeSsbRadio;

        private UdpReporter ftdiLinkInstance;

        public System.Collections.Generic.List<FTD3XX_NET.FTDI.FT_DEVICE_INFO> DeviceList;
        private int deviceIndex;
        private int scrollOffset;

        public string ScopeLabel;

        private System.Drawing.Color activeColor;
        private System.Drawing.Color inactiveColor;

        private string icomModel;

        System.Net.Sockets.UdpClient commandSocket;
        System.Net.Sockets.UdpClient dataSocket;
        System.Net.Sockets.UdpClient discoverySocket;
        private int dataPort;
        private int commandPort;
        private System.Net.Sockets.UdpClient probeClient;

        private System.Windows.Forms.Label frequencyLabel;
        private System.Windows.Forms.Button menuButton;
        private System.Windows.Forms.Label modeLabel;
        private Mitov.PlotLab.Waterfall waterfallView;
        private System.Windows.Forms.Button zoomInButton;
        private System.Windows.Forms.Button zoomOutButton;
        private System.Windows.Forms.Button resetViewButton;
        private System.Windows.Forms.Label bandLabel;
        private System.Windows.Forms.Button tuneUpButton;
        private System.Windows.Forms.Button panModeButton;
        private System.Windows.Forms.Panel controlPanel;
        public System.Windows.Forms.Button ConnectButton;
        private System.Windows.Forms.ComboBox averagingBox;
        public System.Windows.Forms.Button SaveButton;
        public System.Windows.Forms.Button ExitButton;
        public System.Windows.Forms.Button ModeButton;
        public System.Windows.Forms.Button HelpButton;
        public System.Windows.Forms.Button CalibrateButton;
        public System.Windows.Forms.Button AboutButton;
        public System.Windows.Forms.Button RecordButton;
        private System.Windows.Forms.Panel bottomPanel;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Button closeButton;
        private System.Windows.Forms.Panel sidePanel;
        private System.Windows.Forms.CheckBox autoScaleCheckBox;
        private System.Windows.Forms.ContextMenuStrip scopeContextMenu;
        private System.Windows.Forms.ToolStripMenuItem copyMenuItem;
        private System.Windows.Forms.ToolStripSeparator menuSeparator;
        private System.Windows.Forms.ToolStripMenuItem Step1MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Step10MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Step100MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Step1000MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Step10000MenuItem;
        private System.Windows.Forms.ToolStripMenuItem peakMenuItem;
        private System.Windows.Forms.ToolStripMenuItem resetMenuItem;
        public Mitov.PlotLab.Scope spectrumScope;
        private System.Windows.Forms.SplitContainer mainSplitter;
        private System.Windows.Forms.Label infoLabel;
        private System.Windows.Forms.ToolStripMenuItem Step500MenuItem;
        private System.Windows.Forms.CheckBox averageCheckBox;
        private Mitov.PlotLab.Waterfall secondaryWaterfall;
        public System.Windows.Forms.ToolTip HintToolTip;
        private System.Windows.Forms.CheckBox peakHoldCheckBox;
        public System.Windows.Forms.Button OptionsButton;
        public System.Windows.Forms.Button ApplyButton;
        public System.Windows.Forms.Button ResetButton;
        public System.Windows.Forms.Button HelpLinkButton;
        private System.Windows.Forms.ToolStripMenuItem menuQsyLowItem;
        private System.Windows.Forms.ToolStripMenuItem fileMenuItem;
        private System.Windows.Forms.ToolStripSeparator fileSeparator;
        private System.Windows.Forms.ToolStripMenuItem crosshairMenuItem;
        private System.Windows.Forms.Label anchorLabel;
        private System.Windows.Forms.Button pauseButton;
        private System.Windows.Forms.Label rateLabel;
        private System.Windows.Forms.ToolStripMenuItem Step5000MenuItem;
        private System.Windows.Forms.ToolStripMenuItem Step9000MenuItem;
        private System.Windows.Forms.Panel sliderPanel;
        private ColorSlider.ColorSlider brightnessSlider;
        private ColorSlider.ColorSlider contrastSlider;
        private ColorSlider.ColorSlider gainSlider;

        private bool autoUpdateEnabled = true;
        private bool isConnected = true;
        public bool IsDebugMode = false;
        public bool ShowTimestamps = false;
        private double lastVfoFrequencyMHz = 0;

        private double offsetY = 0;

        public int ZoomLevelOne = 1;
        public int ZoomLevelTwo = 2;
        public int ZoomLevelThree = 3;
        public int ZoomLevelFour = 4;
        public int ZoomLevelFive = 5;
        public int ZoomLevelSix = 6;
        public int ZoomLevelSeven = 7;
        public int ZoomLevelNine = 9;

        public int DefaultStepSize = 1;
        public int DefaultBinSize = 1;
        public int DefaultDecimation = 1;

        public double OffsetDb = 0;
        public double ScaleFactor = 1;
        public double BiasValue = 0;

        private bool qsySnap = true;
        private int maxPoints = 100;
        private int digitalTuneIncrement = 10;
        private bool isFrozen = false;

        private IDocumentModel dataSource = null;

        /// <summary>
        /// Distinct from the public SampleBuffer further down, which differs only in capitalization
        /// and holds 16384 elements instead of one.
        /// </summary>
        private double[] sampleBuffer = new double[1];
        private bool crosshairEnabled = false;
        private double lastFrequency2 = 0;

        /// <summary>
        /// Field initializers run before the constructor body, so this text, pendingFrequency and
        /// ScopeCaption are filled from StringTable lookups before InitializeComponent is called.
        /// </summary>
        private string axisLabel = StringTable.Get(50546);

        private bool isSaving = false;
        private bool isLogging = false;
        public double RefLevelOffset = 0;

        private int gridSpacing = 70;
        private bool isSweepMode = false;
        private double elapsedSeconds = 0;
        private double sweepStart = 0;
        private double sweepStop = 0;
        private double sweepStep = 0;
        public double AverageDecay = 0.999;
        private bool isDisplayEnabled = true;

        /// <summary>
        /// Each of these five public arrays is allocated with 16384 doubles per form instance,
        /// which is 131072 bytes apiece.
        /// </summary>
        public double[] SpectrumData = new double[16384];
        public double[] WaterfallData = new double[16384];
        public double[] AverageData = new double[16384];
        public double[] PeakData = new double[16384];
        public double[] SampleBuffer = new double[16384];

        private bool bufferLocked = false;

        public bool IsDemoMode = false;
        public double appliedRitOffset = 0;

        public double frequencyOffset = 0;
        public double CalibrationPhase = 0;

        public Color HighlightColor = System.Drawing.Color.Red;
        public Color TextColor = System.Drawing.Color.Black;

        public bool ShowLegend = false;
        public bool ShowAxisLabels = false;

        private double defaultGain = 9;

        private bool autoStartPending = false;

        public bool IsReceiving = false;

        private int smoothingPasses = 3;
        public int ReferenceLevel = 0;
        public bool IsMuted = false;
        private int frameRateFlags = 0;

        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();

        private bool miniInterface = false;
        private string modelName = "";

        public bool IsVerbose = false;
        public string lastPassbandSelection = "Demodulators";

        private bool qsy1kHzSnap = false;

        /// <summary>
        /// Created but not started, so it reports zero elapsed time until Start is called on it.
        /// </summary>
        Stopwatch frameTimer = new System.Diagnostics.Stopwatch();
        private uint frameCounterTotal = 0;
        private byte[] rawBuffer = new byte[65536];

        private double bufferLength = 0;
        private bool isFilterEnabled = false;
        /// <summary>
        /// Holds 163840 elements, ten times the length of the 16384-element spectrum arrays;
        /// rawSamplesQ below has the same length.
        /// </summary>
        private double[] rawSamplesI = new double[163840];

        private double[] rawSamplesQ = new double[163840];

        private double[] fftOutput = new double[16384];
        private bool isPaused = false;
        private bool isMonitoring = false;
        private bool isRecordingEnabled = false;
        private int TuneIncrement = 100;

        private string pendingFrequency = StringTable.Get(39394);

        public string[] PresetNames = new string[12];
        public uint[] PresetFrequencies = new uint[12];
        public int SelectedPreset = 0;
        public string ScopeCaption = StringTable.Get(150711);
        private bool isBusy = false;
        private double scrollOffset2 = 0;
        private SpectrumControlClient actionRunner = new SpectrumControlClient();
        private bool isReady = false;

        private byte[] receivedBytes = new byte[8192];
        public bool IsAutoScroll = true;
        private bool isGridVisible = true;
        private bool isTraceVisible = false;
        private bool transverterActive = false;

        private double lastTransverterOffset = 0;
        private double transverterOffset = 0;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Because these are static, they are one pair of buffers shared by every ScopeForm
        /// instance rather than one pair per window.
        /// </summary>
        public static double[] SpectrumBufferA = new double[16384];
        public static double[] SpectrumBufferB = new double[16384];

        /// <summary>
        /// An AutoResetEvent releases a single waiting thread for each Set and then returns to the
        /// unsignalled state by itself; because these are static, each handle is shared across all
        /// instances.
        /// </summary>
        private static EventWaitHandle dataReadyEvent = new AutoResetEvent(false);
        private static EventWaitHandle commandDoneEvent = new AutoResetEvent(false);
        private static uint sessionId = 0;

        public static int ActiveInstances = 0;
        private static byte[] syncPatternA = { 0xFE, 0xFE, 0x98, 0xF4, 0x1A, 0x0B, 0x01, 0xFD };
        /// <summary>
        /// Static initializers run from top to bottom, so this length must stay below the array it
        /// reads. If it were placed above, syncPatternA would still be null and type initialization
        /// would fail. The same rule holds for syncPatternBLength.
        /// </summary>
        private static int syncPatternALength = syncPatternA.Length;

        private static byte[] syncPatternB = { 0xFE, 0xFE, 0x98, 0xF4, 0x1A, 0x0B, 0x00, 0xFD };
        private static int syncPatternBLength = syncPatternB.Length;
        private static bool isInitialized = false;

        private static int fftLength = 1024;

        public static string[] LabelsPrimary = new string[6];
        public static string[] LabelsSecondary = new string[6];

        /// <summary>
        /// There is one lock object for the whole type, so any code that locks on it serializes
        /// across every open ScopeForm, not just within one window.
        /// </summary>
        private static readonly object syncLock = new object();

        /// <summary>
        /// StartMonitoring and both timer handlers can only begin after the document model is
        /// stored and ApplySettings, ApplyRadioSelection and ResetDisplay have returned, because
        /// the thread and the timers are created after those calls.
        /// </summary>
        public ScopeForm(IDocumentModel owner)
        {
            InitializeComponent();
            dataSource = owner;
            ApplySettings();
            ApplyRadioSelection();
            ResetDisplay();

            // A new Thread is a foreground thread unless IsBackground is set, so while
            // StartMonitoring is still running it keeps the process alive even after the form
            // closes.
            receiveThread = new Thread(this.StartMonitoring);
            receiveThread.Start();

            refreshTimer = new System.Timers.Timer(500); // set reference interval to 500mS
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not the UI thread.
            // OnTimerTick can therefore run at the same time as the receive thread, and it has to
            // marshal any control updates onto the UI thread.
            refreshTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimerTick);
            refreshTimer.Enabled = true;
            // Setting AutoReset to true makes Elapsed repeat every interval instead of firing
            // once; setting Enabled already starts the timer.
            refreshTimer.AutoReset = true;
            refreshTimer.Start();

            secondTimer = new System.Timers.Timer(500); // set reference interval to 500mS
            // OnHideTimer uses the same 500 ms period but runs on its own timer, so its ticks are
            // independent of OnTimerTick and the two handlers can overlap.
            secondTimer.Elapsed += new System.Timers.ElapsedEventHandler(this.OnHideTimer);
            secondTimer.Enabled = true;
            secondTimer.AutoReset = true;
            secondTimer.Start();

            ftdiLinkInstance = new UdpReporter();
        }

        /// <summary>
        /// Tests containment with half-open bounds: Left and Top are inclusive, while Right and
        /// Bottom are exclusive because Rectangle.Right and Bottom are the first coordinates past
        /// the edge. On a single 1920x1080 screen at the origin, (1919, 500) returns true and
        /// (1920, 500) returns false. Only this one point is tested, so a window whose corner is
        /// visible can still extend past the screen.
        /// </summary>
        private bool IsPointOnScreen(System.Drawing.Point location)
        {
            foreach (var screen in Screen.AllScreens)
            {
                if (location.X < screen.Bounds.Right && location.X >= screen.Bounds.Left
                         && location.Y >= screen.Bounds.Top && location.Y < screen.Bounds.Bottom)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Reads the saved position and checks it, then applies the saved size and keyboard tune
        /// increment. Its (object, EventArgs) signature lets it be attached as a form event
        /// handler.
        /// </summary>
        private void RestoreWindowPlacement(object sender, System.EventArgs e)
        {
            int x_position = WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionX;
            int y_position = WelveTor.Properties.Settings.Default.KX3ScopeStartingPositionY;

            // A value of -32000 on either axis discards both saved coordinates, since Windows
            // records that value as the position of a minimized window. For example, a saved
            // (-32000, 300) becomes (20, 20), which still goes through the on-screen check below.
            if ((x_position == -32000) || (y_position == -32000))
            {
                x_position = 20;
                y_position = 20;
            }


            // establish initial location for window to open
            System.Drawing.Point startLocation = new System.Drawing.Point(x_position, y_position);
            // If no attached screen contains the top-left corner, as with a saved (5000, 300) on a
            // single 1920-wide screen, the window goes to (100, 100) instead; that fallback point
            // is not checked again.
            bool locationIsOnScreen = IsPointOnScreen(startLocation);
            if (locationIsOnScreen)
            {
                Location = startLocation;
            }
            else
            {
                x_position = 100;
                y_position = 100;
                startLocation = new System.Drawing.Point(x_position, y_position);
                Location = startLocation;
            }

            // The size is applied after Location and is taken from settings without any check, so
            // a large saved size can run past the screen edge even when the corner passed the
            // test.
            this.Width = WelveTor.Properties.Settings.Default.KX3ScopeWidth;
            this.Height = WelveTor.Properties.Settings.Default.KX3ScopeHeight;

            // Replaces the field's default of 100 with the saved keyboard tune increment, so the
            // default only applies until this handler runs.
            TuneIncrement = WelveTor.Properties.Settings.Default.IQS_KeyboardTuneIncrement;
        }
    }
}
