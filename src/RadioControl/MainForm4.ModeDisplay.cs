/*
 * Shows reported radio mode and data-mode state on the form's buttons and copies it into static
 * properties that every MainForm4 instance shares. UpdateModeDisplay takes a mode string and a
 * filter string. It lights the matching mode button, saves the filter under that mode's property
 * and lights one of three data filter buttons. UpdateDataModeDisplay sets the data mode button's
 * look and label and lights the same three filter buttons. Both methods re-run themselves on the
 * UI thread when called from another thread, and an input matching none of an if/else chain's
 * StringTable values skips that chain entirely.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace RadioControl;

public partial class MainForm4 : Form, IDocumentModel
{
    /// <summary>
    /// Written only by UpdateDataModeDisplay, always to one of four StringTable values; inputs
    /// Get(21362) and Get(18625) both store Get(21362).
    /// </summary>
    public static string dataModeMode { get; set; }
    /// <summary>
    /// Written by both display methods, only ever to the filter string that matched one of the
    /// three filter branches.
    /// </summary>
    public static string dataModeFilter { get; set; }
    /// <summary>
    /// Set from values[0] on every UI-thread pass of UpdateModeDisplay, even when no mode branch
    /// matches.
    /// </summary>
    public static string modeVFO_A { get; set; }
	/// <summary>
	/// Each vfoA_*_Filter holds the values[1] last reported with a mode reaching its branch; three
	/// mode strings share vfoA_PSK_Filter and two share vfoA_PSKR_Filter.
	/// </summary>
	public static string vfoA_LSB_Filter { get; set; }
	public static string vfoA_USB_Filter { get; set; }
	public static string vfoA_AM_Filter { get; set; }
	public static string vfoA_CW_Filter { get; set; }
	public static string vfoA_RTTY_Filter { get; set; }
	public static string vfoA_FM_Filter { get; set; }
	public static string vfoA_CWR_Filter { get; set; }
	public static string vfoA_RTTYR_Filter { get; set; }
	public static string vfoA_PSK_Filter { get; set; }
	public static string vfoA_PSKR_Filter { get; set; }
	[DebuggerBrowsable(DebuggerBrowsableState.Never)]
	private FormState state;
	/// <summary>
	/// A dimmed button gets inactiveColor with FlatStyle.Popup; a lit one gets activeColor with
	/// FlatStyle.Standard.
	/// </summary>
	private Color inactiveColor;
	private Button usbButton;
	private Button lsbButton;
	private Button cwButton;
	private Button pskButton;
	private Button amButton;
	private Button fmButton;
	private Button dataFilterAButton;
	private Button dataFilterBButton;
	private Button rttyrButton;
	private Button rttyButton;
	private Button cwrButton;
	private Button dataFilterCButton;
	private Button pskrButton;
	private Button buttonAdjustDown;
	private Button buttonAdjustUp;
	private Button dataModeButton;
	private Button actionButton;
	private Button filterResetButton;
	/// <summary>
	/// values[0] is the mode and values[1] the filter; a null or one-element array throws once the
	/// UI-thread pass indexes it.
	/// </summary>
	private void UpdateModeDisplay(string[] values)
	{
		if (InvokeRequired)
		{
			// Invoke blocks the caller until the UI thread has run this method with the same
			// array, and an exception thrown there is rethrown to the caller; on that second pass
			// InvokeRequired is false.
			object result = Invoke(new Action<string[]>(UpdateModeDisplay), new object[] { values });
		}
		else
		{
			// The mode branches below only light one button and never dim the others, so they
			// depend on this call having set every mode button's starting look.
			ResetModeButtonStyles();
			// The action button is dimmed for every reported mode except the one matched by the FM
			// branch. ResetModeButtonStyles runs first, so an FM report leaves the button as that
			// method sets it.
			if (values[0] != StringTable.Get(8370))
			{
				actionButton.ForeColor = inactiveColor;
				actionButton.FlatStyle = FlatStyle.Popup;
			}
			// These assignments come before the mode branches, so an unrecognized mode still
			// replaces the stored mode and filter.
			modeVFO_A = values[0];
			Mode = values[0];
			filter = values[1];
			string modeName = values[0];
			if (modeName == StringTable.Get(7205))
			{
				lsbButton.ForeColor = activeColor;
				lsbButton.FlatStyle = FlatStyle.Standard;
				vfoA_LSB_Filter = values[1];
				// While isInitializing is true, filterResetButton keeps its current text and look;
				// the same gate appears in each branch that touches it.
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(7439))
			{
				usbButton.ForeColor = activeColor;
				usbButton.FlatStyle = FlatStyle.Standard;
				vfoA_USB_Filter = values[1];
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(8365))
			{
				amButton.ForeColor = activeColor;
				amButton.FlatStyle = FlatStyle.Standard;
				vfoA_AM_Filter = values[1];
				// This branch also switches the adjust buttons to Popup; the other branches that
				// dim them change only their color.
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustUp.FlatStyle = FlatStyle.Popup;
				buttonAdjustDown.ForeColor = inactiveColor;
				buttonAdjustDown.FlatStyle = FlatStyle.Popup;
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(7230))
			{
				cwButton.ForeColor = activeColor;
				cwButton.FlatStyle = FlatStyle.Standard;
				vfoA_CW_Filter = values[1];
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(7260))
			{
				rttyButton.ForeColor = activeColor;
				rttyButton.FlatStyle = FlatStyle.Standard;
				vfoA_RTTY_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(8370))
			{
				// This branch leaves filterResetButton untouched and is the only one that skips
				// the action button dimming above.
				fmButton.ForeColor = activeColor;
				fmButton.FlatStyle = FlatStyle.Standard;
				vfoA_FM_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
			}
			else if (modeName == StringTable.Get(42783))
			{
				pskButton.ForeColor = activeColor;
				pskButton.FlatStyle = FlatStyle.Standard;
				vfoA_PSK_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
			}
			else if (modeName == StringTable.Get(11235))
			{
				cwrButton.ForeColor = activeColor;
				cwrButton.FlatStyle = FlatStyle.Standard;
				vfoA_CWR_Filter = values[1];
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(11244))
			{
				rttyrButton.ForeColor = activeColor;
				rttyrButton.FlatStyle = FlatStyle.Standard;
				vfoA_RTTYR_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
				if (!isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(7253))
			{
				// The 42783, 7253 and 44273 branches all light pskButton and write
				// vfoA_PSK_Filter.
				pskButton.ForeColor = activeColor;
				pskButton.FlatStyle = FlatStyle.Standard;
				vfoA_PSK_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
				// flag is true only if currentMode differs from all three strings; for example,
				// currentMode equal to Get(42260) makes the second test false, so
				// filterResetButton is left as it was even after initialization.
				bool flag = currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38262);
				if (flag && !isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(11257))
			{
				pskrButton.ForeColor = activeColor;
				pskrButton.FlatStyle = FlatStyle.Standard;
				vfoA_PSKR_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
				bool flag = currentMode != StringTable.Get(20791) && currentMode != StringTable.Get(42260) && currentMode != StringTable.Get(38262);
				if (flag && !isInitializing)
				{
					filterResetButton.Text = StringTable.Get(44153);
					filterResetButton.ForeColor = inactiveColor;
					filterResetButton.FlatStyle = FlatStyle.Popup;
				}
			}
			else if (modeName == StringTable.Get(21357))
			{
				// Like the 42783 and 44273 branches, this one never changes filterResetButton.
				pskrButton.ForeColor = activeColor;
				pskrButton.FlatStyle = FlatStyle.Standard;
				vfoA_PSKR_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
			}
			else if (modeName == StringTable.Get(44273))
			{
				pskButton.ForeColor = activeColor;
				pskButton.FlatStyle = FlatStyle.Standard;
				vfoA_PSK_Filter = values[1];
				buttonAdjustUp.ForeColor = inactiveColor;
				buttonAdjustDown.ForeColor = inactiveColor;
			}
			// This chain runs whether or not a mode branch matched; for example, values[1] equal
			// to Get(37679) lights only dataFilterBButton, dims A and C and stores Get(37679),
			// while any other unmatched value leaves all three buttons and dataModeFilter
			// unchanged.
			string text = values[1];
			if (text == StringTable.Get(21367))
			{
				dataFilterAButton.ForeColor = activeColor;
				dataFilterAButton.FlatStyle = FlatStyle.Standard;
				dataFilterBButton.ForeColor = inactiveColor;
				dataFilterBButton.FlatStyle = FlatStyle.Popup;
				dataFilterCButton.ForeColor = inactiveColor;
				dataFilterCButton.FlatStyle = FlatStyle.Popup;
				dataModeFilter = StringTable.Get(21367);
			}
			else if (text == StringTable.Get(37679))
			{
				dataFilterAButton.ForeColor = inactiveColor;
				dataFilterAButton.FlatStyle = FlatStyle.Popup;
				dataFilterBButton.ForeColor = activeColor;
				dataFilterBButton.FlatStyle = FlatStyle.Standard;
				dataFilterCButton.ForeColor = inactiveColor;
				dataFilterCButton.FlatStyle = FlatStyle.Popup;
				dataModeFilter = StringTable.Get(37679);
			}
			else if (text == StringTable.Get(39598))
			{
				dataFilterAButton.ForeColor = inactiveColor;
				dataFilterAButton.FlatStyle = FlatStyle.Popup;
				dataFilterBButton.ForeColor = inactiveColor;
				dataFilterBButton.FlatStyle = FlatStyle.Popup;
				dataFilterCButton.ForeColor = activeColor;
				dataFilterCButton.FlatStyle = FlatStyle.Standard;
				dataModeFilter = StringTable.Get(39598);
			}
		}
	}

	/// <summary>
	/// Reads values[1] as the data mode and values[2] as the filter and never reads values[0], so
	/// the array needs at least three elements.
	/// </summary>
	private void UpdateDataModeDisplay(string[] values)
	{
		if (InvokeRequired)
		{
			object result = Invoke(new Action<string[]>(UpdateDataModeDisplay), new object[] { values });
		}
		else
		{
			string text = values[1];
			// Either of these two inputs gives the same dimmed button, label Get(8375) and stored
			// value Get(21362); each of the other three lit states has its own label.
			if (text == StringTable.Get(21362) || text == StringTable.Get(18625))
			{
				dataModeButton.ForeColor = inactiveColor;
				dataModeButton.FlatStyle = FlatStyle.Popup;
				dataModeButton.Text = StringTable.Get(8375);
				dataModeMode = StringTable.Get(21362);
			}
			else if (text == StringTable.Get(21367))
			{
				dataModeButton.ForeColor = activeColor;
				dataModeButton.FlatStyle = FlatStyle.Standard;
				dataModeButton.Text = StringTable.Get(48479);
				dataModeMode = StringTable.Get(21367);
			}
			else if (text == StringTable.Get(37679))
			{
				dataModeButton.ForeColor = activeColor;
				dataModeButton.FlatStyle = FlatStyle.Standard;
				dataModeButton.Text = StringTable.Get(48492);
				dataModeMode = StringTable.Get(37679);
			}
			else if (text == StringTable.Get(39598))
			{
				dataModeButton.ForeColor = activeColor;
				dataModeButton.FlatStyle = FlatStyle.Standard;
				dataModeButton.Text = StringTable.Get(48505);
				dataModeMode = StringTable.Get(39598);
			}
			// Same three-way selection as in UpdateModeDisplay, but taken from values[2]; a value
			// matching none of the three leaves the filter buttons and dataModeFilter as they
			// were.
			string filterName = values[2];
			if (filterName == StringTable.Get(21367))
			{
				dataFilterAButton.ForeColor = activeColor;
				dataFilterAButton.FlatStyle = FlatStyle.Standard;
				dataFilterBButton.ForeColor = inactiveColor;
				dataFilterBButton.FlatStyle = FlatStyle.Popup;
				dataFilterCButton.ForeColor = inactiveColor;
				dataFilterCButton.FlatStyle = FlatStyle.Popup;
				dataModeFilter = StringTable.Get(21367);
			}
			else if (filterName == StringTable.Get(37679))
			{
				dataFilterAButton.ForeColor = inactiveColor;
				dataFilterAButton.FlatStyle = FlatStyle.Popup;
				dataFilterBButton.ForeColor = activeColor;
				dataFilterBButton.FlatStyle = FlatStyle.Standard;
				dataFilterCButton.ForeColor = inactiveColor;
				dataFilterCButton.FlatStyle = FlatStyle.Popup;
				dataModeFilter = StringTable.Get(37679);
			}
			else if (filterName == StringTable.Get(39598))
			{
				dataFilterAButton.ForeColor = inactiveColor;
				dataFilterAButton.FlatStyle = FlatStyle.Popup;
				dataFilterBButton.ForeColor = inactiveColor;
				dataFilterBButton.FlatStyle = FlatStyle.Popup;
				dataFilterCButton.ForeColor = activeColor;
				dataFilterCButton.FlatStyle = FlatStyle.Standard;
				dataModeFilter = StringTable.Get(39598);
			}
		}
	}
}
