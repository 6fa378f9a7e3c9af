using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form
    {
        // State of the callsign lookup that LogButton_Click and LookupAndAddRecord share.
        private string lookupCallsign;
        private string ApiKey = "";
        private string fullAddress;
        private bool queryLimitShown = false;
        private Form openForm;

        /// <summary>
        /// The lookup window opens only while the link to the radio is up.
        /// </summary>
        private bool IsRadioPoweredOn()
        {
            return DeviceCommands.IsActive;
        }
    }
}
