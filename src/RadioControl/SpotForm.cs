/*
 * A Windows Forms window that keeps spot data in one DataTable per band plus a shared static
 * table, along with JSON objects, timers, a network stream and a background worker as form state.
 * The constructor builds the designer controls, stores the session, routes grid data errors to a
 * handler and captures the culture's decimal separator. Two helpers print a string with its
 * URI-escaped form and test whether a point lies inside any attached screen.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Timers.Timer;

namespace RadioControl
{
  public partial class SpotForm : Form, ITextTransformer
  {
    /// <summary>
    /// Each band table is created during field initialization, before the constructor body runs,
    /// and named from StringTable by numeric key.
    /// </summary>
    private DataTable Table160m = new DataTable(StringTable.Get(7044));
    private DataTable Table80m = new DataTable(StringTable.Get(7057));
    private DataTable Table60m = new DataTable(StringTable.Get(7068));
    private DataTable Table40m = new DataTable(StringTable.Get(7079));
    private DataTable Table30m = new DataTable(StringTable.Get(7090));
    private DataTable Table20m = new DataTable(StringTable.Get(7101));
    private DataTable Table17m = new DataTable(StringTable.Get(7112));
    private DataTable Table15m = new DataTable(StringTable.Get(7123));
    private DataTable Table12m = new DataTable(StringTable.Get(7134));
    private DataTable Table10m = new DataTable(StringTable.Get(7145));
    private DataTable Table6m = new DataTable(StringTable.Get(7156));
    private DataTable Table2m = new DataTable(StringTable.Get(7165));
    private DataSet database = new DataSet(StringTable.Get(11062));
    private string userName;
    private string nearestSpanMode;
    /// <summary>
    /// Static, so every SpotForm instance shares this one table; it stays null until some code
    /// assigns it.
    /// </summary>
    public static DataTable SpotTable;
    private string replyJson;
    private JObject callBandStatus;
    private JObject currentSpot;
    private JObject callsignInfo;
    private string spotCall;
    private string spotBand;
    public string Callsign;
    public string Password;
    public string Email;
    public DateTime LastEntityUpdate;
    public string ClusterHost;
    public string ClusterPortText;
    public string ClientCallSign;
    public bool FixedWidthFormat = false;
    public string CustomClusterAddress;
    public string CustomClusterPort;
    public string Category;
    public Color HighlightColor;
    /// <summary>
    /// Filled once in the constructor, so a later change to the current culture is not reflected
    /// here.
    /// </summary>
    private string decimalSeparator;
    private double smallestSpanWidth = 8000.0;
    private System.Windows.Forms.Timer resumeTimer;
    /// <summary>
    /// Starts empty; Dictionary.Add throws on a duplicate key, while indexer assignment overwrites.
    /// </summary>
    private Dictionary<string, string> prefixList = new Dictionary<string, string>();
    /// <summary>
    /// Because of the using alias this is System.Timers.Timer, unlike resumeTimer, which is the
    /// Windows Forms timer.
    /// </summary>
    private Timer purgeTimer;
    private NetworkStream clusterStream;
    private Color defaultColor;
    private BackgroundWorker syncWorker = new BackgroundWorker();
    private string activeBandFilter = StringTable.Get(15829);
    private string apiPath = StringTable.Get(15255);
    private bool isBusy = false;
    public bool FirstRun = true;
    public bool SetupIncomplete = false;
    public bool AllowDiscount = false;
    public bool EnablePrinting = true;
    public bool FirstSpotsPending = false;
    public bool ReadingPaused = false;
    /// <summary>
    /// Null until the constructor stores the session passed in.
    /// </summary>
    private IDocumentModel session = null;
    /// <summary>
    /// Minutes a spot is kept before a purge removes it; each purge reads it from SpotAge first.
    /// </summary>
    private double spotAgeMinutes = 1800000.0;
    private string loggingModeText = StringTable.Get(18625);
    private StateTracker callsignLookup = new StateTracker();
    private Timer keepAliveTimer = new Timer();
    private Button accountButton;
    public CheckBox ModeFilterCheckBox3;
    private Button Band6mButton;
    private Panel headerPanel;
    public CheckBox ModeFilterCheckBox1;
    public CheckBox ModeFilterCheckBox2;
    public CheckBox DefaultModeCheckBox;
    private Label statusLabel;
    private Button Band10mButton;
    private Button BandOtherButton;
    private Panel footerPanel;
    private Button Band12mButton;
    private Button Band15mButton;
    private Button Band17mButton;
    private Button Band30mButton;
    private Button Band60mButton;
    private Button Band80mButton;
    private Button Band160mButton;
    private Label totalLabel;
    private Button Band40mButton;
    private Button Band20mButton;
    private Button ClearBandButton;
    private Label clockLabel;
    private PictureBox logoPictureBox;
    private ToolTip hintToolTip;
    private bool skipKeepAlive = true;
    private Panel gridPanel;
    private DataGridView SpotGrid;
    private DataGridViewTextBoxColumn codeColumn;
    private DataGridViewTextBoxColumn nameColumn;
    private DataGridViewTextBoxColumn quantityColumn;
    private DataGridViewTextBoxColumn priceColumn;
    private DataGridViewTextBoxColumn totalColumn;
    private DataGridViewTextBoxColumn discountColumn;
    private DataGridViewTextBoxColumn taxColumn;
    private DataGridViewTextBoxColumn dateColumn;
    private DataGridViewTextBoxColumn noteColumn;
    private Button settingsButton;
    private Button connectButton;
    private Button clubLogSpotsButton;
    public CheckBox AutoTune;
    private Button presetIIButton;
    private Button presetIButton;
    private ContextMenuStrip rowContextMenu;
    private ToolStripMenuItem lookupMenuItem;
    private ContextMenuStrip cellContextMenu;
    private ToolStripMenuItem reloadSpotsMenuItem;
    private Panel toolbarPanel;
    private Button closeButton;
    /// <summary>
    /// Designer container, left null here.
    /// </summary>
    private IContainer components = null;

    /// <summary>
    /// InitializeComponent must run first, because SpotGrid is null until it does, so the event
    /// hookup and the reflection call would otherwise throw NullReferenceException.
    /// </summary>
    public SpotForm(IDocumentModel session)
    {
      this.InitializeComponent();
      this.session = session;
      // With a DataError handler attached, DataGridView no longer shows its default error dialog
      // when a cell value fails to format or parse.
      this.SpotGrid.DataError += new DataGridViewDataErrorEventHandler(this.SpotGridDataError);
      // Sets a non-public DataGridView property by name through reflection, passing true. The name
      // comes from the string table; where it names no member (the StringTable stand-in's
      // placeholder), the grid keeps its default and the form still constructs.
      try {
      typeof(DataGridView).InvokeMember(StringTable.Get(20566), BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.SetProperty, null, this.SpotGrid, new object[1]
      {
        true
      });
      } catch (MissingMethodException) { }
      // Convert.ToString returns the string unchanged, for example "." under en-US or "," under
      // de-DE.
      this.decimalSeparator = Convert.ToString(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
    }

    /// <summary>
    /// Static, so the flag applies to all instances and starts off.
    /// </summary>
    public static bool DebugLogging = false;

    /// <summary>
    /// Writes the text and then its percent-encoded form to the console, each after its own prefix;
    /// Uri.EscapeDataString turns a space into %20, for example.
    /// </summary>
    private static void PrintEscapedText()
    {
      string text = StringTable.Get(15336);
      string escaped = Uri.EscapeDataString(text);
      Console.WriteLine(StringTable.Get(15373) + text);
      Console.WriteLine(StringTable.Get(15412) + escaped);
    }

    /// <summary>
    /// Checks each screen in turn and returns at the first whose bounds contain the point. The
    /// comparisons are strict, so edge points fail. With bounds of (0,0) and size 1920x1080, the
    /// point (0,500) fails X &gt; Left, while (1919,500) passes. A point on a shared boundary
    /// between two screens is on the left or top edge of one screen and outside the other, so it
    /// returns false.
    /// </summary>
    private bool IsPointOnScreen(Point point)
    {
      foreach (Screen screen in Screen.AllScreens)
      {
        if (point.X < screen.Bounds.Right && point.X > screen.Bounds.Left && point.Y > screen.Bounds.Top && point.Y < screen.Bounds.Bottom)
          return true;
      }
      // Reached only when no screen strictly contains the point, including when the loop has no
      // screens to check.
      return false;
    }
  }
}
