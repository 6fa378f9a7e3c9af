using System;

namespace RadioControl
{
	#pragma warning disable 114,108
	public partial class MainForm7 : System.Windows.Forms.Form
	{
		/// <summary>
		/// A separate thread, so any work it does on the form's controls has to be marshalled to
		/// the UI thread with Invoke or BeginInvoke.
		/// </summary>
		private System.Threading.Thread processingThread;
		/// <summary>
		/// Public fields can be read and written from outside the form, with no check on their
		/// values; like every string field here, they stay null until assigned.
		/// </summary>
		public string TuneUnit;
		public string SelectedDevice;
		private string ChannelLabel;
		private string DeviceSerial;
		private string StatusText;
		private string TunerLabel;
		private string FrequencyText2;
		private string currentMode;
		public string FrequencyText;
		private string SampleRateText;
		private string DecimationText;
		private string vfoAMode;
		private string AntennaText;
		private string ModeText;
		private string BandText;
		private string FileName;
		private string TemplateText;
		/// <summary>
		/// DebuggerBrowsableState.Never hides this field from the debugger's variable windows; it
		/// has no effect at run time.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private double radioTunedFrequencyValue;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private double radioHzScaleValue;
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private double samplingRateValue;
		private double IqBandwidthKhz;
		public int ChannelIndex2;
		private string SelectedDevice2;
		private double baseOffset;
		/// <summary>
		/// Both tables are null until created, so code that reads their rows has to run after they
		/// are built.
		/// </summary>
		private System.Data.DataTable firstTable;
		private System.Data.DataTable secondTable;
		/// <summary>
		/// System.Drawing.Color is a struct, so unassigned colour fields hold Color.Empty rather
		/// than null; check IsEmpty to tell whether one has been set.
		/// </summary>
		private System.Drawing.Color TraceColor;
		private System.Drawing.Color GridColor;
		private System.Drawing.Color BackgroundColor;
		private System.Drawing.Color PeakColor;
		private double bandOffset;
		private double MaxLevel;
		public bool IsRunning;
		/// <summary>
		/// System.Timers.Timer raises Elapsed on a thread-pool thread unless SynchronizingObject is
		/// set, so handlers that update controls must marshal to the UI thread.
		/// </summary>
		private System.Timers.Timer uiRefreshTimer;
		private System.Timers.Timer statusPollTimer;
		private string qsyVoice;
		private string qsyDigital;
		private string OutputFolder;
		private Mitov.SignalLab.RealBuffer InputBuffer;
		private Mitov.SignalLab.RealBuffer SpectrumBuffer2;
		private Mitov.SignalLab.RealBuffer LeftBuffer;
		private Mitov.SignalLab.RealBuffer RightBuffer;
		private Mitov.SignalLab.ComplexBuffer SpectrumBuffer;
		/// <summary>
		/// DoWork runs on a pool thread, while ProgressChanged and RunWorkerCompleted are raised on
		/// the context that started the worker, normally the UI thread when it is started from the
		/// form.
		/// </summary>
		private System.ComponentModel.BackgroundWorker ScanWorker;
		private BandEditorForm scanState;
		private string[] DeviceNames2;
		/// <summary>
		/// Two sets of axis bounds, the saved pair and the zoom pair below, so one view can be
		/// restored after the other has been applied.
		/// </summary>
		private double savedXAxisMin;
		private double savedXAxisMax;
		private double savedYAxisMin;
		private double savedYAxisMax;
		private double zoomXMin;
		private double zoomXMax;
		private double zoomYMin;
		private double zoomYMax;
		private double RangeEnd;
		private double SweepRate;
		private double Offset;
		private double Scale;
		public double RfGain;
		/// <summary>
		/// These unsigned counts wrap in unchecked arithmetic; for example, 0u - 1 gives 4294967295
		/// rather than -1, so check subtractions before sizing buffers or loops with them.
		/// </summary>
		private uint Flags;
		private int Retries;
		public uint SamplesPerFrame;
		public uint BufferLength;
		public uint TimeoutMs;
		private int Index;
		private double centerFrequency;
		public double Amplitude;
		public double CenterFrequency2;
		private double alternateCenterFrequency;
		private string Title;
		private string Description;
		private string Prefix;
		private string frameRateSetting;
		private ReferenceLevelForm activeSettings;
		public System.Windows.Forms.CheckBox ExtraCheckBox;
		public System.Windows.Forms.RadioButton PrimaryRadio;
		public System.Windows.Forms.RadioButton SecondaryRadio;
		/// <summary>
		/// The static key strings have no initializer here, so they read as null until assigned;
		/// because they are not readonly, any code can replace them for every instance at once.
		/// </summary>
		public static string KeyFrequency;
		public static string KeyGain;
		public static string KeySampleRate;
		public static string KeyAntenna;
		public static string KeyBand;
		public static string KeyMode;
		public static string KeyDecimation;
		public static string KeyFilter;
		public static string KeyLogPath;
		public static string KeyTheme;
		public static string KeyScale;
		public static string KeyDevice;
		private UdpReporter dataProcessor;
		private uint ReadCount;
		/// <summary>
		/// Null until a list is created; entries are FTD3XX_NET device-information records.
		/// </summary>
		public System.Collections.Generic.List<FTD3XX_NET.FTDI.FT_DEVICE_INFO> FoundDevices;
		private int SelectedIndex;
		private int blockIndex;
		private Mitov.SignalLab.ComplexBuffer spectrumBuffer;
		public string Notes;
		private System.Drawing.Color highlightColor;
		private System.Drawing.Color secondaryColor;
		private string icomModel;
		/// <summary>
		/// Static, so one callback table and one set of tuner and event handlers serve the whole
		/// process and stay reachable for as long as it runs, whichever form instance uses them.
		/// </summary>
		public static Callbacks CallbackTable;
		public static SampleCallback PrimaryTuner;
		public static SampleCallback SecondaryTuner;
		public static EventCallback EventInfo;
		/// <summary>
		/// These fields have the same types as the change-flag parameters that sdrplay_api_Update
		/// takes, Capabilities and Access.
		/// </summary>
		private Capabilities PendingReason;
		private Access PendingExtended;
		private bool IsInitialized;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int Attempts;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private int RetryCount;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private bool PendingRefresh;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private MainForm7.FeatureFlags ChannelParamsCache;

		/// <summary>
		/// These fields have the TunerId type that sdrplay_api_Update and
		/// sdrplay_api_SwapRspDuoActiveTuner take.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private MainForm7.TunerId ActiveTuner;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private MainForm7.TunerId InactiveTuner;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static double LastTimestamp;

		/// <summary>
		/// Static flags and the device index are shared by every instance and by static members;
		/// each starts at false or zero until assigned.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool SdrReady;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool ApiOpened;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool ShowSpectrum;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool ScanEnabled;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static int ActiveDeviceIndex;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool IsLocked;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool IsStreaming;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool HasErrors;

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private static bool AutoGain;

		/// <summary>
		/// Mitov components: real and complex sources, converters, Fourier and low-pass blocks,
		/// audio inputs and outputs, and waterfall and scope plots.
		/// </summary>
		private Mitov.SignalLab.RealToComplex ComplexConverter;
		private System.Windows.Forms.Label FrequencyLabel;
		private System.Windows.Forms.Button menuButton;
		private System.Windows.Forms.Label GainLabel;
		private Mitov.PlotLab.Waterfall WaterfallPlot;
		private Mitov.SignalLab.Fourier FourierBlock;
		private System.Windows.Forms.Button StopButton;
		private System.Windows.Forms.Button ResetButton;
		private System.Windows.Forms.Button autoStartButton;
		private System.Windows.Forms.Label StatusLabel;
		private System.Windows.Forms.Button LoadButton;
		private System.Windows.Forms.Button popupButton;
		private System.Windows.Forms.Panel controlPanel;
		public System.Windows.Forms.Button Scope1Button;
		private System.Windows.Forms.ComboBox DeviceCombo;
		public System.Windows.Forms.Button Scope8Button;
		public System.Windows.Forms.Button styleButtonA;
		public System.Windows.Forms.Button VfoToggleButton;
		public System.Windows.Forms.Button Scope6Button;
		public System.Windows.Forms.Button Scope7Button;
		public System.Windows.Forms.Button Scope3Button;
		public System.Windows.Forms.Button Scope2Button;
		private System.Windows.Forms.Panel HeaderPanel;
		private System.Windows.Forms.Label UnitsLabel;
		private System.Windows.Forms.Button firstStyleButton;
		private System.Windows.Forms.Panel FooterPanel;
		private System.Windows.Forms.CheckBox AverageCheck;
		private Mitov.SignalLab.CartToPolar PolarConverter;
		private Mitov.SignalLab.RealTodB DecibelConverter;
		private Mitov.SignalLab.GenericReal LevelSource;
		private System.Windows.Forms.ContextMenuStrip TraceMenu;
		private System.Windows.Forms.ToolStripMenuItem FileMenuItem;
		private System.Windows.Forms.ToolStripSeparator MenuSeparator;
		private System.Windows.Forms.ToolStripMenuItem step1MenuItem;
		private System.Windows.Forms.ToolStripMenuItem step10MenuItem;
		private System.Windows.Forms.ToolStripMenuItem step100MenuItem;
		private System.Windows.Forms.ToolStripMenuItem step1000MenuItem;
		private System.Windows.Forms.ToolStripMenuItem step10000MenuItem;
		private System.Windows.Forms.ToolStripMenuItem ColorMenuItem;
		private System.Windows.Forms.ToolStripMenuItem GridMenuItem;
		private Mitov.AudioLab.DSAudioIn LeftAudioIn;
		private Mitov.AudioLab.ChannelSplitter AudioSplitter;
		public Mitov.PlotLab.Scope chart;
		private System.Windows.Forms.SplitContainer spectrumSplitter;
		private System.Windows.Forms.Label InfoLabel;
		private System.Windows.Forms.ToolStripMenuItem step500MenuItem;
		private System.Windows.Forms.CheckBox SmoothCheck;
		private Mitov.PlotLab.Waterfall SecondWaterfall;
		public System.Windows.Forms.ToolTip HintTooltip;
		private System.Windows.Forms.CheckBox LogCheck;
		private Mitov.SignalLab.Fourier SecondFourier;
		private Mitov.AudioLab.DSAudioIn RightAudioIn;
		private Mitov.SignalLab.Fourier ThirdFourier;
		private Mitov.AudioLab.DSAudioIn SourceAudioIn;
		private Mitov.AudioLab.DSAudioIn MonitorAudioIn;
		private Mitov.SignalLab.Fourier FourthFourier;
		private Mitov.SignalLab.GenericComplex ComplexSource2;
		public System.Windows.Forms.Button Scope10Button;
		public System.Windows.Forms.Button Scope9Button;
		public System.Windows.Forms.Button Scope5Button;
		public System.Windows.Forms.Button Scope4Button;
		private System.Windows.Forms.ToolStripMenuItem qsyOptionOne;
		private System.Windows.Forms.ToolStripMenuItem qsyOptionTwo;
		private System.Windows.Forms.ToolStripSeparator ToolsSeparator;
		private System.Windows.Forms.ToolStripMenuItem LegendMenuItem;
		private Mitov.SignalLab.Fourier FourierFilter;
		private Mitov.SignalLab.GenericComplex ComplexSource;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Button RefreshButton;
		private Mitov.SignalLab.GenericReal InputReal;
		private Mitov.SignalLab.LowPass LowPassFilter;
		private Mitov.SignalLab.GenericReal OutputReal;
		private Mitov.SignalLab.GenericReal MeterReal;
		private Mitov.SignalLab.LowPass SecondLowPass;
		private Mitov.SignalLab.GenericReal SmoothedReal;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ToolStripMenuItem step5000MenuItem;
		private System.Windows.Forms.ToolStripMenuItem step9000MenuItem;
		private System.Windows.Forms.Panel colorSourcePanel;
		private ColorSlider.ColorSlider voiceSlider;
		private ColorSlider.ColorSlider digitalSlider;
		private ColorSlider.ColorSlider SampleSlider;
		private Mitov.SignalLab.GenericReal LeftSource;
		private Mitov.SignalLab.GenericReal RightSource;
		private Mitov.AudioLab.RealToAudio AudioOutConverter;
		private Mitov.AudioLab.DSAudioOut AudioOutput;

		/// <summary>
		/// DllImport looks up sdrplay_api.dll on the first call, not when the form loads, so a
		/// missing library raises DllNotFoundException at that call. The Cdecl convention must
		/// match the native exports. The float pointer must point to writable memory, such as a
		/// local's address, because the native side writes the version into it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public unsafe static extern StatusCode sdrplay_api_ApiVersion(float* version);

		/// <summary>
		/// The array is marshalled both ways, so records written by the native side come back to
		/// the caller. It needs at least maxDevices elements, and deviceCount must point to a
		/// writable uint that receives how many records were found.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public unsafe static extern StatusCode sdrplay_api_GetDevices([System.Runtime.InteropServices.In, System.Runtime.InteropServices.Out] DeviceRecord[] devices, uint* deviceCount, uint maxDevices);

		/// <summary>
		/// Passed by ref, so the native side can write back into the caller's record; the same
		/// record is then given to sdrplay_api_ReleaseDevice.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_SelectDevice(ref DeviceRecord device);

		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_ReleaseDevice(ref DeviceRecord device);

		/// <summary>
		/// Returns a raw pointer, so reading the message needs unsafe code and a conversion into a
		/// managed string.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public unsafe static extern char* sdrplay_api_GetErrorString(StatusCode error);

		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_DebugEnable(System.IntPtr handle, uint enable);

		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_Open();

		/// <summary>
		/// The out parameter receives a native pointer; its fields must be read by marshalling from
		/// that address, and it is not a managed object.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_GetDeviceParams(System.IntPtr handle, out System.IntPtr deviceInfo);

		/// <summary>
		/// The Callbacks structure is passed by reference and the context is passed as an untyped
		/// pointer; unsafe code is needed to supply that pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public unsafe static extern StatusCode sdrplay_api_Init(System.IntPtr handle, ref Callbacks callbacks, void* context);

		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_Uninit(System.IntPtr handle);

		/// <summary>
		/// Applies changes to one tuner on the given device handle; the two flag parameters name
		/// which settings have changed.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_Update(System.IntPtr handle, TunerId tuner, Capabilities changeFlags, Access resourceChangeFlags);

		/// <summary>
		/// The current tuner is passed by ref, so after the call the caller's TunerId variable may
		/// hold a different value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_SwapRspDuoActiveTuner(System.IntPtr handle, ref TunerId currentTuner, ToggleState state);

		/// <summary>
		/// The sample rate is passed by ref, so the native side can overwrite the caller's value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_SwapRspDuoDualTunerModeSampleRate(System.IntPtr handle, ref double currentSampleRate);

		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_Close();

		/// <summary>
		/// Lock and unlock take no handle, so they act on the device API as a whole rather than on
		/// one device.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_LockDeviceApi();

		[System.Runtime.InteropServices.DllImport("sdrplay_api.dll", CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern StatusCode sdrplay_api_UnlockDeviceApi();
	}
}
