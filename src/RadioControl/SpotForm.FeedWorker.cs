using System;
using System.ComponentModel;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using ZeroMQ;
using Properties = WelveTor.Properties;

namespace RadioControl
{
    public partial class SpotForm : Form, ITextTransformer
    {
        private void RunBackgroundWork(object sender, DoWorkEventArgs e)
        {
            // Both feed loops below stop by polling worker.CancellationPending, so sender has to
            // be the BackgroundWorker that raised DoWork.
            var worker = sender as BackgroundWorker;
            using (var wc = new WebClient())
            {
                // Only Password is percent-escaped here, and it is sent as the last query
                // parameter; Callsign, apiPath and Email go into the query as they stand.
                string callsign = Uri.EscapeDataString(Password);
                try
                {
                    // ServicePointManager.SecurityProtocol applies to the whole process, so this
                    // forces TLS 1.2 for this request and for the prefix-list download that
                    // follows.
                    ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                    // The query maps logid to Callsign, clubid to apiPath and logpasscode to
                    // Email. If DownloadString throws, replyJson keeps whatever value it held
                    // before this call.
                    replyJson = wc.DownloadString(Properties.Settings.Default.clAccountCheckAddress + "?logid=" + Callsign + "&clubid=" + apiPath + "&logpasscode=" + Email + "&callsgin=" + callsign);
                    // callBandStatus is read again in the ZeroMQ branch, where its top-level
                    // property names decide which spots are shown. If parsing throws, replyJson
                    // already holds the reply text, and the catch matches that text against the
                    // known server messages.
                    callBandStatus = JObject.Parse(replyJson);
                }
                catch (Exception ec)
                {
                    // A null replyJson means the download itself threw before any reply text
                    // was stored. Any other value is reply text that is matched against the known
                    // server messages below.
                    if(replyJson == null)
                    {
                        // ProductVersion is written at the end of the log entry so failures can be
                        // matched to a build.
                        string s3 = Application.ProductVersion;
                        string documentsFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        string logFolder = Path.Combine(documentsFolder, "Zendera");
                        // CreateDirectory does nothing if the folder already exists, so it is safe
                        // to call on every failure.
                        Directory.CreateDirectory(logFolder);
                        string logFile = Path.Combine(logFolder, "LogSession.log");
                        if(File.Exists(logFile))
                        {
                            var info = new FileInfo(logFile);
                            long length = info.Length;
                            // 10485760 bytes is 10 × 1024 × 1024, so the log is deleted once it
                            // passes 10 MiB and then starts again empty with the append below.
                            if(length > 10485760)
                            {
                                File.Delete(logFile);
                            }
                        }
                        // FileMode.Append creates the file if it is missing, which covers the case
                        // where it was just deleted above.
                        using (var logStream = File.Open(logFile, FileMode.Append))
                        {
                            using (var logWriter = new StreamWriter(logStream))
                            {
                                // Each entry has a timestamp banner, the exception message, the
                                // stack trace and the version, all in a single WriteLine.
                                logWriter.WriteLine("********* " + Convert.ToString(DateTime.Now) + " *********" + "\r\n" + "Message: " + ec.Message + "\r\n" + ec.StackTrace + "\r\n" + "Version: " + s3);
                            }
                        }
                        ShowMessage("It appears that the user name, password, and/or email address that has been entered" + Environment.NewLine +
                            "is invalid. Please review the entered information and try again." + Environment.NewLine +
                            "If you continue to experience this error please contact" + Environment.NewLine +
                            "techsupport@spotclient.example for further assistance.");
                        // This branch sets clFirstRun and saves it itself, because it returns
                        // before the shared Save at the end of the catch.
                        Properties.Settings.Default.clFirstRun = true;
                        Properties.Settings.Default.Save();
                        return;
                    }
                    else if (replyJson.Contains("status_id"))
                    {
                        // The stored ids and the in-memory Callsign, Password and Email are all
                        // blanked. The blanked settings are persisted by the Save after the
                        // if/else chain.
                        ShowMessage("User not registered. Verify email address and try again.");
                        Properties.Settings.Default.clUserid = "";
                        Properties.Settings.Default.clPassword = "";
                        Properties.Settings.Default.clEmail = "";
                        Callsign = "";
                        Password = "";
                        Email = "";
                    }
                    else if (replyJson.Contains("Invalid clubid or clublogin information"))
                    {
                        // This reply gets the same user message and the same clearing of
                        // credentials as the status_id reply above.
                        ShowMessage("User not registered. Verify email address and try again.");
                        Properties.Settings.Default.clUserid = "";
                        Properties.Settings.Default.clPassword = "";
                        Properties.Settings.Default.clEmail = "";
                        Callsign = "";
                        Password = "";
                        Email = "";
                    }
                    else if(replyJson.Contains("No sessions currently active"))
                    {
                        // The credentials are kept here. Only clFirstRun is set and saved below
                        // before the work ends.
                        ShowMessage("You DO NOT have a Club Log session open!" + Environment.NewLine +
                            "Please open a Club Log session and then restart WelveTor");
                    }
                    else
                    {
                        #region ErrorLog
                        // Unlike the null-reply branch, this log entry carries only the timestamp
                        // and version, and the file size is not checked before appending.
                        string s3 = Application.ProductVersion;
                        string documentsFolder = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                        string logFolder = Path.Combine(documentsFolder, "Zendera");
                        DirectoryInfo logDirectory = Directory.CreateDirectory(logFolder);
                        string logFile = Path.Combine(logFolder, "LogSession.log");
                        using (var logStream = File.Open(logFile, FileMode.Append))
                        {
                            using (var logWriter = new StreamWriter(logStream))
                            {
                                logWriter.WriteLine("********* " + Convert.ToString(DateTime.Now) + " *********" + "Version: " + s3);
                            }
                        }
                        #endregion
                        // This message covers any reply text that matched none of the known server
                        // strings, including reply text that failed to parse as JSON.
                        ShowMessage("There was a problem communicating with the Club Log(ERROR3). This could point to a firewall restriction." + Environment.NewLine +
                       "It may also simply indicate a failure of the Club Log server. Please contact Zendera Engineering LLC for more information!");
                    }
                    // Every non-null reply branch reaches this point, so the prefix list and spot
                    // feed never start after a failed account check.
                    Properties.Settings.Default.clFirstRun = true;
                    Properties.Settings.Default.Save();

                    return;             
                }
            }
            using (var wc2 = new WebClient())
            {
                try
                {
                    string prefixData;
                    string prefixLine = "";
                    // The whole list is downloaded as one string and then split into lines with a
                    // StringReader.
                    prefixData = wc2.DownloadString(Properties.Settings.Default.clPrefixListAddress + "?api=YOUR_CLUBLOG_API_KEY");
                    System.IO.StringReader prefixReader = new System.IO.StringReader(prefixData);
                    // prefixLine starts as an empty string so the loop runs at least once. It ends
                    // only when ReadLine returns null at the end of the text.
                    while (prefixLine != null)
                    {
                        try
                        {
                            // If ReadLine or Add throws, prefixLine keeps its previous non-null
                            // value, so the loop simply moves on to the next line.
                            prefixLine = prefixReader.ReadLine();
                            if (prefixLine != null)
                            {
                                // Each line is added as a key with an empty value, so prefixList
                                // is only ever used here for membership by line text.
                                prefixList.Add(prefixLine, "");
                            }
                        }
                        catch (Exception)
                        {
                            //Do not do anything

                        }
                    }
                }
                catch (Exception)
                {
                    // A failed download only shows this message. The work still goes on to start
                    // the spot feed with whatever prefixList already holds.
                    ShowMessage("There was a problem downloading the DXCC Entity list.");
                }
            }

#region ClubLogCommand

                    // Either cluster setting selects the TCP cluster feed. With both settings off,
                    // the ZeroMQ feed in the else branch runs instead.
                    if ((Properties.Settings.Default.clUseDXCluster)||(Properties.Settings.Default.clUseCustomCluster))
                    {
                using (TcpClient client = new TcpClient())
                {
                    try
                    {
                        if (Properties.Settings.Default.clUseCustomCluster)
                        {
                            // A custom cluster connects using CustomClusterAddress as the host and
                            // CustomClusterPort as the port. Convert.ToInt32 throws on non-numeric
                            // text, and that lands in the catch below.
                            client.Connect(CustomClusterAddress, Convert.ToInt32(CustomClusterPort));
                        }
                        else
                        {
                            // Hosts containing dx.dxcluster.net are expected as host:port. For
                            // example, "dx.dxcluster.net:7300" has its colon at index 16 and
                            // length 21, so the port is Substring(17, 4) = "7300" and the host is
                            // Substring(0, 16). With no colon, IndexOf gives -1, the Substring and
                            // Convert calls throw, and the catch reports an invalid address.
                            if (ClusterHost.Contains("dx.dxcluster.net"))
                            {
                                int colonIndex = ClusterHost.IndexOf(':');
                                int hostLength = ClusterHost.Length;
                                ClusterPortText = ClusterHost.Substring((colonIndex + 1), (hostLength - colonIndex - 1));
                                string sHost = ClusterHost.Substring(0, ClusterHost.IndexOf(':'));
                                int port = Convert.ToInt32(ClusterPortText);
                                client.Connect(sHost, port);
                            }
                            else
                            {
                                // Any other cluster host is dialled on port 23, the standard
                                // telnet port.
                                client.Connect(ClusterHost, 23);
                            }
                        }
                    }

                    catch (Exception)
                    {
                        // One message covers every connect failure: bad port text, a malformed
                        // host:port string, or a refused or unreachable host.
                        ShowMessage("Invalid cluster address or port. Cannot connect to cluster.");
                        return;

                    }
                    //Do the connection steps here
                    clusterStream = client.GetStream();
                    
                    // temporary local read buffer
                    byte[] readBuffer = new byte[4096];
                    // accumulate text here so we can substring
                    StringBuilder received = new StringBuilder();
                    // The whole login exchange, covering prompt, callsign and response, has to
                    // finish within 20 seconds of connecting.
                    DateTime login_deadline = DateTime.UtcNow.AddSeconds(20.0);
                    bool loginSent = false;
                    bool loginSucceeded = false;

                    // timestamps
                    DateTime lastActivity = DateTime.UtcNow;   //called when login is sent

                    // last raw line
                    string line = "";

                    // make TCP read non-blocking with short timeout so we can inspect buffered text
                    clusterStream.ReadTimeout = 1000;

                    // 1) wait for "login:" / prompt, then send username
                    while (DateTime.UtcNow < login_deadline)
                    {
                        // With the 1-second ReadTimeout, each pass either gets data or sees an
                        // IOException, so the deadline is checked at least about once a second.
                        int read = 0;
                        try
                        {
                            read = clusterStream.Read(readBuffer, 0, readBuffer.Length);
                        }
                        catch (System.IO.IOException)
                        {
                            // timeout or transient read error - treat as no data this iteration
                            read = 0;
                        }

                        // Text is accumulated because a prompt or reply can be split across
                        // several reads.
                        if (read > 0)
                            received.Append(Encoding.ASCII.GetString(readBuffer, 0, read));

                        // examine accumulated buffer for prompt marker
                        string buf = received.ToString();

                        // consider common prompt words (case-insensitive) - adjust as needed for your node
                        if (!loginSent && (buf.IndexOf("login:", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                          buf.IndexOf("please enter your call", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                          buf.IndexOf("please enter", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                          buf.IndexOf("enter your call", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                          buf.IndexOf(StringTable.Get(17701), StringComparison.OrdinalIgnoreCase) >= 0))
                        {
                            // send username immediately
                            byte[] loginBytes = System.Text.Encoding.ASCII.GetBytes(ClientCallSign + "\r\n");
                            // loginSent stops this branch from running again, so the callsign is
                            // written only once per connection.
                            clusterStream.Write(loginBytes, 0, loginBytes.Length);
                            clusterStream.Flush();
                            
                            loginSent = true;
                            lastActivity = DateTime.UtcNow;
                            // clear accumulating buffer after sending login so we don't handle the same prompt again
                            received.Clear();
                        }
                        else
                        {
                            // 2) while waiting for login response, detect explicit "Goodbye" / disconnect condition
                            string check = buf;
                            // Because received was cleared when the login was sent, these words
                            // are only matched in text that arrived after the login.
                            if (loginSent && (check.IndexOf("Goodbye", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                              check.IndexOf("Leaving", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                              check.IndexOf("Bye", StringComparison.OrdinalIgnoreCase) >= 0))
                            {
                                // server said goodbye - Give up
                                break;
                            }

                            // poll for the login echo or login response (case-insensitive).
                            if (loginSent)
                            {
                                // remove the echoed callsign before checking the response
                                string plain = check.Replace(ClientCallSign, "");

                                // login response markers
                                if (plain.IndexOf("not reg", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                    plain.Contains("not registered") ||
                                    plain.IndexOf("failed", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                    plain.IndexOf("invalid", StringComparison.OrdinalIgnoreCase) >= 0 ||
                                    plain.IndexOf("user not", StringComparison.OrdinalIgnoreCase) >= 0)
                                {
                                    // Matching any of these markers ends the wait with the login
                                    // treated as refused.
                                    loginSucceeded = false;
                                    break;
                                }

                                // Fallback: If we've seen an echo of the login and no further data in a short while, assume success
                                if (read == 0 && (DateTime.UtcNow - lastActivity).TotalSeconds > 4.0)
                                {
                                    loginSucceeded = true;
                                    break;
                                }
                            }
                            // if nothing recognized yet and no data coming in, loop continues to collect more input until deadline expires
                        }
                    }

                    // This point is reached when the deadline expired, the server said goodbye or
                    // refused the login, or no prompt ever arrived. The connection is closed and
                    // the work ends.
                    if (!loginSucceeded)
                    {
                        // If we sent login and the link seems closed/bad, surface clear error
                        string why = loginSent ? "Login attempt response indicates login refused or link closed." : "Had no opportunity to send login (no prompt seen).";
                       // The first line of the message tells whether a prompt was ever seen, which
                       // separates a silent server from a refused login.
                       ShowMessage(why + Environment.NewLine +
                            "The cluster may have rejected the login. If Mode 2 configuration exists in other logging programs" +
                            "Make sure this callsign is also entered here with Login:" + Environment.NewLine);
                        // Errors from Close are ignored because the work ends here in any case.
                        try { client.Close(); } catch { }
                        return;
                    }

                    clusterStream.Flush();
                    // set/dx is sent once, right after a login judged successful and before any
                    // spot line is read.
                    byte[] setDxBytes = System.Text.Encoding.ASCII.GetBytes("set/dx\r\n");
                    clusterStream.Write(setDxBytes, 0, setDxBytes.Length);
                    clusterStream.Flush();

                    // Create the reader now. It will be the primary consumer of stream data.
                    clusterStream.ReadTimeout = 5000;
                    // The StreamReader buffers its reads from clusterStream, so after this point
                    // all reads go through it. The first-spots command is still written straight
                    // to clusterStream.
                    StreamReader reader = new StreamReader(clusterStream);

                    // The loop runs until cancellation or until the cluster closes the stream.
                    while (!worker.CancellationPending)
                    {
                       // While ReadingPaused is true, nothing is read. The loop then spins without
                       // sleeping until the flag clears or cancellation is requested.
                       if (ReadingPaused == false)
                        {
                            line = "";
                            try
                            {
                                line = reader.ReadLine();
                                // ReadLine returns null only at end of stream, meaning the server
                                // has closed the connection.
                                if (line == null)
                                {
                                    ShowMessage("The cluster closed the connection.");
                                    break;
                                }
                            }
                            catch (Exception ec1)
                            {
                                // A read timeout lands here after 5 seconds with no complete line.
                                // The 1-second sleep follows, and then the loop tries again.
                                line = null;
                                Thread.Sleep(1000);

                                // Only errors whose text contains "(Access is denied" are written
                                // to ProgramWrite.txt under the common application data folder.
                                // Any other read error is dropped.
                                if (ec1.ToString().Contains("(Access is denied"))
                                {
                                    string commonAppDataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                                    using (var errorStream = File.Open(commonAppDataFolder + "\\ProgramWrite.txt", FileMode.Append))
                                    {
                                        using (var errorWriter = new StreamWriter(errorStream))
                                        {
                                            errorWriter.WriteLine("read line Error: " + Convert.ToString(ec1));
                                        }
                                    }
                                }
                                   
                            }
                            if (line != null)
                            {
                                try
                                {
                                    // The first "<spot>" line while FirstSpotsPending is true is not
                                    // displayed. Instead it clears the flag, sends the
                                    // ClubLogFirstSpots command and empties SpotTable. Spot lines
                                    // after that are parsed and shown.
                                    if (line.Contains("<spot>")){
                                        if(!FirstSpotsPending)
                                        {
                                            ParseSpotLine(line);
                                            // ParseSpotLine is expected to fill currentSpot.
                                            // Its call and band are then taken from it for
                                            // RefreshBandInfo.
                                            spotCall = (string)currentSpot["call"];
                                            spotBand = (string)currentSpot["band"];
                                            RefreshBandInfo();
                                        }
                                        else
                                        {
                                            FirstSpotsPending = false;
                                            // The command text comes from the ClubLogFirstSpots
                                            // setting and is sent with a CRLF ending, like the
                                            // other commands sent to the cluster.
                                            byte[] firstSpotsBytes = System.Text.Encoding.ASCII.GetBytes(Properties.Settings.Default.ClubLogFirstSpots + "\r\n");
                                            clusterStream.Write(firstSpotsBytes, 0, firstSpotsBytes.Length);
                                            // Clearing SpotTable drops any rows shown before the
                                            // first-spots command was sent.
                                            SpotTable.Rows.Clear();
                                        }
                                    }
                                    else
                                    {
                                        // Plain "DX de" lines are already in the layout that
                                        // ParseSpotLine reads, so fixed-width mode stays off.
                                        // Lines containing "To ALL de" are skipped because they
                                        // also contain "DX de " and a colon.
                                        if (line.Contains("DX de ") && line.Contains(":") && !line.Contains("To ALL de"))
                                        { 
                                            ParseSpotLine(line);
                                            FixedWidthFormat = false;
                                            spotCall = (string)currentSpot["call"];
                                            spotBand = (string)currentSpot["band"];
                                            RefreshBandInfo();
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                    // A parse failure, or a spot without the expected fields, only
                                    // resets FixedWidthFormat. The line is then dropped and
                                    // reading goes on.
                                    FixedWidthFormat = false;
                                }
                            }
                        }
                    }
                    // The cluster connection is closed here after the loop has ended through
                    // cancellation or end of stream.
                    client.Close();
                }
            }

#endregion
#region WSJTX

            else
            {

                // A separate subscriber connects first and throws away the next two messages the
                // publisher sends, so the feed loop below starts from later messages.
                using (ZmqContext drainContext = ZmqContext.Create())
                {
                    using (ZmqSocket drainSocket = drainContext.CreateSocket(ZeroMQ.SocketType.SUB))
                    {
                        // get rid of anything new
                        drainSocket.SubscribeAll();
                        drainSocket.Connect("tcp://127.0.0.1:2237");
                        string receivedString = drainSocket.Receive(Encoding.UTF8);
                        receivedString = drainSocket.Receive(Encoding.UTF8);
                        drainSocket.UnsubscribeAll();
                        drainSocket.Close();
                        // The drain context is terminated and disposed before the feed context is
                        // created, so the two subscribers never run at the same time.
                        drainContext.Terminate();
                        drainContext.Dispose();
                    }
                }
                using (ZmqContext feedContext = ZmqContext.Create())
                {
                    using (ZmqSocket feedSocket = feedContext.CreateSocket(ZeroMQ.SocketType.SUB))
                    {
                        // SubscribeAll takes every message regardless of its prefix. Each message
                        // is expected to be one JSON object with call and band properties.
                        feedSocket.SubscribeAll();
                        feedSocket.Connect("tcp://127.0.0.1:2237");

                        while (!worker.CancellationPending)
                        {
                            string receivedString = feedSocket.Receive(Encoding.UTF8);
                            // Empty messages are skipped, and every other message is parsed as
                            // JSON; a parse error is not caught inside this loop.
                            if (receivedString != "")
                            {
                                currentSpot = JObject.Parse(receivedString);
                                spotCall = (string)currentSpot["call"];
                                spotBand = (string)currentSpot["band"];
                                // Check for callsigns
                                JProperty jCallsign = callBandStatus.Property(spotCall);
                                if (jCallsign != null)
                                {
                                    //If the callsign is in our list call the display subroutine.
                                    RefreshBandInfo();
                                }
                            }
                        }

                        // Cleanup happens only after cancellation ends the loop: unsubscribe,
                        // close the socket, then terminate and dispose the context.
                        feedSocket.UnsubscribeAll();
                        feedSocket.Close();
                        feedContext.Terminate();
                        feedContext.Dispose();
                    }
                }
            }

#endregion

        }

        /// <summary>
        /// Always returns true; it reads no state.
        /// </summary>
        public bool IsEnabled()
        {
            return true;
        }
    }
}
