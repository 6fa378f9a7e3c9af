/*
 * Drives a connection form that links the program to a radio through a network server or a serial
 * port, and attaches up to six auxiliary serial ports. getPortNames fills the port lists and
 * restores saved choices. The connect handlers check the input, write it to
 * Properties.Settings.Default and call RadioConnection.ConnectToRadio. On success they set the
 * owning form's opened flags and, when a reconnect is pending, reopen saved aux ports through
 * ReconnectAuxCatPorts. State is shared through the settings, the owner's flags and the button
 * captions, which also pick connect or disconnect mode; confirmed disconnects save settings and
 * normally end the process.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using System.IO.Ports;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace WelveTor
{
    public partial class Form2 : Form
    {
        /// <summary>
        /// Lists the machine's current serial port names in the main port box and in all six aux
        /// port boxes, then restores each saved port and baud choice. Items are added without
        /// clearing the boxes, so each call adds the whole port list to every box again.
        /// </summary>
        public void getPortNames()
        {
            // The saved name is read here but applied only at the end, after the items it has to
            // match have been added.
            String comport2 = Properties.Settings.Default.ComPort;
            // Setting SelectedItem selects only a value equal to one of the box's items. A saved
            // baud rate that isn't in the list does not select that value.
            baudrateCB.SelectedItem = Properties.Settings.Default.BaudRate;

            string[] ports = SerialPort.GetPortNames();

            foreach (string port in ports)
            {
                comportCB.Items.Add(port);
            }
            // If the saved port name is not among the ports just listed, this selects nothing new
            // and the box keeps its earlier state.
            comportCB.SelectedItem = comport2;

            // The same read, list and select steps repeat for each aux slot. Each slot pairs with
            // its own saved settings, from AUXComPort/AUXBaudRate through
            // AUXComPort6/AUXBaudRate6.
            String comport3 = Properties.Settings.Default.AUXComPort;
            String[] ports2 = SerialPort.GetPortNames();
            cbAuxBaudRate.SelectedItem = Properties.Settings.Default.AUXBaudRate;

            foreach (String port in ports2)
            {
                cbAuxComPort.Items.Add(port);
            }
            cbAuxComPort.SelectedItem = comport3;

            String comport4 = Properties.Settings.Default.AUXComPort2;
            String[] ports3 = SerialPort.GetPortNames();
            cbAuxBaudRate2.SelectedItem = Properties.Settings.Default.AUXBaudRate2;

            foreach (String port in ports3)
            {
                cbAuxComPort2.Items.Add(port);
            }
            cbAuxComPort2.SelectedItem = comport4;

            String comport5 = Properties.Settings.Default.AUXComPort3;
            String[] ports4 = SerialPort.GetPortNames();
            cbAuxBaudRate3.SelectedItem = Properties.Settings.Default.AUXBaudRate3;

            foreach (String port in ports4)
            {
                cbAuxComPort3.Items.Add(port);
            }
            cbAuxComPort3.SelectedItem = comport5;

            String comport6 = Properties.Settings.Default.AUXComPort4;
            String[] ports5 = SerialPort.GetPortNames();
            cbAuxBaudRate4.SelectedItem = Properties.Settings.Default.AUXBaudRate4;

            foreach (String port in ports5)
            {
                cbAuxComPort4.Items.Add(port);
            }
            cbAuxComPort4.SelectedItem = comport6;

            String comport7 = Properties.Settings.Default.AUXComPort5;
            String[] ports6 = SerialPort.GetPortNames();
            cbAuxBaudRate5.SelectedItem = Properties.Settings.Default.AUXBaudRate5;

            foreach (String port in ports6)
            {
                cbAuxComPort5.Items.Add(port);
            }
            cbAuxComPort5.SelectedItem = comport7;

            String comport8 = Properties.Settings.Default.AUXComPort6;
            String[] ports7 = SerialPort.GetPortNames();
            cbAuxBaudRate6.SelectedItem = Properties.Settings.Default.AUXBaudRate6;

            foreach (String port in ports7)
            {
                cbAuxComPort6.Items.Add(port);
            }
            cbAuxComPort6.SelectedItem = comport8;
        }

        //Function to validate Ip
        public bool CheckIPValid(string strIP)
        {

            if (Uri.CheckHostName(strIP).ToString() == "Dns")
            {
                // resolve the dns name to an ip address
                IPAddress serverAddress = ResolveIPAddress(strIP);
                // A null result means the lookup threw or found nothing. The name is then rejected
                // and useHostName is cleared.
                if (serverAddress != null)
                {
                    // Stores the resolved address as text. The caller still saves the name as
                    // typed, not this address, as ServerIPAddress.
                    hostIpAddress = serverAddress.ToString();
                    useHostName = true;
                    return true;
                }
                else
                {
                    useHostName = false;
                    return false;
                }


            }
            else
            {
                // Split into octets
                useHostName = false;
                string[] splitValues = strIP.Split('.');
                if (splitValues.Length != 4)
                {
                    return false;
                }

                byte tempForParsing;
                // Verify each octet
                foreach (String octet in splitValues)
                {
                    // byte.TryParse rejects negatives, values above 255 and empty parts, so an
                    // empty part between two dots fails here.
                    if (!byte.TryParse(octet, out tempForParsing))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>
        /// Returns the first address DNS gives for the name, which may be IPv6. If the lookup
        /// throws it returns null. An empty result makes addrs[0] throw, and that is caught and
        /// also turned into null.
        /// </summary>
        private IPAddress ResolveIPAddress(string hostName)
        {
            try
            {
                IPAddress[] addrs = Dns.GetHostAddresses(hostName);
                return addrs[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// The caption picks the mode. "Disconnect" tears down and exits; any other caption checks
        /// the form and connects. The block at the end runs after both branches unless the handler
        /// returned or exited. It resets the network side whenever the owner's portOpened is false.
        /// </summary>
        private void connectNetworkBTN_Click(object sender, EventArgs e)
        {
            if (connectNetworkBTN.Text == "Disconnect")
            {
                // On Yes, settings are set up so the next launch starts as a first run, with the
                // main port marked disconnected and the connection type set to NETWORK.
                if (MessageBox.Show("If you disconnect from the radio, the program will close.  You can then restart and enter the new settings.  All AUX/CAT connections will be restored. \nAre you sure you want to disconnect?", "Disconnect", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Properties.Settings.Default.FirstRun = true;
                    Properties.Settings.Default.MainPortDisconnect = true;
                    Properties.Settings.Default.ConnectionType = "NETWORK";
                    // An aux port name is kept only when a port is selected and that aux port is
                    // connected right now. Otherwise its setting is set to null, so that slot has
                    // no saved port. The baud rate is kept either way, falling back to the stored
                    // value when nothing is selected.
                    if (cbAuxComPort.SelectedItem != null && AuxCatSerialPorts.auxPort1Connected)
                    {
                        Properties.Settings.Default.AUXComPort = cbAuxComPort.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort = null;
                    }
                    Properties.Settings.Default.AUXBaudRate = Convert.ToString(cbAuxBaudRate.SelectedItem ?? Properties.Settings.Default.AUXBaudRate);
                    if (cbAuxComPort2.SelectedItem != null && AuxCatSerialPorts.auxPort2Connected)
                    {
                        Properties.Settings.Default.AUXComPort2 = cbAuxComPort2.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort2 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate2 = Convert.ToString(cbAuxBaudRate2.SelectedItem ?? Properties.Settings.Default.AUXBaudRate2);
                    if (cbAuxComPort3.SelectedItem != null && AuxCatSerialPorts.auxPort3Connected)
                    {
                        Properties.Settings.Default.AUXComPort3 = cbAuxComPort3.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort3 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate3 = Convert.ToString(cbAuxBaudRate3.SelectedItem ?? Properties.Settings.Default.AUXBaudRate3);
                    if (cbAuxComPort4.SelectedItem != null && AuxCatSerialPorts.auxPort4Connected)
                    {
                        Properties.Settings.Default.AUXComPort4 = cbAuxComPort4.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort4 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate4 = Convert.ToString(cbAuxBaudRate4.SelectedItem ?? Properties.Settings.Default.AUXBaudRate4);
                    if (cbAuxComPort5.SelectedItem != null && AuxCatSerialPorts.auxPort5Connected)
                    {
                        Properties.Settings.Default.AUXComPort5 = cbAuxComPort5.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort5 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate5 = Convert.ToString(cbAuxBaudRate5.SelectedItem ?? Properties.Settings.Default.AUXBaudRate5);
                    if (cbAuxComPort6.SelectedItem != null && AuxCatSerialPorts.auxPort6Connected)
                    {
                        Properties.Settings.Default.AUXComPort6 = cbAuxComPort6.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort6 = null;
                    }


                    Properties.Settings.Default.AUXBaudRate6 = Convert.ToString(cbAuxBaudRate6.SelectedItem ?? Properties.Settings.Default.AUXBaudRate6);
                    // Saves before the process ends, because Environment.Exit below stops the
                    // program without reaching any later save.
                    Properties.Settings.Default.Save();

                    string model = Properties.Settings.Default.IcomModel;
                    // Only the models in this list get their scope data output turned off before
                    // the network is closed.
                    if (model == "IC-7300" || model == "IC-7610" || model == "IC-7850" || model == "IC-7851")
                    {
                        string output3 = IcomBackEnd.Set_Scope_Data_Output("OFF");
                    }
                    
                    IcomBackEnd.CloseNetwork();
                    string contype = Properties.Settings.Default.ConnectionType;
                   
                   
                    // Ends the whole process, so nothing after this runs on the Yes path.
                    Environment.Exit(0);
                }
                else
                {
                    // Answering No keeps the connection and leaves the caption as Disconnect.
                    connectNetworkBTN.Text = "Disconnect";
                }
            }
            else
            {
                // Checks run in this order: model, credentials, address, port. Each failure shows
                // a message and returns before any connect attempt.
                if(modelCB.Text=="")
                {
                    MessageBox.Show("You must pick a model of radio before connecting");
                    return;
                }
                if (String.IsNullOrEmpty(serverUidTB.Text) ||
                            String.IsNullOrEmpty(serverPasswordTB.Text))
                {
                    MessageBox.Show("You must supply a user name and password for the network server");
                    return;
                }
                
                // A blank custom address box leaves the previously saved custom address in place;
                // it is not cleared.
                if(civCustomTB.Text != "")
                {
                    Properties.Settings.Default.IcomCustomAddress = civCustomTB.Text;
                }
                // The credentials are saved to disk before the address and port are checked, so
                // they persist even when a later check fails.
                Properties.Settings.Default.ServerUserID = serverUidTB.Text;
                Properties.Settings.Default.ServerUserPassword = serverPasswordTB.Text;
                Properties.Settings.Default.Save();
                // A host name that resolves also updates hostIpAddress and useHostName inside this
                // check.
                bool ok = CheckIPValid(networkIPaddressTB.Text);
                if (ok)
                {
                    Properties.Settings.Default.ServerIPAddress = networkIPaddressTB.Text;
                }
                else
                {
                    MessageBox.Show("You must supply a valid IP address like 127.0.0.1 or a valid host name like www.host.com");
                    return;
                }
                try
                {
                    // This only proves the text parses as a 32-bit integer. Empty or non-numeric
                    // text throws FormatException and text too large throws OverflowException; the
                    // catch below handles both. The port text is stored, not the parsed number.
                    Int32 port = Convert.ToInt32(networkPortTB.Text);
                    Properties.Settings.Default.ServerIPPort = networkPortTB.Text;
                }
                catch
                {
                    MessageBox.Show("You must supply a valid network port which is numeric");
                    return;
                }
                // Returns a status string. "OK" means connected; "NG" and "NC" get their own
                // messages below, and any other value gets a general message.
                string result = RadioConnection.ConnectToRadio("NETWORK");


                if (result == "OK")
                {
                    // Saved aux ports are reopened only after a successful connect, and only when
                    // the reconnect flag is set. The flag is then cleared in memory so the reopen
                    // is not repeated.
                    if (Properties.Settings.Default.ComportReconnectInProgress == true)
                    {
                        ReconnectAuxCatPorts();
                        Properties.Settings.Default.ComportReconnectInProgress = false;
                    }
                    connectNetworkBTN.Text = "Disconnect";
                    // Only one main connection type is live at a time, so the serial button is
                    // disabled while the network connection is up.
                    connectComportBTN.Enabled = false;
                    ((Form1)Owner).portOpened = true;
                    Properties.Settings.Default.FirstRun = false;
                    Properties.Settings.Default.ConnectionType = "NETWORK";
                    ((Form1)Owner).networkOpened = true;


                }
                else
                {
                    // "NG" clears both of the owner's flags, so the block at the end also closes
                    // the network and resets the buttons.
                    if (result == "NG")
                    {
                        MessageBox.Show("Invalid network user name or password.  Make sure the user name and password are the same on the server and this client. The program will now exit");
                        ((Form1)Owner).portOpened = false;
                        ((Form1)Owner).networkOpened = false;
                        connectNetworkBTN.Text = "Connect";
                        connectComportBTN.Enabled = true;
                    }
                    else
                    if (result == "NC")
                    {
                        // For "NC" the owner's flags are not changed here. The end block resets
                        // things only if portOpened is already false.
                        MessageBox.Show("Cannot establish a network connection.  Make sure the IP address and port are correct on the client and server.\r\nIf you have previously disconnected due to a network error, please wait 20 seconds before trying again.");
                        connectNetworkBTN.Text = "Connect";
                        connectComportBTN.Enabled = true;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the radio. Make sure the Model, CI-V Address, server address and port are correct.");
                    }
                }
            }
            // Also runs after a No answer to the disconnect prompt and after the general failure
            // message, whenever the owner reports no open port at that moment.
            if (((Form1)Owner).portOpened == false)
            {
                IcomBackEnd.CloseNetwork();
                connectNetworkBTN.Text = "Connect";
                connectComportBTN.Enabled = true;
                IcomBackEnd.CloseNetwork();
            }
        }

        /// <summary>
        /// The serial counterpart of the network handler, with the same caption-driven mode switch.
        /// It has no shared cleanup block at the end, and its disconnect path leaves the saved
        /// connection type unchanged.
        /// </summary>
        private void connectComportBTN_Click(object sender, EventArgs e)
        {
            if (connectComportBTN.Text == "Disconnect")
            {
                if (MessageBox.Show("If you disconnect from the radio, the program will close.  You can then restart and enter the new settings.  Please note that if you have any AUX/CAT ports they will need to be reconnected on startup as well. \nAre you sure you want to disconnect?", "Disconnect", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Properties.Settings.Default.FirstRun = true;
                    Properties.Settings.Default.MainPortDisconnect = true;

                    // Same aux bookkeeping as the network disconnect. A port name is kept only if
                    // it is selected and connected; the baud rate is always kept, falling back to
                    // the stored value.
                    if (cbAuxComPort.SelectedItem != null && AuxCatSerialPorts.auxPort1Connected)
                    {
                        Properties.Settings.Default.AUXComPort = cbAuxComPort.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort = null;
                    }
                    Properties.Settings.Default.AUXBaudRate = Convert.ToString(cbAuxBaudRate.SelectedItem ?? Properties.Settings.Default.AUXBaudRate);
                    if (cbAuxComPort2.SelectedItem != null && AuxCatSerialPorts.auxPort2Connected)
                    {
                        Properties.Settings.Default.AUXComPort2 = cbAuxComPort2.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort2 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate2 = Convert.ToString(cbAuxBaudRate2.SelectedItem ?? Properties.Settings.Default.AUXBaudRate2);
                    if (cbAuxComPort3.SelectedItem != null && AuxCatSerialPorts.auxPort3Connected)
                    {
                        Properties.Settings.Default.AUXComPort3 = cbAuxComPort3.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort3 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate3 = Convert.ToString(cbAuxBaudRate3.SelectedItem ?? Properties.Settings.Default.AUXBaudRate3);
                    if (cbAuxComPort4.SelectedItem != null && AuxCatSerialPorts.auxPort4Connected)
                    {
                        Properties.Settings.Default.AUXComPort4 = cbAuxComPort4.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort4 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate4 = Convert.ToString(cbAuxBaudRate4.SelectedItem ?? Properties.Settings.Default.AUXBaudRate4);
                    if (cbAuxComPort5.SelectedItem != null && AuxCatSerialPorts.auxPort5Connected)
                    {
                        Properties.Settings.Default.AUXComPort5 = cbAuxComPort5.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort5 = null;
                    }
                    Properties.Settings.Default.AUXBaudRate5 = Convert.ToString(cbAuxBaudRate5.SelectedItem ?? Properties.Settings.Default.AUXBaudRate5);
                    if (cbAuxComPort6.SelectedItem != null && AuxCatSerialPorts.auxPort6Connected)
                    {
                        Properties.Settings.Default.AUXComPort6 = cbAuxComPort6.SelectedItem.ToString();
                    }
                    else
                    {
                        Properties.Settings.Default.AUXComPort6 = null;
                    }


                    Properties.Settings.Default.AUXBaudRate6 = Convert.ToString(cbAuxBaudRate6.SelectedItem ?? Properties.Settings.Default.AUXBaudRate6);
                    // The aux choices are saved before the scope and close calls, so they persist
                    // even if those calls throw into the empty catch below.
                    Properties.Settings.Default.Save();
                    string model = Properties.Settings.Default.IcomModel;
                    try
                    {
                        // This model list has one more entry than the network disconnect list. For
                        // these models the scope output is turned off and echo turned back on
                        // before the port is closed.
                        if (model == "IC-7300" || model == "IC-7610" || model == "IC-7850" || model == "IC-7851" || model == "IC-9700")
                        {
                            string output3 = IcomBackEnd.Set_Scope_Data_Output("OFF");
                            IcomBackEnd.TurnOnEcho();
                            // On "FAILED" the handler returns early. The serial port stays open,
                            // the saved model is not cleared and the process keeps running.
                            if (output3 == "FAILED")
                            {
                                connectNetworkBTN.Text = "Connnect";
                                return;
                            }
                        }
                        // The port is closed and the saved model cleared only if nothing above
                        // threw. A throw skips both, and the catch lets the exit below still run.
                        IcomBackEnd.CloseSerialPort();
                        Properties.Settings.Default.IcomModel = "";
                        Properties.Settings.Default.Save();
                    }
                    catch (Exception)
                    {
                    }
                    Environment.Exit(0);
                }
                else
                {
                    connectComportBTN.Text = "Disconnect";
                }
            }
            else
            {
                // Unlike the network path, no credentials, address or port number are needed; only
                // a model must be chosen.
                if (modelCB.Text == "")
                {
                    MessageBox.Show("You must pick a model of radio before connecting");
                }
                else
                {
                    if (civCustomTB.Text != "")
                    {
                        Properties.Settings.Default.IcomCustomAddress = civCustomTB.Text;
                    }
                    // The chosen baud rate and port go into the settings in memory before
                    // connecting. They reach disk at the next Save, such as the one on disconnect.
                    Properties.Settings.Default.BaudRate = baudrateCB.Text;
                    Properties.Settings.Default.ComPort = comportCB.Text;
                    connectComportBTN.Text = "Connecting";
                    // The call returns a status string. "OK" means connected, "CIV-FAILED" gets
                    // the address or baud rate message, and any other value is reported as the
                    // port being unavailable.
                    string result = RadioConnection.ConnectToRadio("SERIAL");

                    if (result == "OK")
                    {
                        connectComportBTN.Text = "Disconnect";
                        connectNetworkBTN.Enabled = false;
                        ((Form1)Owner).portOpened = true;
                        // Here the owner is marked connected before saved aux ports are reopened,
                        // the reverse of the network path's order.
                        if (Properties.Settings.Default.ComportReconnectInProgress == true)
                        {
                            ReconnectAuxCatPorts();
                            Properties.Settings.Default.ComportReconnectInProgress = false;
                        }
                        Properties.Settings.Default.FirstRun = false;
                        // The mixed-case "Serial" differs from "NETWORK". btnAuxConnect_Click
                        // compares against "NETWORK" exactly, so this value never triggers its
                        // network close.
                        Properties.Settings.Default.ConnectionType = "Serial";
                        
                    }
                    else
                    {
                        if(result == "CIV-FAILED")
                        {
                            MessageBox.Show("It appears that the CI-V address or baud rate for the radio is incorrect. Please check and try again.");
                            connectComportBTN.Text = "Connect";
                        }
                        else
                        {
                            MessageBox.Show("Cannot open the Comport.  Please check that it is not in use");
                            connectComportBTN.Text = "Connect";
                        }
                        
                    }
                }
            }
        }

        /// <summary>
        /// Reopens aux slots 1 to 6 from saved settings after the main connection succeeds. For
        /// each slot it loads the saved port, baud rate and label tag into the controls. It
        /// connects only if a port ended up selected and that slot's AUXPresent flag is true. On
        /// success it updates the button caption, the owner's flag and the saved values; on failure
        /// it shows a message and clears AUXPresent.
        /// </summary>
        void ReconnectAuxCatPorts()
        {
            // reconnect aux port controls
            cbAuxComPort.Text = Properties.Settings.Default.AUXComPort;
            cbAuxBaudRate.Text = Properties.Settings.Default.AUXBaudRate;
            auxcat1LBL.Text = Properties.Settings.Default.AuxCat1Tag;
            // Setting Text lets the box select a matching entry from the list getPortNames filled.
            // If nothing ends up selected, the slot is skipped with no message.
            if (cbAuxComPort.SelectedItem != null)
            {
                if (Properties.Settings.Default.AUXPresent == true)
                {
                    // Convert.ToInt32 throws on empty or non-numeric baud text before any connect
                    // attempt. Nothing in this method catches it, so the remaining slots are then
                    // not tried.
                    if (AuxCatSerialPorts.ConnectToAuxPort(cbAuxComPort.Text, System.Convert.ToInt32
                    (cbAuxBaudRate.Text)) == "OK")
                    {
                        btnAuxConnect.Text = "Disconnect";
                        ((Form1)Owner).auxPortOpened = true;
                        Properties.Settings.Default.AUXPresent = true;
                        Properties.Settings.Default.AUXComPort = cbAuxComPort.Text;
                        Properties.Settings.Default.AUXBaudRate = cbAuxBaudRate.Text;

                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port.  Please check the settings.");
                        btnAuxConnect.Text = "Connect";
                        ((Form1)Owner).auxPortOpened = false;
                        // AUXPresent is cleared only in memory. A later Save records the slot as
                        // absent, so the next reconnect skips it.
                        Properties.Settings.Default.AUXPresent = false;
                    }
                }
            }

            // Slot 2 repeats the slot 1 steps with its own controls, settings and
            // ConnectToAuxPort2. Slots 3 to 6 follow the same pattern with their own numbered
            // members.
            cbAuxComPort2.Text = Properties.Settings.Default.AUXComPort2;
            cbAuxBaudRate2.Text = Properties.Settings.Default.AUXBaudRate2;
            auxcat2LBL.Text = Properties.Settings.Default.AuxCat2Tag;
            if (cbAuxComPort2.SelectedItem != null)
            {
                if (Properties.Settings.Default.AUXPresent2 == true)
                {
                    if (AuxCatSerialPorts.ConnectToAuxPort2(cbAuxComPort2.Text, System.Convert.ToInt32
                        (cbAuxBaudRate2.Text)) == "OK")
                    {
                        btnAuxConnect2.Text = "Disconnect";
                        ((Form1)Owner).auxPort2Opened = true;
                        Properties.Settings.Default.AUXPresent2 = true;
                        Properties.Settings.Default.AUXComPort2 = cbAuxComPort2.Text;
                        Properties.Settings.Default.AUXBaudRate2 = cbAuxBaudRate2.Text;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port 2.  Please check the settings.");
                        btnAuxConnect2.Text = "Connect";
                        ((Form1)Owner).auxPort2Opened = false;
                        Properties.Settings.Default.AUXPresent2 = false;
                    }
                }
            }

            cbAuxComPort3.Text = Properties.Settings.Default.AUXComPort3;
            cbAuxBaudRate3.Text = Properties.Settings.Default.AUXBaudRate3;
            auxcat3LBL.Text = Properties.Settings.Default.AuxCat3Tag;
            if (cbAuxComPort3.SelectedItem != null)
            {
                if (Properties.Settings.Default.AUXPresent3 == true)
                {
                    if (AuxCatSerialPorts.ConnectToAuxPort3(cbAuxComPort3.Text, System.Convert.ToInt32
                        (cbAuxBaudRate3.Text)) == "OK")
                    {
                        btnAuxConnect3.Text = "Disconnect";
                        ((Form1)Owner).auxPort3Opened = true;
                        Properties.Settings.Default.AUXPresent3 = true;
                        Properties.Settings.Default.AUXComPort3 = cbAuxComPort3.Text;
                        Properties.Settings.Default.AUXBaudRate3 = cbAuxBaudRate3.Text;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port 3.  Please check the settings.");
                        btnAuxConnect3.Text = "Connect";
                        ((Form1)Owner).auxPort3Opened = false;
                        Properties.Settings.Default.AUXPresent3 = false;
                    }
                }
            }

            cbAuxComPort4.Text = Properties.Settings.Default.AUXComPort4;
            cbAuxBaudRate4.Text = Properties.Settings.Default.AUXBaudRate4;
            auxcat4LBL.Text = Properties.Settings.Default.AuxCat4Tag;
            if (cbAuxComPort4.SelectedItem != null)
            {
                if (Properties.Settings.Default.AUXPresent4 == true)
                {
                    if (AuxCatSerialPorts.ConnectToAuxPort4(cbAuxComPort4.Text, System.Convert.ToInt32
                        (cbAuxBaudRate4.Text)) == "OK")
                    {
                        btnAuxConnect4.Text = "Disconnect";
                        ((Form1)Owner).auxPort4Opened = true;
                        Properties.Settings.Default.AUXPresent4 = true;
                        Properties.Settings.Default.AUXComPort4 = cbAuxComPort4.Text;
                        Properties.Settings.Default.AUXBaudRate4 = cbAuxBaudRate4.Text;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port 4.  Please check the settings.");
                        btnAuxConnect4.Text = "Connect";
                        ((Form1)Owner).auxPort4Opened = false;
                        Properties.Settings.Default.AUXPresent4 = false;
                    }
                }
            }

            cbAuxComPort5.Text = Properties.Settings.Default.AUXComPort5;
            cbAuxBaudRate5.Text = Properties.Settings.Default.AUXBaudRate5;
            auxcat5LBL.Text = Properties.Settings.Default.AuxCat5Tag;
            if (cbAuxComPort5.SelectedItem != null)
            {
                if (Properties.Settings.Default.AUXPresent5 == true)
                {
                    if (AuxCatSerialPorts.ConnectToAuxPort5(cbAuxComPort5.Text, System.Convert.ToInt32
                        (cbAuxBaudRate5.Text)) == "OK")
                    {
                        btnAuxConnect5.Text = "Disconnect";
                        ((Form1)Owner).auxPort5Opened = true;
                        Properties.Settings.Default.AUXPresent5 = true;
                        Properties.Settings.Default.AUXComPort5 = cbAuxComPort5.Text;
                        Properties.Settings.Default.AUXBaudRate5 = cbAuxBaudRate5.Text;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port 5.  Please check the settings.");
                        btnAuxConnect5.Text = "Connect";
                        ((Form1)Owner).auxPort5Opened = false;
                        Properties.Settings.Default.AUXPresent5 = false;
                    }
                }
            }

            // The last slot. A failed connect in an earlier slot does not stop this one, because
            // each failure branch only shows a message and clears its own flag.
            cbAuxComPort6.Text = Properties.Settings.Default.AUXComPort6;
            cbAuxBaudRate6.Text = Properties.Settings.Default.AUXBaudRate6;
            auxcat6LBL.Text = Properties.Settings.Default.AuxCat6Tag;
            if (cbAuxComPort6.SelectedItem != null)
            {
                if (Properties.Settings.Default.AUXPresent6 == true)
                {
                    if (AuxCatSerialPorts.ConnectToAuxPort6(cbAuxComPort6.Text, System.Convert.ToInt32
                        (cbAuxBaudRate6.Text)) == "OK")
                    {
                        btnAuxConnect6.Text = "Disconnect";
                        ((Form1)Owner).auxPort6Opened = true;
                        Properties.Settings.Default.AUXPresent6 = true;
                        Properties.Settings.Default.AUXComPort6 = cbAuxComPort6.Text;
                        Properties.Settings.Default.AUXBaudRate6 = cbAuxBaudRate6.Text;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port 6.  Please check the settings.");
                        btnAuxConnect6.Text = "Connect";
                        ((Form1)Owner).auxPort6Opened = false;
                        Properties.Settings.Default.AUXPresent6 = false;
                    }
                }
            }
        }
        /// <summary>
        /// Button for aux slot 1. Disconnect asks for confirmation, then clears AUXPresent for all
        /// six slots, not just this one, so no aux port is reopened on the next launch. Connect
        /// opens this slot only while the main radio port is open.
        /// </summary>
        private void btnAuxConnect_Click(object sender, EventArgs e)
        {
            if (btnAuxConnect.Text == "Disconnect")
            {
                if (MessageBox.Show("If you disconnect from the aux cat ports, the program will close.  You can then restart and enter the new settings.  \nAre you sure you want to disconnect?", "Disconnect", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Properties.Settings.Default.FirstRun = true;
                    Properties.Settings.Default.AUXPresent = false;
                    Properties.Settings.Default.AUXPresent2 = false;
                    Properties.Settings.Default.AUXPresent3 = false;
                    Properties.Settings.Default.AUXPresent4 = false;
                    Properties.Settings.Default.AUXPresent5 = false;
                    Properties.Settings.Default.AUXPresent6 = false;
                    // The network is closed only when the saved type is exactly "NETWORK". The
                    // scope-off and echo calls below run for any connection type.
                    if (Properties.Settings.Default.ConnectionType == "NETWORK")
                    {
                        IcomBackEnd.CloseNetwork();
                    }
                    string output3 = IcomBackEnd.Set_Scope_Data_Output("OFF");
                    IcomBackEnd.TurnOnEcho();
                    // Stores the current main port text so getPortNames can preselect it on the
                    // next launch.
                    Properties.Settings.Default.ComPort = comportCB.Text;
                    Properties.Settings.Default.Save();
                    Environment.Exit(0);
                }
                else
                {
                    btnAuxConnect.Text = "Disconnect";
                }
            }
            else
            {
                // An aux port can be opened only once the owner reports the main radio port open;
                // otherwise the user is told to connect first.
                if (((Form1)Owner).portOpened)
                {
                    if (AuxCatSerialPorts.ConnectToAuxPort(cbAuxComPort.Text, System.Convert.ToInt32
                        (cbAuxBaudRate.Text)) == "OK")
                    {
                        btnAuxConnect.Text = "Disconnect";
                        ((Form1)Owner).auxPortOpened = true;
                        // These settings change only in memory. They are written when a later
                        // handler calls Save.
                        Properties.Settings.Default.AUXPresent = true;
                        Properties.Settings.Default.AUXComPort = cbAuxComPort.Text;
                        Properties.Settings.Default.AUXBaudRate = cbAuxBaudRate.Text;
                    }
                    else
                    {
                        MessageBox.Show("Unable to connect to the AUX / CAT port.  Please check the settings.");
                        btnAuxConnect.Text = "Connect";
                        ((Form1)Owner).auxPortOpened = false;
                        Properties.Settings.Default.AUXPresent = false;
                    }
                }
                else
                {
                    MessageBox.Show("Please connect to the radio first");
                }
            }
        }

        /// <summary>
        /// Button for aux slot 2, with the same flow as slot 1 apart from two points. Its
        /// disconnect neither closes the network nor stores the main port. Its connect runs inside
        /// a try whose empty catch swallows any exception, such as a FormatException from
        /// non-numeric baud text, and leaves the caption unchanged.
        /// </summary>
        private void btnAuxConnect2_Click(object sender, EventArgs e)
        {
            if (btnAuxConnect2.Text == "Disconnect")
            {
                if (MessageBox.Show("If you disconnect from the AUX / CAT port the program will close.  You can then restart and enter the new settings. \nAre you sure you want to disconnect?", "Disconnect", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    Properties.Settings.Default.FirstRun = true;
                    Properties.Settings.Default.AUXPresent = false;
                    Properties.Settings.Default.AUXPresent2 = false;
                    Properties.Settings.Default.AUXPresent3 = false;
                    Properties.Settings.Default.AUXPresent4 = false;
                    Properties.Settings.Default.AUXPresent5 = false;
                    // As with slot 1, disconnecting this slot clears AUXPresent for every slot, so
                    // none of them is reopened on the next launch.
                    Properties.Settings.Default.AUXPresent6 = false;
                    string output3 = IcomBackEnd.Set_Scope_Data_Output("OFF");
                    IcomBackEnd.TurnOnEcho();
                    Properties.Settings.Default.Save();
                    Environment.Exit(0);
                }
                else
                {
                    btnAuxConnect2.Text = "Disconnect";
                }
            }
            else
            {
                try
                {
                    // Same rule as slot 1: without an open main port the user is prompted and no
                    // aux port is opened.
                    if (((Form1)Owner).portOpened)
                    {
                        if (AuxCatSerialPorts.ConnectToAuxPort2(cbAuxComPort2.Text, System.Convert.ToInt32
                            (cbAuxBaudRate2.Text)) == "OK")
                        {
                            btnAuxConnect2.Text = "Disconnect";
                            ((Form1)Owner).auxPort2Opened = true;
                            Properties.Settings.Default.AUXPresent2 = true;
                            Properties.Settings.Default.AUXComPort2 = cbAuxComPort2.Text;
                            Properties.Settings.Default.AUXBaudRate2 = cbAuxBaudRate2.Text;
                        }
                        else
                        {
                            MessageBox.Show("Unable to connect to the AUX / CAT Comport 2.  Please check the settings.");
                            btnAuxConnect2.Text = "Connect";
                            ((Form1)Owner).auxPort2Opened = false;
                            Properties.Settings.Default.AUXPresent2 = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show("Please connect to the radio first");
                    }
                }
                catch (Exception)
                {
                }
            }
            
        }
    }
}
