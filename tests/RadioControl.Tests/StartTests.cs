using System.Linq;
using System.Windows.Forms;
using RadioControl;
using WelveTor.Properties;
using Xunit;

namespace RadioControl.Tests
{
    public class StartTests
    {
        [Fact]
        public void StringTableGivesAStableDistinctPlaceholderForEachId()
        {
            Assert.Equal(StringTable.Get(45939), StringTable.GetString(45939));
            Assert.NotEqual(StringTable.Get(45939), StringTable.Get(45940));
        }

        /// <summary>
        /// Main runs MainForm2; here it is shown and pumped instead, so the test does not block.
        /// </summary>
        [Fact]
        public void TheHostOpensTheConnectionWindowAsItsOwnedWindow()
        {
            Settings.Default.FirstRun = false; // a first run opens a modal notice first
            using (var host = new MainForm2())
            {
                host.Show();
                Application.DoEvents();
                Assert.NotNull(host.ConnectionWindow);
                Assert.True(host.ConnectionWindow.Visible);
                Assert.Same(host, host.ConnectionWindow.Owner);
                Assert.Null(host.MainWindow);
            }
        }
    }
}
