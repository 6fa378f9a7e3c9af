using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Windows.Forms;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    public class SmallWindowTests
    {
        /// <summary>The main window as the small windows see it: records each call made on it.</summary>
        class MainWindowDouble : RealProxy
        {
            public readonly List<string> Calls = new List<string>();
            public MainWindowDouble() : base(typeof(IDocumentModel)) { }
            public IDocumentModel Model { get { return (IDocumentModel)GetTransparentProxy(); } }

            public override IMessage Invoke(IMessage message)
            {
                var call = (IMethodCallMessage)message;
                Calls.Add(call.MethodName + " " + string.Join(",", call.Args));
                Type returns = ((MethodInfo)call.MethodBase).ReturnType;
                object value = returns != typeof(void) && returns.IsValueType ? Activator.CreateInstance(returns) : null;
                return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
            }
        }

        static RadioStandIn.Radio ConnectedRadio()
        {
            var radio = new RadioStandIn.Radio { User = "op", Password = "secret" };
            radio.Start(0);
            Settings.Default.ConnectionType = StringTable.Get(50294);
            Settings.Default.IcomModel = "IC-7610";
            DeviceCommands.OpenUdp("127.0.0.1", radio.UdpPort);
            Assert.Equal(StringTable.Get(5820), DeviceCommands.Authenticate("op", "secret"));
            return radio;
        }

        static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        [Fact]
        public void ScanWindowStartsAndStopsAScan()
        {
            var radio = ConnectedRadio();
            var main = new MainWindowDouble();
            try
            {
                using (var form = new ScanningForm(main.Model))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.False(radio.Scanning);
                    Button scanButton = Field<Button>(form, "upperTopButton");
                    scanButton.PerformClick();
                    Assert.True(radio.Scanning);
                    scanButton.PerformClick();
                    Assert.False(radio.Scanning);
                    scanButton.PerformClick();
                    form.Close();
                    // Closing stops the scan and clears the main window's mark.
                    Assert.False(radio.Scanning);
                    Assert.Contains("UncheckScanningMenu False", main.Calls);
                }
            }
            finally
            {
                radio.Stop();
            }
        }

        [Fact]
        public void InputOutputWindowReadsAndSetsALevel()
        {
            var radio = ConnectedRadio();
            try
            {
                // The ACC AF output level as the radio holds it: 200.
                radio.Settings["1A-05-14-00"] = new byte[] { 0x02, 0x00 };
                using (var form = new InputOutputForm(new MainWindowDouble().Model))
                {
                    form.Show();
                    Application.DoEvents();
                    var slider = Field<ColorSlider.ColorSlider>(form, "frequencySlider");
                    Assert.Equal(200, slider.Value);

                    slider.Value = 128;
                    typeof(InputOutputForm).GetMethod("OnLevelSlider1Scroll", BindingFlags.Instance | BindingFlags.NonPublic)
                        .Invoke(form, new object[] { slider, new ScrollEventArgs(ScrollEventType.ThumbTrack, 128) });
                    Assert.Equal(new byte[] { 0x01, 0x28 }, radio.Settings["1A-05-14-00"]);
                    form.Close();
                }

                // The first model's fixed reads: a level that the radio gives no value for comes
                // back as the fail text and is skipped, and the reads after it still set theirs.
                Settings.Default.IcomModel = StringTable.Get(38393);
                using (var form = new InputOutputForm(new MainWindowDouble().Model))
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal(128, Field<ColorSlider.ColorSlider>(form, "frequencySlider").Value);
                    form.Close();
                }
            }
            finally
            {
                radio.Stop();
            }
        }

        /// <summary>The connection window's ControlPanel button (3rd Party SW/HW tab) opens the AUX window.</summary>
        [Fact]
        public void ConnectionWindowsControlPanelButtonOpensTheAuxWindow()
        {
            Settings.Default.FirstRun = false;
            using (var host = new MainForm2())
            {
                host.Show();
                Application.DoEvents();
                Button controlPanel = Field<Button>(host.ConnectionWindow, "Button7");
                Control tab = controlPanel;
                while (!(tab is TabPage)) tab = tab.Parent;
                ((TabControl)tab.Parent).SelectedTab = (TabPage)tab;
                controlPanel.PerformClick();
                Application.DoEvents();
                AuxAutoVfoForm aux = Application.OpenForms.OfType<AuxAutoVfoForm>().Single();
                Assert.True(aux.Visible);
                aux.Close();
            }
        }

        static Panel SkinnedPanel(out Panel inner, out Label panelLabel, out Label controlLabel, out Button button)
        {
            var outer = new Panel();
            inner = new Panel();
            panelLabel = new Label { Tag = "panelLabel" };
            controlLabel = new Label { Tag = "controlLabel" };
            button = new Button();
            inner.Controls.AddRange(new Control[] { panelLabel, controlLabel, button });
            outer.Controls.Add(inner);
            return outer;
        }

        [Fact]
        public void SkinColoursAreAppliedToAPanelAndABrokenSkinFileFallsBackToDefault()
        {
            Panel inner; Label panelLabel, controlLabel; Button button;
            Settings.Default.Skin = "CLOUDYDAY";
            Color[] colours = ColorPalette.LoadSkin(SkinnedPanel(out inner, out panelLabel, out controlLabel, out button));
            Assert.Equal(new[] { Color.GreenYellow, Color.White, Color.GreenYellow, Color.GreenYellow }, colours);
            Assert.Equal(Color.Black, inner.BackColor);
            Assert.Equal(Color.Gold, panelLabel.ForeColor);
            Assert.Equal(Color.White, controlLabel.ForeColor);
            Assert.Equal(Color.White, button.ForeColor);
            Assert.NotNull(button.BackgroundImage);

            // A custom skin whose file cannot be read falls back to the default skin and stores it.
            Settings.Default.Skin = "MYSKIN";
            Settings.Default.SkinFilePath = Path.Combine(Path.GetTempPath(), "no-such-skin.xml");
            colours = ColorPalette.LoadSkin(SkinnedPanel(out inner, out panelLabel, out controlLabel, out button));
            Assert.Equal(new[] { Color.Red, Color.Black, Color.Gold, Color.Gold }, colours);
            Assert.Equal("DEFAULT", Settings.Default.Skin);
            Assert.Equal(Color.Black, button.ForeColor);
            Assert.Null(button.BackgroundImage);
        }

        static void WriteSettingsFile(string path, string dataSetName, params string[] values)
        {
            var table = new DataTable(StringTable.Get(241268));
            table.Columns.Add(StringTable.Get(21001), typeof(string));
            foreach (string value in values) table.Rows.Add(value);
            var data = new DataSet(dataSetName);
            data.Tables.Add(table);
            data.WriteXml(path);
        }

        [Fact]
        public void SettingsFileIsImportedByRowUntilItEndsOrARowFails()
        {
            string path = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.Get(241132);
            try
            {
                // A short file: the rows it has are copied and the import counts as done.
                WriteSettingsFile(path, StringTable.Get(241217), "COM7", "19200", "120");
                Settings.Default.FirstRun = true;
                new EmptyMarker().ImportSettings();
                Assert.Equal("COM7", Settings.Default.ComPort);
                Assert.Equal("19200", Settings.Default.BaudRate);
                Assert.Equal(120, Settings.Default.Windows4P3PositionX);
                Assert.False(Settings.Default.FirstRun);

                // A row that does not convert stops the import: rows before it stay, FirstRun is set.
                WriteSettingsFile(path, StringTable.Get(241217), "COM8", "9600", "left");
                new EmptyMarker().ImportSettings();
                Assert.Equal("COM8", Settings.Default.ComPort);
                Assert.Equal(120, Settings.Default.Windows4P3PositionX);
                Assert.True(Settings.Default.FirstRun);

                // Another program's file is not read at all.
                WriteSettingsFile(path, "OtherProgram", "COM9");
                Settings.Default.FirstRun = false;
                new EmptyMarker().ImportSettings();
                Assert.Equal("COM8", Settings.Default.ComPort);
                Assert.True(Settings.Default.FirstRun);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Fact]
        public void SmootherMixesEachValueWithThePreviousByItsWindow()
        {
            var smoother = new ExponentialSmoother { SmoothingWindow = 4 };
            Assert.Equal(new[] { 4.0, 8.0 }, smoother.Smooth(new[] { 4.0, 8.0 }, true));
            Assert.Equal(new[] { 5.0, 7.0 }, smoother.Smooth(new[] { 8.0, 4.0 }, false));
            // A negative first sample passes through and leaves the history alone.
            Assert.Equal(new[] { -1.0, 0.0 }, smoother.Smooth(new[] { -1.0, 0.0 }, false));
            Assert.Equal(new[] { 5.0, 7.0 }, smoother.Smooth(new[] { 5.0, 7.0 }, false));
            // Without a history nothing is smoothed; a window below one counts as one.
            Assert.Equal(new[] { 3.0 }, new ExponentialSmoother { SmoothingWindow = 4 }.Smooth(new[] { 3.0 }, false));
            Assert.Equal(1, new ExponentialSmoother { SmoothingWindow = 0 }.SmoothingWindow);
        }

        [Fact]
        public void KeypadSendsTheEnteredKilohertzAsHertz()
        {
            var main = new MainWindowDouble();
            KeypadForm._keypadLabel = StringTable.Get(45923);
            using (var keypad = new KeypadForm(main.Model))
            {
                keypad.Show();
                Application.DoEvents();
                foreach (Button key in new[] { keypad.KeyLowLeft, keypad.KeyBottomCenter, keypad.KeyLowLeft, keypad.KeyMidLeft, keypad.KeyDecimal, keypad.KeyDecimal, keypad.KeyMidCenter, keypad.KeyTopLeft, keypad.KeyBackspace })
                    key.PerformClick();
                // One decimal point only; backspace took the last digit.
                Assert.Equal("7074.5", keypad.ValueBox.Text);
                keypad.KeyEnter.PerformClick();
                Assert.Equal("TuneVfoB 7074500", main.Calls[main.Calls.Count - 1]);
                Assert.Equal("", keypad.ValueBox.Text);

                // Enter on an empty box sends nothing; letters are refused, digits and one point pass.
                int calls = main.Calls.Count;
                keypad.KeyEnter.PerformClick();
                Assert.Equal(calls, main.Calls.Count);
                // A lone decimal point is no number: Enter sends nothing and the window stays.
                keypad.KeyDecimal.PerformClick();
                keypad.KeyEnter.PerformClick();
                Assert.Equal(calls, main.Calls.Count);
                var letter = new KeyPressEventArgs('x');
                typeof(KeypadForm).GetMethod("textBox1_KeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(keypad, new object[] { keypad.ValueBox, letter });
                Assert.True(letter.Handled);
                keypad.Close();
            }
        }
    }
}
