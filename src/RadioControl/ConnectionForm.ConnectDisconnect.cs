/*
 * Connects and disconnects the radio's main port and up to six auxiliary serial ports from a
 * settings form. Button captions hold the connection state, and choices are kept in application
 * settings. MainPortConnectClick opens the main link through RadioConnection.OpenConnection. When
 * a reconnect was flagged in settings, it then calls RestoreSavedPorts to reopen the aux ports
 * saved earlier. Disconnecting the main port or aux port 1 saves settings and ends the process
 * with Environment.Exit instead of closing ports one by one. OnPort1ButtonClick opens aux port 1
 * only after the owner's IsConnected is true, which a successful main connect here sets.
 */
using System;
using System.Windows.Forms;
using NAudio.Wave;
using System.IO.Ports;
using XInputDotNetPure;
using System.Runtime.Remoting.Messaging;
using System.Threading;
using System.ServiceProcess;
using System.Runtime.CompilerServices;

namespace RadioControl
{
    public partial class ConnectionForm : Form
    {
        /// <summary>
        /// Handles the main connect button. The caption of MainPortConnectButton acts as the connection
        /// state: the OK caption means a port is already open, so a click asks to disconnect; any
        /// other caption means a click tries to connect.
        /// </summary>
        void MainPortConnectClick(object sender, EventArgs e)
        {
            if (MainPortConnectButton.Text == StringTable.Get(164881)) // OK
            {
                // The announcement is spoken before the confirmation dialog appears, so it is
                // heard even when the user then answers No and the port stays open.
                if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                {
                    SpeechService.StopSpeaking();
                    SpeechService.Speak(StringTable.Get(196919)); //Active main Port disconnected
                }
                // The dialog blocks the UI thread until answered. Yes leads to saving settings and
                // exiting the process. No leaves the main port open and returns through the else
                // branch below.
                DialogResult result = MessageBox.Show(StringTable.Get(197181), StringTable.Get(164881), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // These flags are only set in memory here; the single Save call further down
                    // persists them together with the aux port values.
                    WelveTor.Properties.Settings.Default.FirstRun = true;
                    WelveTor.Properties.Settings.Default.MainPortDisconnect = true;
                    // A port name is kept only when its combo box has a selected item and the
                    // matching AuxPorts flag reports that port as connected; otherwise the stored
                    // name becomes null. The baud text is stored for every port regardless, so a
                    // later restore can still refill each baud box.
                    if (AuxComPort1ComboBox.SelectedItem != null && AuxPorts.auxPort1Connected == true)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort = AuxComPort1ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate = AuxBaudRate1ComboBox.Text;
                    // Ports 2 to 6 repeat the port 1 rule with their own combo boxes, connected
                    // flags and settings keys.
                    if (AuxComPort2ComboBox.SelectedItem != null && AuxPorts.auxPort2Connected == true)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort2 = AuxComPort2ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort2 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate2 = AuxBaudRate2ComboBox.Text;
                    if (AuxComPort3ComboBox.SelectedItem != null && AuxPorts.auxPort3Connected == true)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort3 = AuxComPort3ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort3 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate3 = AuxBaudRate3ComboBox.Text;
                    if (AuxComPort4ComboBox.SelectedItem != null && AuxPorts.auxPort4Connected == true)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort4 = AuxComPort4ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort4 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate4 = AuxBaudRate4ComboBox.Text;
                    if (AuxComPort5ComboBox.SelectedItem != null && AuxPorts.auxPort5Connected == true)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort5 = AuxComPort5ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort5 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate5 = AuxBaudRate5ComboBox.Text;
                    if (AuxComPort6ComboBox.SelectedItem != null && AuxPorts.auxPort6Connected == true)
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort6 = AuxComPort6ComboBox.SelectedItem.ToString();
                    }
                    else
                    {
                        WelveTor.Properties.Settings.Default.AUXComPort6 = null;
                    }
                    WelveTor.Properties.Settings.Default.AUXBaudRate6 = AuxBaudRate6ComboBox.Text;
                    // Saving happens before the try block. The aux values and flags above
                    // therefore persist even if the shutdown steps below throw, because the empty
                    // catch still lets execution reach the exit.
                    WelveTor.Properties.Settings.Default.Save();
                    string model = WelveTor.Properties.Settings.Default.IcomModel;
                    try
                    {
                        // Only the six models matched here get the service status check. Any other
                        // model goes straight to closing the serial link.
                        if (model == StringTable.Get(38378)
                            || model == StringTable.Get(38009)
                            || model == StringTable.Get(44164)
                            || model == StringTable.Get(38039)
                            || model == StringTable.Get(38054)
                            || model == StringTable.Get(20791))
                        {
                            // if udp service running
                            string serviceStatus = DeviceCommands.SetEnabled(StringTable.Get(18625)); //IcomSocLink
                            string socketLink = DeviceCommands.QueryIdent(); //SocketLink
                            // ask for disconnection of socket link
                            if (serviceStatus == StringTable.Get(5825)) // Running
                            {
                                // Returning here skips CloseSerial, the model reset and
                                // Environment.Exit. The program stays running, the main caption
                                // stays OK, and the settings saved above remain in place.
                                ConnectButton.Text = StringTable.Get(197675); // Pressione o botão Desconexão para parar o serviço IcomSocLink
                                return;
                            }
                        }
                        // stop bridge
                        DeviceCommands.CloseSerial();
                        // The model is cleared and saved again only when CloseSerial returned
                        // without throwing. An exception jumps to the empty catch, so the stored
                        // model is kept, but the exit below still runs.
                        WelveTor.Properties.Settings.Default.IcomModel = "";
                        WelveTor.Properties.Settings.Default.Save();
                    }
                    catch (Exception)
                    {
                    }
                    // Exit code 0 ends the whole process right after the Yes answer, including any
                    // aux ports that are still open.
                    Environment.Exit(0);
                }
                else
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(197692)); //Active main Port disconnect canceled!
                    }
                    // Restoring the OK caption keeps the next click on the disconnect branch.
                    MainPortConnectButton.Text = StringTable.Get(164881); // OK
                }
            }
            else
            {
                // An empty model selection ends the click with a spoken and shown message only. No
                // setting is written and the caption is not changed.
                if (ModelComboBox.Text == "")
                {
                    if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                    {
                        SpeechService.StopSpeaking();
                        SpeechService.Speak(StringTable.Get(194979)); //Serial Comm port must be selected!
                    }
                    DialogResult selectResult = MessageBox.Show(StringTable.Get(194979)); //Serial Comm port must be selected!
                }
                else
                {
                    // An empty custom address leaves any previously stored IcomCustomAddress as it
                    // was instead of clearing it.
                    if (CustomAddressTextBox.Text != "")
                    {
                        WelveTor.Properties.Settings.Default.IcomCustomAddress = CustomAddressTextBox.Text;
                    }
                    // Baud and port text go into settings before the open call and are not rolled
                    // back when it fails. Nothing in this branch calls Save, so they stay in
                    // memory until some later Save.
                    WelveTor.Properties.Settings.Default.BaudRate = MainBaudRateComboBox.Text;
                    WelveTor.Properties.Settings.Default.ComPort = MainComPortComboBox.Text;
                    // This intermediate caption is replaced in each of the three outcomes below,
                    // so it never remains after the handler returns.
                    MainPortConnectButton.Text = StringTable.Get(197743); //USB Connect
                    // The result is a string compared with two table entries, success and timeout.
                    // Any other returned string falls to the final else and is treated as a
                    // failure to open the port.
                    string connectResult = RadioConnection.OpenConnection(StringTable.Get(148182));
                    if (connectResult == StringTable.Get(5820)) // True
                    {
                        if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(197764)); //Port connected
                        }
                        // The OK caption is what sends the next click to the disconnect branch.
                        // The two other connect buttons are disabled so that no second connection
                        // path can be started while this one is open.
                        MainPortConnectButton.Text = StringTable.Get(164881); // OK
                        ConnectButton.Enabled = false;
                        HrdButton.Enabled = false;
                        ((MainForm2)Owner).IsConnected = true;
                        // Saved aux ports are reopened only when a reconnect was flagged. The flag
                        // is then cleared, so a later connect in the same session does not restore
                        // them a second time.
                        if (WelveTor.Properties.Settings.Default.ComportReconnectInProgress == true)
                        {
                            RestoreSavedPorts(); // aux status
                            WelveTor.Properties.Settings.Default.ComportReconnectInProgress = false;
                        }
                        // FirstRun is cleared only in memory; no Save follows in this branch.
                        WelveTor.Properties.Settings.Default.FirstRun = false;
                        // Records USB as the connection type. OnPort1ButtonClick compares this
                        // value to decide whether to send the extra command before exiting.
                        WelveTor.Properties.Settings.Default.ConnectionType = StringTable.Get(50192); // USB
                    }
                    else if (connectResult == StringTable.Get(148244)) // Timeout
                    {
                        if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(197926)); //Unable to turn on Transceiver!
                        }
                        DialogResult timeoutResult = MessageBox.Show(StringTable.Get(197926));//Unable to turn on Transceiver!
                        // A caption other than OK makes the next click try to connect again. The
                        // port and baud written to settings at the start of this branch are left
                        // as they are.
                        MainPortConnectButton.Text = StringTable.Get(164866);
                    }
                    else
                    {
                        if (WelveTor.Properties.Settings.Default.SpeechEnable == true)
                        {
                            SpeechService.StopSpeaking();
                            SpeechService.Speak(StringTable.Get(198130)); //Unable to open a Port!
                        }
                        DialogResult failResult = MessageBox.Show(StringTable.Get(198130)); //Unable to open a Port!
                        // Same handling as the timeout case, but with the port-open message. The
                        // caption again leaves the button in the connect state.
                        MainPortConnectButton.Text = StringTable.Get(164866);

                    }
                }
            }
        }
        /// <summary>
        /// Restores six aux ports one after another. For each, it copies the saved port name, baud
        /// rate and tag into the form, then opens the port only when a combo item is selected and
        /// its AUXPresent flag is true. Setting a ComboBox's Text to a string that matches a list
        /// item selects that item. A saved name no longer in the list therefore leaves SelectedItem
        /// null, and that port is skipped silently. A failed open shows a message, clears only that
        /// port's AUXPresent flag and continues with the next port. Each port reports its outcome
        /// through a different owner flag. Nothing here calls Save.
        /// </summary>
        void RestoreSavedPorts()
        {
            //auxport1
            AuxComPort1ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort;
            AuxBaudRate1ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate;
            AuxCat1TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat1Tag;
            if (AuxComPort1ComboBox.SelectedItem != null && WelveTor.Properties.Settings.Default.AUXPresent == true) // Aux port
            {
                // Convert.ToInt32 throws on baud text that is empty or not numeric. With no try
                // here, the exception leaves this method and MainPortConnectClick, and the
                // remaining ports are not restored. OnPort1ButtonClick uses TryParse for the same
                // box instead.
                if (AuxPorts.OpenPort1(AuxComPort1ComboBox.Text, Convert.ToInt32(AuxBaudRate1ComboBox.Text)) == StringTable.Get(5820)) //Aux port open successful
                {
                    Port1Button.Text = StringTable.Get(164881); // OK
                    ((MainForm2)Owner).IsRestartPending = true;
                    // On success, presence, name and baud are written back from the form. A later
                    // Save then keeps exactly what was opened.
                    WelveTor.Properties.Settings.Default.AUXPresent = true;
                    WelveTor.Properties.Settings.Default.AUXComPort = AuxComPort1ComboBox.Text;
                    WelveTor.Properties.Settings.Default.AUXBaudRate = AuxBaudRate1ComboBox.Text;
                }
                else
                {
                    // The message is shown once per failing port. Three failing ports produce
                    // three dialogs in a row, each blocking until dismissed.
                    MessageBox.Show(StringTable.Get(198251)); // Unable to open Aux Port1
                    Port1Button.Text = StringTable.Get(164866);
                    ((MainForm2)Owner).IsRestartPending = false;
                    WelveTor.Properties.Settings.Default.AUXPresent = false;
                }
            }
            //auxport2
            AuxComPort2ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort2;
            AuxBaudRate2ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate2;
            AuxCat2TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat2Tag;
            // Port 2 follows the same steps as port 1. Its outcome sets the owner's
            // ShowSplashOnStart.
            if (AuxComPort2ComboBox.SelectedItem != null && WelveTor.Properties.Settings.Default.AUXPresent2 == true) // Aux port
            {
                if (AuxPorts.OpenPort2(AuxComPort2ComboBox.Text, Convert.ToInt32(AuxBaudRate2ComboBox.Text)) == StringTable.Get(5820)) //Aux port open successful
                {
                    Port2Button.Text = StringTable.Get(164881); // OK
                    ((MainForm2)Owner).ShowSplashOnStart = true;
                    WelveTor.Properties.Settings.Default.AUXPresent2 = true;
                    WelveTor.Properties.Settings.Default.AUXComPort2 = AuxComPort2ComboBox.Text;
                    WelveTor.Properties.Settings.Default.AUXBaudRate2 = AuxBaudRate2ComboBox.Text;
                }
                else
                {
                    MessageBox.Show(StringTable.Get(198389)); // Unable to open Aux Port2
                    Port2Button.Text = StringTable.Get(164866);
                    ((MainForm2)Owner).ShowSplashOnStart = false;
                    WelveTor.Properties.Settings.Default.AUXPresent2 = false;
                }
            }
            //auxport3
            AuxComPort3ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort3;
            AuxBaudRate3ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate3;
            AuxCat3TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat3Tag;
            // Port 3 follows the same steps. Its outcome sets the owner's IsInitialized.
            if (AuxComPort3ComboBox.SelectedItem != null && WelveTor.Properties.Settings.Default.AUXPresent3 == true) // Aux port
            {
                if (AuxPorts.OpenPort3(AuxComPort3ComboBox.Text, Convert.ToInt32(AuxBaudRate3ComboBox.Text)) == StringTable.Get(5820)) //Aux port open successful
                {
                    Port3Button.Text = StringTable.Get(164881); // OK
                    ((MainForm2)Owner).IsInitialized = true;
                    WelveTor.Properties.Settings.Default.AUXPresent3 = true;
                    WelveTor.Properties.Settings.Default.AUXComPort3 = AuxComPort3ComboBox.Text;
                    WelveTor.Properties.Settings.Default.AUXBaudRate3 = AuxBaudRate3ComboBox.Text;
                }
                else
                {
                    DialogResult port3Result = MessageBox.Show(StringTable.Get(198531)); // Unable to open Aux Port3
                    Port3Button.Text = StringTable.Get(164866);
                    ((MainForm2)Owner).IsInitialized = false;
                    WelveTor.Properties.Settings.Default.AUXPresent3 = false;
                }
            }
            //auxport4
            AuxComPort4ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort4;
            AuxBaudRate4ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate4;
            AuxCat4TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat4Tag;
            // Port 4 follows the same steps. Its outcome sets the owner's IsLogging.
            if (AuxComPort4ComboBox.SelectedItem != null && WelveTor.Properties.Settings.Default.AUXPresent4 == true) // Aux port
            {
                if (AuxPorts.OpenPort4(AuxComPort4ComboBox.Text, Convert.ToInt32(AuxBaudRate4ComboBox.Text)) == StringTable.Get(5820)) //Aux port open successful
                {
                    Port4Button.Text = StringTable.Get(164881); // OK
                    ((MainForm2)Owner).IsLogging = true;
                    WelveTor.Properties.Settings.Default.AUXPresent4 = true;
                    WelveTor.Properties.Settings.Default.AUXComPort4 = AuxComPort4ComboBox.Text;
                    WelveTor.Properties.Settings.Default.AUXBaudRate4 = AuxBaudRate4ComboBox.Text;
                }
                else
                {
                    MessageBox.Show(StringTable.Get(198673)); // Unable to open Aux Port4
                    Port4Button.Text = StringTable.Get(164866);
                    ((MainForm2)Owner).IsLogging = false;
                    WelveTor.Properties.Settings.Default.AUXPresent4 = false;
                }
            }
            //auxport5
            AuxComPort5ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort5;
            AuxBaudRate5ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate5;
            AuxCat5TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat5Tag;
            // Port 5 follows the same steps. Its outcome sets the owner's IsAudioRunning.
            if (AuxComPort5ComboBox.SelectedItem != null && WelveTor.Properties.Settings.Default.AUXPresent5 == true) // Aux port
            {
                if (AuxPorts.OpenPort5(AuxComPort5ComboBox.Text, Convert.ToInt32(AuxBaudRate5ComboBox.Text)) == StringTable.Get(5820)) //Aux port open successful
                {
                    Port5Button.Text = StringTable.Get(164881); // OK
                    ((MainForm2)Owner).IsAudioRunning = true;
                    WelveTor.Properties.Settings.Default.AUXPresent5 = true;
                    WelveTor.Properties.Settings.Default.AUXComPort5 = AuxComPort5ComboBox.Text;
                    WelveTor.Properties.Settings.Default.AUXBaudRate5 = AuxBaudRate5ComboBox.Text;
                }
                else
                {
                    MessageBox.Show(StringTable.Get(198815)); // Unable to open Aux Port5
                    Port5Button.Text = StringTable.Get(164866);
                    ((MainForm2)Owner).IsAudioRunning = false;
                    WelveTor.Properties.Settings.Default.AUXPresent5 = false;
                }
            }
            //auxport6
            AuxComPort6ComboBox.Text = WelveTor.Properties.Settings.Default.AUXComPort6;
            AuxBaudRate6ComboBox.Text = WelveTor.Properties.Settings.Default.AUXBaudRate6;
            AuxCat6TagTextBox.Text = WelveTor.Properties.Settings.Default.AuxCat6Tag;
            // Port 6 follows the same steps. Its outcome sets the owner's IsReady.
            if (AuxComPort6ComboBox.SelectedItem != null && WelveTor.Properties.Settings.Default.AUXPresent6 == true) // Aux port
            {
                if (AuxPorts.OpenPort6(AuxComPort6ComboBox.Text, Convert.ToInt32(AuxBaudRate6ComboBox.Text)) == StringTable.Get(5820)) //Aux port open successful
                {
                    Port6Button.Text = StringTable.Get(164881); // OK
                    ((MainForm2)Owner).IsReady = true;
                    WelveTor.Properties.Settings.Default.AUXPresent6 = true;
                    WelveTor.Properties.Settings.Default.AUXComPort6 = AuxComPort6ComboBox.Text;
                    WelveTor.Properties.Settings.Default.AUXBaudRate6 = AuxBaudRate6ComboBox.Text;
                }
                else
                {
                    MessageBox.Show(StringTable.Get(198957)); // Unable to open Aux Port6
                    Port6Button.Text = StringTable.Get(164866);
                    ((MainForm2)Owner).IsReady = false;
                    WelveTor.Properties.Settings.Default.AUXPresent6 = false;
                }
            }
        }
        /// <summary>
        /// With the OK caption, a Yes answer clears the presence flags of all six aux ports, sends
        /// the shutdown commands, saves and exits. With any other caption, it opens aux port 1, but
        /// only when the owner reports a main connection.
        /// </summary>
        void OnPort1ButtonClick(object sender, EventArgs e)
        {
            if (Port1Button.Text == StringTable.Get(164881)) // OK
            {
                DialogResult result = MessageBox.Show(StringTable.Get(199099), StringTable.Get(164881), MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    // All six presence flags are cleared, not only port 1's. On the next restore
                    // none of the aux ports reopen, although their names and bauds stay saved.
                    WelveTor.Properties.Settings.Default.FirstRun = true;
                    WelveTor.Properties.Settings.Default.AUXPresent = false;
                    WelveTor.Properties.Settings.Default.AUXPresent2 = false;
                    WelveTor.Properties.Settings.Default.AUXPresent3 = false;
                    WelveTor.Properties.Settings.Default.AUXPresent4 = false;
                    WelveTor.Properties.Settings.Default.AUXPresent5 = false;
                    WelveTor.Properties.Settings.Default.AUXPresent6 = false;
                    // The extra command is sent only when the stored ConnectionType equals this
                    // entry. A successful connect through MainPortConnectClick stores the USB
                    // entry instead, so after such a connect the command is skipped.
                    if (WelveTor.Properties.Settings.Default.ConnectionType == StringTable.Get(50294))
                    {
                        // LAN_control_off
                        DeviceCommands.SendPing();
                    }
                    // if udp service running
                    string serviceStatus = DeviceCommands.SetEnabled(StringTable.Get(18625)); //IcomSocLink
                    string socketLink = DeviceCommands.QueryIdent(); //SocketLink
                    // The main port box text is stored right before Save, so whatever it shows at
                    // this moment is what the next launch reads.
                    WelveTor.Properties.Settings.Default.ComPort = MainComPortComboBox.Text;
                    WelveTor.Properties.Settings.Default.Save();
                    // The process ends here without closing aux port 1 or the main link
                    // explicitly.
                    Environment.Exit(0);
                }
                else
                {
                    // No keeps the OK caption, so the port stays open and the next click asks
                    // again.
                    Port1Button.Text = StringTable.Get(164881); // OK
                }
            }
            else
            {
                // Opening aux port 1 depends on the owner's IsConnected flag. Before a main
                // connection only the message below appears, and the caption and settings stay
                // unchanged.
                if (((MainForm2)Owner).IsConnected)
                {
                    //auxport1
                    int baud1;
                    // TryParse runs first and short-circuits. Baud text such as "abc" gives false,
                    // OpenPort1 is never called, and the user sees the same failure message as for
                    // a port that would not open.
                    if (int.TryParse(AuxBaudRate1ComboBox.Text, out baud1) && AuxPorts.OpenPort1(AuxComPort1ComboBox.Text, baud1) == StringTable.Get(5820)) //Aux port open successful
                    {
                        Port1Button.Text = StringTable.Get(164881); // OK
                        ((MainForm2)Owner).IsRestartPending = true;
                        // Success records presence, name and baud only in memory, as in
                        // RestoreSavedPorts. They persist only if a later Save runs, for example
                        // the one on a disconnect.
                        WelveTor.Properties.Settings.Default.AUXPresent = true;
                        WelveTor.Properties.Settings.Default.AUXComPort = AuxComPort1ComboBox.Text;
                        WelveTor.Properties.Settings.Default.AUXBaudRate = AuxBaudRate1ComboBox.Text;
                    }
                    else
                    {
                        // A failed open clears only port 1's presence flag and sets the non-OK
                        // caption, so the next click tries opening again.
                        DialogResult openResult = MessageBox.Show(StringTable.Get(198251)); // Unable to open Aux port1
                        Port1Button.Text = StringTable.Get(164866);
                        ((MainForm2)Owner).IsRestartPending = false;
                        WelveTor.Properties.Settings.Default.AUXPresent = false;
                    }
                }
                else
                {
                    DialogResult notConnectedResult = MessageBox.Show(StringTable.Get(199409)); // Connect radio first!
                }
            }
        }
    }
}
