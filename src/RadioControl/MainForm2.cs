using System;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    /// <summary>
    /// The session host. It owns ConnectionForm, keeps the connection state that ConnectionForm
    /// sets, and once the radio is connected opens the main window: MainForm6, or MainForm4 when
    /// the setting MiniInterface is true. The main window hides it after its own load.
    /// </summary>
    public partial class MainForm2 : Form
    {
        public bool IsConnected;
        public bool IsPortOpen;
        public bool IsRestartPending;
        public bool ShowSplashOnStart;
        public bool IsInitialized;
        public bool IsLogging;
        public bool IsAudioRunning;
        public bool IsReady;
        public bool IsCwSkimmerEnabled;
        public bool IsKeyboardEnabled;
        public bool IsMouseEnabled;
        public bool IsAutoSaveEnabled;
        public bool IsTooltipEnabled;
        public bool IsStatusBarVisible;
        public bool IsSerialMode;
        public bool IsComPortBusy;
        public bool IsEnabled = true;
        public bool IsNewVersion;
        public bool ShowOnStartup;

        public bool auxCat1Echo;
        public bool auxCat2Echo;
        public bool auxCat3Echo;
        public bool auxCat4Echo;
        public bool auxCat5Echo;
        public bool auxCat6Echo;

        public bool Aux1EchoEnabled => auxCat1Echo;
        public bool Aux2EchoEnabled => auxCat2Echo;
        public bool Aux3EchoEnabled => auxCat3Echo;
        public bool Aux4EchoEnabled => auxCat4Echo;
        public bool Aux5EchoEnabled => auxCat5Echo;
        public bool Aux6EchoEnabled => auxCat6Echo;

        private readonly Timer connectTimer = new Timer();

        public ConnectionForm ConnectionWindow { get; private set; }

        public Form MainWindow { get; private set; }

        public MainForm2()
        {
            Text = Application.ProductName;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new System.Drawing.Size(320, 80);
            Load += OnHostLoad;
            connectTimer.Interval = 100;
            connectTimer.Tick += OnConnectTimerTick;
        }

        private void OnHostLoad(object sender, EventArgs e)
        {
            ApplySettings();
            ConnectionWindow = new ConnectionForm(this);
            ConnectionWindow.Owner = this;
            ConnectionWindow.Show();
            connectTimer.Start();
        }

        /// <summary>Opens the main window once ConnectionForm has set IsConnected.</summary>
        private void OnConnectTimerTick(object sender, EventArgs e)
        {
            if (!IsConnected || MainWindow != null)
                return;
            connectTimer.Stop();
            MainWindow = Settings.Default.MiniInterface ? (Form)new MainForm4(this) : new MainForm6(this);
            MainWindow.FormClosed += (s, a) => Close();
            MainWindow.Show();
        }

        /// <summary>Reads the AUX CAT echo settings into the fields that the AUX ports use.</summary>
        public void ApplySettings()
        {
            auxCat1Echo = Settings.Default.AuxCat1Echo;
            auxCat2Echo = Settings.Default.AuxCat2Echo;
            auxCat3Echo = Settings.Default.AuxCat3Echo;
            auxCat4Echo = Settings.Default.AuxCat4Echo;
            auxCat5Echo = Settings.Default.AuxCat5Echo;
            auxCat6Echo = Settings.Default.AuxCat6Echo;
        }

        public void Initialize()
        {
            ApplySettings();
        }

        public void Disconnect()
        {
            IsConnected = false;
            IsPortOpen = false;
        }

        public void Shutdown()
        {
            Disconnect();
            Application.Exit();
        }
    }
}
