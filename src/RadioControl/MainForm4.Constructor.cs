/*
 * Sets up the main radio control form: field initialisers give each instance its flags, band
 * memory defaults, power levels and helper objects, and then the constructor builds the designer
 * controls and keeps the passed MainForm2 as its connection. The constructor also sets the shared
 * active VFO text and stores the saved connection type. It subscribes ApplyStatus to
 * IcomStreamClient.StateChanged only when that type matches one string-table entry. A set of
 * static properties gives the whole program one shared copy of the last known radio readings, such
 * as the VFO frequencies, mode, filter, meter and tone states. Each property only passes values to
 * a static backing field, so any writer replaces the value every instance sees.
 */
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Data;
using System.Net.WebSockets;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Remoting.Messaging;
using System.Security.Policy;
using System.Windows.Forms;
using System.Data.SQLite;
using Newtonsoft.Json;
using System.IO.Pipes;
using System.Security;
using System.Resources;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Imaging;
using System.Security.AccessControl;
using NAudio.CoreAudioApi;
using ColorSlider;
using System.Speech.Synthesis;
using System.Speech.Recognition;
using AudioSwitcher.AudioApi.CoreAudio;
using AudioSwitcher.AudioApi;
using System.Data.SqlClient;
using System.Net.NetworkInformation;
using Microsoft.Win32;
using System.Net.Security;
using System.ServiceProcess;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// Set only by the constructor from its argument and null until then, so field initialisers
        /// cannot use it.
        /// </summary>
        private MainForm2 connection = null;
        private Form freqForm = null;
        private Form keyerMemoryForm = null;
        private bool isRunning = false;
        /// <summary>
        /// Public and volatile, so a loop on another thread reads the latest value written from the
        /// UI thread rather than a cached copy. It starts true, while the two connection flags
        /// below start false.
        /// </summary>
        public volatile bool isPolling = true;
        public volatile bool isConnecting = false;
        public volatile bool isDisconnecting = false;
        private bool auxPresent1 = false;
        private bool auxPresent2 = false;
        private bool auxPresent3 = false;
        private bool auxPresent4 = false;
        private bool auxPresent5 = false;
        private bool auxPresent6 = false;
        private bool isReady = false;
        private int toggleCount = 1;
        private ToolTip sliderToolTip = new ToolTip();
        private int tuningStep = 1;
        private int previousSliderValueA = 0;
        private int previousSliderValueB = 0;
        private int caretIndex = 0;
        private RadioState meterSettings = new RadioState();
        private bool optionFlag1 = false;
        private bool optionFlag2 = false;
        /// <summary>
        /// default for bool is false, so this starts the same as the flags around it.
        /// </summary>
        private bool isAutoUpdating = default;
        public bool isMuted = false;
        public bool isAutoReconnect = true;
        private int lastKey = 1;
        /// <summary>
        /// All ten byte settings start at 1, not 0.
        /// </summary>
        private byte byteSetting1 = 1;
        private byte byteSetting2 = 1;
        private byte byteSetting3 = 1;
        private byte byteSetting4 = 1;
        private byte byteSetting5 = 1;
        private byte byteSetting6 = 1;
        private byte byteSetting7 = 1;
        private byte byteSetting8 = 1;
        private byte byteSetting9 = 1;
        private byte byteSetting10 = 1;
        private bool optionFlag3 = true;
        /// <summary>
        /// Looked up from the string table for each new instance, before the constructor body runs.
        /// </summary>
        private string labelVfoA = StringTable.Get(18393);
        private bool mouseHeld = false;
        private string cwApfPanelState = StringTable.Get(7230);

        private bool stateFlag1 = false;
        private bool stateFlag2 = false;
        private bool stateFlag3 = false;
        private bool stateFlag4 = false;
        private bool stateFlag5 = false;
        private bool stateFlag6 = false;
        private bool stateFlag7 = true;
        /// <summary>
        /// The 160m slot holds frequency, mode, data mode and filter text, followed by a reset flag
        /// that starts true. The three groups below have the same five-field shape and use the same
        /// three keys (7205, 21362, 21367).
        /// </summary>
        private string frequency160m = StringTable.Get(75265);
        private string mode160m = StringTable.Get(7205);
        private string dataMode160m = StringTable.Get(21362);
        private string filter160m = StringTable.Get(21367);
        private bool labelResetPending1 = true;


        /// <summary>
        /// Go by the keys, not the names: labelGroup2Filter takes the key used by dataMode160m, and
        /// labelGroup2Split takes the one used by filter160m.
        /// </summary>
        private string frequency80m = StringTable.Get(75280);
        private string labelGroup2Mode = StringTable.Get(7205);
        private string labelGroup2Filter = StringTable.Get(21362);
        private string labelGroup2Split = StringTable.Get(21367);
        private bool labelResetPending2 = true;


        private string labelGroup3Name = StringTable.Get(75295);
        private string labelGroup3Mode = StringTable.Get(7205);
        private string labelGroup3Filter = StringTable.Get(21362);
        private string labelGroup3Split = StringTable.Get(21367);
        private bool labelResetPending3 = true;


        private string labelGroup4Name = StringTable.Get(75310);
        private string labelGroup4Mode = StringTable.Get(7205);
        private string labelGroup4Filter = StringTable.Get(21362);
        private string labelGroup4Split = StringTable.Get(21367);
        private bool labelResetPending4 = true;

        /// <summary>
        /// Each band memory slot begins with placeholder mode, data mode and filter strings, and its
        /// reset flag set so it is reinitialised on first use.
        /// </summary>
        private string storedValue0 = StringTable.Get(75325);
        /// <summary>
        /// From here down to 2m, the mode text comes from key 7439 instead of the 7205 used in the
        /// groups above.
        /// </summary>
        private string storedName0 = StringTable.Get(7439);
        private string storedUnit0 = StringTable.Get(21362);
        private string storedHint0 = StringTable.Get(21367);
        /// <summary>
        /// From here on, each band's reset flag sits just before that band's four strings instead
        /// of after them, so resetPending20m belongs to the 20m fields below.
        /// </summary>
        private bool resetPending20m = true;
        private string frequency20m = StringTable.Get(75342);
        private string mode20m = StringTable.Get(7439);
        private string dataMode20m = StringTable.Get(21362);
        private string filter20m = StringTable.Get(21367);


        private bool resetPending17m = true;
        private string frequency17m = StringTable.Get(75359);
        private string mode17m = StringTable.Get(7439);
        private string dataMode17m = StringTable.Get(21362);
        private string filter17m = StringTable.Get(21367);
        private bool resetPending15m = true;

        private string frequency15m = StringTable.Get(75376);
        private string mode15m = StringTable.Get(7439);
        private string dataMode15m = StringTable.Get(21362);
        private string filter15m = StringTable.Get(21367);
        private bool resetPending12m = true;

        private string frequency12m = StringTable.Get(75393);
        private string mode12m = StringTable.Get(7439);
        private string dataMode12m = StringTable.Get(21362);
        private string filter12m = StringTable.Get(21367);
        private bool resetPending10m = true;
        private string frequency10m = StringTable.Get(75410);
        private string mode10m = StringTable.Get(7439);
        private string dataMode10m = StringTable.Get(21362);
        private string filter10m = StringTable.Get(21367);
        private bool resetPending6m = true;

        private string frequency6m = StringTable.Get(75427);
        private string mode6m = StringTable.Get(7439);
        private string dataMode6m = StringTable.Get(21362);
        private string filter6m = StringTable.Get(21367);
        private bool resetPending4m = true;
        private string frequency4m = StringTable.Get(75444);
        private string mode4m = StringTable.Get(7439);
        private string dataMode4m = StringTable.Get(21362);
        private string filter4m = StringTable.Get(21367);
        private bool resetPending2m = true;

        private string frequency2m = StringTable.Get(75461);
        private string mode2m = StringTable.Get(7439);
        private string dataMode2m = StringTable.Get(21362);
        private string filter2m = StringTable.Get(21367);
        private bool resetPending70cm = true;
        private string frequency70cm = StringTable.Get(75480);
        /// <summary>
        /// 70cm takes its mode from key 8370, unlike the 7439 shared by 20m through 2m.
        /// </summary>
        private string mode70cm = StringTable.Get(8370);
        private string dataMode70cm = StringTable.Get(21362);
        private string filter70cm = StringTable.Get(21367);
        private bool resetPending23cm = true;
        private string frequency23cm = StringTable.Get(75499);
        /// <summary>
        /// The three secondary fields after frequency23cm start with key 21357, then use the same
        /// 21362 and 21367 keys that end each band slot above.
        /// </summary>
        private string secondaryPrefix = StringTable.Get(21357);
        private string secondarySuffix = StringTable.Get(21362);
        private string secondaryExtension = StringTable.Get(21367);
        /// <summary>
        /// This pending flag starts true, while isInitializing starts false.
        /// </summary>
        private bool pendingTertiaryReset = true;
        private bool isInitializing = false;

        /// <summary>
        /// extraPending starts false, unlike the band reset flags, and extraUnit and extraHint both
        /// read key 21367.
        /// </summary>
        private string extraValue = StringTable.Get(39394);
        private string extraName = StringTable.Get(7439);
        private string extraUnit = StringTable.Get(21367);
        private string extraHint = StringTable.Get(21367);
        private bool extraPending = false;

        private string pendingText = "";
        /// <summary>
        /// Fifteen per-band power levels, one for each band from 160m to 23cm, all starting at 0.0.
        /// </summary>
        private double powerLimit160Level = 0.0;
        private double powerLimit80Level = 0.0;
        private double powerLimit60Level = 0.0;
        private double powerLimit40Level = 0.0;
        private double powerLimit30Level = 0.0;
        private double powerLimit20Level = 0.0;
        private double powerLimit17Level = 0.0;
        private double powerLimit15Level = 0.0;
        private double powerLimit12Level = 0.0;
        private double powerLimit10Level = 0.0;
        private double powerLimit6Level = 0.0;
        private double powerLimit4Level = 0.0;
        private double powerLimit2Level = 0.0;
        private double powerLimit70Level = 0.0;
        private double powerLimit23Level = 0.0;
        private bool suppressSliderEvents = false;
        private bool isEditing = false;
        private bool isConnected = false;
        /// <summary>
        /// One worker is created with each form; no handlers are attached to it in this code.
        /// </summary>
        private BackgroundWorker backgroundWorker = new BackgroundWorker();
        /// <summary>
        /// Both of these start true, unlike most of the other flags in this class.
        /// </summary>
        private bool isWorkerRunning = true;
        private bool isStopping = true;
        private bool rc28Connected = false;
        private bool isPending = true;
        private bool sendInitOnConnect = true;
        /// <summary>
        /// A separate synthesizer is created for each form instance; it is IDisposable and holds
        /// its resources for as long as the form keeps it.
        /// </summary>
        private SpeechSynthesizer speechSynthesizer = new SpeechSynthesizer();
        private bool isAltMode = false;
        private bool stateFlag8 = false;
        private bool errorShown = false;
        private string labelConnection = StringTable.Get(48446);
        private bool panelsEnabled = false;
        private string activeMeterName = StringTable.Get(44767);
        private bool includeCw = false;
        private bool stateFlag9 = true;
        private bool pollingEnabled = false;
        private string labelCivAddress = StringTable.Get(37986);
        /// <summary>
        /// Given in milliseconds, so 5000 is five seconds.
        /// </summary>
        private int pollIntervalMs = 5000;

        /// <summary>
        /// Eighteen per-band flags, from 2200 through 1mm, all false at start.
        /// </summary>
        private bool tv2200Active = false;
        private bool tv630Active = false;
        private bool tv6Active = false;
        private bool tv4Active = false;
        private bool tv2Active = false;
        private bool tv125Active = false;
        private bool tv12mActive = false;
        private bool tv70Active = false;
        private bool tv23Active = false;
        private bool tv13Active = false;
        private bool tv9Active = false;
        private bool tv6cmActive = false;
        private bool tv3Active = false;
        private bool tv24Active = false;
        private bool tv47Active = false;
        private bool tv76Active = false;
        private bool tv2mmActive = false;
        private bool tv1mmActive = false;
        private double rfLevel = 0.0;
        private int savedVolume = 0;

        private string labelPort = StringTable.Get(75520);

        private bool isKeyHandling = false;

        private string currentCommand = StringTable.Get(54519);

        private bool stateFlag10 = false;
        /// <summary>
        /// A counter that starts at zero.
        /// </summary>
        private int ignoredFrames = 0;
        /// <summary>
        /// Designer component container, left null by this initialiser.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public MainForm4(MainForm2 mainForm)
        {
            // This call comes first so the designer controls exist before the event subscription
            // below can deliver ApplyStatus calls that may touch them.
            InitializeComponent();
            connection = mainForm;
            // activeVFO is static, so building a new form resets the value that every instance and
            // every other reader sees.
            activeVFO = StringTable.Get(21223);
            twinPeakStatus = StringTable.Get(18625);
            // Stores the saved setting on the instance; the check below reads the setting again
            // instead of using this copy.
            connectionType = WelveTor.Properties.Settings.Default.ConnectionType;
            // With any other connection type, no StateChanged calls reach this form. StateChanged
            // is static, so it keeps a reference to this form for as long as the handler stays
            // subscribed.
            if (WelveTor.Properties.Settings.Default.ConnectionType == StringTable.Get(46649)) IcomStreamClient.StateChanged += ApplyStatus;

        }


        /// <summary>
        /// A single table shared by every instance, created when the class is first used. DataTable
        /// does not synchronise writes, so concurrent writers need outside locking.
        /// </summary>
        public static System.Data.DataTable frequencyTable = new System.Data.DataTable();
        /// <summary>
        /// Because it is static and readonly, every instance locks on the same object and it cannot
        /// be reassigned.
        /// </summary>
        private static readonly object syncRoot = new object();

        public static string currentMode2 = StringTable.Get(38009);
        /// <summary>
        /// Plain static flags that are not volatile, unlike isPolling, and shared by every
        /// instance.
        /// </summary>
        public static bool updatePending = false;
        public static bool statusPending = false;

        /// <summary>
        /// This property does no validation, conversion or locking, so null or any text is stored
        /// as given and the last writer wins for all readers; the properties below work the same
        /// way.
        /// </summary>
        public static string vfoAFrequency
        {
            get { return vfoAFrequencyValue; }
            set { vfoAFrequencyValue = value; }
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
        /// An int with no range check, so negative or very large values are stored as given.
        /// </summary>
        public static int volume
        {
            get { return volumeValue; }
            set { volumeValue = value; }
        }

        /// <summary>
        /// This property is also written by each constructor call, so a new form replaces whatever
        /// value was stored before.
        /// </summary>
        public static string activeVFO
        {
            get { return activeVfoValue; }
            set { activeVfoValue = value; }
        }

        /// <summary>
        /// An int like volume and cwSpeed, while most of its neighbours hold text.
        /// </summary>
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

        /// <summary>
        /// Stored as text, unlike cwSpeed above, so any parsing is left to the readers.
        /// </summary>
        public static string cwPitch
        {
            get { return cwPitchValue; }
            set { cwPitchValue = value; }
        }

        public static string transceiverStatus
        {
            get { return transceiverStatusValue; }
            set { transceiverStatusValue = value; }
        }

        public static string tunerStatus
        {
            get { return tunerStatusValue; }
            set { tunerStatusValue = value; }
        }

        public static string repeaterToneStatus
        {
            get { return repeaterToneStatusValue; }
            set { repeaterToneStatusValue = value; }
        }

        public static string toneSquelchStatus
        {
            get { return toneSquelchStatusValue; }
            set { toneSquelchStatusValue = value; }
        }

        /// <summary>
        /// Last of the shared status strings; like the others, it has no default here beyond its
        /// backing field's value.
        /// </summary>
        public static string tqslStatus
        {
            get { return tqslStatusValue; }
            set { tqslStatusValue = value; }
        }

    }
}
