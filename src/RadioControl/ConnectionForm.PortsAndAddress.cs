/*
 * Fills the connection form's serial-port and baud-rate boxes from saved settings, checks server
 * addresses, and handles the connect button. PopulatePortLists lists the port names in each box
 * and reselects the saved port and baud rate. NetConnectClick branches on the connect button's
 * caption. On "Connect" it confirms with the user, saves the auxiliary port choices, sends device
 * commands and ends the process. On any other caption it validates the model, credentials, address
 * and port, opens a connection and sets the owner form's connection flags from the result.
 * IsValidAddress records each outcome in resolvedIpAddress and isAddressResolved, which the class
 * shares.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace RadioControl
{
    public partial class ConnectionForm : Form
    {
        /// <summary>
        /// Items are appended to whatever each box already holds and are not cleared first. Every
        /// port box gets the full list of current port names, and its saved setting is then
        /// selected.
        /// </summary>
        public void PopulatePortLists()
        {
            // The saved name is read before the box is filled, and it is selected only if a port
            // with an equal name is in the list just added.
            var set = WelveTor.Properties.Settings.Default.ComPort;
            // SelectedItem matches by equality against the box's existing items, so the saved baud
            // value must equal one of them in both type and text to be selected.
            MainBaudRateComboBox.SelectedItem = WelveTor.Properties.Settings.Default.BaudRate;
            // When no serial ports exist this returns an empty array, so the box stays empty and
            // nothing is selected.
            var ports = SerialPort.GetPortNames();
            foreach (var port in ports)
                MainComPortComboBox.Items.Add(port);
            MainComPortComboBox.SelectedItem = set;

            // The same steps follow for six auxiliary boxes. The setting without a number pairs
            // with box 1, and the settings numbered 2 to 6 pair with boxes 2 to 6.
            var set2 = WelveTor.Properties.Settings.Default.AUXComPort;
            // Port names are queried again for each box, so a port that appears or disappears
            // between calls can make the lists differ.
            var ports2 = SerialPort.GetPortNames();
            AuxBaudRate1ComboBox.SelectedItem = WelveTor.Properties.Settings.Default.AUXBaudRate;
            foreach (var port in ports2)
                AuxComPort1ComboBox.Items.Add(port);
            AuxComPort1ComboBox.SelectedItem = set2;

            var set3 = WelveTor.Properties.Settings.Default.AUXComPort2;
            var ports3 = SerialPort.GetPortNames();
            AuxBaudRate2ComboBox.SelectedItem = WelveTor.Properties.Settings.Default.AUXBaudRate2;
            foreach (var port in ports3)
                AuxComPort2ComboBox.Items.Add(port);
            AuxComPort2ComboBox.SelectedItem = set3;

            var set4 = WelveTor.Properties.Settings.Default.AUXComPort3;
            var ports4 = SerialPort.GetPortNames();
            AuxBaudRate3ComboBox.SelectedItem = WelveTor.Properties.Settings.Default.AUXBaudRate3;
            foreach (var port in ports4)
                AuxComPort3ComboBox.Items.Add(port);
            AuxComPort3ComboBox.SelectedItem = set4;

            var set5 = WelveTor.Properties.Settings.Default.AUXComPort4;
            var ports5 = SerialPort.GetPortNames();
            AuxBaudRate4ComboBox.SelectedItem = WelveTor.Properties.Settings.Default.AUXBaudRate4;
            foreach (var port in ports5)
                AuxComPort4ComboBox.Items.Add(port);
            AuxComPort4ComboBox.SelectedItem = set5;

            var set6 = WelveTor.Properties.Settings.Default.AUXComPort5;
            var ports6 = SerialPort.GetPortNames();
            AuxBaudRate5ComboBox.SelectedItem = WelveTor.Properties.Settings.Default.AUXBaudRate5;
            foreach (var port in ports6)
                AuxComPort5ComboBox.Items.Add(port);
            AuxComPort5ComboBox.SelectedItem = set6;

            var set7 = WelveTor.Properties.Settings.Default.AUXComPort6;
            var ports7 = SerialPort.GetPortNames();
            AuxBaudRate6ComboBox.SelectedItem = WelveTor.Properties.Settings.Default.AUXBaudRate6;

            foreach (var port in ports7)
                AuxComPort6ComboBox.Items.Add(port);
            AuxComPort6ComboBox.SelectedItem = set7;
        }

        /// <summary>
        /// Returns true for a host name that resolves, or for text of four dot-separated parts that
        /// each parse as a byte. An empty string fails the four-part test and returns false.
        /// </summary>
        public bool IsValidAddress(string address)
        {
            if ((Uri.CheckHostName(address)).ToString() == "Dns")
            {
                IPAddress ipAddress = ResolveHostAddress(address);

                if (ipAddress != null)
                {
                    // The first resolved address is kept as text. It changes only on success, so a
                    // failed lookup leaves the earlier value in place.
                    resolvedIpAddress = ipAddress.ToString();
                    isAddressResolved = true;
                    return true;
                }
                else
                {
                    isAddressResolved = false;
                    return false;
                }
            }
            else
            {
                isAddressResolved = false;
                string[] splitValues = address.Split('.');
                if (splitValues.Length != 4)
                    return false;
                byte tempForParsing;
                return splitValues.All(r => byte.TryParse(r, out tempForParsing));
            }
        }
        /// <summary>
        /// Returns the first address that DNS lookup gives, which may be IPv4 or IPv6. Any
        /// exception, including indexing an empty result, yields null.
        /// </summary>
        private IPAddress ResolveHostAddress(string hostName)
        {
            try
            {
                IPAddress[] Address = Dns.GetHostAddresses(hostName);
                return Address[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The button caption selects the path. "Connect" runs the serial setup, and any other
        /// caption runs the network sign-in. The check at the end runs after both paths, unless a
        /// path returned early or ended the process.
        /// </summary>
        private void NetConnectClick(object sender, EventArgs e)
        {
            // The user must answer Yes to the prompt before any setting changes in this path.
            if (ConnectButton.Text == "Connect")
            {
                if (WelveTor.Properties.Settings.Default.SpeechEnable)
                {
                    SpeechService.StopSpeaking();
                    // StopSpeaking comes before every Speak call in this method.
                    SpeechService.Speak("Please select the COM port used to connect with the rig, Baud Rate,  Connection Type and then click connect");
                }
                if (System.Windows.Forms.MessageBox.Show("Please select the COM port used to connect with the rig, Baud Rate, Connection Type and then click connect", "Connect", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    // These flags are set in memory here and persisted by the Save call below.
                    WelveTor.Properties.Settings.Default.FirstRun = true;
                    WelveTor.Properties.Settings.Default.MainPortDisconnect = true;
                    WelveTor.Properties.Settings.Default.ConnectionType = "Serial";
                    // An auxiliary port is stored only when one is selected and AuxPorts reports
                    // it connected. Otherwise the setting becomes null, so the next
                    // PopulatePortLists selects nothing in that box.
                    if (AuxComPort1ComboBox.SelectedItem != null && AuxPorts.auxPort1Connected)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort = AuxComPort1ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort = null;
                    }
                    // If no baud rate is selected, the setting keeps its current value.
                    WelveTor.Properties.Settings.Default.AUXBaudRate = AuxBaudRate1ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate;

                    if (AuxComPort2ComboBox.SelectedItem != null && AuxPorts.auxPort2Connected)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort2 = AuxComPort2ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort2 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate2 = AuxBaudRate2ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate2;

                    if (AuxComPort3ComboBox.SelectedItem != null && AuxPorts.auxPort3Connected)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort3 = AuxComPort3ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort3 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate3 = AuxBaudRate3ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate3;

                    if (AuxComPort4ComboBox.SelectedItem != null && AuxPorts.auxPort4Connected)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort4 = AuxComPort4ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort4 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate4 = AuxBaudRate4ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate4;

                    if (AuxComPort5ComboBox.SelectedItem != null && AuxPorts.auxPort5Connected)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort5 = AuxComPort5ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort5 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate5 = AuxBaudRate5ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate5;

                    if (AuxComPort6ComboBox.SelectedItem != null && AuxPorts.auxPort6Connected)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort6 = AuxComPort6ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort6 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate6 = AuxBaudRate6ComboBox.SelectedItem?.ToString() ?? WelveTor.Properties.Settings.Default.AUXBaudRate6;

                    // The save must come before Environment.Exit below, or the changes made here
                    // would be lost when the process ends.
                    WelveTor.Properties.Settings.Default.Save();
                    string currentIcomModel = WelveTor.Properties.Settings.Default.IcomModel;
                    // Only these six model strings send the auto-detect command before the ping.
                    if (currentIcomModel == "D-STAR DR1X" || currentIcomModel == "D-STAR DR2X" || currentIcomModel == "7610" || currentIcomModel == "7100" || currentIcomModel == "Generic-D-STAR" || currentIcomModel == "Brandmeister")
                    {
                        var detectResult = DeviceCommands.SetEnabled("auto-detect-send");
                    }
                    DeviceCommands.SendPing();
                    var connectionType = WelveTor.Properties.Settings.Default.ConnectionType;
                    // This ends the whole process, so nothing after it in this method runs,
                    // including the check at the end.
                    Environment.Exit(0);
                }
                else
                {
                    // On No, nothing is saved. Control then falls to the check at the end, which
                    // runs when the owner reports not connected.
                    MainPortConnectButton.Text = "Connect";
                }
            }
            else
            {
                // The checks run in order: model, credentials, address, port. Each failure speaks
                // if enabled, shows a message and returns before any connection is opened.
                if (ModelComboBox.Text == "")
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("Please select a rig model");
                    }
                    System.Windows.Forms.MessageBox.Show("Please select a rig model");
                    return;
                }
                else if (string.IsNullOrEmpty(UserIdTextBox.Text) || string.IsNullOrEmpty(PasswordTextBox.Text))
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak("User name and Password are mandatory to connect with online server");
                    }
                    var dr = System.Windows.Forms.MessageBox.Show("User name and Password are mandatory to connect with online server");
                    return;
                }
                else 
                {
                    // An empty custom address leaves the stored one unchanged.
                    if (CustomAddressTextBox.Text != "")
                    {
                        WelveTor.Properties.Settings.Default.IcomCustomAddress = CustomAddressTextBox.Text;
                    }
                    WelveTor.Properties.Settings.Default.ServerUserID = UserIdTextBox.Text;
                    WelveTor.Properties.Settings.Default.ServerUserPassword = PasswordTextBox.Text;
                    // The credentials are persisted here even if the address or port is rejected
                    // just after.
                    WelveTor.Properties.Settings.Default.Save();
                    // The raw text is stored, not the resolved address. IsValidAddress also
                    // updates resolvedIpAddress and isAddressResolved as a side effect.
                    var ipValid = IsValidAddress(ServerAddressTextBox.Text);
                    if (ipValid)
                    {
                        WelveTor.Properties.Settings.Default.ServerIPAddress = ServerAddressTextBox.Text;
                    }
                    else
                    {
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak("Please enter a valid IP Address");
                        }
                        System.Windows.Forms.MessageBox.Show("Please enter a valid IP Address");
                        return;
                    }
                    try
                    {
                        // Any Int32 passes, so "-5" or "70000" are accepted. Text that is not a
                        // number, or empty text, throws and reaches the catch. The address and
                        // port set here are saved only by the Save on the success path.
                        int curPort = Convert.ToInt32(ServerPortTextBox.Text);
                        WelveTor.Properties.Settings.Default.ServerIPPort = ServerPortTextBox.Text;
                    }
                    catch
                    {
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak("Please enter a valid port number");
                        }
                        System.Windows.Forms.MessageBox.Show("Please enter a valid port number");
                        return;
                    }
                    // The connection result is OK, rejected credentials, or "full". Any other
                    // value is reported as no service at the address.
                    var ipConfig = RadioConnection.OpenConnection("Serial");
                    // The result is compared against strings from StringTable. A match on this
                    // first entry is the success path.
                    if (ipConfig == StringTable.Get(5820))
                    {
                        // This is saved at once. The same value is written again below after
                        // FirstRun changes, but this method does not call Save after that point.
                        WelveTor.Properties.Settings.Default.ConnectionType = StringTable.Get(50294);
                        WelveTor.Properties.Settings.Default.Save();
                        // Saved ports are restored only during a pending reconnect. The flag is
                        // cleared after the Save above, so this method does not persist the
                        // cleared value.
                        if (WelveTor.Properties.Settings.Default.ComportReconnectInProgress)
                        {
                            RestoreSavedPorts();
                            WelveTor.Properties.Settings.Default.ComportReconnectInProgress = false;
                        }
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak("IP Address valid, Please wait, validating your access token");
                        }
                        // Setting the caption to "Connect" makes the next click take the serial
                        // path.
                        ConnectButton.Text = "Connect";
                        MainPortConnectButton.Enabled = false;
                        ((MainForm2)this.Owner).IsConnected = true;
                        WelveTor.Properties.Settings.Default.FirstRun = false;
                        WelveTor.Properties.Settings.Default.ConnectionType = StringTable.Get(50294);
                        ((MainForm2)this.Owner).IsPortOpen = true;
                    }
                    else if (ipConfig == StringTable.Get(75895))
                    {
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak("The user account and password are not valid. Please enter valid credentials");
                        }
                        // Both owner flags go false and the caption becomes "Disconnect", so the
                        // next click retries the network path. Because IsConnected is now false,
                        // the check at the end also runs.
                        var result = System.Windows.Forms.MessageBox.Show("The user account and password are not valid. Please enter valid credentials");
                        ((MainForm2)this.Owner).IsConnected = false;
                        ((MainForm2)this.Owner).IsPortOpen = false;
                        ConnectButton.Text = "Disconnect";
                        MainPortConnectButton.Enabled = true;
                    }
                    else if (ipConfig == "full")
                    {
                        // This result is matched against a literal, not a StringTable entry. The
                        // owner's flags are left unchanged here.
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak("There are 1 or more users connected to this IP Address. Please try later");
                        }
                        var result = System.Windows.Forms.MessageBox.Show("There are 1 or more users connected to this IP Address. Please try later");
                        ConnectButton.Text = "Disconnect";
                        MainPortConnectButton.Enabled = true;
                    }
                    else
                    {
                        // Any other result changes neither captions nor flags, so only the check
                        // at the end can update them.
                        if (WelveTor.Properties.Settings.Default.SpeechEnable)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak("There is no valid service at this IP Address");
                        }
                        var result = System.Windows.Forms.MessageBox.Show("There is no valid service at this IP Address");
                    }
                }
            }
            // Runs whenever the owner reports not connected after either path. Example: rejected
            // credentials set IsConnected to false, so two pings are sent and the caption is set
            // to "Disconnect" again. After a successful connection IsConnected is true, so this
            // block is skipped and the caption stays "Connect".
            if (((MainForm2)this.Owner).IsConnected == false)
            {
                DeviceCommands.SendPing();
                ConnectButton.Text = "Disconnect";
                MainPortConnectButton.Enabled = true;
                DeviceCommands.SendPing();
            }
        }
    }
}
