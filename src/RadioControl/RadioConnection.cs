using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Threading;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    static class RadioConnection
    {
        //
        // ------------------------------------------------------------------------------
        //
        static string resolvedAddress;

        /// <summary>
        /// Set only by ValidateServerAddress; OpenConnection reads it right after that call to
        /// choose between the resolved address and the typed one.
        /// </summary>
        static bool useResolvedAddress = false;

        //
        // -------------------------------- Connection to remote device -------------------
        //
        // Connect to the remote device depending on the connection type selected on the configuration screen
        // The serial type (StringTable 148182) is a serial connection, anything else is a network connection to a server
        //
        public static string OpenConnection(string connection_type)
        {
            // The serial type means a serial port; any other value, including empty, takes the network path.
            if (connection_type == StringTable.Get(148182))
            {
                // Serial connection
                // We already have COM port number and Baud rate
                // Try to open the port
                string result = DeviceCommands.OpenSerial(Properties.Settings.Default.ComPort, Convert.ToInt32(Properties.Settings.Default.BaudRate));
                if (result == StringTable.Get(5825))
                {
                    // no device connected
                    return "Not connected";
                }
                else
                {
                    result = InitializeRadio();
                    return result;
                }
            }
            else
            {
                string result;

                // Check the server address; a host name is resolved to an IP address
                string server_address = Properties.Settings.Default.ServerIPAddress;

                // Called for its effect on useResolvedAddress and resolvedAddress, so it must run
                // before the OpenUdp choice below; an address that fails the check is still passed
                // to OpenUdp as typed.
                ValidateServerAddress(server_address);

                // resolvedAddress is the IP address resolved from a host name if it was supplied by the user
                // This will be the selected address when connecting
                if (useResolvedAddress)
                {
                    result = DeviceCommands.OpenUdp(resolvedAddress, Convert.ToInt32(Properties.Settings.Default.ServerIPPort));
                }
                else
                {
                    result = DeviceCommands.OpenUdp(Properties.Settings.Default.ServerIPAddress, Convert.ToInt32(Properties.Settings.Default.ServerIPPort));
                }

                if (result == StringTable.Get(5825))
                {
                    // Cannot connect, no device connected
                    return "Invalid Server IP address";
                }
                else
                {
                    // Send login and get response
                    result = DeviceCommands.Authenticate(Properties.Settings.Default.ServerUserID, Properties.Settings.Default.ServerUserPassword);

                    if (result != StringTable.Get(5820))
                    {
                        return result;
                    }
                    else
                    {
                        // Stored as the remote-server type only after a successful login, whatever
                        // value was passed in; the commands that follow go over UDP by it.
                        Properties.Settings.Default.ConnectionType = StringTable.Get(50294);

                        result = InitializeRadio();
                        return result;
                    }
                }
            }
        }



        //
        // ----------------------------------------------------------------------------------
        //
        // Check if valid IP address or host name
        // Valid IP address
        public static bool ValidateServerAddress(string host_name_or_ip)
        {
            // CheckHostName returns Dns for host names; a dotted IPv4 string returns IPv4 and
            // takes the else branch without any lookup.
            if (Uri.CheckHostName(host_name_or_ip).ToString() == "Dns")
            {
                System.Net.IPAddress resolved_IP_address = ResolveFirstAddress(host_name_or_ip);
                if (resolved_IP_address != null)
                {
                    resolvedAddress = resolved_IP_address.ToString();
                    useResolvedAddress = true;
                    return true;
                }
                else
                {
                    useResolvedAddress = false;
                    return false;
                }
            }
            else
            {
                useResolvedAddress = false;

                // check if the host_name_or_ip is a valid IP address
                string[] split = host_name_or_ip.Split('.');
                if (split.Length != 4)
                {
                    return false;
                }

                byte tempForParsing;

                return split.All(r => byte.TryParse(r, out tempForParsing));

            }
        }
        //
        // ---------------------------------------------------------------
        //

        //
        // Get IP address from Host name
        public static IPAddress ResolveFirstAddress(string url)
        {
            try
            {
                IPAddress[] addresses = Dns.GetHostAddresses(url);
                // Only the first of several returned addresses is used; an empty result throws
                // here and, like a failed lookup, comes back as null.
                return addresses[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        //
        // ------------------------------------ Prepare the radio ---------------------------------
        //
        private static string InitializeRadio()
        {
            string address;

            // Get the model 'e.g. IC-705' from the connection form, on the 'settings' tab
            string radio_model = Properties.Settings.Default.IcomModel;

            // An empty custom address means the address is obtained from the model name instead.
            if (Properties.Settings.Default.IcomCustomAddress == "")
            {
                address = DeviceCommands.ProcessCommand(radio_model);
            }
            else
            {
                address = Properties.Settings.Default.IcomCustomAddress;
            }

            DeviceCommands.SelectRadio(radio_model, address);
            DeviceCommands.ResetStreamState();
            DeviceCommands.SetEnabled("1");

            if (Properties.Settings.Default.UseRSBA2VirtualPort)
            {
                DeviceCommands.QueryIdent();
            }
            else
            {
                // These four models skip the frequency query; the same list is checked again
                // below.
                if (radio_model != "IC-7300" && radio_model != "IC-7300MK2" && radio_model != "IC-7610" && radio_model != "IC-7100")
                {
                    string frequency = DeviceCommands.QueryFrequency();
                }
            }

            string ret;

            // Get model string
            if (radio_model != "IC-705")
            {
                ret = DeviceCommands.ReadVfoFrequency("1A05 00 95");
            }
            else
            {
                ret = DeviceCommands.ReadBasicVfoFrequency();
            }

            // On success the radio is reset and the transmit timeout applied; on failure it tries
            // once more after a pause and a preamble at 115200.
            if (ret != StringTable.Get(5825))
            {
                string reset = DeviceCommands.WriteVfoMode();
                DeviceCommands.ResetStreamState();

                if (radio_model != "IC-7300" && radio_model != "IC-7300MK2" && radio_model != "IC-7610" && radio_model != "IC-7100")
                {
                    string enabled = DeviceCommands.SetEnabled("1");
                    DeviceCommands.ResetStreamState();
                }

                // Only 0, 3, 5, 10, 20 and 30 send a poll interval; any other stored value leaves
                // the radio unchanged.
                switch (Properties.Settings.Default.TransmitTimeOut)
                {
                    case 0:
                        DeviceCommands.SetPollInterval(0);
                        break;

                    case 3:
                        string ret2 = DeviceCommands.SetPollInterval(3);
                        break;

                    case 5:
                        string ret3 = DeviceCommands.SetPollInterval(5);
                        break;

                    case 10:
                        string ret4 = DeviceCommands.SetPollInterval(10);
                        break;

                    case 20:
                        string ret5 = DeviceCommands.SetPollInterval(20);
                        break;

                    case 30:
                        string ret6 = DeviceCommands.SetPollInterval(30);
                        break;
                }
            }
            else
            {
                // The splash form is shown and painted with DoEvents before the one-second Sleep,
                // which blocks the calling thread.
                SplashForm wait_form = new SplashForm();
                wait_form.Show();
                Application.DoEvents();

                System.Threading.Thread.Sleep(1000);

                DeviceCommands.ResetStreamState();
                DeviceCommands.SetEnabled("1");
                DeviceCommands.SendPreamble(115200);

                wait_form.Close();

                DeviceCommands.ResetStreamState();

                if (Properties.Settings.Default.UseRSBA2VirtualPort)
                {
                    string ident = DeviceCommands.QueryIdent();
                }
                else
                {
                    if (radio_model != "IC-7300" && radio_model != "IC-7300MK2" && radio_model != "IC-7610" && radio_model != "IC-7100")
                    {
                        string frequency = DeviceCommands.QueryFrequency();
                    }
                }

                // Get model string
                if (radio_model != "IC-705")
                {
                    ret = DeviceCommands.ReadVfoFrequency("1A05 00 95");
                }
                else
                {
                    ret = DeviceCommands.ReadBasicVfoFrequency();
                }

                if (ret != StringTable.Get(5825))
                {
                    string reset = DeviceCommands.WriteVfoMode();
                    return StringTable.Get(5820);
                }

                // Closing the port and a failed close both end in the same message.
                try
                {
                    DeviceCommands.CloseSerial();
                }
                catch (Exception)
                {
                    return "Radio fail to get ID";
                }

                return "Radio fail to get ID";
            }

            // Reached only when the first identity read succeeded.
            return StringTable.Get(5820);
        }
    }
}
