using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    class SpectrumControlClient
    {
        private int remotePort;
        private IPAddress remoteAddress;
        private UdpClient udpClient;

        public SpectrumControlClient()
        {
            
        }
        //
        // ----------------------------------------------------
        //
        // Open UDP port to communicate with Wireline
        //
        public string QueryRemoteStatus()
        {
            // The stored port is overwritten on every call, so the port read below is always
            // 51002, whatever was configured before.
            Properties.Settings.Default.RemoteSpectrumControlPort = 51002;                  // default to 51002

            // Send UDP to Wireline application
            string command_ = "{CARRIER,0,true}";

            // Create new UDP client object
            udpClient = new UdpClient();

            // Allows at most 5000 ms for a reply. On timeout, Receive throws, and the catch
            // returns the error text instead of a status.
            udpClient.Client.ReceiveTimeout = 5000;

            // receive timeout must be after create UDP object, other wise is ignored

            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

            // A failure in parsing, connecting, sending or receiving lands in the same catch, so
            // the caller cannot tell which step failed.
            try
            {
                remoteAddress = IPAddress.Parse("127.0.0.1");

                remotePort = Properties.Settings.Default.RemoteSpectrumControlPort;

                // Connecting fixes the default remote endpoint, which lets Send(bytes, length)
                // work here and in every later Send method without an endpoint argument.
                udpClient.Connect(remoteAddress, remotePort);
                IPEndPoint remUDPEntity = new IPEndPoint(remoteAddress, remotePort);

                Byte[] senddata1 = Encoding.ASCII.GetBytes(command_);

                int rc1_ = udpClient.Send(senddata1, senddata1.Length);

                // Wait for data to be returned from Wireline, for example OFF if switch on Carrier is off, or if ON power is ON etc
                var content_RX = udpClient.Receive(ref remUDPEntity);
                // The reply is decoded as UTF-8, while commands are encoded as ASCII, so a
                // character outside ASCII is sent as '?'.
                string strB = Encoding.UTF8.GetString(content_RX);


                return strB;

            }
            catch (Exception)
            {
                return "Cannot open PCM/Carrier control port";

            }
        }

        public void Disconnect()
        {
            try
            {
                // Runs whether or not the client was ever created; the resulting exception is
                // caught and ignored.
                udpClient.Close();
            }
            catch (Exception)
            {

                return;
            }
        }        
        //
        // ---------------------
        //
        public void SendCommand(string data_)
        {
            try
            {
                Byte[] senddata1 = Encoding.ASCII.GetBytes(data_);

                int rc1_ = udpClient.Send(senddata1, senddata1.Length);

                return;

            }
            catch (Exception)
            {
                return;
            }
        }
        //
        // ---------------------
        //
        public void SendWrappedCommand(string data_)
        {
            // Wraps the payload with a fixed trailing field; for example, "5" becomes
            // "{MEMWRITE,5,1023}".
            string dam = "{MEMWRITE," + data_ + ",1023";
            string data  = dam + "}";

            try
            {
                Byte[] senddata1 = Encoding.ASCII.GetBytes(data);

                int rc1_ = udpClient.Send(senddata1, senddata1.Length);

                return;

            }
            catch (Exception)
            {
                return;
            }

        }
        //
        // ---------------------
        //
        public void SendMessage(string data_)
        {
            try
            {
                Byte[] senddata1 = Encoding.ASCII.GetBytes(data_);

                int rc1_ = udpClient.Send(senddata1, senddata1.Length);

                return;

            }
            catch (Exception)
            {
                return;
            }
        }
        //
        // ---------------------
        //
        public void SendDatagram(string data_)
        {
            try
            {
                Byte[] senddata1 = Encoding.ASCII.GetBytes(data_);

                // Unlike the other Send methods, the byte count is not stored, but the behaviour
                // is the same.
                udpClient.Send(senddata1, senddata1.Length);

                return;

            }
            catch (Exception)
            {
                return;
            }

        }
        //
        // Output over UDP port, for example from FILE or SCRIPT - not output over the IPC close loop
        //
        public void SendRequest(string data_)
        {

            try
            {
                Byte[] senddata1 = Encoding.ASCII.GetBytes(data_);

                int rc1_ = udpClient.Send(senddata1, senddata1.Length);

                return;

            }
            catch (Exception)
            {
                return;
            }
        }
    }
}
