/*
 * Runs a window for setting up a radio for repeater work: the user picks a call and a repeater,
 * and checkparameters writes the entered frequency, shift, offset and callsign fields to the rig
 * through DeviceCommands. The entries are written to an XML DataSet in the Personal folder when
 * the form closes, and read back and resent when it is next shown. A System.Timers.Timer polls the
 * rig every 3 seconds on a pool thread. Its replies are marshalled onto the UI thread to fill the
 * read-only rig panel, and the status display is reset when the rig frequency no longer matches
 * origfreq. Heard calls are kept in HistoryTable, with a static copy in HistorySnapshot. Any edit
 * to a setup field marks the status as not set through setChixters(false) and enables the save
 * button until the values are sent again.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Timers;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Data;
using System.Threading;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public class MainForm5 : Form
    {
        /// <summary>
        /// Set in Form1_Load from the palette, but not read again in the code shown.
        /// </summary>
        private Color backGroundColor;
        private Color foreAccentColor;
        /// <summary>
        /// Current-culture decimal separator, captured once in the constructor.
        /// </summary>
        private string seperator;
        /// <summary>
        /// Polls the rig every 3000 ms; created in Form1_Shown and stopped and closed in
        /// DRModeForm_FormClosing.
        /// </summary>
        private System.Timers.Timer registrationTimer;
        /// <summary>
        /// Array returned by RepeaterForm; setRepeaterData maps its indices onto the repeater
        /// fields.
        /// </summary>
        private string[] _repeaterData;
        /// <summary>
        /// Rig frequency in Hz as text, written by checkparameters and compared as a string against
        /// the VFO reading in SetReceivedFrequency.
        /// </summary>
        private string origfreq;
        /// <summary>
        /// Heard-call list with "Call" and "DateTime" columns, filled by the timer handler.
        /// </summary>
        public DataTable HistoryTable;
        /// <summary>
        /// Static, so a copy of the history outlives this form instance and is visible without a
        /// reference to it; replaced by a fresh Copy after every change.
        /// </summary>
        public static DataTable HistorySnapshot;
        string _icomModel;
        /// <summary>
        /// Each previous* field holds a box's text from its Enter event, so that its Leave handler
        /// can tell whether the value changed.
        /// </summary>
        private string previousMyCall;
        private string previousToneFreq;
        private string previousTxLevel;
        private string previousFreq;
        private string previousMarkIcomDR;

        private Panel panel1;
        private Panel panelStatus;
        private Label TXFtextCalllabel;
        private Label lblStatusTitle;
        private Label TXFenableLabel;
        private Label TXFstatusCallLabel;
        private Label TXFenableReadRigFromFile;
        private Panel panelRepeater;
        private Label lblTxLevel;
        private Button btnRepeater;
        private Label lblToneFreq;
        private Label lblRepeaterTitle;
        private Label lblShiftCombo;
        private TextBox TXFmyLocatorTextBox;
        private Label lblFreq;
        private Label lblRepCall;
        private Label lblPw;
        private Panel panelTitle;
        private Label lblTitle;
        private Panel panelMyCall;
        private Button btnOK;
        private TextBox TXFmyCallTextBox;
        private Label lblMyCall;
        private TextBox TXFpwTextBox;
        private TextBox TXFtoneFreqTextBox;
        private TextBox TXFfreqTextBox;
        private TextBox TXFrepCallTextBox;
        private TextBox TXFtxLevel;
        private TextBox TXFmarkIcomDR;
        private Label lblAutoRep;
        private Label lblShift;
        private Label lblMarkIcomDR;
        private TextBox TXFshiftTextBox;
        private TextBox TXFautoRepTextBox;
        private Panel panelRig;
        private Button btnSaveButtons;
        private Label lblRigTitle;
        private Button btnClear;
        private TextBox rptCallReadRig;
        private TextBox myCallReadRig;
        private TextBox TXFfreqReadRigFromFile;
        private Label lblRigRptCall;
        private Label lblRigFreqFromFile;
        private Label lblRigMyCall;
        private Label lblRigTxLevel;
        private Label lblRigMyFreq;
        private Label lblRigShift;
        private Label lblRigTone;
        private Label lblRigFreq;
        private TextBox TXFtxLevelReadRigFromFile;
        private TextBox TXFmyFreqReadRigFromFile;
        private TextBox TXFshiftReadRigFromFile;
        private TextBox txToneFreqTextBox;
        private TextBox txFreqTextBox;
        private Panel panelCall;
        private Label lblMyCallTB;
        private Label lblRptCall;
        private Button btnHelp;
        private Button btnSetCall;
        private ToolTip toolTip1;
        private TextBox rptCallTB;
        private TextBox myCallTB;
        private ComboBox TXFshiftComboBox;
        private Button btnPastQso;
        private PictureBox pictureBoxNotSet;
        private PictureBox pictureBoxSet;

        /// <summary>
        /// Owner passed to the constructor; told to uncheck its menu entry when this form closes.
        /// </summary>
        private IDocumentModel _parent = null;
        readonly DataSet buttonDataSet = new DataSet();
        private string previousMyLocator = "";
        /// <summary>
        /// Set by the required-field checks: true only when call, locator, frequency, tone and
        /// TXFmarkIcomDR are all non-empty, which is the condition for calling checkparameters.
        /// </summary>
        private bool settingChixtersFromFile = true;
        private System.ComponentModel.IContainer components = null;

        public MainForm5(IDocumentModel parent)
        {
            InitializeComponent();
            _parent = parent;
            // For example "," under cultures that write decimals with a comma; the parsing below
            // uses InvariantCulture instead, so entered numbers need a ".".
            seperator = Convert.ToString(
            System.Globalization.CultureInfo.CurrentCulture
            .NumberFormat.NumberDecimalSeparator);
        }

        /// <summary>
        /// Returns true when the point lies strictly inside some screen's bounds. A point on a left
        /// or top edge counts as outside: on a 1920×1080 screen at 0,0, the point (0,50) fails
        /// because X &gt; 0 is false.
        /// </summary>
        private bool ScreenExists(System.Drawing.Point Test)
        {
           
            foreach (Screen screen in Screen.AllScreens)
                if (Test.X < screen.Bounds.Right && Test.X > screen.Bounds.Left
                   && Test.Y > screen.Bounds.Top && Test.Y < screen.Bounds.Bottom) return true;
            return false;
        }

        private void Form1_Load(object sender, EventArgs e)
        {

            // The array allocated here is replaced by the one returned by
            // FormColorWithoutSettings; index 0 is the accent colour and 1 the background.
            Color[] myColors = new Color[4];
            myColors = ColorPalette.FormColorWithoutSettings(panel1);
            foreAccentColor = myColors[0];
            backGroundColor = myColors[1];



            int x = Properties.Settings.Default.DRModeXposition;
            int y = Properties.Settings.Default.DRModeYposition;

            System.Drawing.Point Test = new System.Drawing.Point(x, y);
            // Restores the saved position only if it falls on a connected screen, so the window
            // cannot open off-screen after a monitor is removed; otherwise it is placed at
            // (100,100).
            bool screenIsFound = ScreenExists(Test);
            if (screenIsFound)
            {
                this.Location = Test;
            }
            else
            {
                x = 100;
                y = 100;
                Test = new System.Drawing.Point(x, y);
                this.Location = Test;
            }


        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            _icomModel = Properties.Settings.Default.IcomModel;

            // Only for one configured model is the satellite-mode command sent first; its reply is
            // not inspected.
            if (_icomModel == StringTable.Get(20791))
            {
                string useCatWhenSR = DeviceCommands.WriteSatelliteMode("use_cat_when_sr");
            }

            HistoryTable = new DataTable();
            HistorySnapshot = new DataTable();
            DataColumn myCall = HistoryTable.Columns.Add("Call");
            DataColumn myDataTime = HistoryTable.Columns.Add("DateTime");
            // HistorySnapshot starts as an empty copy with the same two columns, so readers see
            // the schema before any call is heard.
            HistorySnapshot = HistoryTable.Copy();

            // create the registration timer
            registrationTimer = new System.Timers.Timer(3000);
            // Elapsed runs on a thread-pool thread, which is why the Set* methods called from it
            // marshal through Invoke.
            registrationTimer.Elapsed += OnRegistrationTimedEvent;
            registrationTimer.Enabled = true;
            registrationTimer.AutoReset = true;


            btnSaveButtons.Enabled = false;

            btnSaveButtons.FlatStyle = FlatStyle.System;
            // The status starts as not set until saved values have been sent successfully.
            setChixters(false);
            // Fills the call panel with the callsign and TX message the rig currently holds.
            string TXFcall = DeviceCommands.ReadMyCall();
            myCallTB.Text = TXFcall;
            string TXFrepCall = DeviceCommands.ReadMyTxMessage();
            rptCallTB.Text = TXFrepCall;


            string userFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            userFolder = userFolder + "\\Support";

            DataSet rdrSet = new DataSet();


            // Any failure while loading, such as a missing file, a different layout or fewer than
            // 11 rows, is swallowed, and the form keeps its designer defaults.
            try
            {
               XmlReadMode readMode = rdrSet.ReadXml(userFolder);
               // Rejects XML that is not the file written by DRModeForm_FormClosing, which names
               // its DataSet the same way.
               if (rdrSet.DataSetName == "SyleNo")
                {
                    // Rows are read by position, so this order must match the order in which
                    // DRModeForm_FormClosing adds them; row 8 holds the shift combo text.
                    DataTable rdrTable = rdrSet.Tables["DRM"];
                    TXFmyCallTextBox.Text = rdrTable.Rows[0]["drm_Value"].ToString();
                    TXFmyLocatorTextBox.Text = rdrTable.Rows[1]["drm_Value"].ToString();
                    TXFpwTextBox.Text = rdrTable.Rows[2]["drm_Value"].ToString();
                    TXFrepCallTextBox.Text = rdrTable.Rows[3]["drm_Value"].ToString();
                    TXFautoRepTextBox.Text = rdrTable.Rows[4]["drm_Value"].ToString();
                    TXFfreqTextBox.Text = rdrTable.Rows[5]["drm_Value"].ToString();
                    TXFshiftTextBox.Text = rdrTable.Rows[6]["drm_Value"].ToString();
                    TXFtoneFreqTextBox.Text = rdrTable.Rows[7]["drm_Value"].ToString();
                    TXFshiftComboBox.Text = rdrTable.Rows[8]["drm_Value"].ToString();
                    TXFmarkIcomDR.Text = rdrTable.Rows[9]["drm_Value"].ToString();
                    TXFtxLevel.Text = rdrTable.Rows[10]["drm_Value"].ToString();
                    // The first empty required field wins; any one of them blocks the automatic
                    // resend.
                    if (TXFmyCallTextBox.Text == "")
                    {
                        setChixters(false);
                        settingChixtersFromFile = false;
                    }
                    else if (TXFmyLocatorTextBox.Text == "")
                    {
                        setChixters(false);
                        settingChixtersFromFile = false;
                    }
                    else if (TXFfreqTextBox.Text == "")
                    {
                        setChixters(false);
                        settingChixtersFromFile = false;
                    }
                    else if (TXFtoneFreqTextBox.Text == "")
                    {
                        setChixters(false);
                        settingChixtersFromFile = false;
                    }
                    else if (TXFmarkIcomDR.Text == "")
                    {
                        setChixters(false);
                        settingChixtersFromFile = false;
                    }
                    else settingChixtersFromFile = true;
                    if (settingChixtersFromFile == true)
                    {
                        // Values restored from the file are sent to the rig straight away; on
                        // success the save button is disabled again.
                        bool sent = checkparameters();
                        if (sent == true)
                        {
                            btnSaveButtons.Enabled = false;
                            btnSaveButtons.FlatStyle = FlatStyle.System;
                        }
                    }
                }
            }
            catch (Exception)
            {
            }



            // Focus moves off the setup boxes so that their Enter/Leave handlers do not fire on
            // opening.
            btnOK.Focus();
        }

        private void DRModeForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops further Elapsed events before the form's controls go away.
            registrationTimer.Stop();
            registrationTimer.Close();
            // The key column names each row, but Form1_Shown reads only drm_Value by row index, so
            // rows must stay in this order.
            DataTable RDR = new DataTable("DRM");
            DataColumn KeyColumn = RDR.Columns.Add("drm_key", typeof(string));
            DataColumn ColumnPattern = RDR.Columns.Add("drm_Value", typeof(string));

            RDR.Rows.Add(new object[] { "TXFmyCallText", TXFmyCallTextBox.Text });
            DataRow dr = RDR.Rows.Add(new object[] { "TXFmyLocatorText", TXFmyLocatorTextBox.Text });
            DataRow dr1 = RDR.Rows.Add(new object[] { "TXFpwText", TXFpwTextBox.Text });
            DataRow dr2 = RDR.Rows.Add(new object[] { "TXFrepeaterCallText", TXFrepCallTextBox.Text });
            DataRow dr3 = RDR.Rows.Add(new object[] { "TXFrepeaterAutoText", TXFautoRepTextBox.Text });
            RDR.Rows.Add(new object[] { "TXFfreqText", TXFfreqTextBox.Text });
            DataRow dr4 = RDR.Rows.Add(new object[] { "TXFshiftText", TXFshiftTextBox.Text });
            DataRow dr5 = RDR.Rows.Add(new object[] { "TXFtoneFreqText", TXFtoneFreqTextBox.Text });
            DataRow dr6 = RDR.Rows.Add(new object[] { "TXFreplyTime", TXFshiftComboBox.Text });
            DataRow dr7 = RDR.Rows.Add(new object[] { "TXFmarkIcomDR", TXFmarkIcomDR.Text });
            DataRow dr8 = RDR.Rows.Add(new object[] { "TXFtxLevel", TXFtxLevel.Text });

            DataSet DS = new DataSet("SyleNo");
            DS.Tables.Add(RDR);
            // Writes to the Support file under the Personal folder, the path that Form1_Shown
            // reads. IO errors are ignored so that closing goes on.
            try
            {
                string userFolder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                string specific = Path.Combine(userFolder, StringTable.Get(222));
                DirectoryInfo di = Directory.CreateDirectory(specific);
                DS.WriteXml(userFolder +"\\"+ "Support");
            }
            catch (Exception)
            {
            }


            // Tells the owner that this window is closing.
            _parent.UncheckDStarMenu(false);
            // A minimized form reports a location far off screen, which ScreenExists would reject
            // on the next load, so the form is restored before its position is saved.
            if(this.WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }   
            {
                Properties.Settings.Default.DRModeXposition = this.Location.X;
                Properties.Settings.Default.DRModeYposition = this.Location.Y;
                Properties.Settings.Default.Save();
            }
        }

        private void OnRegistrationTimedEvent(Object source, ElapsedEventArgs e)
        {
            // Timer for receiving the last received rig frequency for the registration

            string receivedFrequency = DeviceCommands.ReadDvrxMessage();
            // A reply of "ERROR" leaves the rig panel unchanged; anything else is split by fixed
            // offsets.
            if (receivedFrequency != "ERROR") { SetIcomFreqAndCallsign(receivedFrequency); }
            // Short pause between the two rig queries.
            System.Threading.Thread.Sleep(100);
            string freqCallSign = DeviceCommands.ReadDvrxCallsigns();
            // The same reply is split for the panel here and reused below for the heard-call
            // history.
            if (freqCallSign != "ERROR") { SetReadBaseParameter(freqCallSign); }

            // The argument is only passed through Invoke; the method reads everything it compares
            // from the rig and from the form.
            SetReceivedFrequency("");

            // The call is the first 8 characters of the ReadDvrxCallsigns reply. A reply shorter than 8
            // characters would throw in Substring.
            if (freqCallSign == null || freqCallSign == "ERROR") return;
            // Calls are stored as exactly 8 characters, padding included.
            string mycall = freqCallSign.Substring(0, 8);
            if (mycall != "")
                {
                    // "CQCQCQ  ", padded to 8 characters, is the general call and is not recorded
                    // in the history.
                    if (mycall != "CQCQCQ  ")
                    {
                        // Single quotes are doubled, as DataTable.Select expression syntax
                        // requires, so a call containing ' still forms a valid filter.
                        string callFilter = "Call = '" + mycall.Replace("'", "''") + "'";
                        if (HistoryTable.Select(callFilter).Length == 0)
                        {
                            string mydate = DateTime.Now.ToString();
                            DataRow newRow = HistoryTable.NewRow();
                            newRow["Call"] = mycall;
                            newRow["DateTime"] = mydate;
                            HistoryTable.Rows.Add(newRow);
                            // The check runs right after each add, so the table tops out at 49
                            // rows. Adding the 50th distinct call drops row 0, the oldest one, and
                            // brings the count back to 49.
                            if (HistoryTable.Rows.Count == 50)
                            {
                                HistoryTable.Rows.Remove(HistoryTable.Rows[0]);
                                HistoryTable.AcceptChanges();
                            }
                            HistorySnapshot = HistoryTable.Copy();
                        }
                    else
                    {
                        // A call already in the table only has its timestamp refreshed, so each
                        // call appears at most once.
                        DataRow[] CallRow = HistoryTable.Select(callFilter);
                        CallRow[0]["DateTime"] = DateTime.Now.ToString();
                        HistoryTable.AcceptChanges();
                        HistorySnapshot = HistoryTable.Copy();
                    }
                }
            }
        }

        private void SetReceivedFrequency(string text)
        {
            if (InvokeRequired)
            {
                // If invoke requested, then marshal a delegate on the parent form's thread
                Invoke(new Action<string>(SetReceivedFrequency), text);
            }
            else
            {
                string receivedfreqtext = DeviceCommands.ReadVfoFrequency(StringTable.Get(21223));
                double shift = Convert.ToDouble(receivedfreqtext, CultureInfo.InvariantCulture);
                string shiftText = DeviceCommands.ReadVfoFrequency(StringTable.Get(21226));
                double shiftfreq = Convert.ToDouble(shiftText, CultureInfo.InvariantCulture);
                // TXFmarkIcomDR is scaled by 1000, so an entry of "600" gives 600000.
                double actualfreq = Convert.ToDouble(TXFmarkIcomDR.Text, CultureInfo.InvariantCulture) * 1000;
                double registeredfreq = Convert.ToDouble(origfreq, CultureInfo.InvariantCulture);
                // With "+600KHz", the reading is also accepted when it equals registeredfreq minus
                // actualfreq. For origfreq "145500000" and an entry of 600, both "145500000" and
                // "144900000" keep the status.
                if (TXFshiftComboBox.Text == "+600KHz")  // Plus shift
                {
                    if (receivedfreqtext == origfreq || receivedfreqtext == Convert.ToString(registeredfreq - actualfreq))
                    {
                    }
                    else
                    {
                        setChixters(false);
                    }
                }
                else if (TXFshiftComboBox.Text == "-600KHz")  // Minus shift
                {
                    // With "-600KHz" the offset is added instead, so 145500000 plus 600000 gives
                    // "146100000".
                    if (receivedfreqtext == origfreq || receivedfreqtext == Convert.ToString(registeredfreq + actualfreq))
                    {
                    }
                    else
                    {
                        setChixters(false);
                    }
                }
                else
                {
                    // For any other shift choice, only an exact match with origfreq keeps the
                    // status.
                    if (receivedfreqtext == origfreq)
                    {
                    }
                    else
                    {
                        setChixters(false);
                    }
                }
            }
        }
        /// <summary>
        /// Splits the ReadDvrxMessage reply by fixed offsets. Characters 0–19 are shown as my call,
        /// 20–27 as the frequency, and 28–31 as the repeater call. The reply must be at least 32
        /// characters long.
        /// </summary>
        private void SetIcomFreqAndCallsign(string icomInfo)
        {
            if (InvokeRequired)
            {
                // If invoke requested, then marshal a delegate on the parent form's thread
                Invoke(new Action<string>(SetIcomFreqAndCallsign), icomInfo);
            }
            else
            {
                myCallReadRig.Text = icomInfo.Substring(0, 20);
                rptCallReadRig.Text = icomInfo.Substring(28, 4);
                TXFfreqReadRigFromFile.Text = icomInfo.Substring(20, 8);
            }
        }
        /// <summary>
        /// Splits the ReadDvrxCallsigns reply into five fixed 8- or 4-character fields, at offsets 0, 8, 12,
        /// 20 and 28. The reply must be at least 36 characters long.
        /// </summary>
        private void SetReadBaseParameter(string parameters)
        {
            if (InvokeRequired)
            {
                // If invoke requested, then marshal a delegate on the parent form's thread
                Invoke(new Action<string>(SetReadBaseParameter), parameters);
            }
            else
            {
                txFreqTextBox.Text = parameters.Substring(0, 8);
                txToneFreqTextBox.Text = parameters.Substring(8, 4);
                TXFshiftReadRigFromFile.Text = parameters.Substring(12, 8);
                TXFmyFreqReadRigFromFile.Text = parameters.Substring(20, 8);
                TXFtxLevelReadRigFromFile.Text = parameters.Substring(28, 8);
            }
        }

        /// <summary>
        /// Wired to btnOK. It marks the status as not set, lets the user pick a call, and pads the
        /// result to the 8-character field width.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            btnSaveButtons.Enabled = true;
            btnSaveButtons.FlatStyle = FlatStyle.Popup;
            setChixters(false);
            using (RecordPickerForm rdrForm = new RecordPickerForm())
            {
               
                rdrForm.StartPosition = FormStartPosition.CenterParent;
                DialogResult result = rdrForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string returnedData = rdrForm.returnedData;
                    TXFstatusCallLabel.Text = returnedData.PadRight(8, ' ');
                    TXFmyCallTextBox.Text = returnedData.PadRight(8, ' ');
                    // Start is harmless when the timer is already running; it resumes polling if
                    // it had been stopped.
                    registrationTimer.Start();
                }
            }

        }

        private void button2_Click(object sender, EventArgs e)
        {
            using (RepeaterForm myForm = new RepeaterForm())
            {
                myForm.StartPosition = FormStartPosition.CenterScreen;
                DialogResult result = myForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    _repeaterData = myForm.repeaterData;
                    // A null first element is taken to mean that no repeater was chosen, and the
                    // fields are left as they are.
                    if (_repeaterData[0] != null)
                    {
                        setRepeaterData(_repeaterData);
                    }
                }
            }
        }
        /// <summary>
        /// Copies the RepeaterForm array into the repeater fields by fixed index. Index 5 is not
        /// read.
        /// </summary>
        private void setRepeaterData(string[] _repeaterData)
        {
            TXFtoneFreqTextBox.Text = _repeaterData[0];
            TXFtxLevel.Text = _repeaterData[1];
            TXFfreqTextBox.Text = _repeaterData[2];
            TXFshiftComboBox.Text = _repeaterData[3];
            TXFmarkIcomDR.Text = _repeaterData[4];

            TXFpwTextBox.Text = _repeaterData[6];
            TXFrepCallTextBox.Text = _repeaterData[7];
            TXFshiftTextBox.Text = _repeaterData[8];
            TXFautoRepTextBox.Text = _repeaterData[9];

            TXFmyLocatorTextBox.Text = _repeaterData[0];
            TXFtextCalllabel.Text = "QSY.....";
            TXFtextCalllabel.Text = _repeaterData[0];
            TXFstatusCallLabel.Text = TXFmyCallTextBox.Text;
            btnSaveButtons.Enabled = false;
            btnSaveButtons.FlatStyle = FlatStyle.System;
            // With a call present, the new repeater values are sent at once, and the save button
            // stays enabled only if every send fails.
            if (TXFmyCallTextBox.Text == "")
            {
                System.Windows.Forms.MessageBox.Show("No frequency entered.");
                btnSaveButtons.Enabled = true;
                btnSaveButtons.FlatStyle = FlatStyle.Popup;
            }
            else
            {
                bool sent = checkparameters();
                if (sent == true)
                {
                    btnSaveButtons.Enabled = false;
                    btnSaveButtons.FlatStyle = FlatStyle.System;
                }
            }
        }

        /// <summary>
        /// Sends the entered values through DeviceCommands and returns true if at least one write
        /// did not answer "ERROR". The MHz entry is scaled to Hz, so "145.500" becomes 145500000,
        /// sent as "145500000" and kept in origfreq for the timer's comparison.
        /// </summary>
        private bool checkparameters()
        {
            bool parametersSent = false;
            double checkrxdouble = Convert.ToDouble(TXFfreqTextBox.Text, CultureInfo.InvariantCulture) * 1000000;
            string checkrxstring = Convert.ToString(checkrxdouble);
            origfreq = checkrxstring;
            string status = DeviceCommands.WriteCounterValue(checkrxstring);
            if (status != "ERROR") { parametersSent = true; }
            // The shift frequency is sent only when one has been entered, scaled to Hz the same
            // way.
            if (TXFshiftTextBox.Text != "")
                {
                checkrxdouble = Convert.ToDouble(TXFshiftTextBox.Text, CultureInfo.InvariantCulture) * 1000000;
                checkrxstring = Convert.ToString(checkrxdouble);
                status = DeviceCommands.WriteVfoBFrequency(checkrxstring);
                if (status != "ERROR") { parametersSent = true; }
            }
            status = DeviceCommands.WriteModeFilter(StringTable.Get(21223), StringTable.Get(21357), StringTable.Get(21362), StringTable.Get(21367));
            if (status != "ERROR") { parametersSent = true; }
            status = DeviceCommands.WriteMode2(TXFshiftComboBox.Text);
            if (status != "ERROR") { parametersSent = true; }
            status = DeviceCommands.WriteDuplexOffset(TXFmarkIcomDR.Text);
            if (status != "ERROR") { parametersSent = true; }
            // Call, tone and TX level are padded to 8 characters to fill fixed-width fields.
            status = DeviceCommands.WriteYourCallsign((TXFmyCallTextBox.Text.PadRight(8, ' ')), (TXFtoneFreqTextBox.Text.PadRight(8, ' ')), (TXFtxLevel.Text.PadRight(8, ' ')));
            if (status != "ERROR") { parametersSent = true; }
            // On success, the status panel shows the call and locator and brings the "set" picture
            // in front of the "not set" one.
            if (parametersSent)
            {
                TXFenableLabel.Text = StringTable.Get(21372);
                TXFstatusCallLabel.Text = TXFmyCallTextBox.Text;
                TXFenableReadRigFromFile.Text = "D";
                TXFtextCalllabel.Text = TXFmyLocatorTextBox.Text;
                pictureBoxSet.BringToFront();
                return true;
            }
            else
            {
                return false;
            }



        }

        private void TXFmyCallTextBox_Enter(object sender, EventArgs e)
        {
            previousMyCall = TXFmyCallTextBox.Text;
        }

        /// <summary>
        /// Changed means the text differs or the box reports Modified. The call must then be
        /// exactly 8 characters long; MaxLength is 8, so only shorter entries get the message and
        /// focus goes back to the box.
        /// </summary>
        private void TXFmyCallTextBox_Leave(object sender, EventArgs e)
        {
            if (TXFmyCallTextBox.Text == previousMyCall && !TXFmyCallTextBox.Modified)
            {
            }
            else
            {
                btnSaveButtons.Enabled = true;
                btnSaveButtons.FlatStyle = FlatStyle.Popup;
                setChixters(false);
                if (TXFmyCallTextBox.TextLength != 8)
                {
                    MessageBox.Show(StringTable.Get(21410));
                    TXFmyCallTextBox.Focus();
                }
            }
        }

        private void TXFmyLocatorTextBox_Enter(object sender, EventArgs e)
        {
            previousMyLocator = TXFmyLocatorTextBox.Text;
        }

        /// <summary>
        /// Same rule as the call box: a changed locator must be exactly 8 characters.
        /// </summary>
        private void TXFmyLocatorTextBox_Leave(object sender, EventArgs e)
        {
            if (TXFmyLocatorTextBox.Text == previousMyLocator && !TXFmyLocatorTextBox.Modified)
            {
            }
            else
            {
                btnSaveButtons.Enabled = true;
                btnSaveButtons.FlatStyle = FlatStyle.Popup;
                setChixters(false);
                if (TXFmyLocatorTextBox.TextLength != 8)
                {
                    MessageBox.Show(StringTable.Get(21491));
                    TXFmyLocatorTextBox.Focus();
                }
            }
        }

        private void TXFtoneFreqTextBox_Enter(object sender, EventArgs e)
        {
            previousToneFreq = TXFtoneFreqTextBox.Text;
        }

        /// <summary>
        /// The tone box has no MaxLength, so both shorter and longer entries fail the 8-character
        /// check.
        /// </summary>
        private void TXFtoneFreqTextBox_Leave(object sender, EventArgs e)
        {
            if (TXFtoneFreqTextBox.Text == previousToneFreq && !TXFtoneFreqTextBox.Modified)
            {
            }
            else
            {
                btnSaveButtons.Enabled = true;
                btnSaveButtons.FlatStyle = FlatStyle.Popup;
                setChixters(false);
                if (TXFtoneFreqTextBox.TextLength != 8)
                {
                    MessageBox.Show(StringTable.Get(21576));
                    TXFtoneFreqTextBox.Focus();
                }
            }
        }

        private void TXFtxLevel_Enter(object sender, EventArgs e)
        {
            previousTxLevel = TXFtxLevel.Text;
        }

        /// <summary>
        /// Only the text is compared here, not Modified. An empty TX level is accepted without a
        /// message.
        /// </summary>
        private void TXFtxLevel_Leave(object sender, EventArgs e)
        {
            if (TXFtxLevel.Text == previousTxLevel)
            {
            }
            else
            {
                btnSaveButtons.Enabled = true;
                btnSaveButtons.FlatStyle = FlatStyle.Popup;
                setChixters(false);
                if (TXFtxLevel.Text == "")
                {
                    return;
                }
                if (TXFtxLevel.TextLength != 8 || TXFtxLevel.Text == "")
                {
                    MessageBox.Show(StringTable.Get(21671));
                    TXFtxLevel.Focus();
                }
            }
        }

        private void TXFfreqTextBox_Enter(object sender, EventArgs e)
        {
            previousFreq = TXFfreqTextBox.Text;
        }

        /// <summary>
        /// Accepts 144 to 1300 inclusive, read with InvariantCulture: "1296" passes and "50" does
        /// not. Text that is not a number lands in the catch and gets its own message.
        /// </summary>
        private void TXFfreqTextBox_Leave(object sender, EventArgs e)
        {
            if (TXFfreqTextBox.Text == previousFreq && !TXFfreqTextBox.Modified)
            {
            }
            else
            {
                try
                {
                    btnSaveButtons.Enabled = true;
                    btnSaveButtons.FlatStyle = FlatStyle.Popup;
                    setChixters(false);
                    if (Convert.ToDouble(TXFfreqTextBox.Text, CultureInfo.InvariantCulture) < 144 || Convert.ToDouble(TXFfreqTextBox.Text, CultureInfo.InvariantCulture) > 1300)
                    {
                        MessageBox.Show(StringTable.Get(21782));
                        TXFfreqTextBox.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(StringTable.Get(21891));
                    setChixters(false);
                    TXFfreqTextBox.Focus();
                }
            }
        }

        private void TXFmarkIcomDR_Enter(object sender, EventArgs e)
        {
            previousMarkIcomDR = TXFmarkIcomDR.Text;
        }

        /// <summary>
        /// Accepts 0 to 9999 inclusive, the value later scaled by 1000 in SetReceivedFrequency;
        /// text that is not a number is caught the same way.
        /// </summary>
        private void TXFmarkIcomDR_Leave(object sender, EventArgs e)
        {
            if (TXFmarkIcomDR.Text == previousMarkIcomDR && !TXFmarkIcomDR.Modified)
            {
            }
            else
            {
                try
                {
                    btnSaveButtons.Enabled = true;
                    btnSaveButtons.FlatStyle = FlatStyle.Popup;
                    setChixters(false);
                    if (Convert.ToDouble(TXFmarkIcomDR.Text, CultureInfo.InvariantCulture) < 0 || Convert.ToDouble(TXFmarkIcomDR.Text, CultureInfo.InvariantCulture) > 9999)
                    {
                        MessageBox.Show(StringTable.Get(22008));
                        TXFmarkIcomDR.Focus();
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show(StringTable.Get(22111));
                    setChixters(false);
                    TXFmarkIcomDR.Focus();
                }
            }
        }

        /// <summary>
        /// Applies the same required-field order as Form1_Shown, but shows a message for the first
        /// empty field before refusing to send.
        /// </summary>
        private void btnSaveButtons_Click(object sender, EventArgs e)
        {
            if (TXFmyCallTextBox.Text == "")
            {
                MessageBox.Show(StringTable.Get(22232));
                setChixters(false);
                settingChixtersFromFile = false;
            }
            else if (TXFmyLocatorTextBox.Text == "")
            {
                MessageBox.Show(StringTable.Get(22291));
                setChixters(false);
                settingChixtersFromFile = false;
            }
            else if (TXFfreqTextBox.Text == "")
            {
                MessageBox.Show(StringTable.Get(22354));
                setChixters(false);
                settingChixtersFromFile = false;
            }
            else if (TXFtoneFreqTextBox.Text == "")
            {
                MessageBox.Show(StringTable.Get(22431));
                setChixters(false);
                settingChixtersFromFile = false;
            }
            else if (TXFmarkIcomDR.Text == "")
            {
                MessageBox.Show(StringTable.Get(22504));
                setChixters(false);
                settingChixtersFromFile = false;
            }
            else settingChixtersFromFile = true;
            if (settingChixtersFromFile)
            {
                bool sent = checkparameters();
                if (sent)
                {
                    btnSaveButtons.Enabled = false;
                    btnSaveButtons.FlatStyle = FlatStyle.System;
                }
            }
            btnOK.Focus();
        }

        /// <summary>
        /// Resets the status panel to "not set" and enables the save button. Passing true returns
        /// without change; every call in this form passes false. Invoke lets it run from a non-UI
        /// thread.
        /// </summary>
        private void setChixters(bool keepStatus)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<bool>(setChixters), keepStatus);
            }
            else
            {
                if (keepStatus)
                {
                    return;
                }
                TXFenableLabel.Text = StringTable.Get(22569);
                TXFstatusCallLabel.Text = "";
                TXFenableReadRigFromFile.Text = "";
                TXFtextCalllabel.Text = "";
                btnSaveButtons.Enabled = true;
                btnSaveButtons.FlatStyle = FlatStyle.Popup;
                pictureBoxNotSet.BringToFront();
            }
        }

        /// <summary>
        /// Empties the text boxes but leaves the shift combo selection as it is.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            TXFmyCallTextBox.Text = "";
            TXFmyLocatorTextBox.Text = "";
            TXFpwTextBox.Text = "";
            TXFrepCallTextBox.Text = "";
            TXFautoRepTextBox.Text = "";
            TXFtoneFreqTextBox.Text = "";
            TXFtxLevel.Text = "";
            TXFmarkIcomDR.Text = "";
            TXFfreqTextBox.Text = "";
            TXFshiftTextBox.Text = "";
            setChixters(false);
        }

        /// <summary>
        /// Wired to btnSetCall. Pads to 20 and 12 characters, the MaxLength of rptCallTB and
        /// myCallTB, so the rig always receives full-width fields.
        /// </summary>
        private void button1_Click_2(object sender, EventArgs e)
        {
            string data = rptCallTB.Text.PadRight(20, ' ');
            string retVal = DeviceCommands.WriteMyTxMessage(data);
            data = myCallTB.Text.PadRight(12, ' ');
            retVal = DeviceCommands.WriteMyCall(data);
        }

        /// <summary>
        /// Wired to btnHelp; opens the help page through the shell's default handler.
        /// </summary>
        private void label13_Click(object sender, EventArgs e)
        {
            Process fileBrowser =
            Process.Start("https://wiki.radioddity.com/en/shareware-compatible-suite-version");
        }

        private void TXFshiftComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            setChixters(false);
        }

        /// <summary>
        /// Wired to btnPastQso. A chosen history entry becomes the call and marks the status as not
        /// set, so it has to be saved again.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            using (RxHistoryForm qsoForm = new RxHistoryForm())
            {
                DialogResult result = qsoForm.ShowDialog();
                if (result == DialogResult.OK)
                {
                    string returnedData = qsoForm.returnedData;
                    if (returnedData != "")
                    {
                        TXFstatusCallLabel.Text = returnedData;
                        TXFmyCallTextBox.Text = returnedData;
                        setChixters(false);
                    }
                }
            }
        }

        /// <summary>
        /// Disposes the designer container, and with it the tool tip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires every event handler used above. Names and captions come
        /// from StringTable. The shift combo's two literal items are the exact strings that
        /// SetReceivedFrequency compares against.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm5));
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelCall = new System.Windows.Forms.Panel();
            this.rptCallTB = new System.Windows.Forms.TextBox();
            this.myCallTB = new System.Windows.Forms.TextBox();
            this.btnHelp = new System.Windows.Forms.Button();
            this.btnSetCall = new System.Windows.Forms.Button();
            this.lblRptCall = new System.Windows.Forms.Label();
            this.lblMyCallTB = new System.Windows.Forms.Label();
            this.panelRig = new System.Windows.Forms.Panel();
            this.btnPastQso = new System.Windows.Forms.Button();
            this.TXFtxLevelReadRigFromFile = new System.Windows.Forms.TextBox();
            this.TXFmyFreqReadRigFromFile = new System.Windows.Forms.TextBox();
            this.TXFshiftReadRigFromFile = new System.Windows.Forms.TextBox();
            this.txToneFreqTextBox = new System.Windows.Forms.TextBox();
            this.txFreqTextBox = new System.Windows.Forms.TextBox();
            this.lblRigTxLevel = new System.Windows.Forms.Label();
            this.lblRigMyFreq = new System.Windows.Forms.Label();
            this.lblRigTone = new System.Windows.Forms.Label();
            this.lblRigShift = new System.Windows.Forms.Label();
            this.lblRigFreq = new System.Windows.Forms.Label();
            this.rptCallReadRig = new System.Windows.Forms.TextBox();
            this.myCallReadRig = new System.Windows.Forms.TextBox();
            this.TXFfreqReadRigFromFile = new System.Windows.Forms.TextBox();
            this.lblRigRptCall = new System.Windows.Forms.Label();
            this.lblRigFreqFromFile = new System.Windows.Forms.Label();
            this.lblRigMyCall = new System.Windows.Forms.Label();
            this.lblRigTitle = new System.Windows.Forms.Label();
            this.panelStatus = new System.Windows.Forms.Panel();
            this.pictureBoxNotSet = new System.Windows.Forms.PictureBox();
            this.btnSaveButtons = new System.Windows.Forms.Button();
            this.TXFtextCalllabel = new System.Windows.Forms.Label();
            this.lblStatusTitle = new System.Windows.Forms.Label();
            this.TXFenableReadRigFromFile = new System.Windows.Forms.Label();
            this.TXFenableLabel = new System.Windows.Forms.Label();
            this.TXFstatusCallLabel = new System.Windows.Forms.Label();
            this.pictureBoxSet = new System.Windows.Forms.PictureBox();
            this.panelRepeater = new System.Windows.Forms.Panel();
            this.TXFshiftComboBox = new System.Windows.Forms.ComboBox();
            this.TXFautoRepTextBox = new System.Windows.Forms.TextBox();
            this.TXFshiftTextBox = new System.Windows.Forms.TextBox();
            this.TXFmarkIcomDR = new System.Windows.Forms.TextBox();
            this.lblAutoRep = new System.Windows.Forms.Label();
            this.lblShift = new System.Windows.Forms.Label();
            this.lblMarkIcomDR = new System.Windows.Forms.Label();
            this.TXFtxLevel = new System.Windows.Forms.TextBox();
            this.TXFtoneFreqTextBox = new System.Windows.Forms.TextBox();
            this.TXFfreqTextBox = new System.Windows.Forms.TextBox();
            this.TXFrepCallTextBox = new System.Windows.Forms.TextBox();
            this.TXFpwTextBox = new System.Windows.Forms.TextBox();
            this.lblTxLevel = new System.Windows.Forms.Label();
            this.btnRepeater = new System.Windows.Forms.Button();
            this.lblToneFreq = new System.Windows.Forms.Label();
            this.lblRepeaterTitle = new System.Windows.Forms.Label();
            this.lblShiftCombo = new System.Windows.Forms.Label();
            this.TXFmyLocatorTextBox = new System.Windows.Forms.TextBox();
            this.lblFreq = new System.Windows.Forms.Label();
            this.lblRepCall = new System.Windows.Forms.Label();
            this.lblPw = new System.Windows.Forms.Label();
            this.panelTitle = new System.Windows.Forms.Panel();
            this.lblTitle = new System.Windows.Forms.Label();
            this.panelMyCall = new System.Windows.Forms.Panel();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.TXFmyCallTextBox = new System.Windows.Forms.TextBox();
            this.lblMyCall = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panel1.SuspendLayout();
            this.panelCall.SuspendLayout();
            this.panelRig.SuspendLayout();
            this.panelStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNotSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSet)).BeginInit();
            this.panelRepeater.SuspendLayout();
            this.panelTitle.SuspendLayout();
            this.panelMyCall.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panelCall);
            this.panel1.Controls.Add(this.panelRig);
            this.panel1.Controls.Add(this.panelStatus);
            this.panel1.Controls.Add(this.panelRepeater);
            this.panel1.Controls.Add(this.panelTitle);
            this.panel1.Controls.Add(this.panelMyCall);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = StringTable.Get(3158);
            this.panel1.Size = new System.Drawing.Size(485, 498);
            this.panel1.TabIndex = 1;
            // 
            // panelCall
            // 
            this.panelCall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelCall.Controls.Add(this.rptCallTB);
            this.panelCall.Controls.Add(this.myCallTB);
            this.panelCall.Controls.Add(this.btnHelp);
            this.panelCall.Controls.Add(this.btnSetCall);
            this.panelCall.Controls.Add(this.lblRptCall);
            this.panelCall.Controls.Add(this.lblMyCallTB);
            this.panelCall.Location = new System.Drawing.Point(7, 401);
            this.panelCall.Name = StringTable.Get(10728);
            this.panelCall.Size = new System.Drawing.Size(469, 90);
            this.panelCall.TabIndex = 6;
            // 
            // rptCallTB
            // 
            this.rptCallTB.BackColor = System.Drawing.Color.Black;
            this.rptCallTB.ForeColor = System.Drawing.Color.Gold;
            this.rptCallTB.Location = new System.Drawing.Point(111, 15);
            this.rptCallTB.MaxLength = 20;
            this.rptCallTB.Name = StringTable.Get(22721);
            this.rptCallTB.Size = new System.Drawing.Size(137, 20);
            this.rptCallTB.TabIndex = 52;
            this.toolTip1.SetToolTip(this.rptCallTB, StringTable.Get(22744));
            // 
            // myCallTB
            // 
            this.myCallTB.BackColor = System.Drawing.Color.Black;
            this.myCallTB.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.myCallTB.ForeColor = System.Drawing.Color.Gold;
            this.myCallTB.Location = new System.Drawing.Point(111, 53);
            this.myCallTB.MaxLength = 12;
            this.myCallTB.Name = StringTable.Get(22902);
            this.myCallTB.Size = new System.Drawing.Size(98, 20);
            this.myCallTB.TabIndex = 51;
            this.myCallTB.TabStop = false;
            this.toolTip1.SetToolTip(this.myCallTB, StringTable.Get(22919));
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnHelp.BackColor = System.Drawing.Color.Gainsboro;
            this.btnHelp.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnHelp.ForeColor = System.Drawing.Color.Black;
            this.btnHelp.Location = new System.Drawing.Point(392, 51);
            this.btnHelp.Name = StringTable.Get(4588);
            this.btnHelp.Size = new System.Drawing.Size(65, 23);
            this.btnHelp.TabIndex = 50;
            this.btnHelp.Text = StringTable.Get(4603);
            this.btnHelp.UseVisualStyleBackColor = false;
            this.btnHelp.Click += new System.EventHandler(this.label13_Click);
            // 
            // btnSetCall
            // 
            this.btnSetCall.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSetCall.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSetCall.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSetCall.ForeColor = System.Drawing.Color.Black;
            this.btnSetCall.Location = new System.Drawing.Point(392, 13);
            this.btnSetCall.Name = StringTable.Get(23077);
            this.btnSetCall.Size = new System.Drawing.Size(65, 23);
            this.btnSetCall.TabIndex = 47;
            this.btnSetCall.Text = StringTable.Get(13632);
            this.toolTip1.SetToolTip(this.btnSetCall, StringTable.Get(23108));
            this.btnSetCall.UseVisualStyleBackColor = false;
            this.btnSetCall.Click += new System.EventHandler(this.button1_Click_2);
            // 
            // lblRptCall
            // 
            this.lblRptCall.AutoSize = true;
            this.lblRptCall.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptCall.ForeColor = System.Drawing.Color.Gold;
            this.lblRptCall.Location = new System.Drawing.Point(6, 16);
            this.lblRptCall.Name = StringTable.Get(13764);
            this.lblRptCall.Size = new System.Drawing.Size(99, 16);
            this.lblRptCall.TabIndex = 44;
            this.lblRptCall.Tag = StringTable.Get(8425);
            this.lblRptCall.Text = StringTable.Get(23185);
            // 
            // lblMyCallTB
            // 
            this.lblMyCallTB.AutoSize = true;
            this.lblMyCallTB.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMyCallTB.ForeColor = System.Drawing.Color.Gold;
            this.lblMyCallTB.Location = new System.Drawing.Point(13, 54);
            this.lblMyCallTB.Name = StringTable.Get(6634);
            this.lblMyCallTB.Size = new System.Drawing.Size(92, 16);
            this.lblMyCallTB.TabIndex = 2;
            this.lblMyCallTB.Tag = StringTable.Get(8425);
            this.lblMyCallTB.Text = StringTable.Get(23208);
            // 
            // panelRig
            // 
            this.panelRig.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRig.Controls.Add(this.btnPastQso);
            this.panelRig.Controls.Add(this.TXFtxLevelReadRigFromFile);
            this.panelRig.Controls.Add(this.TXFmyFreqReadRigFromFile);
            this.panelRig.Controls.Add(this.TXFshiftReadRigFromFile);
            this.panelRig.Controls.Add(this.txToneFreqTextBox);
            this.panelRig.Controls.Add(this.txFreqTextBox);
            this.panelRig.Controls.Add(this.lblRigTxLevel);
            this.panelRig.Controls.Add(this.lblRigMyFreq);
            this.panelRig.Controls.Add(this.lblRigTone);
            this.panelRig.Controls.Add(this.lblRigShift);
            this.panelRig.Controls.Add(this.lblRigFreq);
            this.panelRig.Controls.Add(this.rptCallReadRig);
            this.panelRig.Controls.Add(this.myCallReadRig);
            this.panelRig.Controls.Add(this.TXFfreqReadRigFromFile);
            this.panelRig.Controls.Add(this.lblRigRptCall);
            this.panelRig.Controls.Add(this.lblRigFreqFromFile);
            this.panelRig.Controls.Add(this.lblRigMyCall);
            this.panelRig.Controls.Add(this.lblRigTitle);
            this.panelRig.Location = new System.Drawing.Point(7, 275);
            this.panelRig.Name = StringTable.Get(960);
            this.panelRig.Size = new System.Drawing.Size(469, 120);
            this.panelRig.TabIndex = 5;
            // 
            // btnPastQso
            // 
            this.btnPastQso.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnPastQso.BackColor = System.Drawing.Color.Gainsboro;
            this.btnPastQso.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnPastQso.ForeColor = System.Drawing.Color.Black;
            this.btnPastQso.Location = new System.Drawing.Point(392, 8);
            this.btnPastQso.Name = StringTable.Get(23233);
            this.btnPastQso.Size = new System.Drawing.Size(65, 23);
            this.btnPastQso.TabIndex = 53;
            this.btnPastQso.Text = StringTable.Get(23254);
            this.toolTip1.SetToolTip(this.btnPastQso, StringTable.Get(23269));
            this.btnPastQso.UseVisualStyleBackColor = false;
            this.btnPastQso.Click += new System.EventHandler(this.button3_Click);
            // 
            // TXFtxLevelReadRigFromFile
            // 
            this.TXFtxLevelReadRigFromFile.BackColor = System.Drawing.Color.Black;
            this.TXFtxLevelReadRigFromFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFtxLevelReadRigFromFile.ForeColor = System.Drawing.Color.Gold;
            this.TXFtxLevelReadRigFromFile.Location = new System.Drawing.Point(318, 93);
            this.TXFtxLevelReadRigFromFile.Name = StringTable.Get(23354);
            this.TXFtxLevelReadRigFromFile.ReadOnly = true;
            this.TXFtxLevelReadRigFromFile.Size = new System.Drawing.Size(78, 13);
            this.TXFtxLevelReadRigFromFile.TabIndex = 52;
            // 
            // TXFmyFreqReadRigFromFile
            // 
            this.TXFmyFreqReadRigFromFile.BackColor = System.Drawing.Color.Black;
            this.TXFmyFreqReadRigFromFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFmyFreqReadRigFromFile.ForeColor = System.Drawing.Color.Gold;
            this.TXFmyFreqReadRigFromFile.Location = new System.Drawing.Point(318, 73);
            this.TXFmyFreqReadRigFromFile.Name = StringTable.Get(23385);
            this.TXFmyFreqReadRigFromFile.ReadOnly = true;
            this.TXFmyFreqReadRigFromFile.Size = new System.Drawing.Size(78, 13);
            this.TXFmyFreqReadRigFromFile.TabIndex = 51;
            // 
            // TXFshiftReadRigFromFile
            // 
            this.TXFshiftReadRigFromFile.BackColor = System.Drawing.Color.Black;
            this.TXFshiftReadRigFromFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFshiftReadRigFromFile.ForeColor = System.Drawing.Color.Gold;
            this.TXFshiftReadRigFromFile.Location = new System.Drawing.Point(318, 33);
            this.TXFshiftReadRigFromFile.Name = StringTable.Get(23418);
            this.TXFshiftReadRigFromFile.ReadOnly = true;
            this.TXFshiftReadRigFromFile.Size = new System.Drawing.Size(78, 13);
            this.TXFshiftReadRigFromFile.TabIndex = 50;
            // 
            // txToneFreqTextBox
            // 
            this.txToneFreqTextBox.BackColor = System.Drawing.Color.Black;
            this.txToneFreqTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txToneFreqTextBox.ForeColor = System.Drawing.Color.Gold;
            this.txToneFreqTextBox.Location = new System.Drawing.Point(318, 54);
            this.txToneFreqTextBox.Name = StringTable.Get(23435);
            this.txToneFreqTextBox.ReadOnly = true;
            this.txToneFreqTextBox.Size = new System.Drawing.Size(78, 13);
            this.txToneFreqTextBox.TabIndex = 49;
            // 
            // txFreqTextBox
            // 
            this.txFreqTextBox.BackColor = System.Drawing.Color.Black;
            this.txFreqTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.txFreqTextBox.ForeColor = System.Drawing.Color.Gold;
            this.txFreqTextBox.Location = new System.Drawing.Point(318, 12);
            this.txFreqTextBox.Name = StringTable.Get(23460);
            this.txFreqTextBox.ReadOnly = true;
            this.txFreqTextBox.Size = new System.Drawing.Size(78, 13);
            this.txFreqTextBox.TabIndex = 48;
            // 
            // lblRigTxLevel
            // 
            this.lblRigTxLevel.AutoSize = true;
            this.lblRigTxLevel.ForeColor = System.Drawing.Color.Gold;
            this.lblRigTxLevel.Location = new System.Drawing.Point(264, 93);
            this.lblRigTxLevel.Name = StringTable.Get(13847);
            this.lblRigTxLevel.Size = new System.Drawing.Size(52, 13);
            this.lblRigTxLevel.TabIndex = 47;
            this.lblRigTxLevel.Tag = StringTable.Get(2497);
            this.lblRigTxLevel.Text = StringTable.Get(23477);
            // 
            // lblRigMyFreq
            // 
            this.lblRigMyFreq.AutoSize = true;
            this.lblRigMyFreq.ForeColor = System.Drawing.Color.Gold;
            this.lblRigMyFreq.Location = new System.Drawing.Point(261, 73);
            this.lblRigMyFreq.Name = StringTable.Get(6309);
            this.lblRigMyFreq.Size = new System.Drawing.Size(54, 13);
            this.lblRigMyFreq.TabIndex = 46;
            this.lblRigMyFreq.Tag = StringTable.Get(2497);
            this.lblRigMyFreq.Text = StringTable.Get(23494);
            // 
            // lblRigTone
            // 
            this.lblRigTone.AutoSize = true;
            this.lblRigTone.ForeColor = System.Drawing.Color.Gold;
            this.lblRigTone.Location = new System.Drawing.Point(282, 53);
            this.lblRigTone.Name = StringTable.Get(9187);
            this.lblRigTone.Size = new System.Drawing.Size(33, 13);
            this.lblRigTone.TabIndex = 44;
            this.lblRigTone.Tag = StringTable.Get(2497);
            this.lblRigTone.Text = StringTable.Get(5494);
            // 
            // lblRigShift
            // 
            this.lblRigShift.AutoSize = true;
            this.lblRigShift.ForeColor = System.Drawing.Color.Gold;
            this.lblRigShift.Location = new System.Drawing.Point(242, 33);
            this.lblRigShift.Name = StringTable.Get(13491);
            this.lblRigShift.Size = new System.Drawing.Size(73, 13);
            this.lblRigShift.TabIndex = 45;
            this.lblRigShift.Tag = StringTable.Get(2497);
            this.lblRigShift.Text = StringTable.Get(23513);
            // 
            // lblRigFreq
            // 
            this.lblRigFreq.AutoSize = true;
            this.lblRigFreq.ForeColor = System.Drawing.Color.Gold;
            this.lblRigFreq.Location = new System.Drawing.Point(279, 13);
            this.lblRigFreq.Name = StringTable.Get(9461);
            this.lblRigFreq.Size = new System.Drawing.Size(36, 13);
            this.lblRigFreq.TabIndex = 43;
            this.lblRigFreq.Tag = StringTable.Get(2497);
            this.lblRigFreq.Text = StringTable.Get(23544);
            // 
            // rptCallReadRig
            // 
            this.rptCallReadRig.BackColor = System.Drawing.Color.Black;
            this.rptCallReadRig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rptCallReadRig.ForeColor = System.Drawing.Color.Gold;
            this.rptCallReadRig.Location = new System.Drawing.Point(81, 53);
            this.rptCallReadRig.Name = StringTable.Get(23559);
            this.rptCallReadRig.ReadOnly = true;
            this.rptCallReadRig.Size = new System.Drawing.Size(84, 13);
            this.rptCallReadRig.TabIndex = 42;
            // 
            // myCallReadRig
            // 
            this.myCallReadRig.BackColor = System.Drawing.Color.Black;
            this.myCallReadRig.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myCallReadRig.ForeColor = System.Drawing.Color.Gold;
            this.myCallReadRig.Location = new System.Drawing.Point(81, 73);
            this.myCallReadRig.Name = StringTable.Get(23572);
            this.myCallReadRig.ReadOnly = true;
            this.myCallReadRig.Size = new System.Drawing.Size(155, 13);
            this.myCallReadRig.TabIndex = 41;
            // 
            // TXFfreqReadRigFromFile
            // 
            this.TXFfreqReadRigFromFile.BackColor = System.Drawing.Color.Black;
            this.TXFfreqReadRigFromFile.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFfreqReadRigFromFile.ForeColor = System.Drawing.Color.Gold;
            this.TXFfreqReadRigFromFile.Location = new System.Drawing.Point(81, 33);
            this.TXFfreqReadRigFromFile.Name = StringTable.Get(23583);
            this.TXFfreqReadRigFromFile.ReadOnly = true;
            this.TXFfreqReadRigFromFile.Size = new System.Drawing.Size(78, 13);
            this.TXFfreqReadRigFromFile.TabIndex = 40;
            // 
            // lblRigRptCall
            // 
            this.lblRigRptCall.AutoSize = true;
            this.lblRigRptCall.ForeColor = System.Drawing.Color.Gold;
            this.lblRigRptCall.Location = new System.Drawing.Point(46, 53);
            this.lblRigRptCall.Name = StringTable.Get(23616);
            this.lblRigRptCall.Size = new System.Drawing.Size(33, 13);
            this.lblRigRptCall.TabIndex = 36;
            this.lblRigRptCall.Tag = StringTable.Get(2497);
            this.lblRigRptCall.Text = StringTable.Get(5494);
            // 
            // lblRigFreqFromFile
            // 
            this.lblRigFreqFromFile.AutoSize = true;
            this.lblRigFreqFromFile.ForeColor = System.Drawing.Color.Gold;
            this.lblRigFreqFromFile.Location = new System.Drawing.Point(4, 33);
            this.lblRigFreqFromFile.Name = StringTable.Get(23631);
            this.lblRigFreqFromFile.Size = new System.Drawing.Size(75, 13);
            this.lblRigFreqFromFile.TabIndex = 35;
            this.lblRigFreqFromFile.Tag = StringTable.Get(2497);
            this.lblRigFreqFromFile.Text = StringTable.Get(23666);
            // 
            // lblRigMyCall
            // 
            this.lblRigMyCall.AutoSize = true;
            this.lblRigMyCall.ForeColor = System.Drawing.Color.Gold;
            this.lblRigMyCall.Location = new System.Drawing.Point(26, 73);
            this.lblRigMyCall.Name = StringTable.Get(23699);
            this.lblRigMyCall.Size = new System.Drawing.Size(53, 13);
            this.lblRigMyCall.TabIndex = 34;
            this.lblRigMyCall.Tag = StringTable.Get(2497);
            this.lblRigMyCall.Text = StringTable.Get(23712);
            // 
            // lblRigTitle
            // 
            this.lblRigTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRigTitle.AutoSize = true;
            this.lblRigTitle.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRigTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblRigTitle.Location = new System.Drawing.Point(10, 10);
            this.lblRigTitle.Name = StringTable.Get(4763);
            this.lblRigTitle.Size = new System.Drawing.Size(104, 16);
            this.lblRigTitle.TabIndex = 33;
            this.lblRigTitle.Tag = StringTable.Get(8425);
            this.lblRigTitle.Text = StringTable.Get(23729);
            // 
            // panelStatus
            // 
            this.panelStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelStatus.Controls.Add(this.pictureBoxNotSet);
            this.panelStatus.Controls.Add(this.btnSaveButtons);
            this.panelStatus.Controls.Add(this.TXFtextCalllabel);
            this.panelStatus.Controls.Add(this.lblStatusTitle);
            this.panelStatus.Controls.Add(this.TXFenableReadRigFromFile);
            this.panelStatus.Controls.Add(this.TXFenableLabel);
            this.panelStatus.Controls.Add(this.TXFstatusCallLabel);
            this.panelStatus.Controls.Add(this.pictureBoxSet);
            this.panelStatus.Location = new System.Drawing.Point(7, 228);
            this.panelStatus.Name = StringTable.Get(10802);
            this.panelStatus.Size = new System.Drawing.Size(469, 41);
            this.panelStatus.TabIndex = 4;
            // 
            // pictureBoxNotSet
            // 
            this.pictureBoxNotSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(23752))));
            this.pictureBoxNotSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxNotSet.Location = new System.Drawing.Point(364, 10);
            this.pictureBoxNotSet.Name = StringTable.Get(23813);
            this.pictureBoxNotSet.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxNotSet.TabIndex = 113;
            this.pictureBoxNotSet.TabStop = false;
            // 
            // btnSaveButtons
            // 
            this.btnSaveButtons.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnSaveButtons.BackColor = System.Drawing.Color.Gainsboro;
            this.btnSaveButtons.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSaveButtons.ForeColor = System.Drawing.Color.Black;
            this.btnSaveButtons.Location = new System.Drawing.Point(392, 9);
            this.btnSaveButtons.Name = StringTable.Get(23842);
            this.btnSaveButtons.Size = new System.Drawing.Size(65, 23);
            this.btnSaveButtons.TabIndex = 32;
            this.btnSaveButtons.Text = StringTable.Get(13632);
            this.toolTip1.SetToolTip(this.btnSaveButtons, StringTable.Get(23861));
            this.btnSaveButtons.UseVisualStyleBackColor = false;
            this.btnSaveButtons.Click += new System.EventHandler(this.btnSaveButtons_Click);
            // 
            // TXFtextCalllabel
            // 
            this.TXFtextCalllabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXFtextCalllabel.AutoSize = true;
            this.TXFtextCalllabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXFtextCalllabel.ForeColor = System.Drawing.Color.Gold;
            this.TXFtextCalllabel.Location = new System.Drawing.Point(268, 12);
            this.TXFtextCalllabel.Name = StringTable.Get(23952);
            this.TXFtextCalllabel.Size = new System.Drawing.Size(0, 16);
            this.TXFtextCalllabel.TabIndex = 31;
            this.TXFtextCalllabel.Tag = StringTable.Get(2497);
            // 
            // lblStatusTitle
            // 
            this.lblStatusTitle.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblStatusTitle.AutoSize = true;
            this.lblStatusTitle.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatusTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblStatusTitle.Location = new System.Drawing.Point(11, 12);
            this.lblStatusTitle.Name = StringTable.Get(23975);
            this.lblStatusTitle.Size = new System.Drawing.Size(55, 16);
            this.lblStatusTitle.TabIndex = 27;
            this.lblStatusTitle.Tag = StringTable.Get(8425);
            this.lblStatusTitle.Text = StringTable.Get(24004);
            // 
            // TXFenableReadRigFromFile
            // 
            this.TXFenableReadRigFromFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXFenableReadRigFromFile.AutoSize = true;
            this.TXFenableReadRigFromFile.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXFenableReadRigFromFile.ForeColor = System.Drawing.Color.Gold;
            this.TXFenableReadRigFromFile.Location = new System.Drawing.Point(226, 12);
            this.TXFenableReadRigFromFile.Name = StringTable.Get(24019);
            this.TXFenableReadRigFromFile.Size = new System.Drawing.Size(42, 16);
            this.TXFenableReadRigFromFile.TabIndex = 29;
            this.TXFenableReadRigFromFile.Tag = StringTable.Get(2497);
            this.TXFenableReadRigFromFile.Text = "D";
            // 
            // TXFenableLabel
            // 
            this.TXFenableLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXFenableLabel.AutoSize = true;
            this.TXFenableLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXFenableLabel.ForeColor = System.Drawing.Color.Gold;
            this.TXFenableLabel.Location = new System.Drawing.Point(73, 12);
            this.TXFenableLabel.Name = StringTable.Get(24044);
            this.TXFenableLabel.Size = new System.Drawing.Size(91, 16);
            this.TXFenableLabel.TabIndex = 28;
            this.TXFenableLabel.Tag = StringTable.Get(2497);
            this.TXFenableLabel.Text = StringTable.Get(24065);
            // 
            // TXFstatusCallLabel
            // 
            this.TXFstatusCallLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.TXFstatusCallLabel.AutoSize = true;
            this.TXFstatusCallLabel.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TXFstatusCallLabel.ForeColor = System.Drawing.Color.Gold;
            this.TXFstatusCallLabel.Location = new System.Drawing.Point(156, 12);
            this.TXFstatusCallLabel.Name = StringTable.Get(24092);
            this.TXFstatusCallLabel.Size = new System.Drawing.Size(0, 16);
            this.TXFstatusCallLabel.TabIndex = 30;
            this.TXFstatusCallLabel.Tag = StringTable.Get(2497);
            // 
            // pictureBoxSet
            // 
            this.pictureBoxSet.BackgroundImage = ((System.Drawing.Image)(resources.GetObject(StringTable.Get(24111))));
            this.pictureBoxSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxSet.Location = new System.Drawing.Point(364, 11);
            this.pictureBoxSet.Name = StringTable.Get(24176);
            this.pictureBoxSet.Size = new System.Drawing.Size(20, 20);
            this.pictureBoxSet.TabIndex = 114;
            this.pictureBoxSet.TabStop = false;
            // 
            // panelRepeater
            // 
            this.panelRepeater.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelRepeater.Controls.Add(this.TXFshiftComboBox);
            this.panelRepeater.Controls.Add(this.TXFautoRepTextBox);
            this.panelRepeater.Controls.Add(this.TXFshiftTextBox);
            this.panelRepeater.Controls.Add(this.TXFmarkIcomDR);
            this.panelRepeater.Controls.Add(this.lblAutoRep);
            this.panelRepeater.Controls.Add(this.lblShift);
            this.panelRepeater.Controls.Add(this.lblMarkIcomDR);
            this.panelRepeater.Controls.Add(this.TXFtxLevel);
            this.panelRepeater.Controls.Add(this.TXFtoneFreqTextBox);
            this.panelRepeater.Controls.Add(this.TXFfreqTextBox);
            this.panelRepeater.Controls.Add(this.TXFrepCallTextBox);
            this.panelRepeater.Controls.Add(this.TXFpwTextBox);
            this.panelRepeater.Controls.Add(this.lblTxLevel);
            this.panelRepeater.Controls.Add(this.btnRepeater);
            this.panelRepeater.Controls.Add(this.lblToneFreq);
            this.panelRepeater.Controls.Add(this.lblRepeaterTitle);
            this.panelRepeater.Controls.Add(this.lblShiftCombo);
            this.panelRepeater.Controls.Add(this.TXFmyLocatorTextBox);
            this.panelRepeater.Controls.Add(this.lblFreq);
            this.panelRepeater.Controls.Add(this.lblRepCall);
            this.panelRepeater.Controls.Add(this.lblPw);
            this.panelRepeater.Location = new System.Drawing.Point(7, 101);
            this.panelRepeater.Name = StringTable.Get(4282);
            this.panelRepeater.Size = new System.Drawing.Size(469, 121);
            this.panelRepeater.TabIndex = 3;
            // 
            // TXFshiftComboBox
            // 
            this.TXFshiftComboBox.BackColor = System.Drawing.Color.Black;
            this.TXFshiftComboBox.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.TXFshiftComboBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFshiftComboBox.FormattingEnabled = true;
            this.TXFshiftComboBox.Items.AddRange(new object[] {
            "-600KHz",
            "+600KHz",
            StringTable.Get(24209)});
            this.TXFshiftComboBox.Location = new System.Drawing.Point(388, 40);
            this.TXFshiftComboBox.Name = StringTable.Get(24224);
            this.TXFshiftComboBox.Size = new System.Drawing.Size(69, 21);
            this.TXFshiftComboBox.TabIndex = 51;
            this.TXFshiftComboBox.SelectedIndexChanged += new System.EventHandler(this.TXFshiftComboBox_SelectedIndexChanged);
            // 
            // TXFautoRepTextBox
            // 
            this.TXFautoRepTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFautoRepTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFautoRepTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFautoRepTextBox.Location = new System.Drawing.Point(72, 91);
            this.TXFautoRepTextBox.Name = StringTable.Get(24241);
            this.TXFautoRepTextBox.ReadOnly = true;
            this.TXFautoRepTextBox.Size = new System.Drawing.Size(59, 13);
            this.TXFautoRepTextBox.TabIndex = 50;
            // 
            // TXFshiftTextBox
            // 
            this.TXFshiftTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFshiftTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFshiftTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFshiftTextBox.Location = new System.Drawing.Point(245, 66);
            this.TXFshiftTextBox.Name = StringTable.Get(24252);
            this.TXFshiftTextBox.ReadOnly = true;
            this.TXFshiftTextBox.Size = new System.Drawing.Size(69, 13);
            this.TXFshiftTextBox.TabIndex = 49;
            // 
            // TXFmarkIcomDR
            // 
            this.TXFmarkIcomDR.BackColor = System.Drawing.Color.Black;
            this.TXFmarkIcomDR.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFmarkIcomDR.ForeColor = System.Drawing.Color.Gold;
            this.TXFmarkIcomDR.Location = new System.Drawing.Point(390, 66);
            this.TXFmarkIcomDR.Name = StringTable.Get(24279);
            this.TXFmarkIcomDR.Size = new System.Drawing.Size(59, 13);
            this.TXFmarkIcomDR.TabIndex = 48;
            this.TXFmarkIcomDR.Enter += new System.EventHandler(this.TXFmarkIcomDR_Enter);
            this.TXFmarkIcomDR.Leave += new System.EventHandler(this.TXFmarkIcomDR_Leave);
            // 
            // lblAutoRep
            // 
            this.lblAutoRep.AutoSize = true;
            this.lblAutoRep.ForeColor = System.Drawing.Color.Gold;
            this.lblAutoRep.Location = new System.Drawing.Point(3, 91);
            this.lblAutoRep.Name = StringTable.Get(4612);
            this.lblAutoRep.Size = new System.Drawing.Size(63, 13);
            this.lblAutoRep.TabIndex = 46;
            this.lblAutoRep.Tag = StringTable.Get(2497);
            this.lblAutoRep.Text = StringTable.Get(24296);
            // 
            // lblShift
            // 
            this.lblShift.AutoSize = true;
            this.lblShift.ForeColor = System.Drawing.Color.Gold;
            this.lblShift.Location = new System.Drawing.Point(164, 66);
            this.lblShift.Name = StringTable.Get(24319);
            this.lblShift.Size = new System.Drawing.Size(79, 13);
            this.lblShift.TabIndex = 45;
            this.lblShift.Tag = StringTable.Get(2497);
            this.lblShift.Text = StringTable.Get(24352);
            // 
            // lblMarkIcomDR
            // 
            this.lblMarkIcomDR.AutoSize = true;
            this.lblMarkIcomDR.ForeColor = System.Drawing.Color.Gold;
            this.lblMarkIcomDR.Location = new System.Drawing.Point(318, 66);
            this.lblMarkIcomDR.Name = StringTable.Get(24381);
            this.lblMarkIcomDR.Size = new System.Drawing.Size(66, 13);
            this.lblMarkIcomDR.TabIndex = 44;
            this.lblMarkIcomDR.Tag = StringTable.Get(2497);
            this.lblMarkIcomDR.Text = StringTable.Get(24400);
            // 
            // TXFtxLevel
            // 
            this.TXFtxLevel.BackColor = System.Drawing.Color.Black;
            this.TXFtxLevel.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFtxLevel.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXFtxLevel.ForeColor = System.Drawing.Color.Gold;
            this.TXFtxLevel.Location = new System.Drawing.Point(390, 91);
            this.TXFtxLevel.Name = StringTable.Get(24427);
            this.TXFtxLevel.Size = new System.Drawing.Size(59, 13);
            this.TXFtxLevel.TabIndex = 43;
            this.TXFtxLevel.Enter += new System.EventHandler(this.TXFtxLevel_Enter);
            this.TXFtxLevel.Leave += new System.EventHandler(this.TXFtxLevel_Leave);
            // 
            // TXFtoneFreqTextBox
            // 
            this.TXFtoneFreqTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFtoneFreqTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFtoneFreqTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXFtoneFreqTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFtoneFreqTextBox.Location = new System.Drawing.Point(245, 91);
            this.TXFtoneFreqTextBox.Name = StringTable.Get(24446);
            this.TXFtoneFreqTextBox.Size = new System.Drawing.Size(59, 13);
            this.TXFtoneFreqTextBox.TabIndex = 42;
            this.TXFtoneFreqTextBox.Enter += new System.EventHandler(this.TXFtoneFreqTextBox_Enter);
            this.TXFtoneFreqTextBox.Leave += new System.EventHandler(this.TXFtoneFreqTextBox_Leave);
            // 
            // TXFfreqTextBox
            // 
            this.TXFfreqTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFfreqTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFfreqTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFfreqTextBox.Location = new System.Drawing.Point(245, 43);
            this.TXFfreqTextBox.Name = StringTable.Get(24467);
            this.TXFfreqTextBox.Size = new System.Drawing.Size(69, 13);
            this.TXFfreqTextBox.TabIndex = 40;
            this.TXFfreqTextBox.Enter += new System.EventHandler(this.TXFfreqTextBox_Enter);
            this.TXFfreqTextBox.Leave += new System.EventHandler(this.TXFfreqTextBox_Leave);
            // 
            // TXFrepCallTextBox
            // 
            this.TXFrepCallTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFrepCallTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFrepCallTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFrepCallTextBox.Location = new System.Drawing.Point(72, 66);
            this.TXFrepCallTextBox.Name = StringTable.Get(24494);
            this.TXFrepCallTextBox.ReadOnly = true;
            this.TXFrepCallTextBox.Size = new System.Drawing.Size(84, 13);
            this.TXFrepCallTextBox.TabIndex = 39;
            // 
            // TXFpwTextBox
            // 
            this.TXFpwTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFpwTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.TXFpwTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFpwTextBox.Location = new System.Drawing.Point(72, 43);
            this.TXFpwTextBox.Name = StringTable.Get(24509);
            this.TXFpwTextBox.ReadOnly = true;
            this.TXFpwTextBox.Size = new System.Drawing.Size(84, 13);
            this.TXFpwTextBox.TabIndex = 38;
            // 
            // lblTxLevel
            // 
            this.lblTxLevel.AutoSize = true;
            this.lblTxLevel.ForeColor = System.Drawing.Color.Gold;
            this.lblTxLevel.Location = new System.Drawing.Point(315, 91);
            this.lblTxLevel.Name = StringTable.Get(24522);
            this.lblTxLevel.Size = new System.Drawing.Size(69, 13);
            this.lblTxLevel.TabIndex = 37;
            this.lblTxLevel.Tag = StringTable.Get(2497);
            this.lblTxLevel.Text = StringTable.Get(24543);
            // 
            // btnRepeater
            // 
            this.btnRepeater.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnRepeater.BackColor = System.Drawing.Color.Gainsboro;
            this.btnRepeater.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnRepeater.ForeColor = System.Drawing.Color.Black;
            this.btnRepeater.Location = new System.Drawing.Point(175, 7);
            this.btnRepeater.Name = StringTable.Get(24566);
            this.btnRepeater.Size = new System.Drawing.Size(126, 23);
            this.btnRepeater.TabIndex = 2;
            this.btnRepeater.Text = StringTable.Get(24581);
            this.btnRepeater.UseVisualStyleBackColor = false;
            this.btnRepeater.Click += new System.EventHandler(this.button2_Click);
            // 
            // lblToneFreq
            // 
            this.lblToneFreq.AutoSize = true;
            this.lblToneFreq.ForeColor = System.Drawing.Color.Gold;
            this.lblToneFreq.Location = new System.Drawing.Point(170, 91);
            this.lblToneFreq.Name = StringTable.Get(4404);
            this.lblToneFreq.Size = new System.Drawing.Size(71, 13);
            this.lblToneFreq.TabIndex = 36;
            this.lblToneFreq.Tag = StringTable.Get(2497);
            this.lblToneFreq.Text = StringTable.Get(24622);
            // 
            // lblRepeaterTitle
            // 
            this.lblRepeaterTitle.AutoSize = true;
            this.lblRepeaterTitle.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRepeaterTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblRepeaterTitle.Location = new System.Drawing.Point(14, 10);
            this.lblRepeaterTitle.Name = StringTable.Get(4118);
            this.lblRepeaterTitle.Size = new System.Drawing.Size(47, 16);
            this.lblRepeaterTitle.TabIndex = 1;
            this.lblRepeaterTitle.Tag = StringTable.Get(8425);
            this.lblRepeaterTitle.Text = "D";
            // 
            // lblShiftCombo
            // 
            this.lblShiftCombo.AutoSize = true;
            this.lblShiftCombo.ForeColor = System.Drawing.Color.Gold;
            this.lblShiftCombo.Location = new System.Drawing.Point(341, 43);
            this.lblShiftCombo.Name = StringTable.Get(4362);
            this.lblShiftCombo.Size = new System.Drawing.Size(43, 13);
            this.lblShiftCombo.TabIndex = 35;
            this.lblShiftCombo.Tag = StringTable.Get(2497);
            this.lblShiftCombo.Text = StringTable.Get(24647);
            // 
            // TXFmyLocatorTextBox
            // 
            this.TXFmyLocatorTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFmyLocatorTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXFmyLocatorTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFmyLocatorTextBox.Location = new System.Drawing.Point(71, 9);
            this.TXFmyLocatorTextBox.MaxLength = 8;
            this.TXFmyLocatorTextBox.Name = StringTable.Get(24662);
            this.TXFmyLocatorTextBox.Size = new System.Drawing.Size(84, 20);
            this.TXFmyLocatorTextBox.TabIndex = 3;
            this.TXFmyLocatorTextBox.Enter += new System.EventHandler(this.TXFmyLocatorTextBox_Enter);
            this.TXFmyLocatorTextBox.Leave += new System.EventHandler(this.TXFmyLocatorTextBox_Leave);
            // 
            // lblFreq
            // 
            this.lblFreq.AutoSize = true;
            this.lblFreq.ForeColor = System.Drawing.Color.Gold;
            this.lblFreq.Location = new System.Drawing.Point(161, 43);
            this.lblFreq.Name = StringTable.Get(4334);
            this.lblFreq.Size = new System.Drawing.Size(80, 13);
            this.lblFreq.TabIndex = 34;
            this.lblFreq.Tag = StringTable.Get(2497);
            this.lblFreq.Text = StringTable.Get(24675);
            // 
            // lblRepCall
            // 
            this.lblRepCall.AutoSize = true;
            this.lblRepCall.ForeColor = System.Drawing.Color.Gold;
            this.lblRepCall.Location = new System.Drawing.Point(31, 66);
            this.lblRepCall.Name = StringTable.Get(4240);
            this.lblRepCall.Size = new System.Drawing.Size(35, 13);
            this.lblRepCall.TabIndex = 33;
            this.lblRepCall.Tag = StringTable.Get(2497);
            this.lblRepCall.Text = StringTable.Get(24704);
            // 
            // lblPw
            // 
            this.lblPw.AutoSize = true;
            this.lblPw.ForeColor = System.Drawing.Color.Gold;
            this.lblPw.Location = new System.Drawing.Point(39, 43);
            this.lblPw.Name = StringTable.Get(4212);
            this.lblPw.Size = new System.Drawing.Size(27, 13);
            this.lblPw.TabIndex = 32;
            this.lblPw.Tag = StringTable.Get(2497);
            this.lblPw.Text = StringTable.Get(24717);
            // 
            // panelTitle
            // 
            this.panelTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelTitle.Controls.Add(this.lblTitle);
            this.panelTitle.Location = new System.Drawing.Point(7, 7);
            this.panelTitle.Name = StringTable.Get(4160);
            this.panelTitle.Size = new System.Drawing.Size(469, 37);
            this.panelTitle.TabIndex = 2;
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.Gold;
            this.lblTitle.Location = new System.Drawing.Point(6, 9);
            this.lblTitle.Name = StringTable.Get(2593);
            this.lblTitle.Size = new System.Drawing.Size(159, 16);
            this.lblTitle.TabIndex = 0;
            this.lblTitle.Tag = StringTable.Get(8425);
            this.lblTitle.Text = StringTable.Get(24728);
            // 
            // panelMyCall
            // 
            this.panelMyCall.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelMyCall.Controls.Add(this.btnClear);
            this.panelMyCall.Controls.Add(this.btnOK);
            this.panelMyCall.Controls.Add(this.TXFmyCallTextBox);
            this.panelMyCall.Controls.Add(this.lblMyCall);
            this.panelMyCall.Location = new System.Drawing.Point(7, 50);
            this.panelMyCall.Name = StringTable.Get(2347);
            this.panelMyCall.Size = new System.Drawing.Size(469, 45);
            this.panelMyCall.TabIndex = 1;
            // 
            // btnClear
            // 
            this.btnClear.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnClear.BackColor = System.Drawing.Color.Gainsboro;
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnClear.ForeColor = System.Drawing.Color.Black;
            this.btnClear.Location = new System.Drawing.Point(392, 8);
            this.btnClear.Name = StringTable.Get(24767);
            this.btnClear.Size = new System.Drawing.Size(65, 23);
            this.btnClear.TabIndex = 33;
            this.btnClear.Text = StringTable.Get(24780);
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btnOK.BackColor = System.Drawing.Color.Gainsboro;
            this.btnOK.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnOK.ForeColor = System.Drawing.Color.Black;
            this.btnOK.Location = new System.Drawing.Point(175, 8);
            this.btnOK.Name = StringTable.Get(24799);
            this.btnOK.Size = new System.Drawing.Size(126, 23);
            this.btnOK.TabIndex = 13;
            this.btnOK.Text = StringTable.Get(24810);
            this.btnOK.UseVisualStyleBackColor = false;
            this.btnOK.Click += new System.EventHandler(this.button1_Click_1);
            // 
            // TXFmyCallTextBox
            // 
            this.TXFmyCallTextBox.BackColor = System.Drawing.Color.Black;
            this.TXFmyCallTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TXFmyCallTextBox.ForeColor = System.Drawing.Color.Gold;
            this.TXFmyCallTextBox.Location = new System.Drawing.Point(71, 10);
            this.TXFmyCallTextBox.MaxLength = 8;
            this.TXFmyCallTextBox.Name = StringTable.Get(24851);
            this.TXFmyCallTextBox.Size = new System.Drawing.Size(84, 20);
            this.TXFmyCallTextBox.TabIndex = 20;
            this.TXFmyCallTextBox.Text = StringTable.Get(24860);
            this.TXFmyCallTextBox.Enter += new System.EventHandler(this.TXFmyCallTextBox_Enter);
            this.TXFmyCallTextBox.Leave += new System.EventHandler(this.TXFmyCallTextBox_Leave);
            // 
            // lblMyCall
            // 
            this.lblMyCall.AutoSize = true;
            this.lblMyCall.Font = new System.Drawing.Font(StringTable.Get(2360), 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMyCall.ForeColor = System.Drawing.Color.Gold;
            this.lblMyCall.Location = new System.Drawing.Point(30, 11);
            this.lblMyCall.Name = StringTable.Get(2484);
            this.lblMyCall.Size = new System.Drawing.Size(31, 16);
            this.lblMyCall.TabIndex = 0;
            this.lblMyCall.Tag = StringTable.Get(8425);
            this.lblMyCall.Text = StringTable.Get(24877);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 100;
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 100;
            this.toolTip1.ReshowDelay = 20;
            this.toolTip1.ShowAlways = true;
            // 
            // MainForm5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(485, 498);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringTable.Get(3884))));
            this.MaximizeBox = false;
            this.Name = StringTable.Get(24884);
            this.Text = StringTable.Get(24728);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DRModeForm_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.panel1.ResumeLayout(false);
            this.panelCall.ResumeLayout(false);
            this.panelCall.PerformLayout();
            this.panelRig.ResumeLayout(false);
            this.panelRig.PerformLayout();
            this.panelStatus.ResumeLayout(false);
            this.panelStatus.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxNotSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxSet)).EndInit();
            this.panelRepeater.ResumeLayout(false);
            this.panelRepeater.PerformLayout();
            this.panelTitle.ResumeLayout(false);
            this.panelTitle.PerformLayout();
            this.panelMyCall.ResumeLayout(false);
            this.panelMyCall.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
