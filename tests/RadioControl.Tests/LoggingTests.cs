using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    /// <summary>
    /// Plays the main window for a child window: every IDocumentModel call is recorded, and
    /// answered from Answers or with the return type's default.
    /// </summary>
    public class ModelStandIn : RealProxy
    {
        public readonly Dictionary<string, object> Answers = new Dictionary<string, object>();
        public readonly List<string> Calls = new List<string>();

        public ModelStandIn() : base(typeof(IDocumentModel)) { }

        public IDocumentModel Model { get { return (IDocumentModel)GetTransparentProxy(); } }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            MethodInfo method = (MethodInfo)call.MethodBase;
            lock (Calls)
                Calls.Add(method.Name + "(" + string.Join(",", call.InArgs) + ")");
            object answer;
            if (!Answers.TryGetValue(method.Name, out answer) && method.ReturnType.IsValueType && method.ReturnType != typeof(void))
                answer = Activator.CreateInstance(method.ReturnType);
            return new ReturnMessage(answer, null, 0, call.LogicalCallContext, call);
        }
    }

    public class LoggingTests
    {
        // The fields that WriteLogFile and SendToLog4Om read by ADIF name, and the call column that
        // the TCP senders read under a second id, beside the terminal's own LogTable columns.
        static readonly string[] AdifColumns = { "CALL", "QSO_START", "QSO_END", "BAND", "FREQ", "MODE", "RST_RCVD", "RST_SENT", "FREQ_RX", StringTable.Get(15855) };

        static MainForm9 TerminalWithQso(string band)
        {
            MainForm9 terminal = new MainForm9(new ModelStandIn().Model);
            terminal.Address = "K1ABC";
            terminal.City = "FN42";
            foreach (string column in AdifColumns)
                if (!terminal.LogTable.Columns.Contains(column))
                    terminal.LogTable.Columns.Add(column, typeof(string));
            System.Data.DataRow row = terminal.LogTable.NewRow();
            foreach (System.Data.DataColumn column in terminal.LogTable.Columns)
                row[column] = column.ColumnName;
            row["CALL"] = "DL1XYZ";
            row["BAND"] = band;
            row["MODE"] = "CW";
            terminal.LogTable.Rows.Add(row);
            return terminal;
        }

        static bool Run(MainForm9 terminal, string method)
        {
            return (bool)typeof(MainForm9).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(terminal, null);
        }

        /// <summary>
        /// Closes every message box that opens while action runs, so error paths can be run.
        /// </summary>
        static T DismissingMessages<T>(Func<T> action)
        {
            Timer timer = new Timer { Interval = 300 };
            // Every open box is closed, so one that opens over another (from a window that an
            // earlier test closed) does not hold the first one open.
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(box => box.GetType().Name.Contains("MessageBox")).ToList())
                    form.Close();
            };
            timer.Start();
            try { return action(); }
            finally { timer.Stop(); }
        }

        static string ReceiveOnce(TcpListener listener)
        {
            using (TcpClient client = listener.AcceptTcpClient())
            using (StreamReader reader = new StreamReader(client.GetStream(), Encoding.ASCII))
                return reader.ReadToEnd();
        }

        [Fact]
        public void LoggedQsoReachesDxKeeperAndN3fjpOverTcp()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                string port = ((IPEndPoint)listener.LocalEndpoint).Port.ToString();
                Settings.Default.DXKeeperIP = "127.0.0.1";
                Settings.Default.DXKeeperPort = port;
                Settings.Default.N3FJPIP = "127.0.0.1";
                Settings.Default.N3FJPPort = port;
                MainForm9 terminal = TerminalWithQso("14074000");

                Task<string> dxKeeper = Task.Run(() => ReceiveOnce(listener));
                Assert.True(Run(terminal, "SendToDxKeeper"));
                Assert.Contains(StringTable.Get(170513) + StringTable.Get(170526).Length + StringTable.Get(17775) + StringTable.Get(170526), dxKeeper.Result);

                Task<string> n3fjp = Task.Run(() => ReceiveOnce(listener));
                Assert.True(Run(terminal, "SendToN3fjp"));
                Assert.EndsWith(StringTable.Get(173421), n3fjp.Result);
            }
            finally { listener.Stop(); }
        }

        [Fact]
        public void Log4OmGetsTheAdifRecordOverUdpAndNeedsAnOkReply()
        {
            using (UdpClient log4om = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                Settings.Default.Log4OmIP = "127.0.0.1";
                Settings.Default.Log4OmPort = ((IPEndPoint)log4om.Client.LocalEndPoint).Port.ToString();
                MainForm9 terminal = TerminalWithQso("14074000");

                Task<string> reply = Task.Run(() =>
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    string record = Encoding.ASCII.GetString(log4om.Receive(ref sender));
                    log4om.Send(new byte[] { (byte)'O', (byte)'K' }, 2, sender);
                    return record;
                });
                Assert.True(Run(terminal, "SendToLog4Om"));
                // BAND goes out in MHz, with its length counted after the dot is put in.
                Assert.Contains("<CALL:6>DL1XYZ<QSO_DATE:", reply.Result);
                Assert.Contains("<BAND:9>14.074000", reply.Result);
                Assert.EndsWith("<EOR>", reply.Result);

                Task.Run(() =>
                {
                    IPEndPoint sender = new IPEndPoint(IPAddress.Any, 0);
                    log4om.Receive(ref sender);
                    log4om.Send(new byte[] { (byte)'N', (byte)'O' }, 2, sender);
                });
                Assert.False(DismissingMessages(() => Run(terminal, "SendToLog4Om")));
            }
        }

        [Fact]
        public void PlainLogFileGetsOneAdifLinePerQso()
        {
            MainForm9 terminal = TerminalWithQso("20m");
            terminal.LogFilePath = Path.GetTempFileName();
            terminal.IncludeHeader = false;
            Assert.True(Run(terminal, "WriteLogFile"));
            Assert.True(Run(terminal, "WriteLogFile"));
            string[] lines = File.ReadAllLines(terminal.LogFilePath);
            Assert.Equal(2, lines.Length);
            // Each field is <NAME:length>value, its length the count of the value's characters.
            Assert.StartsWith("<CALL:6>DL1XYZ<QSO_DATE:9>QSO_START<TIME_ON:9>QSO_START", lines[0]);
            Assert.Contains("<BAND:3>20m<FREQ:4>FREQ<MODE:2>CW", lines[0]);
            Assert.Contains("<APP_WISHR_MY_CALL:5>K1ABC<APP_WISHR_MY_ANT:4>FN42", lines[0]);

            terminal.LogTable.Rows.Clear();
            Assert.False(DismissingMessages(() => Run(terminal, "WriteLogFile")));
        }

        static string NewWin4Log()
        {
            string win4Log = Path.GetTempFileName();
            using (var connection = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + win4Log))
            {
                connection.Open();
                using (var create = new Microsoft.Data.Sqlite.SqliteCommand("CREATE TABLE log (COL_CALL, COL_FREQ, COL_MODE, COL_RST_SENT, COL_RST_RCVD, COL_QSO_DATE, COL_TIME_ON, COL_TIME_OFF, COL_COUNTRY, COL_STATE, COL_GRIDSQUARE, COL_QSL_SENT, COL_QSLSDATE, COL_BAND, COL_LOTW_QSL_SENT, COL_COMMENT, COL_OPERATOR)", connection))
                    create.ExecuteNonQuery();
            }
            return win4Log;
        }

        static string NewHrdLog()
        {
            string hrd = Path.GetTempFileName();
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + hrd + ";Version=3;"))
            {
                connection.Open();
                using (var create = new System.Data.SQLite.SQLiteCommand("CREATE TABLE CONTACTS (CONTACTID INTEGER, A_callsign, A_transmit_frequency, A_mode, RST_sent, RST_received, B_DATE, B_TIME, QSL_S, QSLRDATE, COUNTRY, STATE, QTH, FLAG_1, EQSL_STATUS, eQSLRcvDat, LOTW_QSL_RCVD, comment, OPERATOR)", connection))
                    create.ExecuteNonQuery();
            }
            return hrd;
        }

        static object HrdScalar(string hrd, string query)
        {
            using (var connection = new System.Data.SQLite.SQLiteConnection("Data Source=" + hrd + ";Version=3;"))
            {
                connection.Open();
                using (var read = new System.Data.SQLite.SQLiteCommand(query, connection))
                    return read.ExecuteScalar();
            }
        }

        [Fact]
        public void LogbookStoreInsertsIntoWin4LogAndHrdSqliteFiles()
        {
            string win4Log = NewWin4Log();
            Settings.Default.Win4LogbookPath = win4Log;
            LogbookStore.QsoRecord qso = new LogbookStore.QsoRecord(" dl1xyz ", "14.074", "CW", "20m", "599", "579");
            Assert.True(LogbookStore.SaveQsoToLogbook(qso).Success);
            LogbookStore.OperationResult validation = LogbookStore.ValidateLogbookAt(win4Log);
            Assert.True(validation.Success, validation.Message);
            Assert.Contains("Records: 1", validation.Message);

            string hrd = NewHrdLog();
            Settings.Default.HRDPath = hrd;
            Assert.True(LogbookStore.SaveQsoToHrd(qso).Success);
            Assert.True(LogbookStore.SaveQsoToHrd(qso).Success);
            Assert.Equal("2DL1XYZ", HrdScalar(hrd, "SELECT MAX(CONTACTID) || A_callsign FROM CONTACTS"));

            Assert.False(LogbookStore.SaveQsoToHrd(new LogbookStore.QsoRecord("DL1XYZ", "", "CW")).Success);
        }

        /// <summary>
        /// A contact typed into the terminal and logged from its menu lands as a row in the
        /// logbook picked in the terminal's Options dialog: Win4Log, then HRD (SQLite). The
        /// callbook (the web stand-in, logged in with the Options dialog's login) fills the
        /// terminal's row with the call's name and address from its file.
        /// </summary>
        [Fact]
        public void AQsoLoggedFromTheTerminalLandsInTheWin4AndHrdLogbooks()
        {
            Settings.Default.QRZServiceAddress = SpotTests.Web.Address(WebStandIn.Services.CallbookPath);
            string win4Log = NewWin4Log(), hrd = NewHrdLog();
            ModelStandIn main = new ModelStandIn();
            main.Answers["GetFrequency"] = "14074000";
            main.Answers["GetMode"] = "CW";
            RadioStandIn.Radio radio = MemoryTests.ConnectRadio();
            using (MainForm9 terminal = new MainForm9(main.Model))
            try
            {
                terminal.Show();
                Application.DoEvents();
                foreach (bool win4 in new[] { true, false })
                {
                    // The Options item opens the logging dialog modally: it is filled and saved.
                    Timer dialogs = new Timer { Interval = 200 };
                    dialogs.Tick += (sender, e) =>
                    {
                        Form options = Application.OpenForms.OfType<SettingsForm2>().FirstOrDefault();
                        if (options == null || !options.Visible) return;
                        dialogs.Stop();
                        MemoryTests.Field<TextBox>(options, "qrzUserIdTextBox").Text = "op";
                        MemoryTests.Field<TextBox>(options, "qrzPasswordTextBox").Text = "secret";
                        MemoryTests.Field<TextBox>(options, "stationCallsignTextBox").Text = "K1ABC";
                        MemoryTests.Field<TextBox>(options, "operatorCallsignTextBox").Text = "K1ABC";
                        MemoryTests.Field<CheckBox>(options, "win4LogbookCheckBox").Checked = win4;
                        MemoryTests.Field<TextBox>(options, "win4LogbookPathTextBox").Text = win4Log;
                        MemoryTests.Field<CheckBox>(options, "hrdCheckBox").Checked = !win4;
                        MemoryTests.Field<CheckBox>(options, "hrdVersion69CheckBox").Checked = true;
                        MemoryTests.Field<TextBox>(options, "hrdPathTextBox").Text = hrd;
                        MemoryTests.Field<Button>(options, "saveButton").PerformClick();
                    };
                    dialogs.Start();
                    MemoryTests.Field<ToolStripMenuItem>(terminal, "logSettingsMenuItem").PerformClick();

                    MemoryTests.Field<TextBox>(terminal, "commentTextBox").Text = "DL1XYZ";
                    MemoryTests.Field<TextBox>(terminal, "fieldTwoTextBox").Text = "339";
                    MemoryTests.Field<TextBox>(terminal, "callSignTextBox").Text = "229";
                    DismissingMessages(() => { MemoryTests.Field<ToolStripMenuItem>(terminal, "logContactMenuItem").PerformClick(); return 0; });
                    Assert.Equal(StringTable.GetMessage(175079), MemoryTests.Field<TextBox>(terminal, "commentTextBox").Text);
                    System.Data.DataRow logged = terminal.LogTable.Rows[terminal.LogTable.Rows.Count - 1];
                    Assert.Equal("Beispiel", logged[1]);
                    Assert.StartsWith("Beispiel" + StringTable.GetMessage(15044) + "Lindenweg 7" + StringTable.GetMessage(15044) + "Musterstadt", (string)logged[2]);
                }
            }
            finally { radio.Stop(); }
            using (var connection = new Microsoft.Data.Sqlite.SqliteConnection("Data Source=" + win4Log))
            {
                connection.Open();
                using (var read = new Microsoft.Data.Sqlite.SqliteCommand("SELECT group_concat(COL_CALL) FROM log", connection))
                    Assert.Equal("DL1XYZ", read.ExecuteScalar());
            }
            Assert.Equal("DL1XYZ", HrdScalar(hrd, "SELECT A_callsign FROM CONTACTS"));
        }

        /// <summary>
        /// A call that the callbook lacks: the terminal shows the callbook's not-found error and
        /// logs the contact with no name or address.
        /// </summary>
        [Fact]
        public void ACallTheCallbookLacksShowsItsErrorAndLogsNoName()
        {
            Settings.Default.QRZServiceAddress = SpotTests.Web.Address(WebStandIn.Services.CallbookPath);
            Settings.Default.QRZUserID = SpotTests.Web.User;
            Settings.Default.QRZPassword = SpotTests.Web.Password;
            using (SpotTests.Dismisser messages = new SpotTests.Dismisser())
            using (MainForm9 terminal = new MainForm9(new ModelStandIn().Model))
            {
                MemoryTests.Field<TextBox>(terminal, "commentTextBox").Text = "XX9ZZZ";
                Assert.True(Run(terminal, "LookupAndAddRecord"));
                Assert.Equal(new[] { "Not found: XX9ZZZ" }, messages.Texts);
                System.Data.DataRow logged = terminal.LogTable.Rows[terminal.LogTable.Rows.Count - 1];
                Assert.True(logged.IsNull(0) && logged.IsNull(1));
            }
        }

        /// <summary>
        /// A save of the message pages to a folder that is missing fails with its message; the
        /// next save, to a file that can be written, writes the pages.
        /// </summary>
        [Fact]
        public void AMessagePageSaveAfterAFailedOneIsWritten()
        {
            string before = Settings.Default.TerminalMessageFileName;
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            try
            {
                using (new SpotTests.Dismisser())
                using (MainForm9 terminal = new MainForm9(new ModelStandIn().Model))
                {
                    MethodInfo save = typeof(MainForm9).GetMethod("SaveTerminalMessages", BindingFlags.Instance | BindingFlags.NonPublic);
                    Settings.Default.TerminalMessageFileName = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), "pages.xml");
                    save.Invoke(terminal, null);
                    Settings.Default.TerminalMessageFileName = file;
                    save.Invoke(terminal, null);
                    Assert.True(File.Exists(file));
                }
            }
            finally
            {
                Settings.Default.TerminalMessageFileName = before;
                File.Delete(file);
            }
        }

        [Fact]
        public void TextTypedInTheTerminalGoesToTheRadioAsCw()
        {
            RadioStandIn.Radio radio = MemoryTests.ConnectRadio();
            try
            {
                using (MainForm9 terminal = new MainForm9(new ModelStandIn().Model))
                {
                    terminal.Show();
                    Application.DoEvents();
                    Button sendButton = MemoryTests.Field<Button>(terminal, "queryButton");
                    while (sendButton.Text != StringTable.Get(166716))
                        sendButton.PerformClick();
                    RichTextBox typing = MemoryTests.Field<RichTextBox>(terminal, "outputBox");
                    MethodInfo keyPress = typeof(MainForm9).GetMethod("OnTerminalKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
                    foreach (char key in "CQ")
                        keyPress.Invoke(terminal, new object[] { typing, new KeyPressEventArgs(key) });

                    // The terminal's worker sends one queued character per pass.
                    byte[] sent = null;
                    DateTime until = DateTime.Now.AddSeconds(10);
                    while (DateTime.Now < until && !(radio.Settings.TryGetValue("17", out sent) && sent[0] == 'Q'))
                        Application.DoEvents();
                    Assert.Equal("Q", Encoding.ASCII.GetString(sent));
                    Assert.Equal("CQ", typing.Text);
                }
            }
            finally { radio.Stop(); }
        }

        [Fact]
        public void MacroFileLabelsTheButtonsAndAButtonSendsItsMacro()
        {
            string file = Path.GetTempFileName();
            File.WriteAllLines(file, new[] { StringTable.GetString(54215), "Tune,FA;", "", "CQ,KY CQ CQ;" });
            Settings.Default.MacroFileName = file;
            Settings.Default.Macro2 = "KY OLD;";
            ModelStandIn main = new ModelStandIn();
            using (MacroForm macros = new MacroForm(main.Model))
            {
                macros.Show();
                Application.DoEvents();
                Button first = MemoryTests.Field<Button>(macros, "Macro1Button");
                Assert.Equal("Tune", first.Text);
                Assert.Equal("KY CQ CQ;", Settings.Default.Macro3);
                // The blank line leaves slot 2 with no command, not the one stored before.
                Assert.Equal("", Settings.Default.Macro2);
                first.PerformClick();
                Assert.Contains("SendCommand(FA;)", main.Calls);
            }
        }

        [Fact]
        public void ContestSerialNumberGoesToTheRadioInBcd()
        {
            RadioStandIn.Radio radio = MemoryTests.ConnectRadio();
            try
            {
                using (KeyerMemoryForm keyer = new KeyerMemoryForm(new ModelStandIn().Model))
                {
                    MemoryTests.Field<NumericUpDown>(keyer, "presentNumberUpDown").Value = 1234;
                    Assert.Equal(new byte[] { 0x12, 0x34 }, radio.Settings["1A-05-14-15"]);
                }
            }
            finally { radio.Stop(); }
        }

        [Fact]
        public void HrdAccessLogbookIsOpenedOnlyWhereTheAceProviderExists()
        {
            Assert.False(MainForm9.AceProviderInstalled());
            Settings.Default.HRDVersion69 = false;
            MainForm9 terminal = TerminalWithQso("20m");
            Assert.False(Run(terminal, "OpenLogDatabase"));
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }
    }
}
