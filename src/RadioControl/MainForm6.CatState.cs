using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.SqlClient;
using System.Data.SQLite;

namespace RadioControl
{
	public partial class MainForm6 : Form, IDocumentModel
	{
		public static string cwPitch { get; set; } = "";
		public static string transceiverStatus { get; set; } = "";
		public static string tunerStatus { get; set; } = "";
		public static string repeaterToneStatus { get; set; } = "";
		public static string toneSquelchStatus { get; set; } = "";
		public static string tqslStatus { get; set; } = "";
		public static string ifFilterType { get; set; } = "";
		public static string antenna { get; set; } = "";
		public static string monitorStatus { get; set; } = "";
		public static string compressionStatus { get; set; } = "";
		public static string noiseBlankerStatus { get; set; } = "";
		public static string noiseReductionStatus { get; set; } = "";
		public static string apfStatus { get; set; } = "";
		public static string apfType { get; set; } = "";
		public static int apfLevel { get; set; }
		public static int apfPosition { get; set; }
		public static string twinPeakStatus { get; set; } = "";
		public static string digiSelStatus { get; set; } = "";
		public static int digiSelLevel { get; set; }
		public static string breakInStatus { get; set; } = "";
		public static string autoNotchStatus { get; set; } = "";
		public static string manualNotchStatus { get; set; } = "";
		public static string manualNotchWidth { get; set; } = "";
		public static int manualNotchLevel { get; set; }
		public static string agc { get; set; } = "";
		public static int agcTimeConstant { get; set; }
		public static string preAmpStatus { get; set; } = "";
		public static string ipStatus { get; set; } = "";
		public static int rfPower { get; set; }
		public static int squelchLevel { get; set; }
		public static int rfGain { get; set; }
		public static int noiseReductionLevel { get; set; }
		public static int noiseBlankerLevel { get; set; }
		public static int noiseBlankerDepthLevel { get; set; }
		public static int noiseBlankerWidthLevel { get; set; }
		public static int monitorLevel { get; set; }
		public static int compressionLevel { get; set; }
		public static int powerMeter { get; set; }
		public static int vddMeter { get; set; }
		public static int idMeter { get; set; }
		public static string overflowStatus { get; set; } = "";
		public static string dialLock { get; set; } = "";
		public static string voxStatus { get; set; } = "";
		public static int driveGain { get; set; }
		public static int voxGain { get; set; }
		public static int antivoxGain { get; set; }
		public static string voxVoiceDelay { get; set; } = "";
		public static string voxDelay { get; set; } = "";
		public static int micGain { get; set; }
		public static string attenuator { get; set; } = "";
		public static string dataModeMode { get; set; } = "";
		public static string dataModeFilter { get; set; } = "";
		public static string ifBandwidth { get; set; }
		public static string bandVFO_A { get; set; } = "";
		public static string bandVFO_B { get; set; } = "";
		public static string modeVFO_A { get; set; } = "";
		public static string modeVFO_B { get; set; } = "";
		public static string vfoA_LSB_Filter { get; set; } = "";
		public static string vfoA_USB_Filter { get; set; } = "";
		public static string vfoA_AM_Filter { get; set; } = "";
		public static string vfoA_CW_Filter { get; set; } = "";
		public static string vfoA_RTTY_Filter { get; set; } = "";
		public static string vfoA_FM_Filter { get; set; } = "";
		public static string vfoA_CWR_Filter { get; set; } = "";
		public static string vfoA_RTTYR_Filter { get; set; } = "";
		public static string vfoA_PSK_Filter { get; set; } = "";
		public static string vfoA_PSKR_Filter { get; set; } = "";
		public static string vfoB_LSB_Filter { get; set; } = "";
		public static string vfoB_USB_Filter { get; set; } = "";
		public static string vfoB_AM_Filter { get; set; } = "";
		public static string vfoB_CW_Filter { get; set; } = "";
		public static string vfoB_RTTY_Filter { get; set; } = "";
		public static string vfoB_FM_Filter { get; set; } = "";
		public static string vfoB_CWR_Filter { get; set; } = "";
		public static string vfoB_RTTYR_Filter { get; set; } = "";
		public static string vfoB_PSK_Filter { get; set; } = "";
		public static string vfoB_PSKR_Filter { get; set; } = "";
		public static string dspBandwidth { get; set; } = "";
		public static string dspSubBandwidth { get; set; } = "";
		public static string dspShift { get; set; } = "";
		public static string dspSubShift { get; set; } = "";
		public static int dspInnerShift { get; set; }
		public static int dspOuterShift { get; set; }
		public static int dspInnerBandwidth { get; set; }
		public static int dspOuterBandwidth { get; set; }
		public static int ptOuterValue { get; set; }
		public static int ptInnerValue { get; set; }
		public static string bnBand { get; set; } = "";
		public static string bnSubBand { get; set; } = "";
		public static string cwSideTone { get; set; } = "";
		public static string faFrequency { get; set; } = "";
		public static string fbFrequency { get; set; } = "";
		public static string idRadioInfo { get; set; } = "";
		public static string ifGeneralInfo { get; set; } = "";
		public static string isIFShift { get; set; } = "";
		public static string isIFSubShift { get; set; } = "";
		public static string transmitFrequency { get; set; } = "";
		public static string mdMode { get; private set; } = "";
		public static string mdCached { get; set; } = "";
		public static string mdSubCached { get; set; } = "";
		public static string mdSubMode { get; set; } = "";
		public static string k3WriteCommand { get; set; } = "";
		public static string k3WriteModeCommand { get; set; } = "";
		public static string ftSplit { get; set; } = "";
		public static string bandwidth { get; set; } = "";
	}
}
