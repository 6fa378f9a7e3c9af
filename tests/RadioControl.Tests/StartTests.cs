using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using RadioControl;
using WelveTor.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Main runs MainForm2; here it is shown and pumped instead, so the test does not block.
        /// </summary>
        [Fact]
        public void TheHostOpensTheConnectionWindowAsItsOwnedWindow()
        {
            Settings.Default.FirstRun = false; // a first run opens a modal notice first
            using (var host = new MainForm2())
            {
                host.Show();
                Application.DoEvents();
                Assert.NotNull(host.ConnectionWindow);
                Assert.True(host.ConnectionWindow.Visible);
                Assert.Same(host, host.ConnectionWindow.Owner);
                Assert.Null(host.MainWindow);
            }
        }

        /// <summary>
        /// A first start, with FirstRun as a fresh settings folder has it, opens the speech setup
        /// from the connection window before the window shows.
        /// </summary>
        [Fact]
        public void AFirstStartShowsTheSpeechSetup()
        {
            Settings.Default.FirstRun = bool.Parse((string)Settings.Default.Properties["FirstRun"].DefaultValue);
            Settings.Default.SpeechEnable = false;
            bool shown = false;
            using (var closer = new System.Windows.Forms.Timer { Interval = 200 })
            using (var host = new MainForm2())
            {
                closer.Tick += (sender, e) =>
                {
                    foreach (SpeechSettingsForm setup in Application.OpenForms.OfType<SpeechSettingsForm>().Where(form => form.Visible).ToList())
                    {
                        shown = true;
                        setup.Close();
                    }
                };
                closer.Start();
                host.Show();
                Application.DoEvents();
                Assert.True(shown);
                Assert.True(host.ConnectionWindow.Visible);
            }
            Settings.Default.FirstRun = false;
        }

        /// <summary>
        /// OK writes every box of the connection window back to the settings and closes it; a
        /// failed save shows a message box, so the test runs on its own thread with a timeout.
        /// </summary>
        [Fact(Timeout = 60000)]
        public Task OkInTheConnectionWindowKeepsTheMiniWindowChoice() => Task.Run(() =>
        {
            Settings.Default.FirstRun = false;
            Settings.Default.MiniInterface = true;
            Settings.Default.ConnectionType = StringTable.Get(50294);
            try
            {
                using (var host = new MainForm2())
                {
                    host.Show();
                    Application.DoEvents();
                    ConnectionForm form = host.ConnectionWindow;
                    ((Button)form.Controls.Find("actionButton1", true).Single()).PerformClick();
                    Assert.True(form.IsDisposed);
                    Assert.True(Settings.Default.MiniInterface);
                }
            }
            finally
            {
                Settings.Default.MiniInterface = false;
            }
        });

        /// <summary>
        /// OK with the HRD server port box cleared still saves the window and closes it, keeping
        /// the stored port.
        /// </summary>
        [Fact(Timeout = 60000)]
        public Task OkWithAnEmptyHrdPortBoxStillSavesTheConnectionWindow() => Task.Run(() =>
        {
            Settings.Default.FirstRun = false;
            Settings.Default.ConnectionType = StringTable.Get(50294);
            int port = Settings.Default.HRDServerPort;
            using (var host = new MainForm2())
            {
                host.Show();
                Application.DoEvents();
                ConnectionForm form = host.ConnectionWindow;
                form.HrdServerPortTextBox.Text = "";
                ((Button)form.Controls.Find("actionButton1", true).Single()).PerformClick();
                Assert.True(form.IsDisposed);
                Assert.Equal(port, Settings.Default.HRDServerPort);
            }
        });

        /// <summary>
        /// A failed connect shows a message box, so the test runs on its own thread with a timeout.
        /// </summary>
        [Fact(Timeout = 60000)]
        public Task ConnectingToTheStandInOverUdpFromTheConnectionWindowOpensTheMainWindow() => Task.Run(() =>
        {
            var radio = new RadioStandIn.Radio { User = "op", Password = "secret" };
            radio.Start(0);
            Settings.Default.FirstRun = false;
            Settings.Default.MiniInterface = false;
            // No "what's new" notice: the program's version (as the program reads it) has been seen.
            Settings.Default.WhatsNewLastVersion = typeof(MainForm6).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
            Settings.Default.WhatsNewDontShow = true;
            // The program opens one main window a process, and its channel table and the link's
            // error count are static.
            MainForm6.ChannelTable = new System.Data.DataTable();
            DeviceCommands.ErrorCount = 0;
            try
            {
                using (var host = new MainForm2())
                {
                    host.Show();
                    Application.DoEvents();
                    ConnectionForm form = host.ConnectionWindow;
                    form.ModelComboBox.Text = "IC-7610";
                    form.CustomAddressTextBox.Text = "98";
                    form.UserIdTextBox.Text = "op";
                    form.PasswordTextBox.Text = "secret";
                    form.ServerAddressTextBox.Text = "127.0.0.1";
                    form.ServerPortTextBox.Text = radio.UdpPort.ToString();
                    form.ConnectButton.PerformClick();
                    Assert.True(host.IsConnected);
                    Assert.Equal("op", radio.LoggedInUser);
                    for (int i = 0; i < 50 && host.MainWindow == null; i++)
                    {
                        Thread.Sleep(20);
                        Application.DoEvents();
                    }
                    Assert.NotNull(host.MainWindow);
                    // The main window's radio start-up thread updates the display through this
                    // thread, so it is let finish, and the window closed, before the thread ends.
                    var start = (Thread)typeof(MainForm6).GetField("initThread", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(host.MainWindow);
                    for (int i = 0; i < 1000 && start != null && start.IsAlive; i++)
                    {
                        Thread.Sleep(20);
                        Application.DoEvents();
                    }
                    host.MainWindow.Close();
                    Application.DoEvents();
                }
            }
            finally
            {
                radio.Stop();
            }
        });
    }
}
