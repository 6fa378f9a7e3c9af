using System;
using System.Collections.Generic;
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
    public class SpotTests
    {
        const string Spot20m = "DX 14025.0 K1ABC CW 599";
        internal const string Spot40m = "DX 7010.0 DL1XYZ CW 579";

        /// <summary>The spot window's logbook services and the callbook, played on 127.0.0.1.</summary>
        internal static readonly WebStandIn.Services Web = new WebStandIn.Services { User = "op", Email = "op@example.org", Password = "secret" };

        static SpotTests()
        {
            Web.Start(0);
            Settings.Default.clAccountCheckAddress = Web.Address(WebStandIn.Services.AccountCheckPath);
            Settings.Default.clPrefixListAddress = Web.Address(WebStandIn.Services.PrefixListPath);
            Settings.Default.clEntityListAddress = Web.Address(WebStandIn.Services.EntityListPath);
            SignIn();
            // The entity list is fetched again, from the stand-in, when the spot window opens.
            File.Delete(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\welvetor\\cty.xml");
        }

        /// <summary>The spot window's account, as its settings dialog stores it.</summary>
        internal static void SignIn()
        {
            Settings.Default.clUserid = Web.User;
            Settings.Default.clEmail = Web.Email;
            Settings.Default.clPassword = Web.Password;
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

        /// <summary>Closes each message box that opens while it lives, and counts them and keeps
        /// their texts (Mono's message box holds its text in msgbox_text).</summary>
        internal class Dismisser : IDisposable
        {
            readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            public int Count;
            public readonly List<string> Texts = new List<string>();

            public Dismisser()
            {
                timer.Tick += (sender, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name.Contains("MessageBox")).ToList())
                    {
                        Texts.Add(Convert.ToString(box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(box)));
                        box.Close();
                        Count++;
                    }
                };
                timer.Start();
            }

            public void Dispose() { timer.Stop(); }
        }

        /// <summary>
        /// An account that the logbook refuses gets the window's refusal message; the stored account
        /// is blanked, the first-run sign-in is asked for again, and the cluster is not dialled.
        /// </summary>
        [Fact]
        public void ARefusedAccountIsToldAndBlankedAndTheClusterIsNotDialled()
        {
            // A cluster port that nothing serves: dialling it would show a second message.
            Settle(true, "0");
            Settings.Default.clPassword = "wrong";
            try
            {
                using (Dismisser messages = new Dismisser())
                using (SpotForm form = new SpotForm(new ModelStandIn().Model))
                {
                    form.Show();
                    Pump(() => Settings.Default.clFirstRun);
                    Pump(() => false, 2);
                    Assert.Equal(new[] { "User not registered. Verify email address and try again." }, messages.Texts);
                    Assert.Equal("", Settings.Default.clUserid);
                    Assert.Equal("", Settings.Default.clEmail);
                    form.Close();
                }
            }
            finally { SignIn(); }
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
                // A comment with "<" and no decimal separator keeps its row; each "<" shows as "[".
                Func<List<string>> comments = () => Field<DataGridView>(form, "SpotGrid").Rows.Cast<DataGridViewRow>().Select(row => Convert.ToString(row.Cells[6].Value)).ToList();
                end = DateTime.UtcNow.AddSeconds(20);
                while (!comments().Contains("[FT8> -12") && DateTime.UtcNow < end)
                {
                    feed.Publish("JA1ABC 15m <FT8> -12");
                    Application.DoEvents();
                    Thread.Sleep(100);
                }
                Assert.Contains("[FT8> -12", comments());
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
            return Field<DataGridView>(form, "grid160m");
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

        /// <summary>Delete with a cell of the new-row placeholder selected leaves the placeholder.</summary>
        [Fact]
        public void DeletingTheNewRowPlaceholderLeavesIt()
        {
            using (new Dismisser())
            {
                FreshBandMaps();
                RangeGridForm form = new RangeGridForm();
                DataGridView grid = RangeGrid(form);
                ((System.Data.DataTable)grid.DataSource).Rows.Add(1810, 1840, "CW");
                int rows = grid.RowCount;
                grid.ClearSelection();
                grid[0, grid.NewRowIndex].Selected = true;
                Field<Button>(form, "delete160mButton").PerformClick();
                Assert.Equal(rows, grid.RowCount);
                form.Close();
            }
        }

        /// <summary>Text that is no number is refused in a range cell; the stored stop stays.</summary>
        [Fact]
        public void ARangeCellRefusesTextThatIsNoNumber()
        {
            using (new Dismisser())
            {
                System.Data.DataTable table = new System.Data.DataTable(StringTable.GetMessage(7145));
                foreach (int id in new[] { 7174, 7185, 7196 })
                    table.Columns.Add(StringTable.GetMessage(id));
                table.Rows.Add("28000", "28070", "CW");
                System.Data.DataSet maps = new System.Data.DataSet();
                maps.Tables.Add(table);
                maps.WriteXml(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + StringTable.GetMessage(6993));
                try
                {
                    RangeGridForm form = new RangeGridForm();
                    RangeGrid(form);
                    DataGridView grid = Field<DataGridView>(form, "grid10m");
                    Type(grid, 1, "abc");
                    grid.CancelEdit();
                    Assert.Equal("28070", grid[1, 0].Value);
                    form.Close();
                }
                finally
                {
                    FreshBandMaps();
                }
            }
        }
    }
}
