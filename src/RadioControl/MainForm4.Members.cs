namespace RadioControl
{
    /// <summary>
    /// State that this window's files read and write and that none of them declares.
    /// </summary>
    public partial class MainForm4
    {
        // Backing fields of the shared static properties in MainForm4.Constructor.cs.
        private static string vfoAFrequencyValue, vfoBFrequencyValue, modeValue, subModeValue, filterValue, splitStatusValue, meterValue;
        private static string itFrequencyValue, ritStatusValue, xitStatusValue, dualWatchStatusValue, activeVfoValue, cwPitchValue;
        private static string transceiverStatusValue, tunerStatusValue, repeaterToneStatusValue, toneSquelchStatusValue, tqslStatusValue;
        private static int volumeValue, ifRawBandwidthValue, cwSpeedValue;

        private string deviceAddress;
        private string connectionType;
        private string decimalSeparator;
        private string _displayTextF;
        private int LastSelectionStart;
        private bool autoShutDownEnabled;
        private bool bandMemoryEnabled;
        private bool closing;
        private bool commandLoggingEnabled;
        private bool isVfoBActive;
        private bool tuneActive;
        private bool alwaysUseRxAnt1, alwaysUseRxAnt2, alwaysUseRxAnt3, alwaysUseRxAnt4;

        // Band memory that the band buttons save and restore.
        private string frequency30m, frequency40m, frequency60m;
        private string mode23cm, mode30m, mode40m, mode60m, mode80m;
        private string filter23cm, filter30m, filter40m, filter60m, filter80m;
        private string dataMode23cm, dataMode30m, dataMode40m, dataMode60m, dataMode80m;
        // Like every other band slot, each starts with its reset pending: the first press takes the
        // radio's band stacking register.
        private bool resetPending160m = true, resetPending30m = true, resetPending40m = true, resetPending60m = true, resetPending80m = true;
        private string savedMode, savedFilter, savedDataMode, savedRfPower;

        private RadioStatusMonitor poller;
        private ProcessHost rc28Device;
        private ConverterForm optionsDialog;
        private System.Threading.Thread workerThread;
        private System.Timers.Timer refreshTimer2;
        private System.Timers.Timer portIdleTimer1, portIdleTimer2, portIdleTimer3, portIdleTimer4;
    }
}
