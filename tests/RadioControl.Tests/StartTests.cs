using System.Linq;
using System.Windows.Forms;
using RadioControl;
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
    }
}
