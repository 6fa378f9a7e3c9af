/*
 * Copies the application's saved settings into the connection dialog's controls when the load
 * handler runs. The form is placed first, using a stored position with two fallbacks. On a first
 * run with speech turned off, a modal speech-settings dialog opens before any field is filled.
 * Most of the work copies each value from WelveTor.Properties.Settings.Default into one text box,
 * check box, combo box or numeric control. Some values instead pick a radio button, or switch
 * controls on and off, by comparing against StringTable strings, the selectedModel field and the
 * static AuxPorts connection flags. The shouldRedraw field is cleared only after every control has
 * been set.
 */
using NAudio.CoreAudioApi;
using Newtonsoft.Json;
using System;
using System.Data.SQLite;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace RadioControl
{
    public partial class ConnectionForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Load handler for the dialog; sender and args are not read. It runs straight through with
        /// no error handling, so an exception from any conversion or NumericUpDown assignment stops
        /// it part way and leaves the later controls with whatever values they had before. The
        /// order matters: selectedModel is resolved before the scope-mode enabling and the band
        /// branch that depend on it, and transmitTimeOut is captured before the radio-button
        /// selection that reads it.
        /// </summary>
        private void LoadSettings(object sender, System.EventArgs args)
        {

            // Saved top-left corner of this form. The form is placed before the first-run dialog
            // below, so that dialog opens with this form already in position.
            int x = WelveTor.Properties.Settings.Default.SettingsFormX;
            int y = WelveTor.Properties.Settings.Default.SettingsFormY;
            // If either coordinate equals -32000, both are reset to 20. For example, a saved
            // (-32000, 400) becomes (20, 20), not (20, 400). The single | evaluates both
            // comparisons, which gives the same result as || here because neither side has side
            // effects.
            if ((x == -32000) | (y == -32000))
            {
                x = 20;
                y = 20;
            }

            Point location = new Point(x, y);
            // IsPointOnScreen decides whether the candidate corner is usable. The 20,20 fallback
            // above also goes through this check rather than being applied unconditionally.
            bool onScreen = IsPointOnScreen(location);
            if (onScreen == true)
            {
                this.Location = location;

            }
            else
            {
                // Second fallback, used when the point is judged off screen. It is applied without
                // another IsPointOnScreen check, so 100,100 is assumed to be visible.
                x = 100; y = 100;

                location = new Point(x, y);
                this.Location = location;
            }

            string baudRate, scopeMode, transmitTimeOut;
            SpeechSettingsForm speechForm;

            // The speech-settings dialog is offered only when FirstRun is set and SpeechEnable is
            // false. A first run with speech already enabled skips it, and so does every later
            // run.
            if (WelveTor.Properties.Settings.Default.FirstRun)
            {
                if (!WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    speechForm = new SpeechSettingsForm(this);

                    // ShowDialog is modal, so the rest of this load waits until the user closes
                    // the speech dialog. Whatever that dialog changes in the settings is therefore
                    // already in place when SpeechEnableCheckBox and SpeedNumericUpDown are filled
                    // near the end.
                    if (speechForm.ShowDialog() == DialogResult.OK)
                    {

                    }
                }
            }


            // Assigning Text rather than choosing a list index lets a DropDown-style combo box
            // show a stored value even when that value is not among its items.
            this.MainComPortComboBox.Text = WelveTor.Properties.Settings.Default.ComPort;
            this.MainBaudRateComboBox.Text = WelveTor.Properties.Settings.Default.BaudRate;
            baudRate = WelveTor.Properties.Settings.Default.BaudRate;
            // On a first run selectedModel is not taken from settings. The empty text set here is
            // replaced at the next assignment by whatever selectedModel already holds, which is
            // empty only if the field is.
            if (WelveTor.Properties.Settings.Default.FirstRun)
            {
                this.ModelComboBox.Text = "";

            }
            else
            {
                // selectedModel is a field of the form, so the value read here drives the later
                // checks in this method and is also available to other members of the class.
                selectedModel = WelveTor.Properties.Settings.Default.IcomModel;
            }
            this.ModelComboBox.Text = selectedModel;
            // ScopeMode3RadioButton stays usable only when the model matches one of two
            // StringTable entries. Any other model, including an empty one, disables it.
            if (selectedModel != StringTable.Get(38009) && selectedModel != StringTable.Get(44164))
            {
                this.ScopeMode3RadioButton.Enabled = false;


            }
            else
            {
                this.ScopeMode3RadioButton.Enabled = true;
            }
            // The model address is filled only for a non-empty model.
            // DeviceCommands.ProcessCommand derives it from the saved IcomModel setting rather
            // than from selectedModel, so on a first run the two can differ. A null selectedModel
            // also passes this test, because null does not equal the empty string.
            if (selectedModel != "")
            {
                this.ModelAddressTextBox.Text = DeviceCommands.ProcessCommand(WelveTor.Properties.Settings.Default.IcomModel);

            }
            // The custom address is loaded for every model. Whether it can be edited is decided
            // later from the caption of MainPortConnectButton.
            this.CustomAddressTextBox.Text = WelveTor.Properties.Settings.Default.IcomCustomAddress;
            this.HrdLogBookPathTextBox.Text = WelveTor.Properties.Settings.Default.HRDLogBookPath;
            this.HrdDm780PathTextBox.Text = WelveTor.Properties.Settings.Default.HRDDM780Path;
            this.HrdVersion6CheckBox.Checked = WelveTor.Properties.Settings.Default.HRDVersion6;
            // When HrdVersion6 is on, the radio model box keeps its existing Enabled state; this
            // method only ever switches it on, never off.
            if (!this.HrdVersion6CheckBox.Checked)
            {
                HrdRadioModelTextBox.Enabled = true;
            }
            // The text is loaded whether or not the box was enabled above.
            this.HrdRadioModelTextBox.Text = WelveTor.Properties.Settings.Default.HRD5RadioModel;




            // Each aux slot has its own port and baud rate, plus an echo flag and a tag further
            // down. Slot N reads the settings carrying the number N, except that slot 1's port and
            // baud rate use the unnumbered names AUXComPort and AUXBaudRate.
            this.AuxComPort1ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort;
            this.AuxComPort2ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort2;
            this.AuxComPort3ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort3;
            this.AuxComPort4ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort4;
            this.AuxComPort5ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort5;
            this.AuxComPort6ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort6;
            this.AuxBaudRate1ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate;
            this.AuxBaudRate2ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate2;
            this.AuxBaudRate3ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate3;
            this.AuxBaudRate4ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate4;
            this.AuxBaudRate5ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate5;
            this.AuxBaudRate6ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate6;
            this.AuxCat1EchoCheckBox.Checked = WelveTor.Properties.Settings.Default.AuxCat1Echo;
            this.AuxCat2EchoCheckBox.Checked = WelveTor.Properties.Settings.Default.AuxCat2Echo;
            this.AuxCat3EchoCheckBox.Checked = WelveTor.Properties.Settings.Default.AuxCat3Echo;
            this.AuxCat4EchoCheckBox.Checked = WelveTor.Properties.Settings.Default.AuxCat4Echo;
            this.AuxCat5EchoCheckBox.Checked = WelveTor.Properties.Settings.Default.AuxCat5Echo;







            AutoStart3PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart3Path;
            AutoStart4PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart4Path;
            AutoStart5PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart5Path;
            AutoStart6PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart6Path;
            AutoStart7PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart7Path;
            AutoStart8PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart8Path;
            AutoStart9PathTextBox.Text = WelveTor.Properties.Settings.Default.AutoStart9Path;

            // The auto-start, close-on-exit and command-line groups are indexed 1 to 9 and pair by
            // number. Entry N's check box, close-on-exit flag and command line each come from the
            // setting that carries N in its name.
            AutoStart1CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart1Checked;
            AutoStart2CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart2Checked;
            AutoStart3CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart3Checked;
            AutoStart4CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart4Checked;
            AutoStart5CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart5Checked;
            AutoStart6CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart6Checked;
            AutoStart7CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart7Checked;
            AutoStart8CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart8Checked;
            AutoStart9CheckBox.Checked = WelveTor.Properties.Settings.Default.AutoStart9Checked;






            Launch1CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch1CloseOnExit;
            Launch2CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch2CloseOnExit;
            Launch3CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch3CloseOnExit;
            Launch4CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch4CloseOnExit;
            Launch5CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch5CloseOnExit;
            Launch6CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch6CloseOnExit;
            Launch7CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch7CloseOnExit;
            Launch8CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch8CloseOnExit;
            Launch9CloseOnExitCheckBox.Checked = WelveTor.Properties.Settings.Default.Launch9CloseOnExit;




            AutoLaunch1CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch1CommandLine;
            AutoLaunch2CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch2CommandLine;
            AutoLaunch3CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch3CommandLine;
            AutoLaunch4CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch4CommandLine;
            AutoLaunch5CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch5CommandLine;
            AutoLaunch6CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch6CommandLine;
            AutoLaunch7CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch7CommandLine;
            AutoLaunch8CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch8CommandLine;
            AutoLaunch9CommandLineTextBox.Text = WelveTor.Properties.Settings.Default.AutoLaunch9CommandLine;
            HrdServerIpTextBox.Text = WelveTor.Properties.Settings.Default.HRDServerIP;
            // Convert.ToString turns the stored port into text for the box. For an int it yields
            // plain digits, so 5000 appears as "5000".
            HrdServerPortTextBox.Text = Convert.ToString(WelveTor.Properties.Settings.Default.HRDServerPort);
            CwSkimmerCheckBox.Checked = WelveTor.Properties.Settings.Default.CWSkimmer;
            // The K3Scope string selects at most one scope-mode radio button by matching one of
            // four StringTable strings. A match on the second string, or no match at all, checks
            // nothing and leaves the buttons as they were. ScopeMode3RadioButton can be checked
            // here even if it was disabled above, because Enabled and Checked are independent.
            scopeMode = WelveTor.Properties.Settings.Default.K3Scope;
            if (scopeMode == StringTable.Get(45939))
            {
                ScopeMode1RadioButton.Checked = true;
            }
            else if (scopeMode == StringTable.Get(45954))
            {
            }
            else if (scopeMode == StringTable.Get(45973))
            {
                ScopeMode3RadioButton.Checked = true;
            }
            else if (scopeMode == StringTable.Get(790))
            {
                ScopeMode4RadioButton.Checked = true;
            }
            // Button captions reflect the static AuxPorts connection flags as they stand when the
            // dialog loads, not a saved setting. Every connected port gets one shared StringTable
            // caption and every disconnected port gets another, the same one the main connect
            // button is compared against further down.
            if (AuxPorts.auxPort1Connected)
            {
                Port1Button.Text = StringTable.Get(164881);
            }
            else
            {
                Port1Button.Text = StringTable.Get(164866);
            }
            if (AuxPorts.auxPort2Connected)
            {
                Port2Button.Text = StringTable.Get(164881);
            }
            else
            {
                Port2Button.Text = StringTable.Get(164866);
            }
            if (AuxPorts.auxPort3Connected)
            {
                Port3Button.Text = StringTable.Get(164881);
            }
            else
            {
                Port3Button.Text = StringTable.Get(164866);
            }
            if (AuxPorts.auxPort4Connected)
            {
                Port4Button.Text = StringTable.Get(164881);
            }
            else
            {
                Port4Button.Text = StringTable.Get(164866);
            }
            if (AuxPorts.auxPort5Connected)
            {
                Port5Button.Text = StringTable.Get(164881);
            }
            else
            {
                Port5Button.Text = StringTable.Get(164866);
            }
            if (AuxPorts.auxPort6Connected)
            {
                Port6Button.Text = StringTable.Get(164881);
            }
            else
            {
                Port6Button.Text = StringTable.Get(164866);
            }
            // Ten scope label and macro pairs, matched by number: label N and macro N come from
            // ScopeNLBL and ScopeNMacro.
            Scope1LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope1LBL;
            Scope2LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope2LBL;
            Scope3LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope3LBL;
            Scope4LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope4LBL;
            Scope5LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope5LBL;
            Scope6LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope6LBL;
            Scope7LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope7LBL;
            Scope8LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope8LBL;
            Scope9LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope9LBL;
            Scope10LabelTextBox.Text = WelveTor.Properties.Settings.Default.Scope10LBL;
            Scope1MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope1Macro;
            Scope2MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope2Macro;
            Scope3MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope3Macro;
            Scope4MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope4Macro;
            Scope5MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope5Macro;
            Scope6MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope6Macro;
            Scope7MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope7Macro;
            Scope8MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope8Macro;
            Scope9MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope9Macro;
            Scope10MacroTextBox.Text = WelveTor.Properties.Settings.Default.Scope10Macro;
            CwSkimmerCheckBox.Checked = WelveTor.Properties.Settings.Default.CWSkimmer;
            // Function-key macros F1 to F8 are plain strings, shown exactly as stored.
            F1MacroTextBox.Text = WelveTor.Properties.Settings.Default.F1Macro;
            F2MacroTextBox.Text = WelveTor.Properties.Settings.Default.F2Macro;
            F3MacroTextBox.Text = WelveTor.Properties.Settings.Default.F3Macro;
            F4MacroTextBox.Text = WelveTor.Properties.Settings.Default.F4Macro;
            F5MacroTextBox.Text = WelveTor.Properties.Settings.Default.F5Macro;
            F6MacroTextBox.Text = WelveTor.Properties.Settings.Default.F6Macro;
            F7MacroTextBox.Text = WelveTor.Properties.Settings.Default.F7Macro;
            F8MacroTextBox.Text = WelveTor.Properties.Settings.Default.F8Macro;
            AutoUpdateCheckBox.Checked = WelveTor.Properties.Settings.Default.AutoUpdateCheck;
            // UDP stream settings include three stream names, an address, a port, a data-point
            // count and a frame rate. Only the port is converted; the data points and frame rate
            // are assigned straight to Text, so they are already stored as strings.
            this.UdpStreamNameTextBox.Text = WelveTor.Properties.Settings.Default.UDP_StreamName;
            this.UdpStreamName2TextBox.Text = WelveTor.Properties.Settings.Default.UDP_StreamName2;
            this.UdpStreamName3TextBox.Text = WelveTor.Properties.Settings.Default.UDP_StreamName3;
            this.UdpIpAddressTextBox.Text = WelveTor.Properties.Settings.Default.UDP_IPAddress;
            this.UdpPortTextBox.Text = Convert.ToString(WelveTor.Properties.Settings.Default.UDP_Port);
            this.UdpDataPointsTextBox.Text = WelveTor.Properties.Settings.Default.UDP_DataPoints;
            this.UdpFrameRateTextBox.Text = WelveTor.Properties.Settings.Default.UDP_FrameRate;
            // Tags for aux slots 1 to 6, each read from the setting with the matching number.
            this.AuxCat1TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat1Tag;
            this.AuxCat2TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat2Tag;
            this.AuxCat3TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat3Tag;
            this.AuxCat4TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat4Tag;
            this.AuxCat5TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat5Tag;
            this.AuxCat6TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat6Tag;




            this.AlwaysUseRxAnt1CheckBox.Checked = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt1;
            this.AlwaysUseRxAnt2CheckBox.Checked = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt2;
            this.AlwaysUseRxAnt3CheckBox.Checked = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt3;
            this.AlwaysUseRxAnt4CheckBox.Checked = WelveTor.Properties.Settings.Default.AlwaysUseRxAnt4;
            // Each NumericUpDown.Value assignment throws ArgumentOutOfRangeException when the
            // stored value lies outside the control's Minimum and Maximum, which ends this method
            // early. The channel settings are assigned without a cast, so each converts implicitly
            // to decimal.
            this.Channel1Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel1;
            this.Channel2Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel2;
            this.Channel3Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel3;
            this.Channel4Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel4;
            this.Channel5Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel5;
            this.Channel6Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel6;
            this.Channel7Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel7;
            this.Channel8Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel8;
            this.Channel9Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel9;
            this.Channel10Numeric.Value = WelveTor.Properties.Settings.Default.NewChannel10;

            // Default60MChannel checks the matching radio button for values 1 to 10. A value of 0,
            // a negative value or one above 10 leaves every channel button as it was.
            if (WelveTor.Properties.Settings.Default.Default60MChannel == 1)
            {
                Channel1RadioButton.Checked = true;

            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 2)
            {
                Channel2RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 3)
            {
                Channel3RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 4)
            {
                Channel4RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 5)
            {
                Channel5RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 6)
            {
                Channel6RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 7)
            {
                Channel7RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 8)
            {
                Channel8RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 9)
            {
                Channel9RadioButton.Checked = true;
            }
            else if (WelveTor.Properties.Settings.Default.Default60MChannel == 10)
            {
                Channel10RadioButton.Checked = true;
            }



            // The 4M default frequency is shown as text converted from the stored value, with no
            // range check here.
            this.Default4MFrequencyTextBox.Text = Convert.ToString(WelveTor.Properties.Settings.Default.Default4MFrequency);

            // Same effect as assigning AutoShutDown directly to Checked. Both branches set an
            // explicit value, so an earlier state of the box never carries over.
            if (WelveTor.Properties.Settings.Default.AutoShutDown)
            {
                AutoShutDownCheckBox.Checked = true;
            }
            else
            {
                AutoShutDownCheckBox.Checked = false;
            }




            this.RestoreMemoryModeCheckBox.Checked = WelveTor.Properties.Settings.Default.RestoreMemoryMode;

            // The model, custom address and model address fields stay editable only while the
            // main port connect button shows the same table string that the aux port buttons show when not
            // connected. This links model editing to the dialog's current button state.
            if (this.MainPortConnectButton.Text == StringTable.Get(164866))
            {
                this.ModelComboBox.Enabled = true;
                this.CustomAddressTextBox.Enabled = true;
                this.ModelAddressTextBox.Enabled = true;
            }
            else
            {
                this.ModelComboBox.Enabled = false;
                this.CustomAddressTextBox.Enabled = false;
                this.ModelAddressTextBox.Enabled = false;
            }


            // Server credentials and endpoint go straight into text boxes. ServerIPPort is
            // assigned to Text with no conversion, so unlike the HRD and UDP ports it is stored as
            // a string.
            this.UserIdTextBox.Text = WelveTor.Properties.Settings.Default.ServerUserID;
            this.PasswordTextBox.Text = WelveTor.Properties.Settings.Default.ServerUserPassword;
            this.ServerAddressTextBox.Text = WelveTor.Properties.Settings.Default.ServerIPAddress;
            this.ServerPortTextBox.Text = WelveTor.Properties.Settings.Default.ServerIPPort;


            this.SingleClickSpectrumCheckBox.Checked = WelveTor.Properties.Settings.Default.SingleClickInIcomSpectrum;
            this.SetClockOnStartCheckBox.Checked = WelveTor.Properties.Settings.Default.SetClockOnStart;


            // One model, identified by a StringTable string, has the six entries 2200, 630, 6, 4,
            // 2 and 12m forced off in both their enabled and output boxes, whatever was saved.
            // Only the check boxes change; this method does not touch the stored settings for
            // those entries. Every other model, including an empty selection, loads all entries
            // from settings.
            if (selectedModel == StringTable.Get(20791))
            {
                this.TV2200EnabledCheckBox.Checked = false;
                this.TV630EnabledCheckBox.Checked = false;
                this.TV6EnabledCheckBox.Checked = false;
                this.TV4EnabledCheckBox.Checked = false;
                this.TV2EnabledCheckBox.Checked = false;
                this.TV12mEnabledCheckBox.Checked = false;

                // The remaining eleven band entries load their enabled flags from settings the
                // same way in both branches.
                this.TV70EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV70Enabled;
                TV23EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV23Enabled;
                TV13EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV13Enabled;
                TV9EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV9Enabled;
                TV6cmEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV6cmEnabled;
                TV3EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV3Enabled;
                TV24EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV24Enabled;
                TV47EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV47Enabled;
                TV76EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV76Enabled;
                TV2mmEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2mmEnabled;
                TV1mmEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV1mmEnabled;






                // Output boxes follow the same split as the enabled boxes: the same six entries
                // are forced off and the other eleven are loaded.
                this.TV2200OutputCheckBox.Checked = false;
                this.TV630OutputCheckBox.Checked = false;
                this.TV6OutputCheckBox.Checked = false;
                this.TV4OutputCheckBox.Checked = false;
                this.TV2OutputCheckBox.Checked = false;
                this.TV12mOutputCheckBox.Checked = false;

                this.TV70OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV70Output;
                TV23OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV23Output;
                TV13OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV13Output;
                TV9OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV9Output;
                TV6cmOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV6cmOutput;
                TV3OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV3Output;
                TV24OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV24Output;
                TV47OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV47Output;
                TV76OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV76Output;
                TV2mmOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2mmOutput;
                TV1mmOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV1mmOutput;
            }
            else
            {
                // On this path all seventeen band entries take both their enabled and output
                // states from settings.
                this.TV2200EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2200Enabled;
                this.TV630EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV630Enabled;
                this.TV6EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV6Enabled;
                this.TV4EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV4Enabled;
                this.TV2EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2Enabled;
                this.TV12mEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV12mEnabled;

                this.TV70EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV70Enabled;
                TV23EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV23Enabled;
                TV13EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV13Enabled;
                TV9EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV9Enabled;
                TV6cmEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV6cmEnabled;
                TV3EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV3Enabled;
                TV24EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV24Enabled;
                TV47EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV47Enabled;
                TV76EnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV76Enabled;
                TV2mmEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2mmEnabled;
                TV1mmEnabledCheckBox.Checked = WelveTor.Properties.Settings.Default.TV1mmEnabled;






                this.TV2200OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2200Output;
                this.TV630OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV630Output;
                this.TV6OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV6Output;
                this.TV4OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV4Output;
                this.TV2OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2Output;
                this.TV12mOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV12mOutput;

                this.TV70OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV70Output;
                TV23OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV23Output;
                TV13OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV13Output;
                TV9OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV9Output;
                TV6cmOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV6cmOutput;
                TV3OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV3Output;
                TV24OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV24Output;
                TV47OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV47Output;
                TV76OutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV76Output;
                TV2mmOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV2mmOutput;
                TV1mmOutputCheckBox.Checked = WelveTor.Properties.Settings.Default.TV1mmOutput;

            }

            // Each band has five numeric controls (RadioKhz, Ant, Rf, Low and High). They are
            // filled no matter which branch ran above, so the six entries forced off still show
            // their stored numbers. Convert.ToDecimal with InvariantCulture parses text settings
            // with '.' as the decimal point, so a stored '144.2' gives 144.2 whatever the
            // machine's locale. A value outside a control's range throws when assigned.
            this.TV2200RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2200RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2200AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2200Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2200RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2200Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2200LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2200Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2200HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2200High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV630RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV630RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV630AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV630Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV630RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV630Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV630LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV630Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV630HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV630High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV6RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV4RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV4RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV4AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV4Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV4RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV4Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV4LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV4Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV4HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV4High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV2RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV12mRadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV12mRadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV12mAntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV12mAnt, System.Globalization.CultureInfo.InvariantCulture);
            this.TV12mRfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV12mRf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV12mLowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV12mLow, System.Globalization.CultureInfo.InvariantCulture);
            this.TV12mHighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV12mHigh, System.Globalization.CultureInfo.InvariantCulture);






            // The same five-control pattern repeats for each of the eleven remaining band entries,
            // each reading the settings that carry its own band name.
            this.TV70RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV70RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV70AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV70Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV70RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV70Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV70LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV70Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV70HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV70High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV23RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV23RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV23AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV23Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV23RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV23Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV23LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV23Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV23HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV23High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV13RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV13RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV13AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV13Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV13RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV13Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV13LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV13Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV13HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV13High, System.Globalization.CultureInfo.InvariantCulture);


            this.TV9RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV9RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV9AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV9Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV9RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV9Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV9LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV9Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV9HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV9High, System.Globalization.CultureInfo.InvariantCulture);

            this.TV6cmRadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6cmRadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6cmAntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6cmAnt, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6cmRfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6cmRf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6cmLowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6cmLow, System.Globalization.CultureInfo.InvariantCulture);
            this.TV6cmHighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV6cmHigh, System.Globalization.CultureInfo.InvariantCulture);


            this.TV3RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV3RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV3AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV3Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV3RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV3Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV3LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV3Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV3HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV3High, System.Globalization.CultureInfo.InvariantCulture);
            this.TV24RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV24RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV24AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV24Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV24RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV24Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV24LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV24Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV24HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV24High, System.Globalization.CultureInfo.InvariantCulture);
            this.TV47RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV47RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV47AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV47Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV47RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV47Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV47LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV47Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV47HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV47High, System.Globalization.CultureInfo.InvariantCulture);
            this.TV76RadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV76RadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV76AntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV76Ant, System.Globalization.CultureInfo.InvariantCulture);
            this.TV76RfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV76Rf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV76LowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV76Low, System.Globalization.CultureInfo.InvariantCulture);
            this.TV76HighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV76High, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2mmRadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2mmRadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2mmAntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2mmAnt, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2mmRfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2mmRf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2mmLowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2mmLow, System.Globalization.CultureInfo.InvariantCulture);
            this.TV2mmHighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV2mmHigh, System.Globalization.CultureInfo.InvariantCulture);
            this.TV1mmRadioKhzNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV1mmRadioKhz, System.Globalization.CultureInfo.InvariantCulture);
            this.TV1mmAntNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV1mmAnt, System.Globalization.CultureInfo.InvariantCulture);
            this.TV1mmRfNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV1mmRf, System.Globalization.CultureInfo.InvariantCulture);
            this.TV1mmLowNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV1mmLow, System.Globalization.CultureInfo.InvariantCulture);
            this.TV1mmHighNumeric.Value = Convert.ToDecimal(WelveTor.Properties.Settings.Default.TV1mmHigh, System.Globalization.CultureInfo.InvariantCulture);
            // The timeout is kept as text because it is compared with StringTable strings further
            // down, after the power, macro and device settings are loaded.
            transmitTimeOut = Convert.ToString(WelveTor.Properties.Settings.Default.TransmitTimeOut);
            // Power limits use an explicit decimal cast. For a floating-point setting, 100.0
            // becomes 100, and the cast throws OverflowException on NaN or on values beyond
            // decimal's range. A result outside the control's limits still throws on assignment.
            this.PowerLimit160Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit160;
            this.PowerLimit80Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit80;
            this.PowerLimit60Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit60;
            this.PowerLimit40Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit40;
            this.PowerLimit30Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit30;
            this.PowerLimit20Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit20;
            this.PowerLimit17Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit17;
            this.PowerLimit15Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit15;
            this.PowerLimit12Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit12;
            this.PowerLimit10Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit10;
            this.PowerLimit6Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit6;
            this.PowerLimit4Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit4;
            this.PowerLimit2Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit2;
            this.PowerLimit70Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit70;
            this.PowerLimit23Numeric.Value = (decimal)WelveTor.Properties.Settings.Default.PowerLimit23;
            // The startup macro string is shown exactly as stored.
            this.StartupMacroTextBox.Text = WelveTor.Properties.Settings.Default.StartupMacro;




            // Each device and keying option maps one setting to one check box.
            this.SpaceBarTransmitCheckBox.Checked = WelveTor.Properties.Settings.Default.SpaceBarTransmit;
            EnableKpodCheckBox.Checked = WelveTor.Properties.Settings.Default.EnableKPOD;
            EnableRc28CheckBox.Checked = WelveTor.Properties.Settings.Default.EnableRC28;

            // The transmit-timeout text selects one of six DupeColor radio buttons by matching
            // StringTable strings in order. The first match wins, and an unmatched timeout checks
            // none of them, leaving the group as it was.
            if (transmitTimeOut == StringTable.Get(39394))
            {
                DupeColor1RadioButton.Checked = true;
            }
            else if (transmitTimeOut == StringTable.Get(18474))
            {
                DupeColor2RadioButton.Checked = true;
            }
            else if (transmitTimeOut == StringTable.Get(40033))
            {
                DupeColor3RadioButton.Checked = true;
            }
            else if (transmitTimeOut == StringTable.Get(18440))
            {
                DupeColor4RadioButton.Checked = true;
            }
            else if (transmitTimeOut == StringTable.Get(18420))
            {
                DupeColor5RadioButton.Checked = true;
            }
            else if (transmitTimeOut == StringTable.Get(18415))
            {
                DupeColor6RadioButton.Checked = true;
            }
            // Same effect as assigning UseRSBA2VirtualPort directly; both branches set Checked
            // explicitly.
            if (WelveTor.Properties.Settings.Default.UseRSBA2VirtualPort)
            {
                Rsba2VirtualPortCheckBox.Checked = true;
            }
            else
            {
                Rsba2VirtualPortCheckBox.Checked = false;
            }
            // This setting is read after the first-run speech dialog has closed, so the box shows
            // the value that dialog left behind.
            SpeechEnableCheckBox.Checked = WelveTor.Properties.Settings.Default.SpeechEnable;
            // Speech speed is cast to decimal and is subject to the same Minimum and Maximum rule
            // as the other numeric controls.
            SpeedNumericUpDown.Value = (decimal)WelveTor.Properties.Settings.Default.SpeechSpeed;
            CustomPipeNameTextBox.Text = WelveTor.Properties.Settings.Default.CustomPipeName;
            UdpPortTextBox.Text = Convert.ToString(WelveTor.Properties.Settings.Default.UDP_Port);
            // The LAN connection values, including the three port fields, are assigned to Text
            // with no conversion, so all of them are stored as strings.
            LanHostAddressTextBox.Text = WelveTor.Properties.Settings.Default.LanHostAddress;
            LanControlPortTextBox.Text = WelveTor.Properties.Settings.Default.LanControlPort;
            LanSerialPortTextBox.Text = WelveTor.Properties.Settings.Default.LanSerialPort;
            LanAudioPortTextBox.Text = WelveTor.Properties.Settings.Default.LanAudioPort;
            LanUserIdTextBox.Text = WelveTor.Properties.Settings.Default.LanUserID;
            LanPasswordTextBox.Text = WelveTor.Properties.Settings.Default.LanPassword;
            // Audio buffer length is cast to decimal like the power limits and must fall within
            // BufferMsNumeric's range.
            BufferMsNumeric.Value = (decimal)WelveTor.Properties.Settings.Default.AudioBufferMs;
            // The two audio levels are stored as text and shown in labels unchanged, with no
            // parsing or range check.
            VolumeLabel.Text = WelveTor.Properties.Settings.Default.AudioLevel;
            MicGainLabel.Text = WelveTor.Properties.Settings.Default.AudioLevelR;
            // Cleared as the last step, after every control above has been filled. If any earlier
            // assignment throws, this line is not reached and shouldRedraw keeps its previous
            // value.
            shouldRedraw = false;

        }
    }
}
