using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    public class ScopeTests
    {
        // ---- the scope windows, opened as the main window opens them ----

        [Fact]
        public void ZoomNarrowsTheRangeAndResetRestoresIt()
        {
            var scope = OpenVfoAScope(new Recorder());
            try
            {
                var display = Field<Mitov.PlotLab.Scope>(scope, "SpectrumDisplay");
                Broadcast(SweepPart(1, 1, Header(1, 7000000, 7200000), Points(50, 3)));
                Pump(() => display.Channels[0].Data.Count == 50);
                double fullSpan = display.XAxis.Zooming.Max - display.XAxis.Zooming.Min;

                Field<ToolStripMenuItem>(scope, "zoomInMenuItem").PerformClick();
                double zoomedSpan = display.XAxis.Zooming.Max - display.XAxis.Zooming.Min;
                Assert.Equal(fullSpan * 0.8, zoomedSpan, 6);

                Field<ToolStripMenuItem>(scope, "resetZoomMenuItem").PerformClick();
                Assert.Equal(fullSpan, display.XAxis.Zooming.Max - display.XAxis.Zooming.Min, 6);
            }
            finally
            {
                scope.Close();
            }
        }

        [Fact]
        public void WithTheVfoBButtonSelectedAClickOnScopeATunesVfoB()
        {
            var owner = new Recorder();
            var scope = OpenVfoAScope(owner);
            try
            {
                var display = Field<Mitov.PlotLab.Scope>(scope, "SpectrumDisplay");
                Broadcast(SweepPart(1, 1, Header(1, 7000000, 7200000), Points(50, 3)));
                Pump(() => display.Channels[0].Data.Count == 50);
                Field<Button>(scope, "PopupButton").PerformClick();

                // The plot area starts 56 pixels in, so the pointer's x fixes the tuned frequency.
                Click(display, 0.5);

                var call = Assert.Single(owner.Calls, c => c.Name == "SetSubFrequency" || c.Name == "SetFrequency");
                Assert.Equal("SetSubFrequency", call.Name);
                Assert.InRange((double)call.Args[0], 7000000, 7200000);
            }
            finally
            {
                scope.Close();
            }
        }

        [Fact]
        public void ReportReachesTheListenerAtTheSetAddressAndPort()
        {
            using (var listener = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
            {
                listener.Client.ReceiveTimeout = 3000;
                Settings.Default.UDP_IPAddress = "127.0.0.1";
                Settings.Default.UDP_Port = ((IPEndPoint)listener.Client.LocalEndPoint).Port;
                var reporter = new UdpReporter();
                reporter.Configure("scope");
                // Each value is rounded and the offset taken off: 10.4 - 5 and 20.6 - 5.
                reporter.SendReport("7000", "7200", "2", 5, new[] { 10.4, 20.6 });

                var from = new IPEndPoint(IPAddress.Any, 0);
                string message = Encoding.ASCII.GetString(listener.Receive(ref from));
                Assert.Contains("scope", message);
                Assert.Contains("7000", message);
                Assert.Contains("5" + StringTable.Get(18387) + "16", message);
            }
        }

        // ---- SweepParser's rules ----

        [Fact]
        public void SweepSplitOverPacketsIsJoinedWithItsCentreFormHeader()
        {
            var parser = new SweepParser();
            var frames = new List<SweepFrame>();
            parser.SweepCompleted += (s, e) => frames.Add(e.Frame);

            Assert.True(parser.ProcessPacket(new RadioFrame(SweepPart(1, 3, Header(0, 7100000, 50000), Points(4, 5)))));
            parser.ProcessPacket(new RadioFrame(SweepPart(2, 3, new byte[0], Points(3, 6))));
            Assert.Empty(frames);
            parser.ProcessPacket(new RadioFrame(SweepPart(3, 3, new byte[0], Points(2, 7))));

            var frame = Assert.Single(frames);
            Assert.Equal(new byte[] { 5, 5, 5, 5, 6, 6, 6, 7, 7 }, frame.Points);
            Assert.Equal(7050000, frame.LowerEdgeHz);
            Assert.Equal(7150000, frame.UpperEdgeHz);
            Assert.Equal(100000, frame.SpanHz);
            Assert.True(frame.IsCenterBounded);
            Assert.False(parser.ProcessPacket(new RadioFrame(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0x03, 0x00, 0xFD })));
        }

        [Fact]
        public void GapOrBadPartNumberDropsTheSweep()
        {
            var parser = new SweepParser();
            int completed = 0;
            parser.SweepCompleted += (s, e) => completed++;

            parser.ProcessPacket(new RadioFrame(SweepPart(1, 3, Header(1, 14000000, 14350000), Points(4, 5))));
            parser.ProcessPacket(new RadioFrame(SweepPart(3, 3, new byte[0], Points(4, 5))));
            Assert.Equal(1, parser.DroppedSweeps);
            // 0x1A is no BCD number, and a header whose upper edge lies below its lower edge is refused.
            parser.ProcessPacket(new RadioFrame(SweepPart(0x1A, 3, new byte[0], Points(4, 5))));
            parser.ProcessPacket(new RadioFrame(SweepPart(1, 1, Header(1, 14350000, 14000000), Points(4, 5))));
            Assert.Equal(1, completed);
            Assert.Equal(1, parser.SweepCount);
            // A refused header stays in the points: 11 header bytes and 4 points.
            Assert.Equal(15, parser.LastPointCount);
        }

        [Fact]
        public void OutOfRangeByteIsReadOnceEightSweepsShowIt()
        {
            var parser = new SweepParser();
            var frames = new List<SweepFrame>();
            parser.SweepCompleted += (s, e) => frames.Add(e.Frame);

            for (int i = 0; i < 9; i++)
            {
                byte marker = (byte)(i == 8 ? 1 : 0);
                parser.ProcessPacket(new RadioFrame(SweepPart(1, 1, Header(1, 14000000, 14350000).Concat(new[] { marker }).ToArray(), Points(5, 4))));
            }
            Assert.Equal(1, parser.detectedFormat);
            Assert.All(frames.Take(8), f => Assert.False(f.OutOfRange));
            Assert.True(frames[8].OutOfRange);
            Assert.Equal(5, frames[8].Points.Length);
        }

        // ---- helpers ----

        static MainForm OpenVfoAScope(Recorder owner)
        {
            // The window takes its saved size on load.
            Settings.Default.IcomSpectrumWidth = 1000;
            Settings.Default.IcomSpectrumHeight = 600;
            var scope = new MainForm((IDocumentModel)owner.GetTransparentProxy());
            scope.Show();
            Pump(() => Field<FrameSubscription>(scope, "channelSettings") != null);
            return scope;
        }

        // The main window as the scope sees it: every call is recorded, and each answers its type's default.
        class Recorder : System.Runtime.Remoting.Proxies.RealProxy
        {
            public readonly List<(string Name, object[] Args)> Calls = new List<(string Name, object[] Args)>();

            public Recorder() : base(typeof(IDocumentModel)) { }

            public override System.Runtime.Remoting.Messaging.IMessage Invoke(System.Runtime.Remoting.Messaging.IMessage message)
            {
                var call = (System.Runtime.Remoting.Messaging.IMethodCallMessage)message;
                lock (Calls) Calls.Add((call.MethodName, call.Args));
                var type = ((MethodInfo)call.MethodBase).ReturnType;
                object result = type == typeof(string) ? "" : type == typeof(void) ? null : Activator.CreateInstance(type);
                return new System.Runtime.Remoting.Messaging.ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }
        }

        static void Broadcast(byte[] frame) => FrameSubscription.Broadcast(frame);

        // FE FE E0 98 27 00 scope part count ... FD, as the radio sends one part of a sweep.
        static byte[] SweepPart(int part, int count, byte[] header, byte[] points)
        {
            var bytes = new List<byte> { 0xFE, 0xFE, 0xE0, 0x98, 0x27, 0x00, 0x00, Bcd(part), Bcd(count) };
            bytes.AddRange(header);
            bytes.AddRange(points);
            bytes.Add(0xFD);
            return bytes.ToArray();
        }

        static byte[] Header(byte level, long first, long second) =>
            new[] { level }.Concat(Frequency(first)).Concat(Frequency(second)).ToArray();

        static byte[] Frequency(long hz)
        {
            var bytes = new byte[5];
            for (int i = 0; i < 5; i++, hz /= 100)
                bytes[i] = Bcd((int)(hz % 100));
            return bytes;
        }

        static byte Bcd(int value) => value > 99 ? (byte)value : (byte)((value / 10) << 4 | value % 10);

        static byte[] Points(int count, byte value) => Enumerable.Repeat(value, count).ToArray();

        internal static T Field<T>(object target, string name) =>
            (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);

        /// <summary>A click at the given share of the plot's width, as the pointer puts it there.</summary>
        internal static void Click(Mitov.PlotLab.Scope display, double share)
        {
            Cursor.Position = display.PointToScreen(new System.Drawing.Point(56 + (int)((display.Width - 80) * share), display.Height / 2));
            Invoke(display, "OnClick", EventArgs.Empty);
        }

        /// <summary>The control that the pointer finds at a point of the screen: the topmost visible one there.</summary>
        internal static Control ControlAt(Control window, System.Drawing.Point screen)
        {
            Control at = window;
            for (Control child; (child = at.GetChildAtPoint(at.PointToClient(screen), GetChildAtPointSkip.Invisible)) != null;)
                at = child;
            return at;
        }

        internal static void Invoke(object target, string method, params object[] args) =>
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, args);

        static void Pump(Func<bool> done, int milliseconds = 5000)
        {
            var until = DateTime.UtcNow.AddMilliseconds(milliseconds);
            while (!done() && DateTime.UtcNow < until)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        internal static int FreePort()
        {
            using (var probe = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0)))
                return ((IPEndPoint)probe.Client.LocalEndPoint).Port;
        }
    }

    /// <summary>
    /// The scope windows as the main window opens them from its menus, against the radio stand-in
    /// and the remote spectrum stand-in.
    /// </summary>
    public class ScopeWindowTests : IClassFixture<MainWindowFixture>
    {
        readonly MainWindowFixture fixture;

        public ScopeWindowTests(MainWindowFixture fixture)
        {
            this.fixture = fixture;
        }

        ToolStripMenuItem Menu(string name) => ScopeTests.Field<ToolStripMenuItem>(fixture.Window, name);

        static T Showing<T>() where T : Form
        {
            MainWindowTests.WaitFor(() => Application.OpenForms.OfType<T>().Any(form => form.Visible));
            return Application.OpenForms.OfType<T>().First(form => form.Visible);
        }

        [Fact]
        public void BothScopesDrawTheRadiosSweepsAndAClickTunesTheirVfo()
        {
            Settings.Default.IcomSpectrumWidth = Settings.Default.IcomSpectrumBWidth = 1000;
            Settings.Default.IcomSpectrumHeight = Settings.Default.IcomSpectrumBHeight = 600;
            // The first model of the list, as README's start picks it: the scopes' model checks take
            // its branch, so their queue readers store and draw its sweeps.
            Settings.Default.IcomModel = StringTable.Get(38009);
            Menu("menuSpectrum").PerformClick();
            Menu("menuSpectrumB").PerformClick();
            var windowA = Showing<MainForm>();
            var windowB = Showing<MainForm3>();
            var scopeA = ScopeTests.Field<Mitov.PlotLab.Scope>(windowA, "SpectrumDisplay");
            var scopeB = ScopeTests.Field<Mitov.PlotLab.Scope>(windowB, "BandScope");
            try
            {
                // The radio's scope data output, switched on as the program does around its other windows.
                DeviceCommands.SetEnabled(StringTable.Get(18632));
                MainWindowTests.WaitFor(() => scopeA.Channels[0].Data.Count == RadioStandIn.Radio.SweepPoints
                    && scopeB.Channels[0].Data.Count == RadioStandIn.Radio.SweepPoints);
                // 25 kHz either side of each window's VFO: A shows the main scope, B the sub scope.
                Assert.Equal(new[] { 14049.0, 14099.0, 7049.0, 7099.0 },
                    new[] { scopeA.XAxis.Min.Tick.Value, scopeA.XAxis.Max.Tick.Value, scopeB.XAxis.Min.Tick.Value, scopeB.XAxis.Max.Tick.Value });

                // Over the UDP link the sweeps come through DeviceCommands' queues, each read by its
                // window's thread: for 10 s (3000 divisions) neither queue holds more than a few
                // sweeps' divisions (half a second of output), while both windows draw new sweeps.
                double[] firstA = (double[])ScopeTests.Field<double[]>(windowA, "spectrumBuffer").Clone();
                double[] firstB = (double[])ScopeTests.Field<double[]>(windowB, "powerLine").Clone();
                int most = 0;
                for (var until = DateTime.UtcNow.AddSeconds(10); DateTime.UtcNow < until; Thread.Sleep(20))
                {
                    Application.DoEvents();
                    most = Math.Max(most, Math.Max(DeviceCommands.OutboundQueue.Count, DeviceCommands.InboundQueue.Count));
                }
                Assert.InRange(most, 0, 75);
                foreach (var (first, now) in new[] { (firstA, ScopeTests.Field<double[]>(windowA, "spectrumBuffer")), (firstB, ScopeTests.Field<double[]>(windowB, "powerLine")) })
                {
                    Assert.NotEqual(first, now);
                    // The carrier at the VFO, in the middle of the 689 points.
                    Assert.InRange(Array.IndexOf(now, now.Max()), 340, 348);
                }

                // Scope A has its VFO A button selected; scope B tunes VFO B.
                ScopeTests.Click(scopeA, 0.75);
                MainWindowTests.WaitFor(() => fixture.Radio.FrequencyA > 14080000 && fixture.Radio.FrequencyA < 14099000);
                ScopeTests.Click(scopeB, 0.25);
                MainWindowTests.WaitFor(() => fixture.Radio.FrequencyB > 7049000 && fixture.Radio.FrequencyB < 7070000);
            }
            finally
            {
                Menu("menuSpectrum").PerformClick();
                Menu("menuSpectrumB").PerformClick();
                DeviceCommands.SetEnabled(StringTable.Get(18625));
                Settings.Default.IcomModel = "IC-7610";
            }
        }

        /// <summary>
        /// The IQ scope window's count box keeps its count while it is cleared or holds a stray
        /// character, and takes the next number typed.
        /// </summary>
        [Fact]
        public void TheIqScopesCountBoxKeepsItsCountUntilItHoldsANumber()
        {
            Menu("scopeMenuItem").Enabled = true;
            Menu("scopeMenuItem").PerformClick();
            var window = Showing<MainForm7>();
            try
            {
                var box = ScopeTests.Field<TextBox>(window, "countTextBox");
                foreach (string text in new[] { "4", "", "4x" })
                    box.Text = text;
                Assert.Equal((short)4, ScopeTests.Field<short>(window, "count"));
                box.Text = "8";
                Assert.Equal((short)8, ScopeTests.Field<short>(window, "count"));
            }
            finally
            {
                Menu("scopeMenuItem").PerformClick();
            }
        }

        [Fact]
        public void TheRemoteSpectrumWindowDrawsTheStreamedSpectraAndSendsTheDepthAndTheNarrowView()
        {
            var remote = new SpectrumStandIn.RemoteSpectrum();
            remote.Start(SpectrumStandIn.RemoteSpectrum.DefaultControlPort, ScopeTests.FreePort());
            Settings.Default.RemoteSpectrumStreamPort = remote.StreamPort;
            // The window's saved zoom range from its default (a close writes it with a hidden separator).
            Settings.Default.KX3Span = (string)Settings.Default.Properties["KX3Span"].DefaultValue;
            try
            {
                Menu("firstMenuItem").PerformClick();
                var window = Showing<ScopeForm>();
                var plot = ScopeTests.Field<Mitov.PlotLab.Scope>(window, "spectrumScope");
                MainWindowTests.WaitFor(() => plot.Channels[0].Data.Count > 0);
                // The noise floor lies near 47, the carriers from 76 to 104.
                double[] levels = ScopeTests.Field<double[]>(window, "SpectrumData");
                Assert.InRange(levels.Max(), 80, 120);
                Assert.InRange(levels.Min(), 0, 60);

                // A depth picked from the averaging list goes to the remote program, which keeps it.
                var depths = ScopeTests.Field<ComboBox>(window, "averagingBox");
                Assert.Contains(Settings.Default.KX3ScopeAveragingValue.ToString(), depths.Items.Cast<string>());
                depths.SelectedItem = "8";
                MainWindowTests.WaitFor(() => remote.Averaging == 8);

                // infoLabel is what the pointer finds at its middle, and its click asks for the narrow view.
                var label = ScopeTests.Field<Label>(window, "infoLabel");
                var middle = label.PointToScreen(new System.Drawing.Point(label.Width / 2, label.Height / 2));
                Assert.Same(label, ScopeTests.ControlAt(window, middle));
                ScopeTests.Invoke(label, "OnClick", EventArgs.Empty);
                MainWindowTests.WaitFor(() => remote.Narrow);
                Menu("firstMenuItem").PerformClick();
            }
            finally
            {
                remote.Stop();
                Settings.Default.KX3Span = (string)Settings.Default.Properties["KX3Span"].DefaultValue;
                Settings.Default.KX3ScopeAveragingValue = int.Parse((string)Settings.Default.Properties["KX3ScopeAveragingValue"].DefaultValue);
            }
        }
    }
}
