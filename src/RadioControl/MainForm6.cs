/*
 * Holds the state of the main radio-control window: static properties keeping values as text or
 * integers, public static flags that other classes can read and set, and fields for child forms,
 * worker threads, serial ports, timers, launched processes, audio and device handles, and the
 * window's controls. Each member starts at its type default (null, 0, false or Color.Empty) until
 * assigned. Static members have one copy shared by every instance of the form and every thread,
 * while instance fields belong to a single window. Threads, serial ports and System.Timers timers
 * can run handlers off the UI thread, but the Windows Forms controls declared here may only be
 * touched on the thread that created them.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Timers;
using System.Threading;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using AudioSwitcher.AudioApi.CoreAudio;

namespace RadioControl
{
    public partial class MainForm6 : System.Windows.Forms.Form, IDocumentModel
    {
        #region "Properties"

        /// <summary>
        /// Every property in this region is a static auto-property, so there is one value per
        /// process and not one per window. A second MainForm6 instance reads and overwrites the
        /// same values as the first. String properties start as null, not empty, so a test for "not
        /// yet set" must check for null.
        /// </summary>
        private static string TitleText { get; set; }
        private static string vfoBFrequencyValue { get; set; }
        private static string modeValue { get; set; }
        private static string subModeValue { get; set; }
        private static string filterValue { get; set; }
        private static string splitStatusValue { get; set; }
        private static string meterValue { get; set; }
        private static string itFrequencyValue { get; set; }
        private static string ritStatusValue { get; set; }
        private static string xitStatusValue { get; set; }
        private static string dualWatchStatusValue { get; set; }
        /// <summary>
        /// Being an int, this property starts at 0 until assigned. A retry loop bounded by it would
        /// therefore run no retries before a value is set.
        /// </summary>
        private static int MaxRetries { get; set; }
        private static string activeVfoValue { get; set; }
        /// <summary>
        /// Stored as an int, unlike most neighbouring values, which are kept as strings. Any
        /// arithmetic on it needs no parsing, while the string-valued properties must be parsed
        /// before numeric use.
        /// </summary>
        private static int ifRawBandwidthValue { get; set; }
        private static int cwSpeedValue { get; set; }
        /// <summary>
        /// The numbered catText and catNumber properties are plain static storage with no
        /// validation or change notification. Writing one raises no event, so any display that
        /// shows the value must be refreshed by whatever code assigns it.
        /// </summary>
        private static string catText01 { get; set; }
        private static string catText02 { get; set; }
        private static string catText03 { get; set; }
        private static string catText04 { get; set; }
        private static string catText05 { get; set; }
        private static string catText06 { get; set; }
        private static string catText07 { get; set; }
        private static string catText08 { get; set; }
        private static string catText09 { get; set; }
        private static string catText10 { get; set; }
        private static string catText11 { get; set; }
        private static string catText12 { get; set; }
        private static string catText13 { get; set; }
        private static string catText14 { get; set; }
        /// <summary>
        /// The numbered int properties start at 0. A stored 0 therefore cannot be told apart from a
        /// value that was never assigned.
        /// </summary>
        private static int catNumber01 { get; set; }
        private static int catNumber02 { get; set; }
        private static string catText15 { get; set; }
        private static string catText16 { get; set; }
        private static int catNumber03 { get; set; }
        private static string catText17 { get; set; }
        private static string catText18 { get; set; }
        private static string catText19 { get; set; }
        private static string catText20 { get; set; }
        private static int catNumber04 { get; set; }
        private static string catText21 { get; set; }
        private static int catNumber05 { get; set; }
        private static string catText22 { get; set; }
        private static string catText23 { get; set; }
        private static int catNumber06 { get; set; }
        private static int catNumber07 { get; set; }
        private static int catNumber08 { get; set; }
        private static int catNumber09 { get; set; }
        private static int catNumber10 { get; set; }
        private static int catNumber11 { get; set; }
        private static int catNumber12 { get; set; }
        private static int catNumber13 { get; set; }
        private static int catNumber14 { get; set; }
        private static int catNumber15 { get; set; }
        private static int catNumber16 { get; set; }
        private static int catNumber17 { get; set; }
        private static string catText24 { get; set; }
        private static string catText25 { get; set; }
        private static string catText26 { get; set; }
        private static int catNumber18 { get; set; }
        private static int catNumber19 { get; set; }
        private static int catNumber20 { get; set; }
        private static string catText27 { get; set; }
        private static string catText28 { get; set; }
        private static int catNumber21 { get; set; }
        private static string catText29 { get; set; }
        private static string catText30 { get; set; }
        private static string catText31 { get; set; }
        private static string catText32 { get; set; }
        private static string catText33 { get; set; }
        private static string catText34 { get; set; }
        private static string catText35 { get; set; }
        private static string catText36 { get; set; }
        private static string catText37 { get; set; }
        private static string catText38 { get; set; }
        private static string catText39 { get; set; }
        private static string catText40 { get; set; }
        private static string catText41 { get; set; }
        private static string catText42 { get; set; }
        private static string catText43 { get; set; }
        private static string catText44 { get; set; }
        private static string catText45 { get; set; }
        private static string catText46 { get; set; }
        private static string catText47 { get; set; }
        private static string catText48 { get; set; }
        private static string catText49 { get; set; }
        private static string catText50 { get; set; }
        private static string catText51 { get; set; }
        private static string catText52 { get; set; }
        private static string catText53 { get; set; }
        private static string catText54 { get; set; }
        private static string catText55 { get; set; }
        private static string catText56 { get; set; }
        private static string catText57 { get; set; }
        private static string catText58 { get; set; }
        private static string catText59 { get; set; }
        private static string catText60 { get; set; }
        /// <summary>
        /// This run of static ints shares the same rules as the other catNumber properties: one
        /// copy per process, default 0, and no range checks on assignment.
        /// </summary>
        private static int catNumber22 { get; set; }
        private static int catNumber23 { get; set; }
        private static int catNumber24 { get; set; }
        private static int catNumber25 { get; set; }
        private static int catNumber26 { get; set; }
        private static int catNumber27 { get; set; }
        /// <summary>
        /// The remaining numbered strings in this region start as null until assigned, like
        /// catText01 to catText60.
        /// </summary>
        private static string catText61 { get; set; }
        private static string catText62 { get; set; }
        private static string catText63 { get; set; }
        private static string catText64 { get; set; }
        private static string catText65 { get; set; }
        private static string catText66 { get; set; }
        private static string catText67 { get; set; }
        private static string catText68 { get; set; }
        private static string catText69 { get; set; }
        private static string catText70 { get; set; }
        private static string catText71 { get; set; }
        private static string catText72 { get; set; }
        private static string catText73 { get; set; }
        private static string catText74 { get; set; }
        private static string catText75 { get; set; }
        private static string catText76 { get; set; }

        #endregion

        #region "Dll Import and other things"

        /// <summary>
        /// A public static field, not a property, so any class in the program can read or change it
        /// directly without going through the form. It starts false. Nothing in this declaration
        /// links it to the muteCheckBox control, so the two can disagree unless code keeps them in
        /// step.
        /// </summary>
        public static bool IsMuted;

        /// <summary>
        /// Public static and starting false. Because it is a plain field, another thread can write
        /// it at any moment, and readers on other threads get no ordering guarantee beyond what
        /// plain bool reads give.
        /// </summary>
        public static bool IsConnected;

        /// <summary>
        /// Public static flag, false until set. Being static, it records one state for the whole
        /// process and not one per window.
        /// </summary>
        public static bool KeypadOpen;

        /// <summary>
        /// Public static flag that starts false. Any class can flip it directly, and no event is
        /// raised when it changes.
        /// </summary>
        public static bool memoryEnabled;

        #endregion

        #region "String Variable"

        /// <summary>
        /// Further static string storage following the same rules as the earlier region: null until
        /// assigned and shared by every instance.
        /// </summary>
        private static string catText77 { get; set; }
        private static string catText78 { get; set; }
        private static string subBandWidthValue { get; set; }
        /// <summary>
        /// The frequency values in this region are kept as strings. Comparing them as text orders
        /// by characters and not by number. For example, "9" sorts after "14000".
        /// </summary>
        private static string frequencyVfoAValue { get; set; }
        private static string frequencyVfoBValue { get; set; }
        private static string autoNotchValue { get; set; }
        private static string activeMeterValue { get; set; }
        private static string repeaterToneFrequencyValue { get; set; }
        private static string satStatusValue { get; set; }
        private static string txBandwidthValue { get; set; }
        /// <summary>
        /// These text forms of the VFO frequencies are separate properties from frequencyVfoAValue
        /// and frequencyVfoBValue. Assigning one does not update the other.
        /// </summary>
        private static string vfoAFrequencyTextValue { get; set; }
        private static string vfoBFrequencyTextValue { get; set; }

        #endregion

        #region "Fields"

        /// <summary>
        /// Each child or tool window is held by reference and is null until created. Windows Forms
        /// disposes a modeless form when it is closed, so a field still pointing at a closed form
        /// must be replaced with a new instance before that window can be shown again.
        /// </summary>
        private System.Windows.Forms.Form childForm;
        private System.Windows.Forms.Form scopeForm;
        private System.Windows.Forms.Form memoryWindow;
        private System.Windows.Forms.Form optionsDialog;
        private System.Windows.Forms.Form spectrumForm;
        private System.Windows.Forms.Form receiverWindow;
        private System.Windows.Forms.Form optionsWindow;
        private System.Windows.Forms.Form extraForm;
        private System.Windows.Forms.Form secondaryForm;
        private System.Windows.Forms.Form auxiliaryForm;
        private System.Windows.Forms.Form extraForm2;
        private System.Windows.Forms.Form analyzerForm;
        private System.Windows.Forms.Form toolWindow;
        private System.Windows.Forms.Form logWindow;
        /// <summary>
        /// Instance reference, null until constructed. Any call through it before assignment throws
        /// NullReferenceException.
        /// </summary>
        private RadioStatusMonitor statusMonitor;
        /// <summary>
        /// A Thread object can be started only once. Calling Start again on one of these fields
        /// throws ThreadStateException, so running the work a second time needs a new Thread
        /// assigned to the field.
        /// </summary>
        private System.Threading.Thread workerThread1;
        private System.Threading.Thread workerThread2;
        private System.Threading.Thread workerThread3;
        private System.Threading.Thread workerThread4;
        private System.Threading.Thread workerThread5;
        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, so a handler must marshal to the
        /// UI thread, for example with Invoke, before touching any control. The operating system
        /// lets only one handle hold a port open at a time, and opening a port already in use
        /// throws UnauthorizedAccessException.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.IO.Ports.SerialPort serialPort2;
        private System.IO.Ports.SerialPort serialPort3;
        private System.IO.Ports.SerialPort serialPort4;
        private System.IO.Ports.SerialPort serialPort5;
        private System.IO.Ports.SerialPort serialPort6;
        /// <summary>
        /// These System.Timers.Timer fields are static, so a second form instance that assigns them
        /// replaces the first instance's timers. Elapsed runs on a thread-pool thread unless
        /// SynchronizingObject is set. With AutoReset true, which is the default, a handler slower
        /// than Interval can overlap with its next run.
        /// </summary>
        private static System.Timers.Timer systemTimer1;
        private static System.Timers.Timer systemTimer2;
        private static System.Timers.Timer systemTimer3;
        private static System.Timers.Timer systemTimer4;
        /// <summary>
        /// Static like the timers above it and shared across instances. Its Elapsed handler runs
        /// off the UI thread under the same rules.
        /// </summary>
        private static System.Timers.Timer repeatTimer;
        /// <summary>
        /// Instance string that starts as null. A comparison against it must allow for the case
        /// where no command has been stored yet.
        /// </summary>
        private string lastCommand;
        /// <summary>
        /// A private event, so only code inside MainForm6 can attach handlers or raise it. Its
        /// delegate is null while no handler is attached, so raising it needs a null check or
        /// ?.Invoke.
        /// </summary>
        private event AnalyzerHandler stateChangedHandler;

        /// <summary>
        /// Constants are fixed at compile time and copied into each place they are used. Changing
        /// the value here takes effect only after a rebuild.
        /// </summary>
        private const int timer1handlecounter = 1;

        /// <summary>
        /// Compile-time constants that are private to this class.
        /// </summary>
        private const int DigitBase = 10;
        private const int HighPowerScale = 100;

        /// <summary>
        /// Context menu for the tray. It stays null until created, and its items appear only once
        /// it is attached to a control or tray icon.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip TrayMenu;
        /// <summary>
        /// The only public string field here, so other classes can read or replace it directly. It
        /// starts as null.
        /// </summary>
        public string CurrentValue;
        /// <summary>
        /// Six independent handler references, each null until assigned. They share no state
        /// through these declarations.
        /// </summary>
        private CatFrameHandler auxController1;
        private CatFrameHandler auxController2;
        private CatFrameHandler auxController3;
        private CatFrameHandler auxController4;
        private CatFrameHandler auxController5;
        private CatFrameHandler auxController6;
        /// <summary>
        /// Instance flags that all start false and belong to one window only, unlike the static
        /// flags above.
        /// </summary>
        private bool stateFlag1;
        private bool stateFlag2;
        private bool stateFlag3;
        private bool stateFlag4;
        private bool stateFlag5;
        /// <summary>
        /// Null until the first response is stored. Comparing against it before then needs a
        /// null-aware comparison.
        /// </summary>
        private string lastResponse;
        /// <summary>
        /// Until assigned, both colours hold default(Color), which equals Color.Empty and has alpha
        /// 0.
        /// </summary>
        private System.Drawing.Color activeColor;
        private System.Drawing.Color inactiveColor;
        /// <summary>
        /// This timer is an instance field, while pollTimer below is static and shared by every
        /// window. Both raise Elapsed on a thread-pool thread unless SynchronizingObject is set.
        /// </summary>
        private System.Timers.Timer clockTimer;
        private static System.Timers.Timer pollTimer;
        /// <summary>
        /// Each Process field holds an operating-system handle once a process is started or
        /// attached through it. Dispose releases that handle without ending the process. Reading
        /// ExitCode before the process has exited throws InvalidOperationException.
        /// </summary>
        private System.Diagnostics.Process launchProcess1;
        private System.Diagnostics.Process launchProcess2;
        private System.Diagnostics.Process launchProcess3;
        private System.Diagnostics.Process launchProcess4;
        private System.Diagnostics.Process launchProcess5;
        private System.Diagnostics.Process launchProcess6;
        private System.Diagnostics.Process launchProcess7;
        private System.Diagnostics.Process launchProcess8;
        private System.Diagnostics.Process launchProcess9;
        /// <summary>
        /// Array reference, null until assigned. Reading Length or indexing before then throws
        /// NullReferenceException, and an assigned but empty array has Length 0.
        /// </summary>
        private ProcessHost.DeviceInfo[] deviceList;
        private ProcessHost device;
        private ProcessHost AuxiliaryDevice;
        private string devicePath;
        /// <summary>
        /// A private event like stateChangedHandler. It is null with no subscribers and can only be
        /// raised or subscribed from inside this class.
        /// </summary>
        private event InputEventHandler inputHandler;
        /// <summary>
        /// BackgroundWorker runs DoWork on a thread-pool thread. When it is started from the UI
        /// thread, ProgressChanged and RunWorkerCompleted are raised back on that thread, so only
        /// those handlers may touch controls directly.
        /// </summary>
        private System.ComponentModel.BackgroundWorker Worker;
        /// <summary>
        /// Audio device handle from the AudioSwitcher Core Audio API. It is null until a device is
        /// obtained, so volume or mute calls through it need that assignment first.
        /// </summary>
        private AudioSwitcher.AudioApi.CoreAudio.CoreAudioDevice AudioDevice;
        private string connectionType;
        private string textPrefix;
        /// <summary>
        /// Unlike the System.Timers timers, a Windows Forms Timer raises Tick on the UI thread
        /// through the message loop. Its handler can update controls directly, but a long handler
        /// blocks the window while it runs.
        /// </summary>
        private System.Windows.Forms.Timer RefreshTimer;
        private string StatusText;
        /// <summary>
        /// Starts false. As a plain instance field, it gives no cross-thread guarantee if it is
        /// written from a timer or worker thread and read on the UI thread.
        /// </summary>
        private bool isUpdating;
        private string lastText;
        /// <summary>
        /// Int caret index that starts at 0. If it is applied to a TextBox, SelectionStart throws
        /// ArgumentOutOfRangeException for a negative value, so the stored index must stay at or
        /// above 0.
        /// </summary>
        private int caretPosition;
        /// <summary>
        /// Both bounds start at 0.0, so until assigned they describe a zero-width range where only
        /// 0 Hz lies between them.
        /// </summary>
        private double lowFrequencyHz;
        private double highFrequencyHz;
        /// <summary>
        /// Array of Process objects, null until assigned. Each element that is filled holds its own
        /// handle, which Dispose releases.
        /// </summary>
        private System.Diagnostics.Process[] Processes;
        /// <summary>
        /// Separate from the numbered launch processes. Null until a process is started or attached
        /// through it.
        /// </summary>
        private System.Diagnostics.Process autoStartProcess;

        #endregion

        #region "Controls"

        /// <summary>
        /// The controls in this region are Windows Forms instances that are null until the form's
        /// initialization creates them. Any access before that throws NullReferenceException, and
        /// any access from a non-UI thread must go through Invoke or BeginInvoke.
        /// </summary>
        private System.Windows.Forms.Button btnBand160m;
        private System.Windows.Forms.Button btnBand80m;
        private System.Windows.Forms.Button btnBand60m;
        private System.Windows.Forms.Button btnBand40m;
        private System.Windows.Forms.Button btnBand30m;
        private System.Windows.Forms.Button btnBand20m;
        private System.Windows.Forms.Button btnBand17m;
        private System.Windows.Forms.Button btnBand15m;
        private System.Windows.Forms.Button btnBand12m;
        private System.Windows.Forms.Button btnBand10m;
        private System.Windows.Forms.Button btnBand6m;
        private System.Windows.Forms.Button usbButton;
        private System.Windows.Forms.Button lsbButton;
        private System.Windows.Forms.Button cwButton;
        private System.Windows.Forms.Button buttonMode;
        private System.Windows.Forms.Button amButton;
        private System.Windows.Forms.Button fmButton;
        private System.Windows.Forms.Button agcButton;
        private System.Windows.Forms.Label bandPanelLabel;
        private System.Windows.Forms.Button antennaButton;
        private System.Windows.Forms.Button buttonSplit;
        private System.Windows.Forms.Button channel1Button;
        private System.Windows.Forms.Button channel2Button;
        private System.Windows.Forms.Label vfoBPanelLabel;
        private System.Windows.Forms.Label overlayPanel2Label;
        private System.Windows.Forms.Label filterLabel;
        private System.Windows.Forms.Button attenuatorButton;
        private System.Windows.Forms.Panel panel01;
        private System.Windows.Forms.Panel panel02;
        private System.Windows.Forms.Button splitButton;
        private System.Windows.Forms.Panel bandPanel;
        private System.Windows.Forms.Label label04;
        private System.Windows.Forms.Label label05;
        private System.Windows.Forms.Panel panel03;
        private System.Windows.Forms.Panel panel04;
        private System.Windows.Forms.Button buttonDataOne;
        private System.Windows.Forms.Button buttonDataTwo;
        private System.Windows.Forms.Label label06;
        private System.Windows.Forms.Label label07;
        private System.Windows.Forms.Panel panel05;
        private System.Windows.Forms.Label label08;
        private System.Windows.Forms.Panel overlayPanel2;
        private System.Windows.Forms.Label aboutLabel;
        private System.Windows.Forms.TextBox frequencyTextBox;
        private System.Windows.Forms.Panel panel06;
        private System.Windows.Forms.Label errorCountLabel;
        private System.Windows.Forms.Button buttonAgc;
        private System.Windows.Forms.Button rttyButton;
        private System.Windows.Forms.Button cwrButton;
        private System.Windows.Forms.ToolTip HelpTips;
        /// <summary>
        /// Declared public, so other classes holding a reference to the form can read or change
        /// these controls directly, still only on the UI thread.
        /// </summary>
        public System.Windows.Forms.Button SaveButton;
        public System.Windows.Forms.TextBox DisplayBox;
        public System.Windows.Forms.Button ToolButton1;
        public System.Windows.Forms.Button stepOneButton;
        public System.Windows.Forms.Button ToolButton2;
        private System.Windows.Forms.MenuStrip MainMenu;
        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;
        private System.Windows.Forms.ToolStripMenuItem homepageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem supportPageMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteKhzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pasteMhzMenuItem;
        private System.Windows.Forms.ToolStripSeparator separator1;
        private System.Windows.Forms.ToolStripMenuItem applySettingsMenuItem;
        private System.Windows.Forms.Timer uiTimer;
        private System.Windows.Forms.ToolStripMenuItem stepDownThreeKhzMenuItem;
        private System.Windows.Forms.ToolStripSeparator separator2;
        public System.Windows.Forms.Button ActionButton;
        private System.Windows.Forms.ContextMenuStrip contextMenu1;
        private System.Windows.Forms.ToolStripMenuItem stepDownFiveKhzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stepDownTenKhzMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItem11;
        public System.Windows.Forms.ToolStripMenuItem PanelMenuItem;
        public System.Windows.Forms.ToolStripMenuItem ScopeToolMenuItem;
        private System.Windows.Forms.PictureBox IconImage;
        private System.Windows.Forms.ContextMenuStrip contextMenu2;
        private System.Windows.Forms.ToolStripMenuItem menuItem12;
        private System.Windows.Forms.ToolStripMenuItem memoryMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenu3;
        private System.Windows.Forms.ToolStripMenuItem helpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItem14;
        private System.Windows.Forms.ToolStripMenuItem normalViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noiseViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem antivoxViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoNotchViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem breakInViewMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vfoDataModeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem scopeMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vfoDataModeAltMenuItem;
        private System.Windows.Forms.ToolStripMenuItem vfoDataModeExtraMenuItem;
        private System.Windows.Forms.Button actionButton;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Panel panel07;
        private System.Windows.Forms.Panel noisePanel;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Angular gauge control from the InstrumentLab library. It follows the same thread rule as
        /// the standard controls.
        /// </summary>
        private Mitov.InstrumentLab.AngularGauge LeftGauge;
        private System.Windows.Forms.Panel antivoxPanel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private Mitov.InstrumentLab.AngularGauge CenterGauge;
        private System.Windows.Forms.Panel splitPanel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private Mitov.InstrumentLab.AngularGauge RightGauge;
        private System.Windows.Forms.Panel autoNotchPanel;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label36;
        private Mitov.InstrumentLab.AngularGauge gauge1;
        private System.Windows.Forms.Panel normalPanel;
        private System.Windows.Forms.Label label37;
        private Mitov.InstrumentLab.AngularGauge gauge2;
        private System.Windows.Forms.Panel breakInPanel;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label infoLabel1;
        private System.Windows.Forms.Label infoLabel2;
        private System.Windows.Forms.Label infoLabel3;
        private System.Windows.Forms.Label infoLabel4;
        private System.Windows.Forms.Label label39;
        private Mitov.InstrumentLab.AngularGauge gauge3;
        private System.Windows.Forms.ContextMenuStrip contextMenu4;
        private System.Windows.Forms.ToolStripMenuItem normalMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem antivoxMenuItem;
        private System.Windows.Forms.ToolStripMenuItem breakInMenuItem;
        private System.Windows.Forms.ToolStripMenuItem noiseMenuItem;
        private System.Windows.Forms.ToolStripMenuItem autoNotchMenuItem;
        /// <summary>
        /// CheckBox state lives in each control's Checked property. Reading it from a worker thread
        /// without Invoke breaks the rule that controls are accessed only on their creating thread.
        /// </summary>
        private System.Windows.Forms.CheckBox checkBoxChannelA;
        private System.Windows.Forms.CheckBox autoNotchCheckBox;
        private System.Windows.Forms.CheckBox checkBoxChannelC;
        private System.Windows.Forms.CheckBox checkBoxChannelD;
        private System.Windows.Forms.CheckBox checkBoxChannelE;
        private System.Windows.Forms.Button buttonDataThree;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Button notchToggleButton;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Button buttonAux;
        public System.Windows.Forms.Button statusButton;
        public System.Windows.Forms.Button vfoBButton;
        private System.Windows.Forms.Button channel3Button;
        private System.Windows.Forms.Button channel4Button;
        private System.Windows.Forms.Button channel5Button;
        private System.Windows.Forms.Button channel6Button;
        private System.Windows.Forms.Button channel7Button;
        private System.Windows.Forms.ContextMenuStrip contextMenu5;
        private System.Windows.Forms.ToolStripMenuItem menuItem24;
        private System.Windows.Forms.Button dualWatchButton;
        /// <summary>
        /// This mode menu and its five items are public, so code outside the form can add handlers
        /// or change the items directly.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip ModeMenu;
        public System.Windows.Forms.ToolStripMenuItem ModeMenuItem1;
        public System.Windows.Forms.ToolStripMenuItem ModeMenuItem2;
        public System.Windows.Forms.ToolStripMenuItem ModeMenuItem3;
        public System.Windows.Forms.ToolStripMenuItem ModeMenuItem4;
        public System.Windows.Forms.ToolStripMenuItem ModeMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem vfoBPanelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem applyFilterMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItem26;
        private System.Windows.Forms.ToolStripMenuItem menuItem27;
        private System.Windows.Forms.ToolStripMenuItem menuItem28;
        private System.Windows.Forms.ToolStripMenuItem menuAnalyzer;
        public System.Windows.Forms.Button ipButton;
        private System.Windows.Forms.Button channel8Button;
        private System.Windows.Forms.Button buttonLock;
        private System.Windows.Forms.Button buttonSideA;
        private System.Windows.Forms.CheckBox checkBoxChannelF;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Button breakInButton;
        private System.Windows.Forms.Button channel9Button;
        private System.Windows.Forms.Button channel10Button;
        private System.Windows.Forms.Button stepDownButton;
        private System.Windows.Forms.Label bandwidthLabel;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label cwSpeedLabel;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.Panel vfoBPanel;
        private System.Windows.Forms.Label labelStatus;
        private System.Windows.Forms.CheckBox checkApfTypeB;
        private System.Windows.Forms.CheckBox checkApfTypeA;
        private System.Windows.Forms.CheckBox checkApfOn;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Button btnBand23cm;
        private System.Windows.Forms.Button btnBand33cm;
        private System.Windows.Forms.Button btnBand70cm;
        private System.Windows.Forms.Button dataModeButton;
        private System.Windows.Forms.ToolStripMenuItem audioMenuItem;
        private System.Windows.Forms.Button modeButton;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.ContextMenuStrip contextMenu6;
        private System.Windows.Forms.ToolStripMenuItem resumePollingMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenu7;
        private System.Windows.Forms.ToolStripMenuItem showBandPanelMenuItem;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label overflowLabel;
        private System.Windows.Forms.ContextMenuStrip contextMenu8;
        /// <summary>
        /// Combo boxes hosted inside context menus. They exist as objects even while their menu is
        /// closed, so their items and selection can be set before the menu is shown.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox channelCombo;
        private System.Windows.Forms.ContextMenuStrip contextMenu9;
        private System.Windows.Forms.ToolStripComboBox frequencyCombo;
        private System.Windows.Forms.ContextMenuStrip contextMenu10;
        private System.Windows.Forms.ToolStripComboBox statusCombo;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.Label label55;
        private System.Windows.Forms.Label label56;
        private System.Windows.Forms.Label label57;
        private System.Windows.Forms.Button stepUpOneKhzButton;
        private System.Windows.Forms.ToolStripMenuItem menuSpectrum;
        private System.Windows.Forms.Label label58;
        private System.Windows.Forms.ToolStripSeparator separator3;
        private System.Windows.Forms.ToolStripSeparator separator4;
        private System.Windows.Forms.ToolStripMenuItem keyerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logMenuItem;
        private System.Windows.Forms.Button btnBand2m;
        private System.Windows.Forms.CheckBox checkBoxChannelJ;
        private System.Windows.Forms.ToolStripMenuItem menuSpectrumB;
        private System.Windows.Forms.ToolStripMenuItem optionsMenuItem;
        private System.Windows.Forms.Button bandwidthButton;
        private System.Windows.Forms.ToolStripMenuItem tunerMenuItem;
        private System.Windows.Forms.Button buttonFilterReset;
        private System.Windows.Forms.Button acceptButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Panel panel08;
        private System.Windows.Forms.Panel panel09;
        private System.Windows.Forms.Panel modePanel;
        private System.Windows.Forms.Label label59;
        private System.Windows.Forms.Label label60;
        private System.Windows.Forms.Label label61;
        private System.Windows.Forms.Label label62;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label label64;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.Label label66;
        private System.Windows.Forms.Label label67;
        private Mitov.InstrumentLab.AngularGauge gauge4;
        private System.Windows.Forms.Panel gainPanel;
        private System.Windows.Forms.Label label68;
        private System.Windows.Forms.Label infoLabel5;
        private System.Windows.Forms.Label infoLabel6;
        private System.Windows.Forms.Label infoLabel7;
        private System.Windows.Forms.Label infoLabel8;
        private System.Windows.Forms.Label label69;
        private Mitov.InstrumentLab.AngularGauge gauge5;
        private System.Windows.Forms.Panel notchPanel;
        private System.Windows.Forms.Label label70;
        private System.Windows.Forms.Label label71;
        private System.Windows.Forms.Label label72;
        private System.Windows.Forms.Label label73;
        private Mitov.InstrumentLab.AngularGauge gauge6;
        private System.Windows.Forms.Panel agcPanel;
        private System.Windows.Forms.Label label74;
        private System.Windows.Forms.Label label75;
        private System.Windows.Forms.Label label76;
        private System.Windows.Forms.Label label77;
        private System.Windows.Forms.Label label78;
        private System.Windows.Forms.Label label79;
        private System.Windows.Forms.Label label80;
        private Mitov.InstrumentLab.AngularGauge gauge7;
        private System.Windows.Forms.Panel cwPanel;
        private System.Windows.Forms.Label label81;
        private System.Windows.Forms.Label label82;
        private System.Windows.Forms.Label label83;
        private System.Windows.Forms.Label label84;
        private System.Windows.Forms.Label label85;
        private System.Windows.Forms.Label label86;
        private System.Windows.Forms.Label label87;
        private Mitov.InstrumentLab.AngularGauge gauge8;
        private System.Windows.Forms.Panel audioPanel;
        private System.Windows.Forms.Label label88;
        private System.Windows.Forms.Label label89;
        private System.Windows.Forms.Label label90;
        private System.Windows.Forms.Label label91;
        private System.Windows.Forms.Label label92;
        private System.Windows.Forms.Label label93;
        private Mitov.InstrumentLab.AngularGauge gauge9;
        private System.Windows.Forms.Panel panelSetup;
        private System.Windows.Forms.Label label94;
        private Mitov.InstrumentLab.AngularGauge gauge10;
        private System.Windows.Forms.ContextMenuStrip contextMenu11;
        private System.Windows.Forms.ToolStripMenuItem menuMain;
        private System.Windows.Forms.ToolStripMenuItem menuCw;
        private System.Windows.Forms.ToolStripMenuItem menuScan;
        private System.Windows.Forms.ToolStripMenuItem menuMemories;
        private System.Windows.Forms.ToolStripMenuItem menuAudio;
        private System.Windows.Forms.ToolStripMenuItem menuFilter;
        private System.Windows.Forms.ToolStripMenuItem menuScanMode;
        private System.Windows.Forms.ToolStripSeparator separator5;
        private System.Windows.Forms.ToolStripMenuItem menuSwitchMeter;
        private System.Windows.Forms.ToolStripMenuItem menuIncludeCw;
        /// <summary>
        /// Slider controls from the ColorSlider library. Like the standard controls, each is null
        /// until created and bound to the UI thread.
        /// </summary>
        private ColorSlider.ColorSlider sliderVfoB;
        private ColorSlider.ColorSlider brightnessSlider;
        private ColorSlider.ColorSlider scrollSlider;
        private ColorSlider.ColorSlider sliderMicGain;
        private ColorSlider.ColorSlider sliderSquelch;
        private ColorSlider.ColorSlider rfPowerSlider;
        private ColorSlider.ColorSlider extraSlider1;
        private ColorSlider.ColorSlider monitorLevelSlider;
        private ColorSlider.ColorSlider compressionLevelSlider;
        private ColorSlider.ColorSlider voxGainSlider;
        private ColorSlider.ColorSlider antivoxGainSlider;
        private ColorSlider.ColorSlider voxDelaySlider;
        private ColorSlider.ColorSlider cwPitchSlider;
        private ColorSlider.ColorSlider cwSpeedSlider;
        private ColorSlider.ColorSlider pitchSlider;
        private ColorSlider.ColorSlider gainSlider;
        private ColorSlider.ColorSlider noiseBlankerDepthSlider;
        private ColorSlider.ColorSlider extraSlider2;
        private ColorSlider.ColorSlider levelSlider;
        private ColorSlider.ColorSlider noiseBlankerLevelSlider;
        private ColorSlider.ColorSlider offsetSlider;
        private ColorSlider.ColorSlider brightnessSlider2;
        private ColorSlider.ColorSlider primarySlider;
        private ColorSlider.ColorSlider secondarySlider;
        private ColorSlider.ColorSlider bandwidthSlider;
        private System.Windows.Forms.ToolStripMenuItem secondaryFormMenuItem;
        private System.Windows.Forms.Label dialLockLabel;
        private System.Windows.Forms.Label dialLockHintLabel;
        /// <summary>
        /// Public buttons that other classes can reach directly through the form reference.
        /// </summary>
        public System.Windows.Forms.Button satButton;
        public System.Windows.Forms.Button connectButton;
        private System.Windows.Forms.Panel panel10;
        /// <summary>
        /// Two CheckBoxes whose Checked values start false, as CheckBox defaults do, unless
        /// initialization sets them otherwise.
        /// </summary>
        private System.Windows.Forms.CheckBox intervalCheckBox;
        private System.Windows.Forms.CheckBox pollCheckBox;
        private System.Windows.Forms.Panel overlayPanel;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel extraPanel;
        /// <summary>
        /// Further buttons that follow the same creation and UI-thread rules as the band buttons
        /// above.
        /// </summary>
        private System.Windows.Forms.Button tv76Button;
        private System.Windows.Forms.Button tv47Button;
        private System.Windows.Forms.Button tv3Button;
        private System.Windows.Forms.Button button6cm;
        private System.Windows.Forms.Button tv9Button;
        private System.Windows.Forms.Button tv13Button;
        private System.Windows.Forms.Button tv23Button;
        private System.Windows.Forms.Button tv70Button;
        private System.Windows.Forms.Button tv4Button;
        private System.Windows.Forms.Button tv6Button;
        private System.Windows.Forms.Button tv630Button;
        private System.Windows.Forms.Button tv2200Button;
        private System.Windows.Forms.ContextMenuStrip contextMenu12;
        private System.Windows.Forms.ToolStripMenuItem showExtraPanelMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startAutoStartMenuItem;
        private System.Windows.Forms.Button tv2Button;
        private System.Windows.Forms.Button tv24Button;
        private System.Windows.Forms.Button tv1mmButton;
        private System.Windows.Forms.Button tv2mmButton;
        /// <summary>
        /// A control whose Checked state is separate from the static IsMuted field. Changing one
        /// does not by itself change the other.
        /// </summary>
        private System.Windows.Forms.CheckBox muteCheckBox;
        private System.Windows.Forms.ToolStripMenuItem auxiliaryFormMenuItem;
        private System.Windows.Forms.Label cwFilterLabel;
        private System.Windows.Forms.Button tuneButton;
        private System.Windows.Forms.ToolStripMenuItem firstMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopAutoStartMenuItem;
        private System.Windows.Forms.PictureBox LogoImage;
        private System.Windows.Forms.Label statusLabel;
        private System.Windows.Forms.Label label95;
        private System.Windows.Forms.ToolStripMenuItem extraPanelToFrontMenuItem;
        private System.Windows.Forms.Panel panel13;
        /// <summary>
        /// Slider control, null until created. Its value is held by the control, not by any of the
        /// static properties above.
        /// </summary>
        private ColorSlider.ColorSlider VolumeSlider;
        private System.Windows.Forms.Button stepUpTenKhzButton;
        /// <summary>
        /// TextBox, so its Text property is an empty string, not null, once it is created.
        /// </summary>
        private System.Windows.Forms.TextBox SearchBox;
        private System.Windows.Forms.Label label96;
        /// <summary>
        /// The last two buttons follow the same rules as the other controls: created during
        /// initialization and accessed only on the UI thread.
        /// </summary>
        private System.Windows.Forms.Button buttonSendCw;
        private System.Windows.Forms.Button buttonSendText;

        #endregion
    }
}
