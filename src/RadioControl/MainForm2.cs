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
            // The handle is made before the window is shown: Mono raises Load from inside the
            // creation of a visible window's handle, before InvokeRequired answers true, and the
            // threads that the main windows start in Load update controls through it.
            IntPtr handle = MainWindow.Handle;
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

        private readonly object audioLock = new object();
        private WaveOutPlayer player;
        private WaveInRecorder recorder;
        private int playbackDeviceId = -1;
        private int transmitDeviceId = WaveInRecorder.DefaultDeviceId;
        private int prebufferCount = 4;

        /// <summary>Plays the LAN receive audio on this device; the player opens with the next frame.</summary>
        public void SelectDevice(AudioDevice device)
        {
            lock (audioLock) { player?.Dispose(); player = null; playbackDeviceId = device.Id; }
            IcomStreamClient.AudioFrameReceived -= OnAudioFrame;
            IcomStreamClient.AudioFrameReceived += OnAudioFrame;
            IsAudioRunning = true;
        }

        /// <summary>Records the transmit audio from this device; the recorder opens with the next frame.</summary>
        public void SetTransmitDevice(IdNamePair device)
        {
            lock (audioLock) { recorder?.Dispose(); recorder = null; transmitDeviceId = device.Id; }
        }

        /// <summary>The playback prebuffer, in the player's 20 ms buffers.</summary>
        public void SetAudioBufferMs(int bufferMs)
        {
            lock (audioLock) { prebufferCount = bufferMs / 20; player?.SetPrebufferCount(prebufferCount); }
        }

        /// <summary>Stops the LAN audio: no more playing or recording.</summary>
        public void Stop()
        {
            IcomStreamClient.AudioFrameReceived -= OnAudioFrame;
            lock (audioLock) { player?.Dispose(); player = null; recorder?.Dispose(); recorder = null; }
            IsAudioRunning = false;
        }

        private void OnAudioFrame(object sender, AudioBuffer buffer)
        {
            lock (audioLock)
            {
                if (player == null)
                {
                    player = new WaveOutPlayer(buffer.SampleRate, buffer.Channels, playbackDeviceId);
                    player.SetPrebufferCount(prebufferCount);
                }
                if (recorder == null)
                {
                    recorder = new WaveInRecorder(buffer.SampleRate, buffer.Channels, IcomStreamClient.AudioFrameSize, transmitDeviceId);
                    recorder.DataAvailable += (s, data) => IcomStreamClient.EnqueueAudioBuffer(data);
                    recorder.Start();
                }
                player.WriteSamples(buffer.Samples);
            }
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
