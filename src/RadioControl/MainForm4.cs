/*
 * Declares the state of a Windows Forms main window that also implements IDocumentModel. That
 * state covers references to its controls and menus, secondary forms, serial ports, worker
 * threads, timers and external processes, plus a large block of static text and integer settings.
 * No methods appear here, so this declaration imposes no order of calls. Every reference field is
 * null, every non-constant number zero and every bool false until code assigns it. Static fields
 * are shared by all instances of the form for the life of the process. Control, device and process
 * fields belong to one window.
 */
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using System.Timers;
using System.Speech.Synthesis;
using System.Drawing;
using System.Security.Cryptography;
using System.Threading;
using Mitov.PlotLab;
using Newtonsoft.Json;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
        /// <summary>
        /// These secondary top-level windows are held only by reference and stay null until
        /// created, so calling a member such as Show or Close on one that was never assigned throws
        /// NullReferenceException.
        /// </summary>
        private System.Windows.Forms.Form aux3Window;
        private System.Windows.Forms.Form toolWindow2;
        private System.Windows.Forms.Form toolWindow3;
        private System.Windows.Forms.Form toolWindow4;
        private System.Windows.Forms.Form toolWindow5;
        private System.Windows.Forms.Form toolWindow6;
        private System.Windows.Forms.Form toolWindow7;
        private System.Windows.Forms.Form aux4Window;
        private System.Windows.Forms.Form toolWindow9;
        private System.Windows.Forms.Form toolWindow10;
        private System.Windows.Forms.Form toolWindow11;
        private System.Windows.Forms.Form toolWindow12;
        private System.Windows.Forms.Form toolWindow13;

        private RadioStatusMonitor ShutdownManager;

        /// <summary>
        /// Static, so one copy is shared by every MainForm4 instance and survives a window being
        /// closed. Assigning it through one form changes what every other form reads.
        /// </summary>
        private static string settingText1;

        private static string settingText2;


        private static string settingText3;

        private static string settingText4;

        private static string settingText5;

        private static string settingText6;

        private static string settingText7;

        private static string settingText8;

        private static string settingText9;

        private static string settingText10;

        private static string settingText11;

        /// <summary>
        /// A static int reads as 0 until assigned, so code reading it cannot tell an unset value
        /// from a stored zero.
        /// </summary>
        private static int settingNumber1;

        private static string settingText12;

        private static int settingNumber2;

        private static int settingNumber3;

        private static string settingText13;

        private static string settingText14;

        private static string settingText15;

        private static string settingText16;

        private static string settingText17;

        private static string settingText18;

        private static string settingText19;

        private static string settingText20;

        private static string settingText21;

        private static string settingText22;

        private static string settingText23;

        private static string settingText24;

        private static string settingText25;

        private static string settingText26;

        private static int settingNumber4;

        private static int settingNumber5;

        private static string settingText27;

        private static string settingText28;

        private static int settingNumber6;

        private static string settingText29;

        /// <summary>
        /// DebuggerBrowsable(Never) only hides the field from the debugger's variable, watch and
        /// data-tip displays. It changes neither runtime behavior nor access, and the field is
        /// still shared across instances like the other statics.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText30;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText31;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText32;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber7;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText33;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber8;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText34;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText35;

        /// <summary>
        /// These static strings carry no debugger attribute, so they show in debugger windows.
        /// Otherwise they behave exactly like the hidden ones: shared by all instances and null
        /// until assigned.
        /// </summary>
        private static string settingText36;

        private static string settingText37;

        private static string settingText38;

        private static string settingText39;

        private static string settingText40;

        private static string settingText41;

        private static string settingText42;

        private static string settingText43;

        private static string settingText44;

        private static string settingText45;

        private static string settingText46;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText47;

        /// <summary>
        /// A Thread is a foreground thread unless its IsBackground property is true, and a running
        /// foreground thread keeps the process alive after the last form has closed.
        /// </summary>
        private System.Threading.Thread workerThread1;
        private System.Threading.Thread workerThread2;
        private System.Threading.Thread workerThread3;
        private System.Threading.Thread workerThread4;
        private System.Threading.Thread workerThread5;

        /// <summary>
        /// SerialPort raises DataReceived on a secondary thread, not the UI thread, so a handler
        /// that updates controls must marshal through Invoke or BeginInvoke. An open port holds its
        /// operating-system handle until Close or Dispose is called.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.IO.Ports.SerialPort serialPort2;
        private System.IO.Ports.SerialPort serialPort3;
        private System.IO.Ports.SerialPort serialPort4;
        private System.IO.Ports.SerialPort serialPort5;
        private System.IO.Ports.SerialPort serialPort6;

        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
        /// set. Because these five fields are static, one set of timers serves every instance of
        /// the form rather than one set per window.
        /// </summary>
        private static System.Timers.Timer pollTimer1;
        private static System.Timers.Timer pollTimer2;
        private static System.Timers.Timer pollTimer3;
        private static System.Timers.Timer pollTimer4;
        private static System.Timers.Timer pollTimer5;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber9;

        /// <summary>
        /// With no access modifier a class field is private; this one starts at 0.
        /// </summary>
        int levelValue;

        /// <summary>
        /// Both start at 0.0 until assigned, so any comparison made before then sees two equal
        /// values.
        /// </summary>
        double lowerBoundHz;
        double upperBoundHz;
        /// <summary>
        /// Each Process element holds an operating-system handle to its process until disposed; the
        /// array itself is null until assigned.
        /// </summary>
        Process[] runningProcesses;
        Process autoStartProcess;
        
        /// <summary>
        /// These hidden static integers start at 0 and, like the other static settings, keep one
        /// value for all instances of the form.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber10;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber11;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber12;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber13;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber14;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber15;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber16;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber17;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber18;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber19;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber20;
        /// <summary>
        /// Static strings start as null, not as an empty string. Calling an instance member such as
        /// Length or Trim on one before it is assigned throws NullReferenceException, while
        /// string.IsNullOrEmpty handles both cases.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText48;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText49;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText50;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber21;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber22;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber23;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText51;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText52;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber24;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText53;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText54;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText55;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText56;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText57;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText58;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText59;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText60;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText61;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText62;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText63;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText64;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText65;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText66;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText67;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText68;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText69;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText70;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText71;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText72;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText73;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText74;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText75;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText76;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText77;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText78;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText79;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText80;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText81;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText82;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText83;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText84;
        /// <summary>
        /// Another group of hidden static integers, each 0 until assigned and shared by every form
        /// instance.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber25;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber26;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber27;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber28;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber29;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static int settingNumber30;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText85;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText86;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText87;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText88;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText89;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText90;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText91;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText92;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText93;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText94;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText95;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText96;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText97;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText98;
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText99;

        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private static string settingText100;

        /// <summary>
        /// Compile-time constants. Starting at minVolume and adding volumeStep repeatedly gives 1,
        /// 11, 21 and so on up to 91, because the span from 1 to 100 is 99, which 10 does not
        /// divide; one more step would give 101.
        /// </summary>
        private const int minVolume = 1;
        private const int volumeStep = 10;
        private const int maxVolume = 100;

        private System.Windows.Forms.ContextMenuStrip contextMenu1;

        /// <summary>
        /// A public field rather than a property, so other classes read and write it directly with
        /// no validation or change notification. It is null until assigned.
        /// </summary>
        public string Title;

        /// <summary>
        /// Six independent RadioCommandHandler references, each null until assigned; assigning one
        /// does not affect the others.
        /// </summary>
        private RadioCommandHandler AutoVfoControllerA;
        private RadioCommandHandler AutoVfoControllerB;
        private RadioCommandHandler AutoVfoControllerC;
        private RadioCommandHandler AutoVfoControllerD;
        private RadioCommandHandler AutoVfoControllerE;
        private RadioCommandHandler AutoVfoControllerF;

        private string currentVfoName;
        private bool exitRequested;
        /// <summary>
        /// Both flags start false and are plain fields, with no volatile or locking in this
        /// declaration.
        /// </summary>
        private bool shutdownPending;

        private string activeText;

        /// <summary>
        /// Until assigned, both hold default(Color), which equals Color.Empty, so their IsEmpty
        /// property is true.
        /// </summary>
        private System.Drawing.Color highlightColor;
        private System.Drawing.Color normalColor;

        /// <summary>
        /// An instance timer, unlike the static pollTimer fields, so each window gets its own. Its
        /// Elapsed also runs on a thread-pool thread unless SynchronizingObject is set.
        /// </summary>
        private System.Timers.Timer refreshTimer;

        /// <summary>
        /// Nine separate Process references, each null until a process is assigned. A Process
        /// object keeps its handle until disposed, even after the process it refers to has exited.
        /// </summary>
        private System.Diagnostics.Process helperProcess1;

        private System.Diagnostics.Process helperProcess2;

        private System.Diagnostics.Process helperProcess3;

        private System.Diagnostics.Process helperProcess4;

        private System.Diagnostics.Process helperProcess5;

        private System.Diagnostics.Process helperProcess6;

        private System.Diagnostics.Process helperProcess7;

        private System.Diagnostics.Process helperProcess8;

        private System.Diagnostics.Process helperProcess9;

        private System.Windows.Forms.Form settingsDialog;

        private string currentMacroFile;

        /// <summary>
        /// The element type is nested inside ProcessHost. The array is null until assigned, and its
        /// length is whatever the assigning code gives it.
        /// </summary>
        private ProcessHost.DeviceInfo[] deviceList;

        private ProcessHost primaryDevice;

        private ProcessHost AuxiliaryDevice;

        /// <summary>
        /// Plain strings, null until assigned.
        /// </summary>
        private string deviceId1;

        private string deviceId2;

        /// <summary>
        /// A Windows Forms timer raises Tick on the UI thread through the message loop, so its
        /// handler can touch controls directly. A long-running handler, however, freezes the window
        /// while it runs.
        /// </summary>
        private System.Windows.Forms.Timer uiTimer1;

        private string lastResponse;

        /// <summary>
        /// The explicit false matches the default a bool field gets anyway. Instance field
        /// initializers run before the constructor body.
        /// </summary>
        private bool initialized = false;

        private System.Windows.Forms.Button band20mRecallButton;

        private System.Windows.Forms.Button band17mRecallButton;

        private System.Windows.Forms.Button band15mRecallButton;

        private System.Windows.Forms.Button band12mRecallButton;

        private System.Windows.Forms.Button band10mRecallButton;

        private System.Windows.Forms.Button band6mRecallButton;

        private System.Windows.Forms.Button band4mRecallButton;

        private System.Windows.Forms.Button button8;

        private System.Windows.Forms.Button button9;

        private System.Windows.Forms.Button button10;

        private System.Windows.Forms.Button button11;

        private System.Windows.Forms.Button compressionLevelButton;

        private System.Windows.Forms.Button button13;

        private System.Windows.Forms.Button button14;

        private System.Windows.Forms.Button button15;

        private System.Windows.Forms.Button button16;

        private System.Windows.Forms.Button button17;

        private System.Windows.Forms.Button button18;

        private System.Windows.Forms.Label cornerKeypadLabel;

        private System.Windows.Forms.Button sendChannelButton;

        private System.Windows.Forms.Button afcButton;

        private System.Windows.Forms.Button startPollingButton;

        private System.Windows.Forms.Button button22;

        private System.Windows.Forms.Label offsetKeypadLabel;

        private System.Windows.Forms.Label label3;

        private System.Windows.Forms.Label label4;

        private System.Windows.Forms.Button button23;

        private System.Windows.Forms.Panel panel1;

        private System.Windows.Forms.Panel panel2;

        private System.Windows.Forms.Button button24;

        private System.Windows.Forms.Label label5;

        private System.Windows.Forms.Panel panel3;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label label7;

        private System.Windows.Forms.Panel panel4;

        private System.Windows.Forms.Panel panel5;

        private System.Windows.Forms.Button button25;

        private System.Windows.Forms.Button button26;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.Panel panel6;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Panel panel7;

        private System.Windows.Forms.Label label10;

        private System.Windows.Forms.TextBox textBox1;

        private System.Windows.Forms.Panel panel8;

        private System.Windows.Forms.Label label11;

        private System.Windows.Forms.Button button27;

        private System.Windows.Forms.Button button28;

        private System.Windows.Forms.Button button29;

        private System.Windows.Forms.ToolTip toolTip1;

        /// <summary>
        /// Declared public, so any class holding a MainForm4 reference can change this button or
        /// subscribe to its events. Calls from a non-UI thread still have to go through Invoke.
        /// </summary>
        public System.Windows.Forms.Button TunerPrimaryButton;


        public System.Windows.Forms.Button Button31;

        public System.Windows.Forms.Button step1Button;

        public System.Windows.Forms.Button Button33;

        private System.Windows.Forms.MenuStrip menuStrip1;

        private System.Windows.Forms.ToolStripMenuItem menuItem1;

        private System.Windows.Forms.ToolStripMenuItem aboutMenuItem;

        private System.Windows.Forms.ToolStripMenuItem menuItem3;

        private System.Windows.Forms.ToolStripMenuItem menuItem4;

        private System.Windows.Forms.ToolStripMenuItem exitMenuItem;

        private System.Windows.Forms.ToolStripMenuItem closeMenuItem;

        /// <summary>
        /// A static System.Timers.Timer: one per process, outliving any single window, with Elapsed
        /// raised off the UI thread unless SynchronizingObject is set.
        /// </summary>
        private static System.Timers.Timer statusTimer;

        private System.Windows.Forms.ToolStripSeparator separator1;

        private System.Windows.Forms.ToolStripMenuItem pasteKilohertzMenuItem;

        /// <summary>
        /// A second UI-thread timer, independent of uiTimer1; each has its own interval and Tick
        /// subscribers.
        /// </summary>
        private System.Windows.Forms.Timer uiTimer2;

        private System.Windows.Forms.ToolStripMenuItem pasteMegahertzMenuItem;

        private System.Windows.Forms.ToolStripSeparator separator2;

        public System.Windows.Forms.Button ToggleButton;

        private System.Windows.Forms.ContextMenuStrip contextMenu2;

        private System.Windows.Forms.ToolStripMenuItem menuItem9;

        private System.Windows.Forms.ToolStripMenuItem menuItem10;

        private System.Windows.Forms.ToolStripMenuItem menuItem11;

        /// <summary>
        /// Public, so code outside the form can read or change this menu item, including its
        /// Checked and Text properties.
        /// </summary>
        public System.Windows.Forms.ToolStripMenuItem freqMenuItem;


        private System.Windows.Forms.PictureBox pictureBox1;

        private System.Windows.Forms.Panel backgroundPanel;

        private System.Windows.Forms.TextBox textBox2;

        private System.Windows.Forms.Label label12;

        private System.Windows.Forms.Button button30;

        private System.Windows.Forms.Button button32;

        private System.Windows.Forms.Button button34;

        private System.Windows.Forms.ContextMenuStrip contextMenu3;

        private System.Windows.Forms.ToolStripMenuItem sendAMenuItem;

        private System.Windows.Forms.ToolStripMenuItem fourthOptionCheck;

        private System.Windows.Forms.ContextMenuStrip contextMenu4;

        private System.Windows.Forms.ToolStripMenuItem channel1MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel2MenuItem;

        private System.Windows.Forms.ToolStripMenuItem band70cmMenuItem;

        private System.Windows.Forms.ToolStripMenuItem band23cmMenuItem;

        private System.Windows.Forms.ToolStripMenuItem keyerTypeMenuItem;

        private System.Windows.Forms.ToolStripMenuItem inputOutputMenuItem;

        private System.Windows.Forms.ToolStripMenuItem firstMeterMenuItem;

        private System.Windows.Forms.ToolStripMenuItem fifthMeterMenuItem;

        private System.Windows.Forms.ToolStripMenuItem sixthMeterMenuItem;

        private System.Windows.Forms.ToolStripMenuItem menuItem22;

        private System.Windows.Forms.ToolStripMenuItem menuItem23;

        private System.Windows.Forms.ToolStripMenuItem thirdOptionCheck;

        private System.Windows.Forms.ToolStripMenuItem channel3MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel4MenuItem;

        private System.Windows.Forms.Button button35;

        private System.Windows.Forms.Label label13;

        private System.Windows.Forms.Label label14;

        private System.Windows.Forms.ContextMenuStrip contextMenu5;

        private System.Windows.Forms.ToolStripMenuItem channel5MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel6MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel7MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel8MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel9MenuItem;

        private System.Windows.Forms.ToolStripMenuItem channel10MenuItem;

        private System.Windows.Forms.CheckBox checkBox1;

        private System.Windows.Forms.CheckBox checkBox2;

        private System.Windows.Forms.CheckBox checkBox3;

        private System.Windows.Forms.CheckBox checkBox4;

        private System.Windows.Forms.CheckBox checkBox5;

        private System.Windows.Forms.Button button36;

        private System.Windows.Forms.Label label15;

        private System.Windows.Forms.Button button37;

        private System.Windows.Forms.Label label16;

        private System.Windows.Forms.Button button38;

        public System.Windows.Forms.Button connectButton;

        public System.Windows.Forms.Button vfoBButton;

        private System.Windows.Forms.Button button39;

        private System.Windows.Forms.Button button40;

        private System.Windows.Forms.Button button41;

        private System.Windows.Forms.Button button42;

        private System.Windows.Forms.Button button43;

        private System.Windows.Forms.ContextMenuStrip contextMenu6;

        private System.Windows.Forms.ToolStripMenuItem menuItem32;

        private System.Windows.Forms.Button button44;

        /// <summary>
        /// This context menu and the five menu items after it are public, so other classes can
        /// reach them directly through a MainForm4 reference.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip ContextMenuStrip07;

        public System.Windows.Forms.ToolStripMenuItem MenuItem37;

        public System.Windows.Forms.ToolStripMenuItem MenuItem38;

        public System.Windows.Forms.ToolStripMenuItem MenuItem39;

        public System.Windows.Forms.ToolStripMenuItem MenuItem40;

        public System.Windows.Forms.ToolStripMenuItem MenuItem41;

        private System.Windows.Forms.ToolStripMenuItem menuItem33;

        private System.Windows.Forms.ToolStripMenuItem menuItem34;

        private System.Windows.Forms.ToolStripMenuItem menuItem35;

        private System.Windows.Forms.ToolStripMenuItem menuItem36;

        private System.Windows.Forms.ToolStripMenuItem menuItem42;

        private System.Windows.Forms.ToolStripMenuItem resetOptionCheck;

        public System.Windows.Forms.Button IpButton;

        private System.Windows.Forms.Button button45;

        private System.Windows.Forms.Button button46;

        private System.Windows.Forms.Button button47;

        private System.Windows.Forms.CheckBox checkBox6;

        private System.Windows.Forms.Label label17;

        private System.Windows.Forms.Label label18;

        private System.Windows.Forms.Label label19;

        private System.Windows.Forms.Button button48;

        private System.Windows.Forms.Button button49;

        private System.Windows.Forms.Button button50;

        private System.Windows.Forms.Button button51;

        private System.Windows.Forms.Label label20;

        private System.Windows.Forms.Label label21;

        private System.Windows.Forms.Label label22;

        private System.Windows.Forms.Label label23;

        private System.Windows.Forms.Panel panel9;

        private System.Windows.Forms.Label label24;

        private System.Windows.Forms.CheckBox checkBox7;

        private System.Windows.Forms.CheckBox checkBox8;

        private System.Windows.Forms.CheckBox checkBox9;

        private System.Windows.Forms.Label label25;

        private System.Windows.Forms.Label label26;

        private System.Windows.Forms.Button bandButtonC;

        private System.Windows.Forms.Button bandButtonB;

        private System.Windows.Forms.Button bandButtonA;

        private System.Windows.Forms.Button button52;

        private System.Windows.Forms.ToolStripMenuItem aux2Checkbox;

        private System.Windows.Forms.Button button53;

        private System.Windows.Forms.Label label27;

        private System.Windows.Forms.ContextMenuStrip contextMenu8;

        private System.Windows.Forms.ToolStripMenuItem menuItem43;

        private System.Windows.Forms.ContextMenuStrip contextMenu9;

        private System.Windows.Forms.ToolStripMenuItem menuItem44;

        private System.Windows.Forms.Label label28;

        private System.Windows.Forms.Label label29;

        private System.Windows.Forms.Label label30;

        private System.Windows.Forms.Label label31;

        private System.Windows.Forms.Label label32;

        private System.Windows.Forms.Label label33;

        private System.Windows.Forms.ContextMenuStrip contextMenu10;

        /// <summary>
        /// A ToolStripComboBox is hosted inside a context menu rather than placed on the form, so
        /// it appears only while that menu is open.
        /// </summary>
        private System.Windows.Forms.ToolStripComboBox comboBox1;

        private System.Windows.Forms.ContextMenuStrip contextMenu11;

        private System.Windows.Forms.ToolStripComboBox comboBox2;

        private System.Windows.Forms.ContextMenuStrip contextMenu12;

        private System.Windows.Forms.ToolStripComboBox comboBox3;

        private System.Windows.Forms.Button button54;

        private System.Windows.Forms.Label label34;

        private System.Windows.Forms.Label label35;

        private System.Windows.Forms.Label label36;

        private System.Windows.Forms.Button button55;

        private System.Windows.Forms.ToolStripMenuItem firstOptionCheck;

        private System.Windows.Forms.Label label37;

        private System.Windows.Forms.ToolStripSeparator separator3;

        private System.Windows.Forms.ToolStripSeparator separator4;

        private System.Windows.Forms.ToolStripMenuItem fifthOptionCheck;

        private System.Windows.Forms.ToolStripMenuItem sixthOptionCheck;

        private System.Windows.Forms.Button button56;

        private System.Windows.Forms.CheckBox checkBox10;

        private System.Windows.Forms.ToolStripMenuItem secondOptionCheck;

        private System.Windows.Forms.ToolStripMenuItem menuItem45;

        private System.Windows.Forms.Button button57;

        private System.Windows.Forms.ToolStripMenuItem aux4Checkbox;

        private System.Windows.Forms.Button button58;

        private System.Windows.Forms.Button button59;

        private System.Windows.Forms.Button button60;

        private System.Windows.Forms.Panel panel10;

        private System.Windows.Forms.Panel panel11;

        private System.Windows.Forms.Panel panel12;

        private System.Windows.Forms.Label label38;

        private System.Windows.Forms.Label label39;

        private System.Windows.Forms.Label label40;

        private System.Windows.Forms.Label label41;

        private System.Windows.Forms.Label label42;

        private System.Windows.Forms.Label label43;

        private System.Windows.Forms.Label label44;

        private System.Windows.Forms.Label label45;

        private System.Windows.Forms.Label label46;

        /// <summary>
        /// Mitov.InstrumentLab is not among the using directives, so the gauge type is written with
        /// its full namespace. The imported Mitov.PlotLab is a different namespace.
        /// </summary>
        private Mitov.InstrumentLab.AngularGauge gauge1;

        private System.Windows.Forms.Panel panel13;

        private System.Windows.Forms.Label label47;

        private System.Windows.Forms.Label label48;

        private System.Windows.Forms.Label label49;

        private System.Windows.Forms.Label label50;

        private System.Windows.Forms.Label label51;

        private System.Windows.Forms.Label label52;

        private Mitov.InstrumentLab.AngularGauge gauge2;

        private System.Windows.Forms.Panel panel14;

        private System.Windows.Forms.Label label53;

        private System.Windows.Forms.Label label54;

        private System.Windows.Forms.Label label55;

        private System.Windows.Forms.Label label56;

        private Mitov.InstrumentLab.AngularGauge gauge3;

        private System.Windows.Forms.Panel panel15;

        private System.Windows.Forms.Label label57;

        private System.Windows.Forms.Label label58;

        private System.Windows.Forms.Label label59;

        private System.Windows.Forms.Label label60;

        private System.Windows.Forms.Label label61;

        private System.Windows.Forms.Label label62;

        private System.Windows.Forms.Label label63;

        private Mitov.InstrumentLab.AngularGauge gauge4;

        private System.Windows.Forms.Panel panel16;

        private System.Windows.Forms.Label label64;

        private System.Windows.Forms.Label label65;

        private System.Windows.Forms.Label label66;

        private System.Windows.Forms.Label label67;

        private System.Windows.Forms.Label label68;

        private System.Windows.Forms.Label label69;

        private System.Windows.Forms.Label label70;

        private Mitov.InstrumentLab.AngularGauge gauge5;

        private System.Windows.Forms.Panel panel17;

        private System.Windows.Forms.Label label71;

        private System.Windows.Forms.Label label72;

        private System.Windows.Forms.Label label73;

        private System.Windows.Forms.Label label74;

        private System.Windows.Forms.Label label75;

        private System.Windows.Forms.Label label76;

        private Mitov.InstrumentLab.AngularGauge gauge6;

        private System.Windows.Forms.Panel panel18;

        private System.Windows.Forms.Label label77;

        private Mitov.InstrumentLab.AngularGauge gauge7;

        private System.Windows.Forms.ContextMenuStrip contextMenu13;

        private System.Windows.Forms.ToolStripMenuItem menuItem46;

        private System.Windows.Forms.ToolStripMenuItem menuItem47;

        private System.Windows.Forms.ToolStripMenuItem menuItem48;

        private System.Windows.Forms.ToolStripMenuItem menuItem49;

        private System.Windows.Forms.ToolStripMenuItem menuItem50;

        private System.Windows.Forms.ToolStripMenuItem menuItem51;

        private System.Windows.Forms.ToolStripMenuItem menuItem52;

        private System.Windows.Forms.ToolStripSeparator separator5;

        private System.Windows.Forms.ToolStripMenuItem menuItem53;

        private System.Windows.Forms.ToolStripMenuItem menuItem54;

        /// <summary>
        /// The type name repeats its namespace, which is why it appears as ColorSlider.ColorSlider.
        /// </summary>
        private ColorSlider.ColorSlider slider1;

        private ColorSlider.ColorSlider slider2;

        private ColorSlider.ColorSlider volumeTrackBar;

        private ColorSlider.ColorSlider slider4;

        private ColorSlider.ColorSlider slider5;

        private ColorSlider.ColorSlider slider6;

        private ColorSlider.ColorSlider volumeTrack;

        private ColorSlider.ColorSlider slider8;

        private ColorSlider.ColorSlider slider9;

        private ColorSlider.ColorSlider slider10;

        private ColorSlider.ColorSlider slider11;

        private ColorSlider.ColorSlider slider12;

        private ColorSlider.ColorSlider slider13;

        private ColorSlider.ColorSlider slider14;

        private ColorSlider.ColorSlider slider15;

        private ColorSlider.ColorSlider slider16;

        private ColorSlider.ColorSlider slider17;

        private ColorSlider.ColorSlider slider18;

        private ColorSlider.ColorSlider slider19;

        private ColorSlider.ColorSlider slider20;

        private ColorSlider.ColorSlider slider21;

        private ColorSlider.ColorSlider slider22;

        private ColorSlider.ColorSlider slider23;

        private System.Windows.Forms.ToolStripMenuItem menuItem55;

        private ColorSlider.ColorSlider slider24;

        private ColorSlider.ColorSlider slider25;

        private ColorSlider.ColorSlider slider26;

        private System.Windows.Forms.Label label78;

        private System.Windows.Forms.Label label79;

        public System.Windows.Forms.Button splitButton;

        public System.Windows.Forms.Button repeaterToneButton;

        private System.Windows.Forms.Panel panel19;

        private System.Windows.Forms.Button tv76Button2;

        private System.Windows.Forms.Button button61;

        private System.Windows.Forms.Button button62;

        private System.Windows.Forms.Button button63;

        private System.Windows.Forms.Button button64;

        private System.Windows.Forms.Button button65;

        private System.Windows.Forms.Button button66;

        private System.Windows.Forms.Button button67;

        private System.Windows.Forms.Button button68;

        private System.Windows.Forms.Button button69;

        private System.Windows.Forms.Button button70;

        private System.Windows.Forms.Button button71;

        private System.Windows.Forms.ContextMenuStrip contextMenu14;

        private System.Windows.Forms.ToolStripMenuItem menuItem56;

        private System.Windows.Forms.ToolStripMenuItem menuItem57;

        private System.Windows.Forms.Button button72;

        private System.Windows.Forms.Button tv24Button2;

        private System.Windows.Forms.Button tv1mmButton2;

        private System.Windows.Forms.Button tv2mmButton2;

        private System.Windows.Forms.CheckBox muteCheckBox;

        private System.Windows.Forms.ToolStripMenuItem menuItem58;

        private System.Windows.Forms.Label label80;

        private System.Windows.Forms.Panel panel20;

        private System.Windows.Forms.PictureBox pictureBox2;

        private System.Windows.Forms.Label label81;

        /// <summary>
        /// Written with its full namespace because the imported System.Windows.Forms also defines a
        /// ProgressBar, and a bare name here would bind to that type instead.
        /// </summary>
        private Mitov.InstrumentLab.ProgressBar progressBar1;

        private System.Windows.Forms.Panel panel21;

        private System.Windows.Forms.Label label82;

        private System.Windows.Forms.Label label83;

        private System.Windows.Forms.Label label84;

        private System.Windows.Forms.Label label85;

        private System.Windows.Forms.Label label86;

        private System.Windows.Forms.Label label87;

        private Mitov.InstrumentLab.ProgressBar progressBar2;

        private System.Windows.Forms.Panel panel22;

        private System.Windows.Forms.Label label88;

        private System.Windows.Forms.Label label89;

        private System.Windows.Forms.Label label90;

        private System.Windows.Forms.Label label91;

        private System.Windows.Forms.Label label92;

        private System.Windows.Forms.Label label93;

        private System.Windows.Forms.Label label94;

        private Mitov.InstrumentLab.ProgressBar progressBar3;

        private System.Windows.Forms.Panel panel23;

        private System.Windows.Forms.Label label95;

        private System.Windows.Forms.Label label96;

        private System.Windows.Forms.Label label97;

        private System.Windows.Forms.Label label98;

        private System.Windows.Forms.Label label99;

        private System.Windows.Forms.Label label100;

        private System.Windows.Forms.Label label101;

        private Mitov.InstrumentLab.ProgressBar progressBar4;

        private System.Windows.Forms.Panel panel24;

        private System.Windows.Forms.Label label102;

        private System.Windows.Forms.Label label103;

        private System.Windows.Forms.Label label104;

        private System.Windows.Forms.Label label105;

        private System.Windows.Forms.Label label106;

        private System.Windows.Forms.Label label107;

        private Mitov.InstrumentLab.ProgressBar progressBar5;

        private System.Windows.Forms.Panel panel25;

        private System.Windows.Forms.Label label108;

        private System.Windows.Forms.Label label109;

        private System.Windows.Forms.Label label110;

        private Mitov.InstrumentLab.ProgressBar progressBar6;

        private System.Windows.Forms.Label label111;

        private System.Windows.Forms.Panel panel26;

        private System.Windows.Forms.Panel panel27;

        private System.Windows.Forms.Panel panel28;

        /// <summary>
        /// TabPage fields hold their pages only by reference; a page appears in the tab strip once
        /// it is in tabControl1.TabPages.
        /// </summary>
        private System.Windows.Forms.TabControl tabControl1;

        private System.Windows.Forms.TabPage tabPage1;

        private System.Windows.Forms.TabPage tabPage2;

        private System.Windows.Forms.TabPage tabPage3;

        private System.Windows.Forms.TabPage tabPage4;

        private System.Windows.Forms.Panel panel29;

        private System.Windows.Forms.Panel panel30;

        private System.Windows.Forms.Panel panel31;

        private System.Windows.Forms.Panel panel32;

        private System.Windows.Forms.Panel panel33;

        private System.Windows.Forms.Panel panel34;

        private System.Windows.Forms.Panel panel35;

        private System.Windows.Forms.Panel panel36;

        private System.Windows.Forms.Panel panel37;

        private System.Windows.Forms.Button button73;

        private System.Windows.Forms.Button button74;

        private System.Windows.Forms.Panel panel38;

        private System.Windows.Forms.Panel panel39;

        private System.Windows.Forms.Panel panel40;

        private System.Windows.Forms.Panel panel41;

        private System.Windows.Forms.CheckBox checkBox11;

        private System.Windows.Forms.CheckBox checkBox12;

        private System.Windows.Forms.Panel panel42;

        private System.Windows.Forms.Label label112;

        /// <summary>
        /// Declaration order of these fields has no effect on runtime behavior or on their
        /// on-screen order.
        /// </summary>
        private System.Windows.Forms.Button macroButton20;

        private System.Windows.Forms.Button macroButton19;

        private System.Windows.Forms.Button macroButton18;

        private System.Windows.Forms.Button macroButton17;

        private System.Windows.Forms.Button macroButton16;

        private System.Windows.Forms.Button macroButton15;

        private System.Windows.Forms.Button macroButton14;

        private System.Windows.Forms.Button macroButton13;

        private System.Windows.Forms.Button button75;

        private System.Windows.Forms.Button macroButton12;

        private System.Windows.Forms.Button macroButton11;

        private System.Windows.Forms.Button macroButton10;

        private System.Windows.Forms.Button macroButton9;

        private System.Windows.Forms.Button macroButton8;

        private System.Windows.Forms.Button macroButton7;

        private System.Windows.Forms.Button macroButton6;

        private System.Windows.Forms.Button macroButton5;

        private System.Windows.Forms.Button macroButton4;

        private System.Windows.Forms.Button macroButton3;

        private System.Windows.Forms.Button macroButton2;

        private System.Windows.Forms.Button button76;

        /// <summary>
        /// The one macro button declared public, unlike macroButton2 through macroButton20, so only
        /// this one is reachable from other classes.
        /// </summary>
        public System.Windows.Forms.Button MacroButton1;

        /// <summary>
        /// ShowDialog returns DialogResult.OK when the user confirms a file, so callers check that
        /// result before relying on FileName.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog macroOpenDialog;

        private System.Windows.Forms.Button tv12mButton2;

        private System.Windows.Forms.PictureBox pictureBox3;

        private System.Windows.Forms.Label label113;
        /// <summary>
        /// FormState is a type nested in MainForm4. Like many of the static settings this field is
        /// hidden from debugger displays, but it is an instance field, so each window has its own.
        /// </summary>
        [global::System.Diagnostics.DebuggerBrowsable(global::System.Diagnostics.
DebuggerBrowsableState.Never)]
        private MainForm4.FormState statusTarget;

    }
}
