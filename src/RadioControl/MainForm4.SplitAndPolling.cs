/*
 * Drives a radio through DeviceCommands from form event handlers: split and satellite toggling,
 * AFC, timed polling of a reading, switching between two band panels, and applying one band's
 * stored transverter settings. Button ForeColor doubles as on/off state, so handlers read
 * activeColor or inactiveColor to decide which command to send. A single static pollTimer is
 * shared by the satellite toggle, the auto-poll checkbox and the interval cycler; each tick pushes
 * a reading into the frequency display. Band handlers call SaveLastFrequency before marking a new
 * band active, because it stores the current frequency and then clears every band flag and split
 * value.
 */
using System;
using System.Drawing;
using System.Timers;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm4 : Form, IDocumentModel
    {

        /// <summary>
        /// Static, so one timer is shared by every MainForm4 instance; its Interval comes from
        /// pollIntervalMs and its ticks arrive at OnPollTimerElapsed.
        /// </summary>
        private static System.Timers.Timer pollTimer;
        /// <summary>
        /// Only one of the two band panels is in front at a time; the click handlers bring one
        /// forward and record which in the BandPanel setting.
        /// </summary>
        private Panel bandPanelPrimary;
        private Panel bandPanelSecondary;
        /// <summary>
        /// Each band button pairs with a tvXXActive flag; SaveLastFrequency resets all of them to
        /// the Popup style with inactiveColor together.
        /// </summary>
        private Button tv76Button;
        private Button tv47Button;
        private Button tv3Button;
        private Button tv6cmButton;
        private Button tv9Button;
        private Button tv13Button;
        private Button buttonTv23;
        private Button buttonTv70;
        private Button buttonTv4;
        private Button buttonTv6;
        private Button buttonTv630;
        private Button tv2200Button;
        private Button buttonTv2;
        private Button tv24Button;
        private Button tv1mmButton;
        private Button tv2mmButton;
        /// <summary>
        /// Its Text, not its Checked state, holds the current poll interval; OnScanIntervalClick
        /// moves it through three texts.
        /// </summary>
        private CheckBox scanIntervalCheckBox;
        private CheckBox autoPollCheckBox;
        private Button tv12mButton;


        
        /// <summary>
        /// Does nothing unless currentMode matches one string-table entry, and refuses with a
        /// message while splitEnabled is set by a band handler. splitButton's ForeColor is the
        /// on/off state: active means turn satellite mode off and stop polling, otherwise turn it
        /// on.
        /// </summary>
        private void ToggleSatelliteMode(object sender, EventArgs e)
        {
            if (currentMode == StringTable.Get(20791))
            {
                if (this.splitEnabled)
                {
                    MessageBox.Show(StringTable.Get(53207));
                }
                else
                {
                    // The filter reset button is dimmed only after initialization has finished.
                    if (!isInitializing)
                    {
                        this.filterResetButton.ForeColor = this.inactiveColor;
                        this.filterResetButton.FlatStyle = FlatStyle.Popup;
                    }
                    if (this.splitButton.ForeColor == activeColor)
                    {
                        // Polling is stopped before the mode change is written so no tick reads
                        // the radio mid-switch.
                        pollTimer.Stop();
                        pollTimer.Enabled = false;
                        DeviceCommands.WriteSatelliteMode(StringTable.Get(18625));
                        SetOverlayVisible(StringTable.Get(18625));
                        this.splitButton.ForeColor = this.inactiveColor;
                        this.splitButton.FlatStyle = FlatStyle.Popup;
                        // Clears isInitializing, so later toggles also dim the filter reset button
                        // in the step above.
                        this.isInitializing = false;
                        this.filterResetButton.ForeColor = this.inactiveColor;
                        this.filterResetButton.FlatStyle = FlatStyle.Popup;
                    }
                    else
                    {
                        // When the console menu item is checked, its parent form is closed and the
                        // item unchecked before satellite mode is turned on.
                        if (this.consoleMenuItem.Checked)
                        {
                            this.ParentForm.Close();
                            this.consoleMenuItem.Checked = false;
                        }
                        // Split is written with one entry before satellite mode is written with
                        // the opposite one, and splitStatus records the split value just sent.
                        DeviceCommands.WriteSplit(StringTable.Get(18625));
                        splitStatus = StringTable.Get(18625);
                        DeviceCommands.WriteSatelliteMode(StringTable.Get(18632));
                        SetOverlayVisible(StringTable.Get(18632));
                        this.splitButton.ForeColor = activeColor;
                        this.splitButton.FlatStyle = FlatStyle.Standard;
                        // The timer restarts only if the auto-poll checkbox has set
                        // pollingEnabled; otherwise it stays off.
                        if (pollingEnabled)
                        {
                            pollTimer.Enabled = true;
                        }
                        else
                        {
                            pollTimer.Enabled = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses repeaterToneButton's color as the current state and writes the opposite AFC
        /// setting; acts only in the same mode as the satellite toggle.
        /// </summary>
        private void ToggleAfc(object sender, EventArgs e)
        {
            if (currentMode == StringTable.Get(20791))
            {
                if (repeaterToneButton.ForeColor == inactiveColor)
                {
                    string text = DeviceCommands.WriteAfc(StringTable.Get(18632));
                }
                else
                {
                    DeviceCommands.WriteAfc(StringTable.Get(18625));
                }
            }
        }

        /// <summary>
        /// Sets the shared pollingEnabled flag that ToggleSatelliteMode checks, and starts the
        /// timer with the interval last picked by OnScanIntervalClick.
        /// </summary>
        private void OnAutoPollCheckedChanged(object sender, EventArgs e)
        {
            if (autoPollCheckBox.Checked)
            {
                pollingEnabled = true;
                pollTimer.Interval = pollIntervalMs;
                pollTimer.Start();
            }
            else
            {
                pollingEnabled = false;
                pollTimer.Stop();
            }
        }

        /// <summary>
        /// Cycles 1000 ms to 5000 ms to 10000 ms and back to 1000 ms, keyed on the checkbox text. A
        /// text matching none of the three leaves everything unchanged. Each step sets
        /// pollIntervalMs and the live timer Interval, so a running timer picks up the change, and
        /// it forces Checked on.
        /// </summary>
        private void OnScanIntervalClick(object sender, EventArgs e)
        {
            if (scanIntervalCheckBox.Text == StringTable.Get(37986))
            {
                scanIntervalCheckBox.Text = StringTable.Get(44665);
                this.labelCivAddress = StringTable.Get(44665);
                this.pollIntervalMs = 5000;
                pollTimer.Interval = 5000;
                scanIntervalCheckBox.Checked = true;
            }
            else if (scanIntervalCheckBox.Text == StringTable.Get(44665))
            {
                scanIntervalCheckBox.Text = StringTable.Get(39791);
                this.labelCivAddress = StringTable.Get(39791);
                this.pollIntervalMs = 10000;
                pollTimer.Interval = 10000;
                scanIntervalCheckBox.Checked = true;
            }
            else if (scanIntervalCheckBox.Text == StringTable.Get(39791))
            {
                scanIntervalCheckBox.Text = StringTable.Get(37986);
                this.labelCivAddress = StringTable.Get(37986);
                this.pollIntervalMs = 1000;
                pollTimer.Interval = 1000;
                scanIntervalCheckBox.Checked = true;
            }
        }

        /// <summary>
        /// Reads a value from the radio and, unless it equals the sentinel string-table entry,
        /// shows it through UpdateFrequency and also keeps it in frequencyVFO_B.
        /// </summary>
        public void OnPollTimerElapsed(object sender, ElapsedEventArgs e)
        {
            string text = DeviceCommands.ReadCalibratedValue();
            if (text != StringTable.Get(5825))
            {
                this.UpdateFrequency(text);
                frequencyVFO_B = text;
            }
        }

        /// <summary>
        /// Starts the timer with whatever Interval it already has, without setting pollingEnabled.
        /// </summary>
        private void OnStartPollingClick(object sender, EventArgs e)
        {
            pollTimer.Start();
        }

        private void OnMainPanelClick(object sender, EventArgs e)
        {
            // In the listed modes the transverter output is written before switching panels.
            if (currentMode2 == StringTable.Get(38009) || currentMode2 == StringTable.Get(44223) || currentMode == StringTable.Get(44164) || currentMode2 == StringTable.Get(38024) || currentMode2 == StringTable.Get(38069) || currentMode2 == StringTable.Get(53326) || currentMode2 == StringTable.Get(38054))
            {
                string text = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
            }
            this.bandPanelPrimary.BringToFront();
            WelveTor.Properties.Settings.Default.BandPanel = StringTable.Get(18314);
            // Stores the active band's last frequency and clears all band state when leaving for
            // the primary panel.
            SaveLastFrequency();
            this.splitEnabled = false;
        }

        private void OnSecondaryPanelClick(object sender, EventArgs e)
        {
            // The secondary panel cannot be shown while the console menu item is checked.
            if (this.consoleMenuItem.Checked)
            {
                MessageBox.Show(StringTable.Get(53341));
            }
            else
            {
                this.bandPanelSecondary.BringToFront();
                WelveTor.Properties.Settings.Default.BandPanel = StringTable.Get(53444);
            }
        }

        private void SaveLastFrequency()
        {
            if (this.tv2200Active)
            {
                string value = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV2200LastFrequency = value;
            }
            else if (this.tv630Active)
            {
                string value2 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV630LastFrequency = value2;
            }
            else if (this.tv6Active)
            {
                string value3 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV6LastFrequency = value3;
            }
            else if (this.tv4Active)
            {
                string value4 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV4LastFrequency = value4;
            }
            else if (this.tv2Active)
            {
                string value5 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV2LastFrequency = value5;
            }
            else if (this.tv12mActive)
            {
                string value6 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV12mLastFrequency = value6;
            }
            else if (this.tv70Active)
            {
                string value7 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV70LastFrequency = value7;
            }
            else if (this.tv23Active)
            {
                string value8 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV23LastFrequency = value8;
            }
            else if (this.tv13Active)
            {
                string value9 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV13LastFrequency = value9;
            }
            else if (this.tv9Active)
            {
                string value10 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV9LastFrequency = value10;
            }
            else if (this.tv6cmActive)
            {
                string value11 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV6cmLastFrequency = value11;
            }
            else if (this.tv3Active)
            {
                string value12 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV3LastFrequency = value12;
            }
            else if (this.tv24Active)
            {
                string value13 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV24LastFrequency = value13;
            }
            else if (this.tv47Active)
            {
                string value14 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV47LastFrequency = value14;
            }
            else if (this.tv76Active)
            {
                string value15 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV76LastFrequency = value15;
            }
            else if (this.tv2mmActive)
            {
                string value16 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV2mmLastFrequency = value16;
            }
            else if (this.tv1mmActive)
            {
                string value17 = Convert.ToString(Convert.ToDouble(vfoAFrequency) / 1000.0);
                WelveTor.Properties.Settings.Default.TV1mmLastFrequency = value17;
            }
            // The reset runs whether or not a band was active, clearing split, offset, every
            // button's look and every band flag.
            this.splitEnabled = false;
            this.splitOffset = 0.0;
            this.tv2200Button.ForeColor = this.inactiveColor;
            this.tv2200Button.FlatStyle = FlatStyle.Popup;
            this.tv2200Active = false;
            this.buttonTv630.ForeColor = this.inactiveColor;
            this.buttonTv630.FlatStyle = FlatStyle.Popup;
            this.tv630Active = false;
            this.buttonTv6.ForeColor = this.inactiveColor;
            this.buttonTv6.FlatStyle = FlatStyle.Popup;
            this.tv6Active = false;
            this.buttonTv4.ForeColor = this.inactiveColor;
            this.buttonTv4.FlatStyle = FlatStyle.Popup;
            this.tv4Active = false;
            this.buttonTv2.ForeColor = this.inactiveColor;
            this.buttonTv2.FlatStyle = FlatStyle.Popup;
            this.tv2Active = false;
            this.tv12mButton.ForeColor = this.inactiveColor;
            this.tv12mButton.FlatStyle = FlatStyle.Popup;
            this.tv12mActive = false;
            this.buttonTv70.ForeColor = this.inactiveColor;
            this.buttonTv70.FlatStyle = FlatStyle.Popup;
            this.tv70Active = false;
            this.buttonTv23.ForeColor = this.inactiveColor;
            this.buttonTv23.FlatStyle = FlatStyle.Popup;
            this.tv23Active = false;
            this.tv13Button.ForeColor = this.inactiveColor;
            this.tv13Button.FlatStyle = FlatStyle.Popup;
            this.tv13Active = false;
            this.tv9Button.ForeColor = this.inactiveColor;
            this.tv9Button.FlatStyle = FlatStyle.Popup;
            this.tv9Active = false;
            this.tv6cmButton.ForeColor = this.inactiveColor;
            this.tv6cmButton.FlatStyle = FlatStyle.Popup;
            this.tv6cmActive = false;
            this.tv3Button.ForeColor = this.inactiveColor;
            this.tv3Button.FlatStyle = FlatStyle.Popup;
            this.tv3Active = false;
            this.tv24Button.ForeColor = this.inactiveColor;
            this.tv24Button.FlatStyle = FlatStyle.Popup;
            this.tv24Active = false;
            this.tv47Button.ForeColor = this.inactiveColor;
            this.tv47Button.FlatStyle = FlatStyle.Popup;
            this.tv47Active = false;
            this.tv76Button.ForeColor = this.inactiveColor;
            this.tv76Button.FlatStyle = FlatStyle.Popup;
            this.tv76Active = false;
            this.tv2mmButton.ForeColor = this.inactiveColor;
            this.tv2mmButton.FlatStyle = FlatStyle.Popup;
            this.tv2mmActive = false;
            this.tv1mmButton.ForeColor = this.inactiveColor;
            this.tv1mmButton.FlatStyle = FlatStyle.Popup;
            this.tv1mmActive = false;
        }

        /// <summary>
        /// Does nothing unless the band is enabled in settings. Settings hold kHz values that are
        /// turned into Hz here.
        /// </summary>
        private void ApplyTv2200Settings(object sender, EventArgs e)
        {
            if (WelveTor.Properties.Settings.Default.TV2200Enabled)
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(53467));
                }
                // Must come before the flags below are set, because SaveLastFrequency stores the
                // previous band's frequency and then clears every band flag, including
                // tv2200Active.
                SaveLastFrequency();
                this.splitEnabled = true;
                this.tv2200Active = true;
                this.tv2200Button.ForeColor = activeColor;
                this.tv2200Button.FlatStyle = FlatStyle.Standard;
                // The radio is tuned to TV2200RadioKhz times 1000, e.g. 28137 kHz gives 28137000.
                double num = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2200RadioKhz) * 1000.0;
                string text = DeviceCommands.WriteCounterValue(Convert.ToString(num));
                // Offset between the band's low edge and the radio frequency in Hz, e.g. Low 137
                // and RadioKhz 28137 give (137 - 28137) * 1000 = -28000000.
                this.splitOffset = (Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2200Low) - Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2200RadioKhz)) * 1000.0;
                this.lowFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2200Low) * 1000.0;
                this.highFrequencyHz = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2200High) * 1000.0;
                this.rfLevel = Convert.ToDouble(WelveTor.Properties.Settings.Default.TV2200Rf);
                // Scales a 0 to 100 setting onto a 0 to 256 range, e.g. 50 gives 128.5.
                // Convert.ToInt32 below rounds halves to even, so that becomes 128, and 100 gives
                // 256.
                this.rfLevel = this.rfLevel * 0.01 * 256.0 + 0.5;
                string text2 = DeviceCommands.WriteRfPower(Convert.ToInt32(this.rfLevel));
                // In the listed modes only the antenna option is written. Otherwise the
                // TV2200Output setting decides between enabling the transverter output and
                // disabling it plus writing the antenna option.
                if (currentMode2 == StringTable.Get(38378) || currentMode2 == StringTable.Get(38393) || currentMode2 == StringTable.Get(20791) || currentMode2 == StringTable.Get(42260) || currentMode2 == StringTable.Get(38262))
                {
                    string tV2200Ant = WelveTor.Properties.Settings.Default.TV2200Ant;
                    string text3 = DeviceCommands.SaveOptions(tV2200Ant, StringTable.Get(18625));
                }
                else
                {
                    if (WelveTor.Properties.Settings.Default.TV2200Output)
                    {
                        DeviceCommands.WriteTransverterOutput(StringTable.Get(18632));
                    }
                    else
                    {
                        string text4 = DeviceCommands.WriteTransverterOutput(StringTable.Get(18625));
                        string tV2200Ant2 = WelveTor.Properties.Settings.Default.TV2200Ant;
                        string text5 = DeviceCommands.SaveOptions(tV2200Ant2, StringTable.Get(18625));
                    }
                }
            }
        }
    }
}
