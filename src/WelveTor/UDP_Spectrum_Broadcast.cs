/*
 * Sends one spectrum sweep per call as an XML document in a single UDP datagram to the address and
 * port from application settings. Connect must run first to load that target and the value for the
 * Name element; SendData then builds the packet, using ConvertData for the sample list.
 */
using System;
using System.Text;
using System.Net;
using System.Net.Sockets;

namespace WelveTor
{
    class UDP_Spectrum_Broadcast
    {
        string spectrumPacket;
        string scalingFactor = "1";
        string udpStringName;
        int port;
        IPAddress ipAddress;
        UdpClient udpClient;


        public void Connect(string name)
        {
            try
            {
                // If parsing fails, port and name are skipped too and ipAddress keeps its earlier
                // value, null at first, so later sends fail inside SendData's try and nothing goes
                // out.
                ipAddress = System.Net.IPAddress.Parse(Properties.Settings.Default.UDP_IPAddress);
                port = Properties.Settings.Default.UDP_Port;
                udpStringName = name;
            }
            catch (Exception) { }
        }

        public void SendData(string lowScopeFrequency,
                             string highScopeFrequency,
                             string dataCount,
                             int referenceLevel, 
                             double[] dataValues)
        {

            string dataString = "";
            // A new client is made on every call; the previous one is closed before it is
            // replaced.
            if (udpClient != null) udpClient.Close();
            udpClient = new UdpClient();
            udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);

            spectrumPacket = "<?xml version=\"1.0\" encoding=\"utf-8\"?>" + "<Spectrum>" +
                             "<Name>" + udpStringName + "</Name>" +
                             "<LowScopeFrequency>" + lowScopeFrequency + "</LowScopeFrequency>" +
                             "<HighScopeFrequency>" + highScopeFrequency + "</HighScopeFrequency>" +
                             "<ScalingFactor>" + scalingFactor + " </ScalingFactor>" +
                             "<DataCount>" + dataCount + "</DataCount>" +
                             "<SpectrumData>";

            dataString = ConvertData(dataValues, dataCount,referenceLevel);
            spectrumPacket = spectrumPacket + dataString + "</SpectrumData></Spectrum>";

            try
            {
                udpClient.Connect(ipAddress, port);
                // Encoding.ASCII turns any non-ASCII character into '?'.
                Byte[] sendBytes = Encoding.ASCII.GetBytes(spectrumPacket);
                udpClient.Send(sendBytes, sendBytes.Length);
            }
            catch (Exception) { }
        }

        /// <summary>
        /// Rounds each sample with Convert.ToInt32 and subtracts referenceLevel: samples -80.4 and
        /// -60.6, reference -100 and count "2" give "20,39". dataCount, not the array length, sets
        /// how many samples are read.
        /// </summary>
        private string ConvertData(double[] data, string dataCount, int referenceLevel)
        {
            string dataString = "";
            int count = Convert.ToInt32(dataCount);

            for (int rx = 0; rx < count - 1; rx++)
            {
                dataString = dataString + Convert.ToString(Convert.ToInt32(data[rx]) - referenceLevel) + ",";
            }
            try
            {
                // With a count of 0 this index is -1; the exception is caught and an empty list is
                // returned.
                dataString = dataString + Convert.ToString(Convert.ToInt32(data[count - 1]) - referenceLevel);
            }
            catch (Exception) { }
            return dataString;
        }


        
    }
}
