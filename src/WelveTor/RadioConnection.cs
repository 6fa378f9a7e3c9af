/*
 * Connects the application to a radio, either over a serial port or over a network link with a
 * login, then prepares the radio for use. ConnectToRadio picks the path from its type argument,
 * reads port, address and credentials from the saved settings, and on a good link hands off to
 * InitializeRadio. On the network path CheckIPValid runs first because it sets the shared
 * useHostName and hostIpAddress fields, which decide which address is dialled. InitializeRadio
 * checks that the radio answers by reading a VFO frequency and, if that fails, tries a power-on
 * and checks once more. Results are passed back as status strings rather than exceptions.
 */
using System;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace WelveTor
{
    static class RadioConnection
    {
        /// <summary>
        /// Set by CheckIPValid. It is true only when the configured server address was a DNS name
        /// that resolved, so ConnectToRadio dials hostIpAddress instead of the raw setting.
        /// </summary>
        static Boolean useHostName = false;
        /// <summary>
        /// Text form of the first address the host name resolved to. It is read only while
        /// useHostName is true, and a later failed check leaves it unchanged.
        /// </summary>
        static string hostIpAddress;

        /// <summary>
        /// Returns "COM-FAILED" or "NET-FAILED" when the link cannot open, and the login status
        /// when that is not "OK". Otherwise it returns whatever InitializeRadio returns. Any type
        /// other than exactly "SERIAL" takes the network path, because the comparison is
        /// case-sensitive.
        /// </summary>
        public static string ConnectToRadio(string type)
        {
            string strStatus;


            // See if RSB-A2 Controller is required.
            if (type == "SERIAL")
            {
                strStatus = IcomBackEnd.ConnectToSerialPort(Properties.Settings.Default.ComPort, Convert.ToInt32(Properties.Settings.Default.BaudRate));
                if (strStatus == "FAILED")
                {
                    return "COM-FAILED";
                }
                else
                {
                    strStatus = InitializeRadio();
                    return strStatus;
                }

            }
            else
            {
                // Get the host name OR Host IP
                Boolean checkOK;
                string strCheck = Properties.Settings.Default.ServerIPAddress;
                // Called mainly for its side effect: it sets useHostName and hostIpAddress, which
                // the branch below reads.
                checkOK = CheckIPValid(strCheck);
                if (checkOK == false)
                {
                    strStatus = "NG";
                }

                // If the setting was a host name that did not resolve, useHostName is false, so
                // the unresolved setting string itself is passed to the connect call.
                if (useHostName == false)
                {
                    strStatus = IcomBackEnd.ConnectToNetwork(Properties.Settings.Default.ServerIPAddress, Convert.ToInt32(Properties.Settings.Default.ServerIPPort));
                }
                else
                {
                    strStatus = IcomBackEnd.ConnectToNetwork(hostIpAddress, Convert.ToInt32(Properties.Settings.Default.ServerIPPort));
                }
                if (strStatus == "FAILED")
                {
                    return "NET-FAILED";
                }
                else
                {
                    // Logon to RSB-A2...
                    strStatus = IcomBackEnd.LogInToNetwork(Properties.Settings.Default.ServerUserID, Properties.Settings.Default.ServerUserPassword);
                    // Any login status other than "OK" goes straight back to the caller, so the
                    // radio is not initialized after a rejected logon.
                    if (strStatus != "OK")
                    {
                        return strStatus;
                    }
                    else
                    {
                        strStatus = InitializeRadio();
                        return strStatus;
                    }
                }


            }
        }

        public static bool CheckIPValid(String strIP)
        {
            //  Check for a fully qualified host name
            if (Uri.CheckHostName(strIP).ToString() == "Dns")
            {
                System.Net.IPAddress newIpAddress = ResolveIPAddress(strIP);
                if (newIpAddress != null)
                {
                    hostIpAddress = newIpAddress.ToString();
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
                // Split string by ".", check that array length is 4
                useHostName = false;
                string[] arrOctets = strIP.Split('.');
                if (arrOctets.Length != 4)
                {
                    return false;
                }

                //Check each substring checking that the substring index to byte is <= 255 and >= 0
                byte result = 0;
                foreach (string strOctet in arrOctets)
                {
                    if (!byte.TryParse(strOctet, out result))
                    {
                        return false;
                    }
                }

                return true;
            }
        }

        static System.Net.IPAddress ResolveIPAddress(String hostName)
        {
            try
            {
                // Only the first returned address is used. An empty result throws on indexing and,
                // like a failed lookup, is caught and turned into null.
                System.Net.IPAddress[] addresslist = System.Net.Dns.GetHostAddresses(hostName);
                return addresslist[0];
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Configures the radio once the link is open and confirms that it answers. Returns "OK" or
        /// "CIV-FAILED".
        /// </summary>
        private static string InitializeRadio()
        {
            string strModel = Properties.Settings.Default.IcomModel;
            String strAddr;

            // An empty custom address means the address is looked up from the model name; any
            // non-empty value overrides that lookup.
            if (Properties.Settings.Default.IcomCustomAddress == "")
            {
                strAddr = IcomBackEnd.GetRadioAddress(strModel);
            }
            else
            {
                strAddr = Properties.Settings.Default.IcomCustomAddress;
            }

            IcomBackEnd.SetRadioModel(strModel, strAddr);
            IcomBackEnd.ClearComms();
            IcomBackEnd.Set_Scope_Data_Output("OFF");

            // With the virtual port setting on, echo is turned on. Otherwise echo is turned off,
            // except for the four listed models, which get no echo command at all.
            if (Properties.Settings.Default.UseRSBA2VirtualPort == true)
            {
                IcomBackEnd.TurnOnEcho();
            }
            else
            {
                if (strModel != "IC-7600" && strModel != "IC-7100" && strModel != "IC-7700" && strModel != "IC-7800")
                {
                    IcomBackEnd.TurnOffEcho();
                }
            }

            string strFreqA;
            // This frequency read also serves as a check that the radio is responding: "FAILED"
            // sends control to the power-on retry in the else branch.
            if (strModel != "IC-9700")
            {
                strFreqA = IcomBackEnd.GetVfoFrequency("A");
            }
            else
            {
                strFreqA = IcomBackEnd.GetBasicVfoFrequency();
            }

            if (strFreqA != "FAILED")
            {
                if (strFreqA != "FAILED")
                {
                    IcomBackEnd.Set_VFO_Mode();
                }

                IcomBackEnd.ClearComms();
                if (strModel != "IC-7600" && strModel != "IC-7100" && strModel != "IC-7700" && strModel != "IC-7800")
                {
                    string strEcho = IcomBackEnd.Set_Scope_Data_Output("OFF");
                    IcomBackEnd.ClearComms();

                }

                // Only the values 0, 3, 5, 10, 20 and 30 send a timer command. Any other stored
                // value, such as 15, sends nothing.
                if (Properties.Settings.Default.TransmitTimeOut == 0)
                {
                    IcomBackEnd.TurnOnTransmitTimer(0);
                }
                if (Properties.Settings.Default.TransmitTimeOut == 3)
                {
                    IcomBackEnd.TurnOnTransmitTimer(3);
                }
                if (Properties.Settings.Default.TransmitTimeOut == 5)
                {
                    IcomBackEnd.TurnOnTransmitTimer(5);
                }
                if (Properties.Settings.Default.TransmitTimeOut == 10)
                {
                    IcomBackEnd.TurnOnTransmitTimer(10);
                }
                if (Properties.Settings.Default.TransmitTimeOut == 20)
                {
                    IcomBackEnd.TurnOnTransmitTimer(20);
                }
                if (Properties.Settings.Default.TransmitTimeOut == 30)
                {
                    IcomBackEnd.TurnOnTransmitTimer(30);
                }

            }
            else
            {
                // Catch the problem...
                // Issue is that the unit can return errors following generation of strings due to a few seconds
                // delay for the unit to fiiter up sutably for commands etc...

                PleaseWaitForm waitForm = new PleaseWaitForm();
                // DoEvents lets the wait form paint before the blocking sleep and the power-on
                // call below.
                waitForm.Show();
                Application.DoEvents();

                Thread.Sleep(1000);
                IcomBackEnd.ClearComms();
                IcomBackEnd.Set_Scope_Data_Output("OFF");

                // The power-on reply is overwritten without being checked; the second frequency
                // read below decides the outcome.
                strFreqA = IcomBackEnd.PowerOn(115200);
                waitForm.Close();

                //  Flush the buffer.
                IcomBackEnd.ClearComms();
                if (Properties.Settings.Default.UseRSBA2VirtualPort == true)
                {
                    IcomBackEnd.TurnOnEcho();
                }
                else
                {
                    if (strModel != "IC-7600" && strModel != "IC-7100" && strModel != "IC-7700" && strModel != "IC-7800")
                    {
                        IcomBackEnd.TurnOffEcho();
                    }
                }

                // Retest the port
                if (strModel != "IC-9700")
                {
                    strFreqA = IcomBackEnd.GetVfoFrequency("A");
                }
                else
                {
                    strFreqA = IcomBackEnd.GetBasicVfoFrequency();
                }

                // If the second read also fails, the serial port is closed and "CIV-FAILED" is
                // returned. An exception from the close gives the same result.
                if (strFreqA == "FAILED")
                {
                    try
                    {
                        IcomBackEnd.CloseSerialPort();
                    }
                    catch (Exception)
                    {
                        return "CIV-FAILED";
                    }
                    return "CIV-FAILED";
                }
                else
                {
                    // Looks great...
                    IcomBackEnd.Set_VFO_Mode();
                    strFreqA = "OK";
                }
            }
            // Both the first-read success path and the retry success path end here.
            return "OK";
        }
    }
}
