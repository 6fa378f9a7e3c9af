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

        [Fact]
        public void RepeaterFormPicksTheDoubleClickedRepeaterFromItsCsvFile()
        {
            // The newer repeater file: seventeen columns, named as the form's grid binds them.
            int[] columnIds = { 24919, 24934, 8384, 152252, 76628, 152339, 152373, 152388, 152403, 152418, 152435, 152479, 152511, 152528, 152562, 152598, 152636 };
            string[] repeater = { "1", "Rep", "Berlin", "BE", "DB0ABC B", "DB0ABC G", "70cm", "DV", "439.4125", "", "", "", "", "", "", "", "EU" };
            Settings.Default.DStarRepeaterFIlename = WriteFile(string.Join(",", columnIds.Select(StringTable.Get)) + "\n" + string.Join(",", repeater) + "\n");

            using (RepeaterForm form = new RepeaterForm())
            {
                form.Show();
                Application.DoEvents();
                typeof(RepeaterForm).GetMethod("RepeaterGrid_CellDoubleClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(form, new object[] { null, new DataGridViewCellEventArgs(0, 0) });
                Assert.Equal(new[] { "DB0ABC B", "DB0ABC G", "70cm", "DV", (439.4125 * 1000).ToString() }, form.repeaterData.Take(5));
                Assert.Equal("Berlin", form.repeaterData[6]);
                Assert.Equal("EU", form.repeaterData[9]);
            }
        }
    }
}
