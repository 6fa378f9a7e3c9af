/*
 * Caches the radio's last-reported status in static fields and mirrors each value onto the form's
 * buttons, check boxes, labels and sliders. Every Set method takes a string, re-runs itself on the
 * UI thread through Control.Invoke when called from another thread, then updates the matching
 * control and, in most branches, the backing static field. Status strings are matched against
 * StringTable entries, and most two-state settings are stored as either the 18632 entry or the
 * 18625 entry. The public static properties only read and write those fields, so other code can
 * see the cached state without touching controls. CheckRfPowerLimit uses the cached band and power
 * to send a lower power to the device when the band's limit is exceeded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using WelveTor.Properties;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {
	    #region "Your variables"

        /// <summary>
        /// Static, so one copy is shared by every MainForm4 instance; the Set methods write these
        /// after updating their controls, and the public properties below read and write them.
        /// </summary>
        private static string _tunerStatus, _monitorStatus, _compStatus, _preampStatus, _ipStatus, _overflowStatus, _dialLock, _voxStatus, _bnBand, _txBandwidth;
        /// <summary>
        /// Level fields hold Convert.ToInt32 of the string passed to the matching Set method, so
        /// they always equal the slider value last assigned there; _rfPower is written only through
        /// the rfPower setter.
        /// </summary>
        private static int _rfPower, _nrLevel, _nbLevel, _nbdLevel, _nbwLevel, _monitorLevel, _compLevel, _voxGain;


        #endregion

	    #region "The structure of your designer code"

        /// <summary>
        /// Controls driven by the Set methods below; each is assigned only on the UI thread because
        /// every Set method marshals through Invoke first.
        /// </summary>
        private System.Windows.Forms.Button PreAmpButton;
        private System.Windows.Forms.CheckBox MonitorCheckBox;
        private System.Windows.Forms.CheckBox CompressionCheckBox;
        private System.Windows.Forms.Button VoxButton;
        private System.Windows.Forms.Label OverflowLabel;
        private System.Windows.Forms.Button BandwidthButton;
        private ColorSlider.ColorSlider MonitorSlider;
        private ColorSlider.ColorSlider CompressionSlider;
        private ColorSlider.ColorSlider VoxGainSlider;
        private ColorSlider.ColorSlider NoiseBlankerDepthSlider;
        private ColorSlider.ColorSlider NoiseBlankerWidthSlider;
        private ColorSlider.ColorSlider NoiseBlankerSlider;
        private ColorSlider.ColorSlider NoiseReductionSlider;
        private Label DialLockLabel;
        private Label DialLockIconLabel;
        #endregion

        /// <summary>
        /// Plain accessor over the shared field; assigning it changes only the cached string, not
        /// IpButton's colour or style, which only SetIpStatus updates.
        /// </summary>
        public static string ipStatus
        {
            set { _ipStatus = value; }
            get { return _ipStatus; }
        }


        public static string monitorStatus
        {
            set { _monitorStatus = value; }
            get { return _monitorStatus; }
        }

        public static string compressionStatus
        {
            set { _compStatus = value; }
            get { return _compStatus; }
        }

        public static string preAmpStatus
        {
            set { _preampStatus = value; }
            get { return _preampStatus; }
        }

        /// <summary>
        /// CheckRfPowerLimit compares against this value but does not write it after sending a
        /// lower power, so it keeps its old value until this setter is called again.
        /// </summary>
        public static int rfPower
        {
            set { _rfPower = value; }
            get { return _rfPower; }
        }

        public static int noiseReductionLevel
        {
            set { _nrLevel = value; }
            get { return _nrLevel; }
        }

        public static int noiseBlankerLevel
        {
            set { _nbLevel = value; }
            get { return _nbLevel; }
        }

        public static int noiseBlankerDepthLevel
        {
            set { _nbdLevel = value; }
            get { return _nbdLevel; }
        }

        public static int noiseBlankerWidthLevel
        {
            set { _nbwLevel = value; }
            get { return _nbwLevel; }
        }

        public static int monitorLevel
        {
            set { _monitorLevel = value; }
            get { return _monitorLevel; }
        }

        public static int compressionLevel
        {
            set { _compLevel = value; }
            get { return _compLevel; }
        }

        public static string overflowStatus
        {
            set { _overflowStatus = value; }
            get { return _overflowStatus; }
        }

        public static string dialLock
        {
            set { _dialLock = value; }
            get { return _dialLock; }
        }

        public static string voxStatus
        {
            set { _voxStatus = value; }
            get { return _voxStatus; }
        }

        public static int voxGain
        {
            set { _voxGain = value; }
            get { return _voxGain; }
        }

        /// <summary>
        /// Read by CheckRfPowerLimit and compared with == against StringTable entries, so only an
        /// exact, case-sensitive match selects a band limit; null matches no branch.
        /// </summary>
        public static string bnBand
        {
            set { _bnBand = value; }
            get { return _bnBand; }
        }


        /// <summary>
        /// Clamps transmit power to a per-band limit: it first reloads the limits if settings say
        /// they changed, then finds the first StringTable band entry equal to bnBand and, only when
        /// rfPower is strictly greater than that band's limit, sends the limit to the radio through
        /// DeviceCommands.WriteRfPower. A band matching no entry, or a power at or below the limit,
        /// sends nothing.
        /// </summary>
        private void CheckRfPowerLimit()
        {
            // The flag is cleared only after LoadPowerLimits returns, so if loading throws, the
            // flag stays set and the reload is tried again on the next call.
            if (Settings.Default.PowerLimitsChanged)
            {
                LoadPowerLimits();

                Settings.Default.PowerLimitsChanged = false;
            }

            // Set power limits based on band the radio is operating in
            string band = bnBand;
            // Branches are tested in order and only the first match runs, so exactly one limit is
            // applied per call.
            if (band == StringTable.Get(48281))
            {
                if (rfPower > powerLimit160Level)
                {
                    // Worked case: with rfPower 100 and powerLimit160Level 50, this sends 50; with
                    // rfPower 50 the strict > test fails and nothing is sent.
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit160Level));
                }
            }
            else if (band == StringTable.Get(48290))
            {
                if (rfPower > powerLimit80Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit80Level));
                }
            }
            else if (band == StringTable.Get(48299))
            {
                if (rfPower > powerLimit60Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit60Level));
                }
            }
            else if (band == StringTable.Get(48308))
            {
                if (rfPower > powerLimit40Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit40Level));
                }
            }
            else if (band == StringTable.Get(48317))
            {
                if (rfPower > powerLimit30Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit30Level));
                }
            }
            else if (band == StringTable.Get(48326))
            {
                if (rfPower > powerLimit20Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit20Level));
                }
            }
            else if (band == StringTable.Get(48335))
            {
                if (rfPower > powerLimit17Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit17Level));
                }
            }
            else if (band == StringTable.Get(48344))
            {
                if (rfPower > powerLimit15Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit15Level));
                }
            }
            else if (band == StringTable.Get(48353))
            {
                if (rfPower > powerLimit12Level)
                {
                    DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit12Level));
                }
            }
            else if (band == StringTable.Get(48362))
            {
                if (rfPower > powerLimit10Level)
                {
                    DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit10Level));
                }
            }
            else if (band == StringTable.Get(48371))
            {
                if (rfPower > powerLimit6Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit6Level));
                }
            }
            else if (band == StringTable.Get(48222))
            {
                if (rfPower > powerLimit4Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit4Level));
                }
            }
            else if (band == StringTable.Get(46656))
            {
                if (rfPower > powerLimit2Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit2Level));
                }
            }
            else if (band == StringTable.Get(46789))
            {
                if (rfPower > powerLimit70Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit70Level));
                }
            }
            else if (band == StringTable.Get(46803))
            {
                if (rfPower > powerLimit23Level)
                {
                    string pwrLimit = DeviceCommands.WriteRfPower(Convert.ToInt32(powerLimit23Level));
                }
            }
        }

        /// <summary>
        /// Invoke is synchronous, so a background caller blocks until the UI thread has run the
        /// recursive call, which then takes the else branch because InvokeRequired is false there.
        /// </summary>
        private void SetCompressionLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetCompressionLevel), new object[] { value });
            }
            else
            {
                // Convert.ToInt32 turns a null string into 0 and throws FormatException for
                // non-numeric text; the slider is set before the field, so if either step throws,
                // the field keeps its previous value.
                CompressionSlider.Value = Convert.ToInt32(value);
                _compLevel = Convert.ToInt32(value);
            }
        }

        private void SetMonitorLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetMonitorLevel), new object[] { value });
            }
            else
            {
                MonitorSlider.Value = Convert.ToInt32(value);
                _monitorLevel = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Shows the overflow label only for the 18632 entry; any other input, including null,
        /// hides it and stores the 18625 entry, so the field only ever holds one of those two
        /// strings.
        /// </summary>
        private void SetOverflowStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetOverflowStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18632))
            {
                OverflowLabel.Visible = true;
                _overflowStatus = StringTable.Get(18632);
            }
            else
            {
                OverflowLabel.Visible = false;
                _overflowStatus = StringTable.Get(18625);
            }
        }

        /// <summary>
        /// Both dial-lock labels are shown or hidden together; as with overflow, any value other
        /// than the 18632 entry is treated as the 18625 state.
        /// </summary>
        private void SetDialLock(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetDialLock), new object[] { value });
            }
            else if (value == StringTable.Get(18632))
            {
                DialLockIconLabel.Visible = true;
                DialLockLabel.Visible = true;
                _dialLock = StringTable.Get(18632);
            }
            else
            {
                DialLockIconLabel.Visible = false;
                DialLockLabel.Visible = false;
                _dialLock = StringTable.Get(18625);
            }
        }

        /// <summary>
        /// Four recognised values each set the button's text and style; the 18625 entry gives the
        /// inactive colour with Popup style, and the other three give the active colour with
        /// Standard style. An unrecognised value matches no branch and leaves both the button and
        /// _preampStatus unchanged.
        /// </summary>
        private void SetPreAmpStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetPreAmpStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18625))
            {
                // The button caption comes from a separate StringTable entry, not from the
                // incoming value, so the displayed text and the stored status string can differ.
                PreAmpButton.Text = StringTable.Get(48803);
                PreAmpButton.ForeColor = inactiveColor;
                PreAmpButton.FlatStyle = FlatStyle.Popup;
                _preampStatus = StringTable.Get(18625);
            }
            else if (value == StringTable.Get(18471))
            {
                PreAmpButton.Text = StringTable.Get(48810);
                PreAmpButton.ForeColor = activeColor;
                PreAmpButton.FlatStyle = FlatStyle.Standard;
                _preampStatus = StringTable.Get(18471);
            }
            else if (value == StringTable.Get(18448))
            {
                PreAmpButton.Text = StringTable.Get(48819);
                PreAmpButton.ForeColor = activeColor;
                PreAmpButton.FlatStyle = FlatStyle.Standard;
                _preampStatus = StringTable.Get(18448);
            }
            else if (value == StringTable.Get(18474))
            {
                PreAmpButton.Text = StringTable.Get(48828);
                PreAmpButton.ForeColor = activeColor;
                PreAmpButton.FlatStyle = FlatStyle.Standard;
                _preampStatus = StringTable.Get(18474);
            }
        }

        /// <summary>
        /// Only the 18632 entry lights the button; any other input, including null, falls to the
        /// inactive branch and stores the 18625 entry.
        /// </summary>
        private void SetIpStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetIpStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18632))
            {
                IpButton.ForeColor = activeColor;
                IpButton.FlatStyle = FlatStyle.Standard;
                _ipStatus = StringTable.Get(18632);
            }
            else
            {
                IpButton.ForeColor = inactiveColor;
                IpButton.FlatStyle = FlatStyle.Popup;
                _ipStatus = StringTable.Get(18625);
            }
        }

        /// <summary>
        /// Same pattern as the other level setters: the string is parsed twice, once for the slider
        /// and once for the cached field, and both parses yield the same integer.
        /// </summary>
        private void SetNoiseBlankerLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseBlankerLevel), new object[] { value });
            }
            else
            {
                NoiseBlankerSlider.Value = Convert.ToInt32(value);
                _nbLevel = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Width, depth and noise-reduction setters follow the same marshal-then-parse steps, each
        /// writing its own slider and static field.
        /// </summary>
        private void SetNoiseBlankerWidthLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseBlankerWidthLevel), new object[] { value });
            }
            else
            {
                NoiseBlankerWidthSlider.Value = Convert.ToInt32(value);
                _nbwLevel = Convert.ToInt32(value);
            }
        }

        private void SetNoiseBlankerDepthLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseBlankerDepthLevel), new object[] { value });
            }
            else
            {
                NoiseBlankerDepthSlider.Value = Convert.ToInt32(value);
                _nbdLevel = Convert.ToInt32(value);
            }
        }

        private void SetNoiseReductionLevel(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetNoiseReductionLevel), new object[] { value });
            }
            else
            {
                NoiseReductionSlider.Value = Convert.ToInt32(value);
                _nrLevel = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Drives two buttons from one status: the 18625 entry sets both inactive, the 18632 entry
        /// activates only TunerPrimaryButton, and the 48837 entry activates both; any other value
        /// changes nothing.
        /// </summary>
        private void SetTunerStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetTunerStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18625))
            {
                TunerPrimaryButton.ForeColor = inactiveColor;
                TunerPrimaryButton.FlatStyle = FlatStyle.Popup;
                ToggleButton.ForeColor = inactiveColor;
                ToggleButton.FlatStyle = FlatStyle.Popup;
                _tunerStatus = StringTable.Get(18625);
            }
            else if (value == StringTable.Get(18632))
            {
                TunerPrimaryButton.ForeColor = activeColor;
                TunerPrimaryButton.FlatStyle = FlatStyle.Standard;
                ToggleButton.ForeColor = inactiveColor;
                ToggleButton.FlatStyle = FlatStyle.Popup;
                _tunerStatus = StringTable.Get(18632);
            }
            else if (value == StringTable.Get(48837))
            {
                // This branch updates both buttons but assigns nothing to _tunerStatus, so the
                // field keeps whichever entry the 18625 or 18632 branch last stored.
                TunerPrimaryButton.ForeColor = activeColor;
                TunerPrimaryButton.FlatStyle = FlatStyle.Standard;
                ToggleButton.ForeColor = activeColor;
                ToggleButton.FlatStyle = FlatStyle.Standard;
            }
        }

        /// <summary>
        /// Unlike the preamp handler, this one is two-state with a catch-all: only the 18625 entry
        /// is inactive, and every other value, including null, is shown active and stored as the
        /// 18632 entry.
        /// </summary>
        private void SetVoxStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVoxStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18625))
            {
                VoxButton.ForeColor = inactiveColor;
                VoxButton.FlatStyle = FlatStyle.Popup;
                _voxStatus = StringTable.Get(18625);
            }
            else
            {
                VoxButton.ForeColor = activeColor;
                VoxButton.FlatStyle = FlatStyle.Standard;
                _voxStatus = StringTable.Get(18632);
            }
        }

        /// <summary>
        /// Maps three input entries (42901, 39784, 42910) to three caption entries and stores the
        /// caption, not the input, in _txBandwidth, so that field holds display text.
        /// </summary>
        private void SetTxBandwidth(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetTxBandwidth), new object[] { value });
            }
            else
            {
                // Runs before any value is matched, so even an unrecognised input switches the
                // button to Standard style while leaving its text, colour and _txBandwidth as they
                // were.
                BandwidthButton.FlatStyle = FlatStyle.Standard;
                if (value == StringTable.Get(42901))
                {
                    BandwidthButton.ForeColor = activeColor;
                    BandwidthButton.Text = StringTable.Get(42935);
                    _txBandwidth = StringTable.Get(42935);
                }
                else if (value == StringTable.Get(39784))
                {
                    BandwidthButton.ForeColor = activeColor;
                    BandwidthButton.Text = StringTable.Get(42946);
                    _txBandwidth = StringTable.Get(42946);
                }
                else if (value == StringTable.Get(42910))
                {
                    BandwidthButton.ForeColor = activeColor;
                    BandwidthButton.Text = StringTable.Get(48850);
                    _txBandwidth = StringTable.Get(48850);
                }
            }
        }

        /// <summary>
        /// Only the 18625 entry unchecks the box; any other input checks it and stores the 18632
        /// entry, so the field stays two-valued.
        /// </summary>
        private void SetMonitorStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetMonitorStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18625))
            {
                // Assigning Checked from code can raise the check box's CheckedChanged event, so
                // any handler wired to it runs here as well, on the UI thread.
                MonitorCheckBox.Checked = false;
                _monitorStatus = StringTable.Get(18625);
            }
            else
            {
                MonitorCheckBox.Checked = true;
                _monitorStatus = StringTable.Get(18632);
            }
        }

        /// <summary>
        /// Same two-state mapping as the monitor handler, applied to the compression check box and
        /// _compStatus.
        /// </summary>
        private void SetCompressionStatus(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetCompressionStatus), new object[] { value });
            }
            else if (value == StringTable.Get(18625))
            {
                CompressionCheckBox.Checked = false;
                _compStatus = StringTable.Get(18625);
            }
            else
            {
                CompressionCheckBox.Checked = true;
                _compStatus = StringTable.Get(18632);
            }
        }

        /// <summary>
        /// The vox gain slider and _voxGain are set from one parsed value; a non-numeric string
        /// throws before either is changed, while null parses to 0.
        /// </summary>
        private void SetVoxGain(string value)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(SetVoxGain), new object[] { value });
            }
            else
            {
                VoxGainSlider.Value = Convert.ToInt32(value);
                _voxGain = Convert.ToInt32(value);
            }
        }
    }
}
