using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    /// <summary>
    /// The mini window as the host opens it once connected (MiniInterface), against the radio
    /// stand-in over UDP.
    /// </summary>
    public class MiniWindowFixture : IDisposable
    {
        public readonly RadioStandIn.Radio Radio = new RadioStandIn.Radio { User = "op", Password = "secret" };
        public readonly MainForm2 Host;
        public readonly MainForm4 Window;

        public MiniWindowFixture()
        {
            Radio.Start(0);
            Settings.Default.FirstRun = false;
            // No "what's new" popup: Mono takes the product version from the calling assembly.
            Settings.Default.WhatsNewLastVersion = typeof(MainForm4).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Settings.Default.WhatsNewDontShow = true;
            Settings.Default.MiniInterface = true;
            Settings.Default.ConnectionType = StringTable.Get(50294);
            Settings.Default.IcomModel = "IC-7610";
            Settings.Default.IcomCustomAddress = "98";
            DeviceCommands.OpenUdp("127.0.0.1", Radio.UdpPort);
            DeviceCommands.Authenticate("op", "secret");
            DeviceCommands.SelectRadio("IC-7610", "98");
            // The program opens one main window a process, and its frequency table and the link's
            // error count are static.
            MainForm4.frequencyTable = new System.Data.DataTable();
            DeviceCommands.ErrorCount = 0;
            Host = new MainForm2();
            Host.Show();
            Host.IsConnected = true;
            MiniWindowTests.PumpUntil(() => Host.MainWindow != null && Host.MainWindow.Visible);
            Window = (MainForm4)Host.MainWindow;
        }

        public void Dispose()
        {
            Window.isPolling = false;
            Window.Close();
            Settings.Default.MiniInterface = false;
            Application.DoEvents();
            Radio.Stop();
        }
    }

    public class MiniWindowTests : IClassFixture<MiniWindowFixture>
    {
        readonly MiniWindowFixture fixture;
        readonly MainForm4 window;
        readonly RadioStandIn.Radio radio;

        public MiniWindowTests(MiniWindowFixture fixture)
        {
            this.fixture = fixture;
            window = fixture.Window;
            radio = fixture.Radio;
        }

        public static void PumpUntil(Func<bool> done)
        {
            for (int i = 0; i < 800 && !done(); i++)
            {
                Application.DoEvents();
                Thread.Sleep(25);
            }
            Assert.True(done());
        }

        T Control<T>(string name) where T : Control => (T)window.Controls[name];

        [Fact]
        public void TypingADigitInTheFrequencyBoxTunesTheRadio()
        {
            PumpUntil(() => window.VfoAFrequencyBox.Text.StartsWith("14"));
            window.VfoAFrequencyBox.SelectionStart = 1;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(window.VfoAFrequencyBox, new object[] { new KeyEventArgs(Keys.D5) });
            PumpUntil(() => radio.FrequencyA == 15074000);
            PumpUntil(() => window.GetFrequency() == "15074000");
            // The same on the VFO B box.
            var vfoBBox = (TextBox)typeof(MainForm4).GetField("vfoBFrequencyBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            PumpUntil(() => vfoBBox.Text.StartsWith("7"));
            vfoBBox.SelectionStart = 0;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(vfoBBox, new object[] { new KeyEventArgs(Keys.D5) });
            PumpUntil(() => radio.FrequencyB == 5074000);
            // On an eleven-digit display (commas mark the groups, as the separator string is a
            // placeholder) a step with the caret on a separator changes nothing.
            foreach (var (box, index, step) in new[] { (window.VfoAFrequencyBox, "bandIndex", "ApplyStep"), (vfoBBox, "caretIndex", "StepFrequency") })
            {
                string before = box.Text;
                box.Text = "10,368,100,000";
                typeof(MainForm4).GetField(index, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(window, 2);
                typeof(MainForm4).GetMethod(step, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { 1 });
                Assert.Equal("10368100000", box.Text.Replace(StringTable.Get(18390), ""));
                box.Text = before;
            }
        }

        [Fact]
        public void TheWindowStaysOpenWhileItsPollReadsTheRadio()
        {
            // The split state is read near the end of each poll pass; a read that fails adds to
            // the count that closes the window past eight.
            var split = (Button)typeof(MainForm4).GetField("splitButton2", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            DeviceCommands.ErrorCount = 0;
            radio.Split = true;
            PumpUntil(() => split.FlatStyle == FlatStyle.Standard);
            radio.Split = false;
            PumpUntil(() => split.FlatStyle == FlatStyle.Popup);
            Assert.Equal(0, DeviceCommands.ErrorCount);
            Assert.True(window.Visible);
        }

        [Fact]
        public void AModeButtonSetsTheRadiosMode()
        {
            Control<Button>("amButton").PerformClick();
            PumpUntil(() => radio.Mode == 0x02);
            Control<Button>("lsbButton").PerformClick();
            PumpUntil(() => radio.Mode == 0x00);
        }

        [Fact]
        public void ATransverterBandTunesTheRadioAndShowsTheShiftedFrequency()
        {
            Settings.Default.TV2Enabled = true;
            Settings.Default.TV2RadioKhz = "28000";
            Settings.Default.TV2Low = "144000";
            Settings.Default.TV2High = "146000";
            Control<Button>("buttonTv2").PerformClick();
            PumpUntil(() => radio.FrequencyA == 28000000);
            PumpUntil(() => window.GetFrequency() == "144000000");
        }

        [Fact]
        public void ABandButtonTunesTheRadioBackToThatBand()
        {
            // A band button first keeps the frequency the radio is on as the memory of its band.
            radio.FrequencyA = 1840000;
            PumpUntil(() => window.GetFrequency() == "1840000");
            Control<Button>("band160mButton").PerformClick();
            radio.FrequencyA = 14074000;
            PumpUntil(() => window.GetFrequency() == "14074000");
            Control<Button>("band160mButton").PerformClick();
            PumpUntil(() => radio.FrequencyA == 1840000);
        }

        [Fact]
        public void ASixtyMetreChannelTunesTheActiveVfoB()
        {
            // With VFO B chosen, the channel goes where its mode goes, to VFO B, and the poll
            // reads it back into the VFO B box.
            long frequencyA = radio.FrequencyA, frequencyB = radio.FrequencyB;
            Settings.Default.NewChannel1 = 5330500;
            var vfoBBox = (TextBox)typeof(MainForm4).GetField("vfoBFrequencyBox", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            PumpUntil(() => vfoBBox.Text.Replace(StringTable.Get(18390), "") == radio.FrequencyB.ToString());
            var onClick = typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance);
            try
            {
                onClick.Invoke(typeof(MainForm4).GetField("panelVfoB", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window), new object[] { EventArgs.Empty });
                Assert.Equal(StringTable.Get(21226), MainForm4.activeVFO);
                ((ToolStripMenuItem)typeof(MainForm4).GetField("channel1MenuItem", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window)).PerformClick();
                PumpUntil(() => vfoBBox.Text.Replace(StringTable.Get(18390), "") == "5330500");
            }
            finally
            {
                onClick.Invoke(typeof(MainForm4).GetField("panelVfoA", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window), new object[] { EventArgs.Empty });
                radio.FrequencyA = frequencyA;
                radio.FrequencyB = frequencyB;
            }
        }

        [Fact]
        public void TheFourMetreButtonFirstTunesTheRadioToItsDefaultFrequency()
        {
            // The setting is in kHz.
            Settings.Default.Default4MFrequency = 70200;
            Control<Button>("button7").PerformClick();
            PumpUntil(() => radio.FrequencyA == 70200000);
        }

        [Fact]
        public void ThePowerSliderSendsNoMoreThanTheBandsLimit()
        {
            // On 20 m with the limit at 20 % (52 of 255), the slider at 100 sends the limit. The
            // main band panel ends a transverter band, whose offset takes the split branch.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(typeof(MainForm4).GetField("mainPanel", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window), new object[] { EventArgs.Empty });
            radio.FrequencyA = 14074000;
            PumpUntil(() => window.GetFrequency() == "14074000");
            Settings.Default.PowerLimit20 = 20;
            Settings.Default.PowerLimitsChanged = true;
            var slider = (ColorSlider.ColorSlider)typeof(MainForm4).GetField("rfPowerSlider", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(window);
            window.Invoke(new Action(() =>
            {
                slider.Value = 100;
                typeof(MainForm4).GetMethod("OnPowerTrackScroll", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(window, new object[] { slider, new ScrollEventArgs(ScrollEventType.ThumbPosition, 100) });
            }));
            Assert.Equal(new byte[] { 0x00, 0x52 }, radio.Settings["14-0A"]);
        }

        [Fact]
        public void MovingTheVoxDelaySliderSendsItsValue()
        {
            // The delay goes out as its last two BCD digits: 24 moved one step right sends 0x25.
            var slider = Control<ColorSlider.ColorSlider>("voxDelaySlider");
            window.Invoke(new Action(() =>
            {
                slider.Value = 24;
                typeof(ColorSlider.ColorSlider).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(slider, new object[] { new KeyEventArgs(Keys.Right) });
            }));
            PumpUntil(() => radio.Settings["1A-0D"][2] == 0x25);
        }

        [Fact]
        public void AMacroButtonRunsItsMacro()
        {
            // Every macro command is matched against hidden strings, which the stand-in table
            // cannot give; a command that does not parse ends the macro by turning transmit off.
            radio.Settings["1C-00"] = new byte[] { 1 };
            Settings.Default.Macro1 = "X";
            Control<Button>("MacroButton1").PerformClick();
            PumpUntil(() => radio.Settings["1C-00"][0] == 0);
        }

        /// <summary>
        /// Mono's SerialPort cannot open a pseudo-terminal, so the port's stream is replaced by
        /// this one: the test writes what a program on the AUX port sends and reads the replies.
        /// </summary>
        class AuxPortStream : RealProxy
        {
            public readonly BlockingCollection<byte> FromProgram = new BlockingCollection<byte>();
            public readonly BlockingCollection<byte> ToProgram = new BlockingCollection<byte>();

            public AuxPortStream() : base(typeof(SerialPort).Assembly.GetType("System.IO.Ports.ISerialStream")) { }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                var method = (MethodInfo)call.MethodBase;
                object result = method.ReturnType.IsValueType && method.ReturnType != typeof(void) ? Activator.CreateInstance(method.ReturnType) : null;
                byte[] buffer = call.ArgCount > 0 ? call.Args[0] as byte[] : null;
                if (method.Name == "Read")
                {
                    byte b;
                    if (!FromProgram.TryTake(out b, 500))
                        return new ReturnMessage(new TimeoutException(), call);
                    buffer[(int)call.Args[1]] = b;
                    result = 1;
                }
                else if (method.Name == "Write")
                    for (int i = 0; i < (int)call.Args[2]; i++) ToProgram.Add(buffer[(int)call.Args[1] + i]);
                return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
            }

            public byte[] Exchange(params byte[] frame)
            {
                foreach (byte b in frame) FromProgram.Add(b);
                var reply = new List<byte>();
                byte next;
                while (ToProgram.TryTake(out next, 3000))
                {
                    reply.Add(next);
                    if (next == 0xFD) break;
                }
                return reply.ToArray();
            }
        }

        [Fact]
        public void AFrameOnAnAuxPortGetsTheReplyItsRulesGive()
        {
            var stream = new AuxPortStream();
            var port = new SerialPort();
            typeof(SerialPort).GetField("stream", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(port, stream.GetTransparentProxy());
            typeof(SerialPort).GetField("is_open", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(port, true);
            var handler = new RadioCommandHandler();
            handler.AttachPort(port);
            handler.SetEchoEnabled(false);
            handler.OpenConnection("IC-7610", "98");

            // A read is answered from the window's state, frequency as BCD, least significant first.
            MainForm4.activeVFO = StringTable.Get(21223);
            MainForm4.vfoAFrequency = "7074000";
            Assert.Equal(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0x03, 0x00, 0x40, 0x07, 0x07, 0x00, 0xFD },
                stream.Exchange(0xFE, 0xFE, 0x98, 0xE0, 0x03, 0xFD));
            // A set goes to the radio, and the program gets the radio's OK.
            Assert.Equal(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0xFB, 0xFD },
                stream.Exchange(0xFE, 0xFE, 0x98, 0xE0, 0x05, 0x00, 0x00, 0x10, 0x07, 0x00, 0xFD));
            Assert.Equal(7100000, radio.FrequencyA);
            // CW text goes to the radio once and gets one OK; a noise blanker depth reads back in BCD.
            Assert.Equal(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0xFB, 0xFD },
                stream.Exchange(0xFE, 0xFE, 0x98, 0xE0, 0x17, 0x43, 0x51, 0x20, 0x43, 0x51, 0x20, 0x54, 0x45, 0x53, 0x54, 0xFD));
            Assert.Equal(0x43, radio.Settings["17"][0]);
            MainForm4.noiseBlankerDepthLevel = 12;
            Assert.Equal(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0x1A, 0x05, 0x02, 0x90, 0x12, 0xFD },
                stream.Exchange(0xFE, 0xFE, 0x98, 0xE0, 0x1A, 0x05, 0x01, 0x70, 0xFD));
            // A fixed menu answer keeps its command byte 1A after the two addresses.
            Assert.Equal(new byte[] { 0xFE, 0xFE, 0xE0, 0x98, 0x1A, 0x05, 0x00, 0x91, 0x04, 0xFD },
                stream.Exchange(0xFE, 0xFE, 0x98, 0xE0, 0x1A, 0x05, 0x00, 0x91, 0xFD));
            // The handler has no stop of its own; its loop ends when isRunning is cleared.
            typeof(RadioCommandHandler).GetField("isRunning", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(handler, false);
            Thread.Sleep(600);
            typeof(SerialPort).GetField("is_open", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(port, false);
        }
    }
}
