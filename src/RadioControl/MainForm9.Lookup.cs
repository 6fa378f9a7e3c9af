using System.Windows.Forms;

namespace RadioControl
{
    public partial class MainForm9 : Form
    {
        // State of the callsign lookup that LogContact and LookupAndAddRecord share. The
        // looked-up call is the logged contact's call, which the logbook exports read as lastSentText.
        private string lookupCallsign { get { return lastSentText; } set { lastSentText = value; } }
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

        /// <summary>
        /// True where the Access database engine's OLE DB provider is registered. The HRD Access
        /// logbook is opened only there: elsewhere, as under Mono, creating an OleDbConnection
        /// throws and its finalizer then ends the process.
        /// </summary>
        internal static bool AceProviderInstalled()
        {
            using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Microsoft.ACE.OLEDB.12.0"))
                return key != null;
        }
    }
}
