using System.Threading;
using System.Windows.Forms;

namespace RadioControl
{
    /// <summary>Fields that the main window's code sets and reads but no file declared.</summary>
    public partial class MainForm6
    {
        // The CI-V address handed to the AUX CAT handlers; set by the load handler.
        private string DeviceAddress;
        // The thread that runs InitializeRadio and its polling loop; joined on close.
        private Thread initThread;
        private MacroForm macroForm;
        private Form pageCacheForm;
        private System.Timers.Timer scanTimer;
        private System.Timers.Timer playTimer;
        private System.Timers.Timer movementTimer;
        private System.Timers.Timer startTimer;
        private bool useRxAnt1;
        private bool useRxAnt2;
        private bool useRxAnt3;
        private bool useRxAnt4;
        private string decimalSeparator;
        private bool ConfigurationAlreadySaved;
        // The window that CloseOnKeyPress closes.
        private Form cw_checkable;
        // Set by ConfirmExit: the radio is turned off on close.
        private bool isExiting;
        // The tuning-step name that DescribeDigit returns.
        private string digitStepName;
    }
}
