using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;
using RadioControl;
using SpotFeedStandIn;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    /// <summary>
    /// Plays the logbook server for the spot window's worker: the account check answers with the
    /// band status of each call, the prefix list is empty. Nothing leaves this machine.
    /// </summary>
    class LogbookStandIn : WebRequest, IWebRequestCreate
    {
        // DL1XYZ's band is one the spot window shows only with the "verified" status filter on,
        // as it is in fresh settings.
        internal const string Rules = "{\"K1ABC\":{\"20m\":\"MUF+\"},\"DL1XYZ\":{\"40m\":\"MUF-\"},\"JA1ABC\":{\"15m\":\"MUF+\"}}";
        Uri uri;
        public WebRequest Create(Uri uri) { return new LogbookStandIn { uri = uri }; }
        public override Uri RequestUri { get { return uri; } }
        public override string Method { get; set; }
        public override WebHeaderCollection Headers { get; set; } = new WebHeaderCollection();
        public override ICredentials Credentials { get; set; }
        public override IWebProxy Proxy { get; set; }
        public override int Timeout { get; set; }
        public override WebResponse GetResponse() { return new Reply(uri.Host.StartsWith("logbook") ? Rules : ""); }

        class Reply : WebResponse
        {
            readonly byte[] body;
            public Reply(string text) { body = Encoding.UTF8.GetBytes(text); }
            public override long ContentLength { get { return body.Length; } set { } }
            public override WebHeaderCollection Headers { get { return new WebHeaderCollection(); } }
            public override Stream GetResponseStream() { return new MemoryStream(body); }
        }
    }

    public class SpotTests
    {
        const string Spot20m = "DX 14025.0 K1ABC CW 599";
        internal const string Spot40m = "DX 7010.0 DL1XYZ CW 579";

        static SpotTests()
        {
            LogbookStandIn web = new LogbookStandIn();
            WebRequest.RegisterPrefix("https://logbook.spotclient.example/", web);
            WebRequest.RegisterPrefix("https://www.clublog.org/", web);
            // The entity list the spot window reads from Documents, with the prefixes the tests use.
            DataSet cty = new DataSet("clublog");
            foreach (string[] table in new[] { new[] { "entity", "prefix", "name" }, new[] { "exception", "call", "entity" }, new[] { "prefix", "call", "entity" } })
            {
                DataTable t = cty.Tables.Add(table[0]);
                foreach (string column in new[] { table[1], table[2], "adif", "end" })
                    t.Columns.Add(column);
            }
            cty.Tables["prefix"].Rows.Add("K", "UNITED STATES", "291");
            cty.Tables["prefix"].Rows.Add("DL", "FEDERAL REPUBLIC OF GERMANY", "230");
            cty.Tables["prefix"].Rows.Add("JA", "JAPAN", "339");
            string dataDir = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\welvetor";
            Directory.CreateDirectory(dataDir);
            cty.WriteXml(dataDir + "\\cty.xml", XmlWriteMode.WriteSchema);
        }

        internal static void Pump(Func<bool> done, int seconds = 20)
        {
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!done() && DateTime.UtcNow < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        static T Field<T>(object form, string name) { return MemoryTests.Field<T>(form, name); }

        /// <summary>Closes each message box that opens while it lives, and counts them.</summary>
        internal class Dismisser : IDisposable
        {
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            public int Count;

            public Dismisser()
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        box.Close();
                        Count++;
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Stop(); }
        }

        internal static void Settle(bool cluster, string port)
        {
            Settings.Default.clFirstRun = false;
            Settings.Default.clFilterAll = true;
            Settings.Default.UseBandMapsForSpots = false;
            Settings.Default.clUseDXCluster = false;
            Settings.Default.clUseCustomCluster = cluster;
            Settings.Default.clCustomClusterAddress = "127.0.0.1";
            Settings.Default.clCustumClusterPort = port;
            Settings.Default.clClusterCallSign = "N0CALL";
        }

        /// <summary>Posts spots to the node as a user at W3LPL does, once the spot window listens.</summary>
        internal static void Post(ClusterNode node, params string[] spots)
        {
            Pump(() => node.Listeners.Length > 0);
            using (TcpClient user = new TcpClient("127.0.0.1", node.Port))
            {
                NetworkStream stream = user.GetStream();
                byte[] reply = new byte[100];
                stream.Read(reply, 0, reply.Length);
                byte[] data = Encoding.ASCII.GetBytes("W3LPL\r\n" + string.Join("", spots.Select(spot => spot + "\r\n")));
                stream.Write(data, 0, data.Length);
                // The node's greeting: read before closing, so that the close sends no reset.
                stream.Read(reply, 0, reply.Length);
            }
        }

        static SpotForm OpenWithCluster(ClusterNode node, ModelStandIn model)
        {
            Settle(true, node.Port.ToString());
            SpotForm form = new SpotForm(model.Model);
            form.Show();
            Field<Button>(form, "ClearBandButton").PerformClick();
            return form;
        }

        internal static List<string> Calls(SpotForm form)
        {
            return Field<DataGridView>(form, "SpotGrid").Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[1].Value)).ToList();
        }

        [Fact]
        public void ClusterSpotsFillTheGridAndAMalformedLineIsSkipped()
        {
            using (new Dismisser())
            using (ClusterNode node = new ClusterNode(0))
            using (SpotForm form = OpenWithCluster(node, new ModelStandIn()))
            {
                Post(node, "DX fourteen K1ABC", Spot20m);
                Pump(() => Calls(form).Count > 0);
                Assert.Equal(new[] { "N0CALL" }, node.Listeners);
                Assert.Equal(new[] { "K1ABC" }, Calls(form));
                DataGridViewRow row = Field<DataGridView>(form, "SpotGrid").Rows[0];
                Assert.Equal("14025.0", row.Cells[3].Value);
                Assert.Equal("20m", row.Cells[4].Value);
                Assert.Equal("291", row.Cells[5].Value);
                Assert.Equal("MUF+", row.Cells[7].Value);
                form.Close();
            }
        }

        [Fact]
        public void ABandFilterHidesSpotsOfOtherBands()
        {
            using (new Dismisser())
            using (ClusterNode node = new ClusterNode(0))
            using (SpotForm form = OpenWithCluster(node, new ModelStandIn()))
            {
                Field<Button>(form, "Band20mButton").PerformClick();
                Post(node, Spot40m, Spot20m);
                Pump(() => Calls(form).Count > 0);
                Pump(() => false, 1);
                Assert.Equal(new[] { "K1ABC" }, Calls(form));
                form.Close();
            }
        }

        [Fact]
        public void SpotsPublishedByTheLocalDecoderFillTheGrid()
        {
            Settle(false, "");
            using (new Dismisser())
            using (DecoderFeed feed = new DecoderFeed())
            using (SpotForm form = new SpotForm(new ModelStandIn().Model))
            {
                form.Show();
                Field<Button>(form, "ClearBandButton").PerformClick();
                DateTime end = DateTime.UtcNow.AddSeconds(20);
                while (Calls(form).Count == 0 && DateTime.UtcNow < end)
                {
                    feed.Publish("JA1ABC 15m FT8 -12");
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Equal("JA1ABC", Calls(form).First());
                Assert.Equal("15m", Field<DataGridView>(form, "SpotGrid").Rows[0].Cells[4].Value);
                form.Close();
            }
        }

        /// <summary>Runs the window's spot-line parser on a window made without its constructor,
        /// which the string table stand-in stops (see WindowBlocked), with the entity lookup it
        /// uses.</summary>
        static JObject Parse(string line)
        {
            SpotForm form = (SpotForm)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(SpotForm));
            typeof(SpotForm).GetField("callsignLookup", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new StateTracker());
            return (JObject)typeof(SpotForm).GetMethod("ParseSpotLine", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { line });
        }

        /// <summary>Starts from the band maps that a first opening writes to Documents.</summary>
        static void FreshBandMaps()
        {
            File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.GetMessage(6993));
            using (RangeGridForm first = new RangeGridForm())
                RangeGrid(first);
        }

        static DataGridView RangeGrid(RangeGridForm form)
        {
            form.Show();
            Application.DoEvents();
            return Field<DataGridView>(form, "ItemGrid");
        }

        /// <summary>Types text into a cell as the user does, and ends the edit.</summary>
        static void Type(DataGridView grid, int column, string text)
        {
            grid.CurrentCell = grid[column, 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = text;
            grid.EndEdit();
        }

        [Fact]
        public void AnEditedRangeGridIsSavedAndLoadedAgain()
        {
            using (new Dismisser())
            {
                FreshBandMaps();
                RangeGridForm form = new RangeGridForm();
                DataGridView grid = RangeGrid(form);
                Type(grid, 1, "1900");
                Field<Button>(form, "saveButton").PerformClick();
                Assert.True(form.IsDisposed);
                Assert.True(SpotForm.DebugLogging);
                using (RangeGridForm again = new RangeGridForm())
                    Assert.Equal("1900", Convert.ToString(RangeGrid(again)[1, 0].Value));
            }
        }

        /// <summary>Each refused entry is warned about. (Mono's grid keeps the typed value, since it
        /// reads it before CellValidating puts the old text back; the warnings are what runs here.)
        /// </summary>
        [Fact]
        public void RangeChecksWarnWhenTheStartPassesTheStopOrACellIsEmpty()
        {
            using (Dismisser messages = new Dismisser())
            {
                FreshBandMaps();
                RangeGridForm form = new RangeGridForm();
                DataGridView grid = RangeGrid(form);
                int shown = messages.Count;
                Type(grid, 1, "1900");
                Assert.Equal(shown, messages.Count);
                Assert.Equal(1900.0, Convert.ToDouble(grid[1, 0].Value));
                Type(grid, 1, "1700");
                Assert.Equal(shown + 1, messages.Count);
                Type(grid, 0, "2500");
                Assert.Equal(shown + 2, messages.Count);
                Type(grid, 0, "");
                Assert.Equal(shown + 3, messages.Count);
                form.Close();
            }
        }
    }
}
