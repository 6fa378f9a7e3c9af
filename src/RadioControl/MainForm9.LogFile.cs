namespace RadioControl
{
    using System;
    using System.Data;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Windows.Forms;
    using WelveTor.Properties;

    public partial class MainForm9 : Form
    {
        /// <summary>
        /// sets the window title that belongs to the given status command
        /// </summary>
        /// <param name="status"></param>
        private void ApplyStatusCommand(string status)
        {
            // The first matching status wins, and a status that matches none of these leaves the
            // window title unchanged.
            if (status == StringTable.Get(132302))
            {
                Text = StringTable.Get(170073);
            }
            else if (status == StringTable.Get(132311))
            {
                Text = StringTable.Get(170140);
            }
            else if (status == StringTable.Get(132318))
            {
                Text = StringTable.Get(170195);
            }
            else if (status == StringTable.Get(132335))
            {
                Text = StringTable.Get(170260);
            }
            else if (status == StringTable.Get(132346))
            {
                Text = StringTable.Get(170319);
            }
            else if (status == StringTable.Get(132279))
            {
                Text = StringTable.Get(170380);
            }
            else if (status == StringTable.Get(132359))
            {
                Text = StringTable.Get(170451);
            }
        }

        /// <summary>
        /// this method builds the record of the last contact and appends it to the log file
        /// </summary>
        /// <returns></returns>
        private bool WriteLogFile()
        {
            try
            {
                StringBuilder builder = new StringBuilder(); // create a string builder
                // The header line is optional for the file.
                if (IncludeHeader == true) // check whether the header line is wanted
                {
                    builder.Append(headerLine); // add the header line
                }

                // The record is always built from the final row of LogTable. An empty table throws
                // here, and the handler below turns that into a warning and false.
                var last = LogTable.Rows[LogTable.Rows.Count - 1]; // last contact row we modified in the log database
                // Each field follows the pattern <NAME:length>value, where length is the character
                // count of the value. A maintainer who changes a value must keep its prefix in
                // step; a CALL of "K1ABC" is written as <CALL:5>K1ABC.
                builder.Append("<CALL:" + Convert.ToString(last["CALL"].ToString().Length) + ">" + last["CALL"].ToString()); // add the call sign to the string
                builder.Append("<QSO_DATE:" + Convert.ToString(last["QSO_START"].ToString().Length) + ">" + last["QSO_START"].ToString());
                builder.Append("<TIME_ON:" + Convert.ToString(last["QSO_START"].ToString().Length) + ">" + last["QSO_START"].ToString());
                builder.Append("<QSO_DATE_OFF:" + Convert.ToString(last["QSO_END"].ToString().Length) + ">" + last["QSO_END"].ToString());
                builder.Append("<TIME_OFF:" + Convert.ToString(last["QSO_END"].ToString().Length) + ">" + last["QSO_END"].ToString());
                builder.Append(StringTable.Get(170649) + Convert.ToString(last[StringTable.Get(170660)].ToString().Length) + ">" + last[StringTable.Get(170660)].ToString());
                builder.Append(StringTable.Get(170667) + Convert.ToString(last[StringTable.Get(170678)].ToString().Length) + ">" + last[StringTable.Get(170678)].ToString());
                builder.Append("<BAND:" + Convert.ToString(last["BAND"].ToString().Length) + ">" + last["BAND"].ToString());
                builder.Append("<FREQ:" + Convert.ToString(last["FREQ"].ToString().Length) + ">" + last["FREQ"].ToString());
                builder.Append("<MODE:" + Convert.ToString(last["MODE"].ToString().Length) + ">" + last["MODE"].ToString());
                builder.Append("<RST_RCVD:" + Convert.ToString(last["RST_RCVD"].ToString().Length) + ">" + last["RST_RCVD"].ToString());
                builder.Append("<RST_SENT:" + Convert.ToString(last["RST_SENT"].ToString().Length) + ">" + last["RST_SENT"].ToString());

                // These fields come from form members rather than the row, so they are the same
                // for every contact.
                builder.Append("<APP_WISHR_MY_CALL:" + Convert.ToString(Address.Length) + ">" + Address); // add my call sign to the string
                builder.Append("<APP_WISHR_MY_ANT:" + Convert.ToString(City.Length) + ">" + City); // add my antenna location to the string

                builder.Append("<APP_WISHR_MY_RIG_FREQ:" + Convert.ToString(last["FREQ_RX"].ToString().Length) + ">" + last["FREQ_RX"].ToString()); // add the radio receive frequency to the string
                builder.Append("<APP_WISHR_MY_RIG_MODE:" + Convert.ToString(last["MODE"].ToString().Length) + ">" + last["MODE"].ToString()); // add the radio receive mode to the string
                builder.Append(StringTable.Get(170864) + Convert.ToString(last[StringTable.Get(136859)].ToString().Length) + ">" + last[StringTable.Get(136859)].ToString());
                builder.Append(StringTable.Get(170883) + Convert.ToString(last[StringTable.Get(136859)].ToString().Length) + ">" + last[StringTable.Get(136859)].ToString());

                // <EOR> closes the record. WriteLine then puts each record on its own line of the
                // file.
                builder.Append("<EOR>"); // add the ending bracket
                // The true argument appends, so earlier records stay in the file.
                StreamWriter writer = new StreamWriter(LogFilePath, true); // open the log file for appending
                writer.WriteLine(builder); // write to the stream writer
                builder.Clear(); // clear the string builder
                writer.Dispose(); // dispose the stream writer
                return true; // return success
            }
            catch (Exception exception)
            {
                // Any failure, including a missing row or an unwritable path, is reported here and
                // yields false, so callers only ever see a bool and never an exception.
                DialogResult result = MessageBox.Show("WARNING: Error updating the log at " + exception); // there is an error, return a messagebox with the issue
                return false;
            }
        }

        /// <summary>
        /// This method sends the record of the last contact to Log4OM over UDP and checks the reply
        /// </summary>
        /// <returns></returns>
        private bool SendToLog4Om()
        {
            try
            {
                StringBuilder builder = new StringBuilder(); // create a string builder
                // Unlike the file record, this one always starts with the header line, whatever
                // IncludeHeader says.
                builder.Append(headerLine); // add the header line

                // An empty LogTable makes this index -1, which throws; the outer handler then
                // shows a warning and the method returns false.
                var last = LogTable.Rows[LogTable.Rows.Count - 1]; // last contact row we modified in the log database
                builder.Append("<CALL:" + Convert.ToString(last["CALL"].ToString().Length) + ">" + last["CALL"].ToString()); // add the call sign to the string
                builder.Append("<QSO_DATE:" + Convert.ToString(last["QSO_START"].ToString().Length) + ">" + last["QSO_START"].ToString());
                builder.Append("<TIME_ON:" + Convert.ToString(last["QSO_START"].ToString().Length) + ">" + last["QSO_START"].ToString());
                builder.Append("<QSO_DATE_OFF:" + Convert.ToString(last["QSO_END"].ToString().Length) + ">" + last["QSO_END"].ToString());
                builder.Append("<TIME_OFF:" + Convert.ToString(last["QSO_END"].ToString().Length) + ">" + last["QSO_END"].ToString());
                builder.Append(StringTable.Get(170649) + Convert.ToString(last[StringTable.Get(170660)].ToString().Length) + ">" + last[StringTable.Get(170660)].ToString());
                builder.Append(StringTable.Get(170667) + Convert.ToString(last[StringTable.Get(170678)].ToString().Length) + ">" + last[StringTable.Get(170678)].ToString());
                // BAND is reformatted by putting a dot six characters from the right. For example,
                // "14074000" becomes "14.074000", and a five-character "14074" is first padded to
                // "014074" and then becomes ".014074".
                string strtmp = last["BAND"].ToString();
                // A value shorter than five characters is still too short after padding, so Insert
                // gets a negative index and throws into the outer handler. An empty BAND always
                // ends this way.
                if (strtmp.Length < 6)
                {
                    strtmp = "0" + strtmp;
                    strtmp = strtmp.Insert(strtmp.Length - 6, ".");
                }
                else
                {
                    strtmp = strtmp.Insert(strtmp.Length - 6, ".");
                }
                builder.Append("<BAND:" + Convert.ToString(strtmp.Length) + ">" + strtmp);
                builder.Append(StringTable.Get(170986) + Convert.ToString(strtmp.Length) + ">" + strtmp);
                builder.Append("<FREQ:" + Convert.ToString(last["FREQ"].ToString().Length) + ">" + last["FREQ"].ToString());
                builder.Append("<MODE:" + Convert.ToString(last["MODE"].ToString().Length) + ">" + last["MODE"].ToString());
                builder.Append("<RST_RCVD:" + Convert.ToString(last["RST_RCVD"].ToString().Length) + ">" + last["RST_RCVD"].ToString());
                builder.Append("<RST_SENT:" + Convert.ToString(last["RST_SENT"].ToString().Length) + ">" + last["RST_SENT"].ToString());

                builder.Append("<APP_WISHR_MY_CALL:" + Convert.ToString(Address.Length) + ">" + Address); // add my call sign to the string
                builder.Append("<APP_WISHR_MY_ANT:" + Convert.ToString(City.Length) + ">" + City); // add my antenna location to the string

                builder.Append("<APP_WISHR_MY_RIG_FREQ:" + Convert.ToString(last["FREQ_RX"].ToString().Length) + ">" + last["FREQ_RX"].ToString()); // add the radio receive frequency to the string
                builder.Append("<APP_WISHR_MY_RIG_MODE:" + Convert.ToString(last["MODE"].ToString().Length) + ">" + last["MODE"].ToString()); // add the radio receive mode to the string
                builder.Append(StringTable.Get(170864) + Convert.ToString(last[StringTable.Get(136859)].ToString().Length) + ">" + last[StringTable.Get(136859)].ToString());
                builder.Append(StringTable.Get(170883) + Convert.ToString(last[StringTable.Get(136859)].ToString().Length) + ">" + last[StringTable.Get(136859)].ToString());

                builder.Append("<EOR>"); // add the ending bracket
                try
                {
                    udpClient = new UdpClient();
                    string ip = Settings.Default.Log4OmIP;
                    int port = Convert.ToInt32(Settings.Default.Log4OmPort);

                    IPAddress sender_address = IPAddress.Parse(ip);

                    udpClient.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
                    // This limits only Receive below. If no reply arrives within 3000 ms, Receive
                    // throws, and the inner handler reports the failure.
                    udpClient.Client.ReceiveTimeout = 3000; // 3 seconds

                    // Connect on a UDP client only fixes the default peer, so no handshake happens
                    // here. The two-argument Send below depends on it.
                    udpClient.Connect(sender_address, port);
                    // ASCII turns any non-ASCII character into '?'. The length prefixes count
                    // characters, so they still match the byte count.
                    Byte[] senddata = Encoding.ASCII.GetBytes(builder.ToString());

                    int bytes = udpClient.Send(senddata, senddata.Length);    //we use this Send method because we have already used Connect

                    IPEndPoint ipEndPoint = new IPEndPoint(IPAddress.Any, 0);
                    senddata = udpClient.Receive(ref ipEndPoint);
                    string response = Encoding.ASCII.GetString(senddata, 0, senddata.Length);
                    // The check is case-sensitive and accepts any reply that contains "OK"
                    // anywhere.
                    if (!response.Contains("OK"))
                    {
                        MessageBox.Show("UDP Logging FAILED -- IP wrong port wrong incorrect firewall at the Log4OM host");
                        return false;
                    }
                }
                catch (Exception)
                {
                    MessageBox.Show("UDP Logging FAILED -- IP wrong port wrong incorrect firewall SEND at the Log4OM host");
                    return false;
                }
                return true; // return success
            }
            catch (Exception exception)
            {
                // Errors raised while building the record land here, not in the UDP handler above.
                DialogResult result = MessageBox.Show("WARNING: Error checking the UDP connection at " + exception); // there is an error, return a messagebox with the issue
                return false;
            }
        }
    }
}
