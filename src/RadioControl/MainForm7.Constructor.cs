/*
 * Builds the main form and declares its state. The constructor creates the controls, stores the
 * document model, loads settings and starts acquisition. It then launches StartMonitoring on a
 * separate thread and starts two repeating 500 ms timers. The fields hold sample arrays, signal
 * buffers, USB device state and display options for the rest of the partial class, and the static
 * arrays and wait handles are shared by every instance. RestoreWindowPlacement reads the saved
 * position and size from application settings, and it uses IsPointOnScreen to fall back to a fixed
 * spot when the saved point lies on no attached screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using SWG = System.Drawing.Drawing2D.SmoothingMode;
using FTD3XX_NET;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm7 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Passes straight through to radioTunedFrequencyValue with no validation or conversion, as
        /// radioHzScaleFactor and samplingRate do for their backing fields.
        /// </summary>
        public double radioTunedFrequency { get => radioTunedFrequencyValue; set => radioTunedFrequencyValue = value; }

        public double radioHzScaleFactor { get => radioHzScaleValue; set => radioHzScaleValue = value; }
        
        /// <summary>   
        /// Sampling Rate
        /// </summary>
        /// 
        public double samplingRate
        {
            get
            {
                return samplingRateValue;
            }
            set
            {
                samplingRateValue = value;
            }
        }

        /// <summary>
        /// Order matters here: tuner is assigned before LoadSettings and StartAcquisition run, so
        /// if either reads it, it sees the supplied model instead of the field's initial null.
        /// Acquisition is also started before the monitoring thread is created.
        /// </summary>
        public MainForm7(IDocumentModel documentModel)
        {
            InitializeComponent();
            tuner = documentModel;
            LoadSettings();
            StartAcquisition();
            // StartMonitoring runs on its own thread from here on, concurrently with the UI thread
            // and with both timers below.
            processingThread = new System.Threading.Thread(new System.Threading.ThreadStart(StartMonitoring));
            processingThread.Start();
            // System.Timers.Timer raises Elapsed on a thread-pool thread, not on the UI thread,
            // and with AutoReset true it keeps firing every 500 ms until stopped.
            uiRefreshTimer = new System.Timers.Timer(500);
            uiRefreshTimer.Elapsed += new
                System.Timers.ElapsedEventHandler(OnRefreshTimerElapsed);
            uiRefreshTimer.Enabled = true;
            uiRefreshTimer.AutoReset = true;
            uiRefreshTimer.Start();

            // A second, independent 500 ms timer drives OnClearTimerElapsed, and its ticks have no
            // fixed order relative to those of the refresh timer.
            statusPollTimer = new System.Timers.Timer(500);
            statusPollTimer.Elapsed += new
                System.Timers.ElapsedEventHandler(OnClearTimerElapsed);
            statusPollTimer.Enabled = true;
            statusPollTimer.AutoReset = true;
            statusPollTimer.Start();

            // dataProcessor is created last, after the monitoring thread and both timers are
            // already running.
            dataProcessor = new UdpReporter();
        }

        /// <summary>
        /// These arrays are static, so a single pair of 16384-element arrays is shared by every
        /// MainForm7 instance rather than one pair per form.
        /// </summary>
        public static double[] SharedLeft = new double[16384];
        public static double[] SharedRight = new double[16384];
        /// <summary>
        /// Both events start unsignalled. As auto-reset events, each Set releases a single waiting
        /// thread and then resets itself, and because they are static they coordinate across all
        /// instances.
        /// </summary>
        private static System.Threading.EventWaitHandle dataAvailableEvent = new System.Threading.AutoResetEvent(false);
        private static System.Threading.EventWaitHandle dataConsumedEvent = new System.Threading.AutoResetEvent(false);
        private static uint globalCounter = 0;
        public static int instanceCount = 0;
        public static uint sessionId = 0;
        private bool firstPollPending = true;
        private bool autoScaleEnabled = true;
        public bool trackingEnabled = false;
        public bool invertTrace = false;
        private double lastPeakLevel = 0.0;
        private double peakHoldLevel = 0.0;
        public int scopeSlotOne = 1;
        public int scopeSlotTwo = 2;
        public int scopeSlotThree = 3;
        public int scopeSlotFour = 4;
        public int scopeSlotFive = 5;
        public int scopeSlotSix = 6;
        public int scopeSlotSeven = 7;
        public int scopeSlotNine = 9;
        public int tuneIncrement = 1;
        public int traceCount = 1;
        public int averageCount = 1;
        public double offsetHz = 0;
        public double gainFactor = 1.0;
        public double phaseOffset = 0;
        private bool qsySnap = true;
        private int maxPoints = 100;
        private int refreshDivider = 10;
        private bool pauseRequested = false;
        private IDocumentModel tuner = null;
        /// <summary>
        /// Each sequence is eight bytes, which matches the length field beside it, and the two
        /// sequences differ only in their seventh byte.
        /// </summary>
        static byte[] ControlSequenceOn = { 0xFE, 0xFE, 0x98, 0xF4, 0x1A, 0x0B, 0x01, 0xFD };
        static int controlSequenceOnLength = 8;
        static byte[] ControlSequenceOff = { 0xFE, 0xFE, 0x98, 0xF4, 0x1A, 0x0B, 0x00, 0xFD };
        static int controlSequenceOffLength = 8;
        private double[] scratchSample = new double[1];
        private bool dataReady = false;
        private double lastSampleTime = 0;
        bool debugEnabled = false;
        static int BlockSize = 1024;
        /// <summary>
        /// Six labels and six units, also static and therefore shared across instances.
        /// </summary>
        public static string[] ChannelLabels = new string[6];
        public static string[] ChannelUnits = new string[6];
       
        static readonly object syncLock = new object();
        private string statusLabelText = "\r\n  Matlab M file Save's status:";
        private bool continuousMode = true;
        private Mitov.SignalLab.RealBuffer inputBuffer = new Mitov.SignalLab.RealBuffer(16384);
        public Mitov.SignalLab.RealBuffer outputBuffer = new Mitov.SignalLab.RealBuffer(16384);
        private int writeIndex = 0;
        private int readIndex = 0;
        private bool filterConfigured = false;
        private bool underrunFlag = false;
        public Double currentPowerDb = 0;
        private int plotHeight = 70;
        private bool isCapturing = false;
        private double accumulator = 0;
        private bool highRateActive = false;
        private bool isCalibrating = false;
        private static double sharedScale = 0;

        private bool autoRangeEnabled = true;
        private double minLevel = 0;
        private double maxLevel = 0;
        private double meanLevel = 0;
        private double varianceLevel = 0;
        public double smoothingFactor = 0.999;
        private bool isSyncLocked = true;
        public double[] spectrumBins = new double[16384];
        public double[] waterfallBins = new double[16384];
        private int decimation = 1;
        private bool isStreaming = false;
        public double[] traceBufferA = new double[16384];
        public double[] traceBufferB = new double[16384];
        private bool bufferLocked = false;
        public bool usbReady = false;
        public double channelOffset = 0;
        public double centerOffset = 0;
        public double markerLevel = 0;
        public System.Drawing.Color traceColor = Color.Red;
        public System.Drawing.Color gridColor = Color.Black;
        public bool RspDuoDetected = false;
        public bool showLabels = true;
        private double dbPerDivision = 9;
        private bool autoStartPending = false;
        public bool isLogScale = false;
        private int precisionDigits = 3;
        public int selectedChannel = 0;
        public bool isMuted = false;
        private int retryCount = 0;
        private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
        private bool isLoaded = false;
        private string modelSetting = "";
        public bool isVerbose = false;

        public string connectionLabel = "";
        private bool qsy1kHzSnap = false;

        System.Diagnostics.Stopwatch elapsedTimer = new System.Diagnostics.Stopwatch();    //more accurate than the system clock

        uint readCount = 0;
        FTDI.FT_STATUS lastStatus = FTDI.FT_STATUS.FT_OK;
        FTDI usbDevice = new FTDI();
        uint bytesPending = 0;
        byte[] usbReadBuffer = new byte[65536];
        double bufferLength = 0;
        bool isStopping = false;

        double[] fftInputBuffer = new double[163840];
        double[] accumulator2 = new double[163840];
        double[] decimated = new double[16384];
        bool isProcessing = false;

        Mitov.SignalLab.RealBuffer leftChannelBuffer = new Mitov.SignalLab.RealBuffer(16384);
        Mitov.SignalLab.RealBuffer realBuffer = new Mitov.SignalLab.RealBuffer(16384);
        bool isMonitoring = false;

        bool isInitialized = false;
        int keyboardTuneIncrement = 100;

        string modeName = "";

        public string[] presetNames = new string[12];
        public uint[] presetCodes = new uint[12];
        public int presetIndex = 0;
        public string RspModel = "";
        bool isBusy = false;
        double centerFrequency2 = 10;

        ExponentialSmoother settingsStore = new ExponentialSmoother();

        /// <summary>
        /// Holds 64 slots, but each element starts at its type's default value; only currentFrame
        /// below is explicitly constructed.
        /// </summary>
        MainForm7.DeviceRecord[] frameSlots = new MainForm7.DeviceRecord[64];
        MainForm7.DeviceRecord currentFrame = new MainForm7.DeviceRecord();
        MainForm7.FrameHeader currentHeader = new MainForm7.FrameHeader();
        MainForm7.AcquisitionSettings pendingTransfer = new MainForm7.AcquisitionSettings();
        MainForm7.AcquisitionSettings activeTransfer = new MainForm7.AcquisitionSettings();
        IntPtr deviceHandle = IntPtr.Zero;
        MainForm7.DeviceInfo deviceInfo = new MainForm7.DeviceInfo();

        uint[] registerValues = new uint[16];
        string[] registerNames = new string[16];
        int registerIndex = 0;

        public double[] leftSamples = new double[16384];
        public double[] rightSamples = new double[16384];
        private int sampleCount = 0;
        private bool isFrameReady = false;
        private double[] historyBuffer = new double[16384];
        private int historyIndex = 0;
        private bool buffersInitialized = true;
        private bool isVisible = true;
        private bool lastTransverterActive = false;
        private bool transverterActive = false;
        private double lastTransverterOffset = 0;
        private double transverterOffset = 0;
        private bool allowDrag = true;
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Runs with an event-handler signature, so it can be attached to a form event. It
        /// positions and sizes the form from persisted settings.
        /// </summary>
        private void RestoreWindowPlacement(object sender,EventArgs e)
        {
            /*Fix the location of the Main Form so as not
            * to exceed the viewable area. This may happen if the Main
            * Form was placed on a large screen, which was subsequently
            * replaced with a smaller screen.*/
            int x = Properties.Settings.Default.KX3ScopeStartingPositionX;
            int y = Properties.Settings.Default.KX3ScopeStartingPositionY;

            //The default start position is offscreen when the startup values
            //are loaded from the application configuration file
            if ((x == -32000) | (y == -32000))
            {
                // The test uses OR, so a single coordinate at -32000 resets both. For example, a
                // saved (-32000, 500) becomes (20, 20).
                x = 20;
                y = 20;
            }

            Point startingPoint = new Point(x, y);

            //Open form on screen where it was last closed
            bool bitmap_filename = IsPointOnScreen(startingPoint);

            // The (20, 20) fallback from above is still checked here. It is kept only if some
            // screen contains it; otherwise the form goes to (100, 100).
            if (bitmap_filename == true)
            {
                Location = startingPoint;
            }
            else
            {
                //Otherwise open form on the top left most screen with a small offset.
                x = 100;
                y = 100;
                startingPoint = new Point(x, y);
                Location = startingPoint;
            }

            // Size is restored whichever branch placed the form, and keyboardTuneIncrement
            // replaces its field default of 100 with the saved value.
            this.Width = Properties.Settings.Default.KX3ScopeWidth;
            this.Height = Properties.Settings.Default.KX3ScopeHeight;
            keyboardTuneIncrement = Properties.Settings.Default.IQS_KeyboardTuneIncrement;
        }

        private bool IsPointOnScreen(Point point)
        {
            // Returns true as soon as any attached screen contains the point. The comparisons are
            // strict, so a point exactly on a screen's left or top edge counts as outside; with
            // one screen at the origin, (0, 50) returns false.
            foreach (Screen screen in Screen.AllScreens)
            {
                // check if the given point is inside the screen area
                if ((point.X < screen.Bounds.Right &&
                     point.X > screen.Bounds.Left &&
                     point.Y > screen.Bounds.Top &&
                     point.Y < screen.Bounds.Bottom))
                {
                    return true;
                }
            }
            // Reached when no screen matches, which includes a point lying in a gap between
            // screens of a multi-monitor layout.
            return false;
        }

    }
}
