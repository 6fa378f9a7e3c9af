/*
 * Sends a keep-alive message over the cluster stream on each timer tick unless a flag suppresses
 * that tick, and appends a timestamped line to a log file for each send.
 */
#pragma warning disable 1591

using System.Windows.Forms;
using System.Text;
using System;
using System.IO;
using System.Net.Sockets;
using System.Timers;

namespace RadioControl
{
    public partial class SpotForm : Form, ITextTransformer {

        /// <summary>
        /// Setting skipKeepAlive before a tick suppresses only that one send, because the flag is
        /// cleared at the end whether or not a send happened.
        /// </summary>
        private void OnKeepAliveElapsed(object sender, ElapsedEventArgs e)
        {
            if (skipKeepAlive == false)
            {
                string message = StringTable.GetMessage(18927);
                byte[] data = Encoding.ASCII.GetBytes(message);
                // If this write throws, the log line and the flag reset are both skipped.
                clusterStream.Write(data, 0, data.Length);
                string OUTPUT = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
                // FileMode.Append creates the file when absent and adds lines to its end.
                using (FileStream ipusage = System.IO.File.Open(OUTPUT + StringTable.GetMessage(18194), FileMode.Append))
                {
                    StreamWriter writer = new StreamWriter(ipusage);

                    writer.WriteLine(DateTime.Now.ToString() + StringTable.GetMessage(18946));
                    // Closing the writer flushes the buffered line before the using block disposes
                    // the stream.
                    writer.Close();
                }
            }
            skipKeepAlive = false;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }
    }
}
