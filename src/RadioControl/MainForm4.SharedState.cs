/*
 * Declares public static properties on MainForm4 that hold radio settings, meter readings,
 * frequencies and command text as strings and integers. Because they are static, every MainForm4
 * instance and any other code in the program reads and writes the same values, and these accessors
 * do no locking, so the last write wins. Nothing here assigns them, so strings start as null and
 * integers as 0.
 */
using FTD3XX_NET;

namespace RadioControl {
public partial class MainForm4 : System.Windows.Forms.Form, IDocumentModel {
	/// <summary>
	/// String settings stay null until first assigned, so code that compares or parses them must
	/// allow for null.
	/// </summary>
	public static string ifFilterType			{ get; set; }
	public static string antenna				{ get; set; }
	public static string noiseBlankerStatus		{ get; set; }
	public static string noiseReductionStatus	{ get; set; }
	public static string apfStatus				{ get; set; }
	public static string apfType				{ get; set; }
	/// <summary>
	/// Integer settings default to 0, which cannot be told apart from a real value of 0.
	/// </summary>
	public static int apfLevel					{ get; set; }
	public static int apfPosition				{ get; set; }
	public static string twinPeakStatus			{ get; set; }
	public static string digiSelStatus			{ get; set; }
	public static int digiSelLevel				{ get; set; }
	public static string breakInStatus			{ get; set; }
	public static string autoNotchStatus		{ get; set; }
	public static string manualNotchStatus		{ get; set; }
	public static string manualNotchWidth		{ get; set; }
	public static int manualNotchLevel			{ get; set; }
	public static string agc					{ get; set; }
	public static int agcTimeConstant			{ get; set; }
	public static int squelchLevel				{ get; set; }
	public static int rfGain					{ get; set; }

	/// <summary>
	/// Meter readings are plain integers with no range check, so any int written here is kept as
	/// is.
	/// </summary>
	public static int vddMeter					{ get; set; }
	public static int powerMeter				{ get; set; }
	public static int idMeter					{ get; set; }


	public static int driveGain					{ get; set; }
	public static int antivoxGain				{ get; set; }
	public static string voxVoiceDelay			{ get; set; }
	public static string voxDelay				{ get; set; }
	public static int micGain					{ get; set; }

	public static string attenuator				{ get; set; }
	public static string ifBandwidth			{ get; set; }

	public static string bandVFO_A				{ get; set; }
	public static string bandVFO_B				{ get; set; }

	public static string modeVFO_B				{ get; set; }

	/// <summary>
	/// These are ten separate properties, one per mode suffix, rather than a keyed table, so code
	/// that chooses one by mode must branch across all ten.
	/// </summary>
	public static string vfoB_LSB_Filter		{ get; set; }
	public static string vfoB_USB_Filter		{ get; set; }
	public static string vfoB_AM_Filter			{ get; set; }
	public static string vfoB_CW_Filter			{ get; set; }
	public static string vfoB_RTTY_Filter		{ get; set; }
	public static string vfoB_FM_Filter			{ get; set; }
	public static string vfoB_CWR_Filter		{ get; set; }
	public static string vfoB_RTTYR_Filter		{ get; set; }
	public static string vfoB_PSK_Filter		{ get; set; }
	public static string vfoB_PSKR_Filter		{ get; set; }

	public static string dspBandwidth			{ get; set; }
	public static string dspSubBandwidth		{ get; set; }
	public static string dspShift				{ get; set; }
	public static string dspSubShift			{ get; set; }
	/// <summary>
	/// Nothing here keeps these integer values in step with the string shift and bandwidth
	/// properties above, so a writer that updates one form leaves the other unchanged.
	/// </summary>
	public static int dspInnerShift				{ get; set; }
	public static int dspOuterShift				{ get; set; }
	public static int dspInnerBandwidth			{ get; set; }
	public static int dspOuterBandwidth			{ get; set; }
	public static int ptOuterValue				{ get; set; }
	public static int ptInnerValue				{ get; set; }

	public static string bnSubBand				{ get; set; }

	public static string cwSideTone				{ get; set; }

	public static string faFrequency			{ get; set; }
	public static string fbFrequency			{ get; set; }

	public static string idRadioInfo			{ get; set; }
	public static string ifGeneralInfo			{ get; set; }
	public static string isIFShift				{ get; set; }
	public static string isIFSubShift			{ get; set; }
	public static string transmitFrequency		{ get; set; }

	/// <summary>
	/// Unlike every other property here, this setter is private. Only code inside MainForm4,
	/// including its other partial parts, can change it, while outside code can only read it.
	/// </summary>
	public static string mdMode					{ get; private set; }
	/// <summary>
	/// These settable properties can be assigned from anywhere, so nothing forces them to match
	/// mdMode.
	/// </summary>
	public static string mdCached				{ get; set; }
	public static string mdSubCached			{ get; set; }
	public static string mdSubMode				{ get; set; }

	/// <summary>
	/// A command string stays here until it is overwritten, so the previous value remains readable
	/// after it has been used.
	/// </summary>
	public static string k3WriteCommand			{ get; set; }
	public static string k3WriteModeCommand		{ get; set; }

	public static string ftSplit				{ get; set; }

	public static string bandwidth				{ get; set; }
	public static string subBandWidth			{ get; set; }
	public static string frequencyVFO_A			{ get; set; }
	public static string frequencyVFO_B			{ get; set; }

	public static string autoNotch				{ get; set; }
	public static string activeMeter			{ get; set; }
	public static string repeaterToneFrequency	{ get; set; }
}
}
