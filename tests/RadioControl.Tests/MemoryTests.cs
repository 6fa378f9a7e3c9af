using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RadioControl;
using Xunit;
using Settings = WelveTor.Properties.Settings;

namespace RadioControl.Tests
{
    public class MemoryTests
    {
        static string WriteFile(string text)
        {
            string path = Path.GetTempFileName();
            File.WriteAllText(path, text);
            return path;
        }

        [Fact]
        public void CsvParserNamesColumnsFromTheHeaderAndKeepsQuotedFieldsWhole()
        {
            CsvParser parser = new CsvParser();
            parser.Delimiter = ',';
            parser.Load(WriteFile("Call,Name,Note\r\nDB0ABC,\"Berlin, Mitte\",\"say \"\"hi\"\"\r\nthere\"\n\nDB0XYZ,Hamburg\n"));
            Assert.True(parser.ReadHeaders());
            DataTable table = parser.GetDataTable();
            Assert.Equal(new[] { "Call", "Name", "Note" }, table.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(2, table.Rows.Count);
            Assert.Equal("Berlin, Mitte", table.Rows[0]["Name"]);
            Assert.Equal("say \"hi\"\r\nthere", table.Rows[0]["Note"]);
            Assert.Equal("Hamburg", table.Rows[1]["Name"]);
            Assert.Equal(System.DBNull.Value, table.Rows[1]["Note"]);
        }

        [Fact]
        public void CsvParserSplitsOnTheChosenDelimiterAndGivesAnEmptyTableForAnEmptyFile()
        {
            CsvParser parser = new CsvParser();
            parser.Delimiter = new char?(';');
            parser.OpenFile(WriteFile("Freq;Station\n6000,5;R One\n"));
            parser.Parse();
            Assert.Equal("6000,5", parser.GetTable().Rows[0]["Freq"]);

            parser.OpenFile(WriteFile(""));
            Assert.False(parser.ReadHeaders());
            Assert.Equal(0, parser.GetDataTable().Columns.Count);
        }

        /// <summary>The radio stand-in, reached over UDP as the connection window leaves the link.</summary>
        internal static RadioStandIn.Radio ConnectRadio()
        {
            RadioStandIn.Radio radio = new RadioStandIn.Radio { User = "op", Password = "secret" };
            radio.Start(0);
            Settings.Default.ConnectionType = StringTable.Get(50294);
            Settings.Default.IcomModel = "IC-7610";
            Settings.Default.IcomCustomAddress = "98";
            DeviceCommands.OpenUdp("127.0.0.1", radio.UdpPort);
            DeviceCommands.Authenticate("op", "secret");
            DeviceCommands.SelectRadio("IC-7610", "98");
            return radio;
        }

        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        [Fact]
        public void DStarPanelReadsAndSetsMyCallAndRepeaterCall()
        {
            RadioStandIn.Radio radio = ConnectRadio();
            try
            {
                radio.Settings["1F-00"] = System.Text.Encoding.ASCII.GetBytes("DL1ABC      ");
                using (MainForm5 panel = new MainForm5(new ModelStandIn().Model))
                {
                    panel.Show();
                    Application.DoEvents();
                    Assert.Equal("DL1ABC      ", Field<TextBox>(panel, "myCallTB").Text);
                    Field<TextBox>(panel, "myCallTB").Text = "DL1XYZ";
                    Field<TextBox>(panel, "rptCallTB").Text = "DB0ABC B";
                    Field<Button>(panel, "btnSetCall").PerformClick();
                    Assert.Equal("DL1XYZ      ", System.Text.Encoding.ASCII.GetString(radio.Settings["1F-00"]));
                    Assert.Equal("DB0ABC B".PadRight(20), System.Text.Encoding.ASCII.GetString(radio.Settings["1F-01"]));
                }
            }
            finally { radio.Stop(); }
        }

        /// <summary>
        /// A repeater picked in the repeater list, opened from the D-STAR panel, fills the panel
        /// and goes to the radio: its frequency, and its repeater and gateway calls beside my call.
        /// The newer file has seventeen columns, named as the list's grid binds them, with the
        /// frequency in MHz, the duplex and the offset in columns 6 to 8.
        /// </summary>
        [Fact]
        public void ARepeaterPickedInTheListGoesFromTheDStarPanelToTheRadio()
        {
            int[] columnIds = { 24919, 24934, 8384, 152252, 76628, 152339, 152373, 152388, 152403, 152418, 152435, 152479, 152511, 152528, 152562, 152598, 152636 };
            string[] repeater = { "1", "Rep", "Berlin", "BE", "DB0ABC B", "DB0ABC G", "439.412500", "DUP-", "7.600000", "", "", "", "", "", "", "", "EU" };
            Settings.Default.DStarRepeaterFIlename = WriteFile(string.Join(",", columnIds.Select(StringTable.Get)) + "\n" + string.Join(",", repeater) + "\n");
            RadioStandIn.Radio radio = ConnectRadio();
            try
            {
                using (MainForm5 panel = new MainForm5(new ModelStandIn().Model))
                using (Timer picker = new Timer { Interval = 200 })
                {
                    panel.Show();
                    Application.DoEvents();
                    Field<TextBox>(panel, "TXFmyCallTextBox").Text = "DL1XYZ  ";
                    picker.Tick += (sender, e) =>
                    {
                        RepeaterForm list = Application.OpenForms.OfType<RepeaterForm>().FirstOrDefault(form => form.Visible);
                        if (list == null) return;
                        picker.Stop();
                        typeof(RepeaterForm).GetMethod("RepeaterGrid_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(list, new object[] { null, new DataGridViewCellEventArgs(0, 0) });
                    };
                    picker.Start();
                    Field<Button>(panel, "btnRepeater").PerformClick();
                    Assert.Equal("Berlin", Field<TextBox>(panel, "TXFpwTextBox").Text);
                    Assert.Equal(439412500, radio.FrequencyA);
                    Assert.Equal(new byte[] { 0x00, 0x60, 0x07 }, radio.Settings["1A-05-0E-0C"]);
                    Assert.Equal("DL1XYZ  DB0ABC BDB0ABC G", System.Text.Encoding.ASCII.GetString(radio.Settings["1A-97"]));
                }
            }
            finally { radio.Stop(); }
        }
    }
}
