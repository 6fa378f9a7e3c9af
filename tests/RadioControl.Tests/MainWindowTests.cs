using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    /// <summary>
    /// The full main window as the host opens it once connected: over the remote server's UDP link
    /// to the radio stand-in, with the HRD-compatible server on a free port.
    /// </summary>
    public sealed class MainWindowFixture : IDisposable
    {
        public readonly RadioStandIn.Radio Radio = new RadioStandIn.Radio();
        public readonly MainForm6 Window;
        public readonly int HrdPort;
        // Whether the "what's new" notice came up while the window opened.
        public bool WhatsNewShown;

        public MainWindowFixture()
        {
            Radio.Start(0);
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            HrdPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Settings.Default.FirstRun = false;
            // No child window is reopened by the load handler: the tests open them from the menus.
            foreach (System.Configuration.SettingsProperty property in Settings.Default.Properties)
                if (property.Name.EndsWith("Open")) Settings.Default[property.Name] = false;
            Settings.Default.ConnectionType = StringTable.Get(50294);
            Settings.Default.IcomModel = "IC-7610";
            Settings.Default.IcomCustomAddress = "98";
            Settings.Default.HRDServerPort = HrdPort;
            DeviceCommands.OpenUdp("127.0.0.1", Radio.UdpPort);
            DeviceCommands.Authenticate("", "");
            DeviceCommands.SelectRadio("IC-7610", "98");
            // The program opens one main window a process, and its channel table and the link's
            // error count are static.
            MainForm6.ChannelTable = new System.Data.DataTable();
            DeviceCommands.ErrorCount = 0;
            // The notice is due, as on a fresh install; it is closed once it shows.
            WhatsNewHelper.ResetWhatsNew();
            using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                closer.Tick += (sender, e) =>
                {
                    foreach (Form notice in Application.OpenForms.OfType<ChoiceDialog>().ToList())
                    {
                        WhatsNewShown = true;
                        notice.Close();
                    }
                };
                closer.Start();
                Window = new MainForm6(new MainForm2 { IsConnected = true });
                IntPtr handle = Window.Handle; // as MainForm2 does before it shows a main window
                Window.Show();
            }
            MainWindowTests.WaitFor(() => Window.DisplayBox.Text == "14.074.000");
        }

        public void Dispose()
        {
            Window.Close();
            Radio.Stop();
        }
    }

    public class MainWindowTests : IClassFixture<MainWindowFixture>
    {
        readonly MainWindowFixture fixture;

        public MainWindowTests(MainWindowFixture fixture)
        {
            this.fixture = fixture;
        }

        public static void WaitFor(Func<bool> condition)
        {
            for (int pass = 0; pass < 400 && !condition(); pass++)
            {
                Application.DoEvents();
                Thread.Sleep(50);
            }
            Assert.True(condition());
        }

        T Control<T>(string name) =>
            (T)typeof(MainForm6).GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).GetValue(fixture.Window);

        static string Digits(string text) => text.Replace(".", "");

        [Fact]
        public void TuningFromTheWindowSetsTheRadioAndTheDisplayFollows()
        {
            var window = fixture.Window;
            var radio = fixture.Radio;
            WaitFor(() => Digits(window.DisplayBox.Text) == radio.FrequencyA.ToString());

            // A band button: the radio tunes to the band's stacked frequency (band 05, register 1).
            Control<Button>("btnBand20m").PerformClick();
            WaitFor(() => radio.FrequencyA == radio.BandStack[(0x05, 1)].Frequency);
            WaitFor(() => Digits(window.DisplayBox.Text) == radio.FrequencyA.ToString());

            // A digit typed over the selected one (on a display without group separators: the
            // keypad path strips the hidden separator string, which the stand-in table leaves
            // as a placeholder).
            radio.FrequencyA = 999;
            WaitFor(() => window.DisplayBox.Text == "999");
            window.DisplayBox.SelectionStart = 0;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(window.DisplayBox, new object[] { new KeyEventArgs(Keys.D2) });
            WaitFor(() => radio.FrequencyA == 299);
            WaitFor(() => window.DisplayBox.Text == "299");
            // The same on the VFO B box.
            radio.FrequencyB = 999;
            WaitFor(() => Control<TextBox>("frequencyTextBox").Text == "999");
            Control<TextBox>("frequencyTextBox").SelectionStart = 0;
            Raise(Control<TextBox>("frequencyTextBox"), "OnKeyDown", new KeyEventArgs(Keys.D2));
            WaitFor(() => radio.FrequencyB == 299);

            // A mode button: LSB is mode 00, and its button is lit.
            Control<Button>("lsbButton").PerformClick();
            WaitFor(() => radio.Mode == 0x00);
            Assert.Equal(Control<System.Drawing.Color>("activeColor"), Control<Button>("lsbButton").ForeColor);
        }

        static Form Showing(Type type) =>
            Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.GetType() == type && form.Visible);

        static void Raise(Control control, string method, EventArgs e) =>
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });

        /// <summary>
        /// Each window opens from the control that the main window wires to it, and its menu item
        /// closes it again. The memory window (its grid column is named by one hidden string and
        /// looked up by another) and the keyer memory window (a hidden string read as a number) are
        /// left out: the StringTable stand-in's placeholders cannot serve them.
        /// </summary>
        [Fact]
        public void EachChildWindowOpensFromTheMainWindowsControls()
        {
            // Modal windows (dialogs, and the messages of windows whose service is absent) are noted and closed.
            var modals = new System.Collections.Generic.List<Type>();
            using (var closer = new System.Windows.Forms.Timer { Interval = 300 })
            {
                closer.Tick += (sender, e) =>
                {
                    foreach (Form modal in Application.OpenForms.Cast<Form>().Where(form => form.Modal && form.Visible).ToList())
                    {
                        modals.Add(modal.GetType());
                        modal.Close();
                    }
                };
                closer.Start();
                // The scope item is enabled by the settings for a rig with an IQ scope; the remote
                // spectrum window reads its zoom range as four comma-separated numbers; the spot
                // window has been signed in before.
                Control<ToolStripMenuItem>("scopeMenuItem").Enabled = true;
                Settings.Default.KX3Span = "0,16383,0,1";
                Settings.Default.clFirstRun = false;
                // The analyzer window first: closed after the others, its settings save meets a
                // sharing violation on the settings file.
                var menus = new[]
                {
                    Tuple.Create("menuAnalyzer", typeof(MainForm9)), Tuple.Create("firstMenuItem", typeof(ScopeForm)), Tuple.Create("ScopeToolMenuItem", typeof(MacroForm)),
                    Tuple.Create("tunerMenuItem", typeof(PageCacheForm)), Tuple.Create("scopeMenuItem", typeof(MainForm7)),
                    Tuple.Create("menuSpectrum", typeof(MainForm)), Tuple.Create("menuSpectrumB", typeof(MainForm3)),
                    Tuple.Create("memoryMenuItem", typeof(SpotForm)), Tuple.Create("keyerMenuItem", typeof(ChannelForm)),
                    Tuple.Create("logMenuItem", typeof(LogForm2)),
                    Tuple.Create("optionsMenuItem", typeof(InputOutputForm)), Tuple.Create("auxiliaryFormMenuItem", typeof(ScanningForm)),
                    Tuple.Create("secondaryFormMenuItem", typeof(MainForm5)),
                };
                foreach (var menu in menus)
                {
                    var item = Control<ToolStripMenuItem>(menu.Item1);
                    item.PerformClick();
                    WaitFor(() => Showing(menu.Item2) != null);
                    Assert.True(item.Checked, menu.Item1);
                    item.PerformClick();
                    WaitFor(() => Showing(menu.Item2) == null);
                }

                // The keypad opens on a double click in the frequency display, the about box from
                // the help label.
                Raise(fixture.Window.DisplayBox, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
                WaitFor(() => Showing(typeof(KeypadForm)) != null);
                Showing(typeof(KeypadForm)).Close();
                Raise(Control<Label>("aboutLabel"), "OnClick", EventArgs.Empty);
                WaitFor(() => Showing(typeof(AboutDialog)) != null);
                Showing(typeof(AboutDialog)).Close();

                // The dialogs: About from the menu, the converter on a right click on the power
                // button, the frequency dialog on Ctrl+Shift+V in the display.
                Assert.True(Control<ToolStripMenuItem>("exitMenuItem").Visible, "the exit item shows on the menu bar");
                Control<ToolStripMenuItem>("aboutMenuItem").PerformClick();
                Raise(Control<Button>("breakInButton"), "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
                fixture.Window.DisplayBox.SelectionStart = 0;
                Raise(fixture.Window.DisplayBox, "OnKeyDown", new KeyEventArgs(Keys.V | Keys.Control | Keys.Shift));
                Assert.Equal(new[] { typeof(AboutDialog), typeof(ConverterForm), typeof(FrequencyDialog) },
                    modals.Where(type => type.Name != "MessageBoxForm").Distinct());
            }
        }

        /// <summary>
        /// The VFO B keypad, opened by a double click on the VFO B box, tunes VFO B of the radio.
        /// </summary>
        [Fact]
        public void AKeypadEntryFromTheMainWindowTunesTheRadio()
        {
            Raise(Control<TextBox>("frequencyTextBox"), "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            WaitFor(() => Showing(typeof(KeypadForm)) != null);
            var keypad = (KeypadForm)Showing(typeof(KeypadForm));
            foreach (Button key in new[] { keypad.KeyLowLeft, keypad.KeyBottomCenter, keypad.KeyLowLeft, keypad.KeyMidLeft, keypad.KeyDecimal, keypad.KeyMidCenter })
                key.PerformClick();
            keypad.KeyEnter.PerformClick();
            WaitFor(() => fixture.Radio.FrequencyB == 7074500);
            keypad.Close();
        }

        /// <summary>
        /// A click on a cluster spot in the spot window, opened from the main window's menu, tunes
        /// the radio to the spot.
        /// </summary>
        [Fact]
        public void ClickingASpotInTheSpotWindowTunesTheRadio()
        {
            using (new SpotTests.Dismisser())
            using (var node = new SpotFeedStandIn.ClusterNode(0))
            {
                SpotTests.Settle(true, node.Port.ToString());
                Control<ToolStripMenuItem>("memoryMenuItem").PerformClick();
                WaitFor(() => Showing(typeof(SpotForm)) != null);
                var spots = (SpotForm)Showing(typeof(SpotForm));
                MemoryTests.Field<Button>(spots, "ClearBandButton").PerformClick();
                SpotTests.Post(node, SpotTests.Spot40m);
                SpotTests.Pump(() => SpotTests.Calls(spots).Count > 0);
                typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(MemoryTests.Field<DataGridView>(spots, "SpotGrid"), new object[] { new DataGridViewCellEventArgs(1, 0) });
                WaitFor(() => fixture.Radio.FrequencyA == 7010000);
                Control<ToolStripMenuItem>("memoryMenuItem").PerformClick();
                WaitFor(() => Showing(typeof(SpotForm)) == null);
            }
        }

        [Fact]
        public void TheWhatsNewNoticeComesAsTheMainWindowOpens()
        {
            Assert.True(fixture.WhatsNewShown);
        }

        /// <summary>
        /// The terminal window, opened from the main window's menu, opens the help viewer from its
        /// Help item.
        /// </summary>
        [Fact]
        public void TheTerminalWindowsHelpItemOpensTheHelpViewer()
        {
            Control<ToolStripMenuItem>("menuAnalyzer").PerformClick();
            WaitFor(() => Showing(typeof(MainForm9)) != null);
            MemoryTests.Field<ToolStripMenuItem>(Showing(typeof(MainForm9)), "helpMenuItem").PerformClick();
            WaitFor(() => Showing(typeof(DocumentViewerForm)) != null);
            Showing(typeof(DocumentViewerForm)).Close();
            // Its close tells the terminal, so the help item opens it again.
            MemoryTests.Field<ToolStripMenuItem>(Showing(typeof(MainForm9)), "helpMenuItem").PerformClick();
            WaitFor(() => Showing(typeof(DocumentViewerForm)) != null);
            Showing(typeof(DocumentViewerForm)).Close();
            Control<ToolStripMenuItem>("menuAnalyzer").PerformClick();
            WaitFor(() => Showing(typeof(MainForm9)) == null);
        }

        [Fact]
        public void APollingRoundReadsTheRadioIntoTheDisplay()
        {
            fixture.Radio.FrequencyA = 3573000;
            WaitFor(() => fixture.Window.DisplayBox.Text == "3.573.000");
            Assert.Equal("3573000", MainForm6.vfoAFrequency);
        }

        /// <summary>
        /// With AlwaysUseRxAnt1 set, an antenna report that finds the receive antenna off (12 00 00)
        /// turns it back on at once, before the button shows that report. The antenna poll runs
        /// for the listed models only.
        /// </summary>
        [Fact]
        public void AnAntennaReportWithTheReceiveAntennaOffTurnsItBackOn()
        {
            var model = typeof(MainForm6).GetField("currentMode", BindingFlags.NonPublic | BindingFlags.Instance);
            object before = model.GetValue(fixture.Window);
            var active = Control<System.Drawing.Color>("activeColor");
            Settings.Default.AlwaysUseRxAnt1 = true;
            fixture.Radio.Settings["12"] = new byte[] { 0x00, 0x01 };
            model.SetValue(fixture.Window, StringTable.Get(38009));
            try
            {
                WaitFor(() => Control<Button>("buttonSplit").ForeColor == active);
                fixture.Radio.Settings["12"] = new byte[] { 0x00, 0x00 };
                WaitFor(() => Control<Button>("buttonSplit").ForeColor != active);
                Assert.Equal(new byte[] { 0x00, 0x01 }, fixture.Radio.Settings["12"]);
            }
            finally
            {
                model.SetValue(fixture.Window, before);
                Settings.Default.AlwaysUseRxAnt1 = false;
            }
        }

        /// <summary>
        /// The first press of the 4 m band button tunes the radio to the settings' default 4 m
        /// frequency, given in kHz.
        /// </summary>
        [Fact]
        public void TheFirstFourMetreBandPressTunesToTheDefaultFrequency()
        {
            Settings.Default.Default4MFrequency = 70200;
            Control<Button>("btnBand2m").PerformClick();
            WaitFor(() => fixture.Radio.FrequencyA == 70200000);
        }

        /// <summary>
        /// On an eleven-digit VFO B or main VFO display a step with the cursor on a separator changes
        /// nothing, and one on the hundred-million digit steps that digit alone.
        /// </summary>
        [Fact]
        public void AStepOnAnElevenDigitDisplayMovesOnlyTheDigitUnderTheCursor()
        {
            var box = Control<TextBox>("frequencyTextBox");
            var cursor = typeof(MainForm6).GetField("cursorIndex", BindingFlags.NonPublic | BindingFlags.Instance);
            var step = typeof(MainForm6).GetMethod("StepFrequency", BindingFlags.NonPublic | BindingFlags.Instance);
            string before = box.Text;
            // The separator string is a stand-in placeholder, so commas (which the parse skips) mark the groups.
            foreach (var (index, after) in new[] { (2, "10368100000"), (3, "10468100000"), (6, "10368100000"), (10, "10368100000") })
            {
                box.Text = "10,368,100,000";
                cursor.SetValue(fixture.Window, index);
                step.Invoke(fixture.Window, new object[] { 1 });
                Assert.Equal(after, box.Text.Replace(StringTable.Get(18390), ""));
            }
            box.Text = before;
            // The same with the cursor on a separator of the main VFO display.
            before = fixture.Window.DisplayBox.Text;
            fixture.Window.DisplayBox.Text = "10,368,100,000";
            typeof(MainForm6).GetField("cursorPosition", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(fixture.Window, 2);
            typeof(MainForm6).GetMethod("AddToFrequency", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(fixture.Window, new object[] { 1 });
            Assert.Equal("10368100000", fixture.Window.DisplayBox.Text.Replace(StringTable.Get(18390), ""));
            fixture.Window.DisplayBox.Text = before;
        }

        /// <summary>
        /// Checking the notch box while it shows its last manual state turns the manual notch on
        /// and starts the cycle over, in one step: no auto-notch or width command follows it.
        /// </summary>
        [Fact]
        public void CheckingTheNotchBoxInItsLastStateSendsOneStep()
        {
            var box = Control<CheckBox>("autoNotchCheckBox");
            string before = box.Text;
            box.Checked = false;
            box.Text = StringTable.Get(48771);
            foreach (string key in new[] { "16-41", "16-48", "16-57" }) fixture.Radio.Settings.Remove(key);
            Raise(box, "OnClick", EventArgs.Empty);
            Assert.Equal(new byte[] { 1 }, fixture.Radio.Settings["16-48"]);
            Assert.False(fixture.Radio.Settings.ContainsKey("16-41"));
            Assert.False(fixture.Radio.Settings.ContainsKey("16-57"));
            Assert.False(box.Checked);
            box.Text = before;
        }

        [Fact]
        public void AnHrdClientReadsTheFrequencyAndSetsANewOne()
        {
            var radio = fixture.Radio;
            WaitFor(() => Digits(fixture.Window.DisplayBox.Text) == radio.FrequencyA.ToString());
            using (var client = new TcpClient("127.0.0.1", fixture.HrdPort))
            {
                var stream = client.GetStream();
                string reply = Hrd(stream, StringTable.Get(37729) + " " + StringTable.Get(37814));
                Assert.StartsWith(radio.FrequencyA.ToString(), reply);

                // As an HRD client sends it: a 21-character command, the frequency in Hz, 3 more.
                string command = StringTable.Get(39466).PadRight(21);
                Assert.StartsWith(StringTable.Get(5820), Hrd(stream, command + "7100000" + "   "));
                WaitFor(() => radio.FrequencyA == 7100000);
            }
        }

        /// <summary>
        /// An HRD client that reads the dropdown text and then picks a mode keeps the radio's
        /// data mode: the server sends the data code, not the dropdown's display value.
        /// </summary>
        [Fact]
        public void AnHrdModeChangeAfterTheDropdownTextKeepsTheRadiosDataMode()
        {
            var radio = fixture.Radio;
            // The framed server, which the logging tests' HRD 6.9 choice would otherwise replace.
            Settings.Default.HRDVersion69 = false;
            using (var client = new TcpClient("127.0.0.1", fixture.HrdPort))
            {
                var stream = client.GetStream();
                // The data dropdown set to its first entry, then the window showing data mode 1.
                Hrd(stream, StringTable.Get(39642) + " " + StringTable.Get(18625));
                MainForm6.dataModeMode = StringTable.Get(21367);
                string query = StringTable.Get(37729) + " " + StringTable.Get(37951) + " " + StringTable.Get(8375);
                Assert.Contains(StringTable.Get(39677), Hrd(stream, query));
                Hrd(stream, StringTable.Get(39549) + " " + StringTable.Get(7439));
                Assert.Equal(1, radio.DataMode);
                MainForm6.dataModeMode = "";
                radio.DataMode = 0;
            }
        }

        /// <summary>One HRD frame out and its answer back: size, three words, UTF-16 text.</summary>
        static string Hrd(NetworkStream stream, string message)
        {
            byte[] text = Encoding.Unicode.GetBytes(message);
            var writer = new BinaryWriter(stream);
            writer.Write((uint)(16 + text.Length));
            writer.Write(0x1234ABCDu);
            writer.Write(0xABCD1234u);
            writer.Write(0u);
            writer.Write(text);
            var reader = new BinaryReader(stream);
            int size = (int)reader.ReadUInt32();
            reader.ReadBytes(12);
            return Encoding.Unicode.GetString(reader.ReadBytes(size - 16));
        }

        [Fact]
        public void AnAuxCatFrequencyQueryGetsTheActiveVfosFrequencyInBcd()
        {
            MainForm6.activeVFO = StringTable.Get(21223);
            MainForm6.vfoAFrequency = "14074000";
            int[] ends = new int[2];
            Assert.Equal(0, socketpair(1, 1, 0, ends));
            var handler = new CatFrameHandler();
            handler.AttachPort(PortOver(ends[0]));
            handler.SetEchoEnabled(false);
            handler.StartSending("IC-7610", "98");

            byte[] query = { 0xFE, 0xFE, 0x98, 0xE0, 0x03, 0xFD };
            write(ends[1], query, query.Length);
            byte[] reply = new byte[11];
            int got = 0;
            while (got < reply.Length)
            {
                byte[] chunk = new byte[reply.Length - got];
                int count = read(ends[1], chunk, chunk.Length);
                Assert.True(count > 0);
                Array.Copy(chunk, 0, reply, got, count);
                got += count;
            }
            Assert.Equal(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0x03, 0x00, 0x40, 0x07, 0x14, 0x00, 0xFD }, reply);
            handler.Shutdown();
            close(ends[1]);
        }

        /// <summary>
        /// Mono's SerialPort opens no pseudo-terminal or socket, so its stream is built over one
        /// end of a socket pair: reads and writes on the descriptor are all it does.
        /// </summary>
        static SerialPort PortOver(int descriptor)
        {
            var port = new SerialPort();
            Type streamType = typeof(SerialPort).Assembly.GetType("System.IO.Ports.SerialPortStream");
            object stream = FormatterServices.GetUninitializedObject(streamType);
            const BindingFlags Field = BindingFlags.NonPublic | BindingFlags.Instance;
            streamType.GetField("fd", Field).SetValue(stream, descriptor);
            streamType.GetField("read_timeout", Field).SetValue(stream, 2000);
            streamType.GetField("write_timeout", Field).SetValue(stream, 2000);
            typeof(SerialPort).GetField("stream", Field).SetValue(port, stream);
            typeof(SerialPort).GetField("is_open", Field).SetValue(port, true);
            return port;
        }

        [DllImport("libc")] static extern int socketpair(int domain, int type, int protocol, int[] sv);
        [DllImport("libc")] static extern int read(int fd, byte[] buffer, int count);
        [DllImport("libc")] static extern int write(int fd, byte[] buffer, int count);
        [DllImport("libc")] static extern int close(int fd);
    }
}
