/*
 * Polls an Icom transceiver through IcomBackEnd and copies what it reports into the form: VFO
 * frequencies, mode and filter state, satellite mode, the selected main meter and a status title
 * bar. Polling methods may run off the UI thread, so each method that touches controls first
 * checks InvokeRequired and, if needed, runs itself again on the form's thread. Results are also
 * copied into public static properties so other parts of the program can read the last known radio
 * state. Each failed back-end read adds one to the shared IcomBackEnd.networkError counter, and
 * once it passes 8, NetworkErrorDisplay first tries a silent VFO-mode reset and, on the next
 * overflow, asks the user whether to retry or close. The aux thread methods loop on the volatile
 * continuePolling flag, reading their per-port settings on each pass.
 */
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.IO.Ports;
using System.ComponentModel.Design;
using System.Resources;
using System.Globalization;
using System.Timers;

namespace WelveTor
{
    public partial class Icom7610Control : Form, ControlRadio
    {
       

        // keep track of the model of the ICOM for different behaviours
        string icomModel;

        // tuning increments
        private const int medTuneMultiplier = 10;
        private const int courseTuneMultiplier = 100;

        // Public variables for setting and getting from other parts
        public static string vfoAFrequency { get; set; }
        public static string vfoBFrequency { get; set; }
        public static string mode { get; set; } // operational mode
        public static string subMode { get; set; } // submode in data e.g does not apply for SSB
        /// <summary>
        /// Raw power setting on a 0–255 scale that updateStatusInTitle converts to watts; for
        /// example, 255 on a 100 W scale shows 100W.
        /// </summary>
        public static int rfPower { get; set; }

        /// <summary>
        /// Last VDD and ID readings parsed by GetActiveMainMeter; each is refreshed only while its
        /// meter is the active one.
        /// </summary>
        public static int vddMeter { get; set; }
        public static int idMeter { get; set; }



        public static string modeVFO_B { get; set; } // operational mode for VFO B e.g. SSB, FM etc.
        public static string bnBand { get; set; }  //Current BAND in the ICOM for Power Calc
        public static string frequencyVFO_A { get; set; }
        public static string frequencyVFO_B { get; set; }
        /// <summary>
        /// Set by UpdateSatelliteStatus; any status other than "ON" is stored as "OFF".
        /// </summary>
        public static string satStatus { get; set; } // indicate to other parts.




        //------------------------------------



        private Color selectedButtonColor;
        private Color unselectedButtonColor; // Default pop button color.


        /// <summary>
        /// Mode buttons repainted by UpdateMode and ClearModeButtons: the selected one gets
        /// selectedButtonColor and FlatStyle.Standard, the others get the unselected color and
        /// FlatStyle.Popup.
        /// </summary>
        private System.Windows.Forms.Button usbBTN;
        private System.Windows.Forms.Button lsbBTN;
        private System.Windows.Forms.Button cwBTN;
        private System.Windows.Forms.Button pskBTN;
        private System.Windows.Forms.Button amBTN;
        private System.Windows.Forms.Button fmBTN;
        private System.Windows.Forms.Button rttyRBTN;
        private System.Windows.Forms.Button rttyBTN;
        private System.Windows.Forms.Button cwrBTN;
        public System.Windows.Forms.Button fineVFOButton;
        private System.Windows.Forms.Button pskRBTN;
        public System.Windows.Forms.Button vfoBBTN;
        /// <summary>
        /// Sharp and soft IF buttons are enabled only in LSB, USB, CW and CW-R; the other modes
        /// disable them and draw them unselected.
        /// </summary>
        private System.Windows.Forms.Button softIFBTN;
        private System.Windows.Forms.Button sharpIFBTN;
        private System.Windows.Forms.Button fmToneBTN;
        private System.Windows.Forms.Button trackBTN;
        public Button satelliteBTN;
        /// <summary>
        /// Static, so it is shared by all instances; started in Update9700VFOs while satellite mode
        /// is on and auto VFO B update is enabled, and stopped in UpdateSatelliteStatus whenever
        /// the status is not "ON".
        /// </summary>
        private static System.Timers.Timer satellite_update_timer;

        /// <summary>
        /// Brought in front of, or sent behind, its sibling controls to show or hide the VFO B
        /// display according to satellite status.
        /// </summary>
        private System.Windows.Forms.Panel vfoBParentPanel;

        
        // Private Variables
        private Form1 _P3Class;
        /// <summary>
        /// Ends every polling loop in this class when set false; volatile so a write from another
        /// thread is seen by a loop that keeps re-reading it. updateButtonColors also does nothing
        /// while it is false.
        /// </summary>
        public volatile bool continuePolling;
        /// <summary>
        /// Appended to the window title as "CInc =" by updateStatusInTitle.
        /// </summary>
        private int keyboardTuneIncrement;
        /// <summary>
        /// Holds the main and sub band frequencies read when satellite mode first switches on.
        /// </summary>
        private string satelliteFrequency;
        /// <summary>
        /// True after a poll that saw satellite mode on; Update9700VFOs uses it so the main/sub
        /// band read runs only on the first poll after the switch.
        /// </summary>
        private bool satelliteModeActive;
        /// <summary>
        /// Whether NetworkErrorDisplay has already used its silent reset; the next overflow after
        /// that brings up the Yes/No dialog.
        /// </summary>
        private bool networkResetDone;
        /// <summary>
        /// Selects which meter GetActiveMainMeter reads: "power", "alc", "swr", "comp", "vdd" or
        /// "id". Any other value, including null, reads nothing.
        /// </summary>
        private string activeMainMeter;
        private bool autoVFOBUpdate;
        /// <summary>
        /// Interval for satellite_update_timer, in milliseconds as System.Timers.Timer expects.
        /// </summary>
        private int vfoBUpdateSpeedValue;
        /// <summary>
        /// Model text shown at the start of the window title; the power scaling in the title reads
        /// icomModel instead.
        /// </summary>
        public static string modelOfIcom;


        /// <summary>
        /// Runs one polling pass and takes one of two paths by satellite mode. With satellite mode
        /// off, it reads VFO A, VFO B, both mode filters, IF width and type where the mode allows
        /// them, and the data mode filter. With it on, the first pass reads the main and sub band
        /// frequencies into VFO A and B; every pass then reads VFO A and the basic and data mode
        /// filters. Each query is followed by a 5 ms sleep before the next one.
        /// </summary>
        private void Update9700VFOs()
        {
            // Only the exact reply "OFF" takes the normal path, so any other reply, including a
            // failure string, is handled as satellite mode on.
            string status = IcomBackEnd.Get_Satellite_Mode_Status();
            
            // Updated first so the satellite button and the VFO B panel match the status before
            // the reads that depend on it.
            UpdateSatelliteStatus(status);
 
            if (status == "OFF")
            {

                // Restores the normal label of the VFO B button while satellite mode is off.
                vfoBBTN.Text = "VFO B";

                // Reads signal failure with the string "FAILED", so each result is checked against
                // it before it is shown and stored.
                string tempFreq = IcomBackEnd.GetBasicVfoFrequency();
                Thread.Sleep(5);
                if (tempFreq != "FAILED")
                {
                    // The display and both static copies of VFO A are updated together, so readers
                    // of either property see the same value.
                    UpdateVFOA(tempFreq);
                    frequencyVFO_A = tempFreq;
                    vfoAFrequency = tempFreq;
                }
                else
                {
                    // Each failed read raises the shared counter by one, and the error handler
                    // runs only once the counter exceeds 8, that is, at the ninth failure counted
                    // from 0.
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }

                // VFO B is read by name here, while VFO A uses the basic read of the current VFO.
                tempFreq = IcomBackEnd.GetVfoFrequency("B");
                Thread.Sleep(5);
                if (tempFreq != "FAILED")
                {
                    UpdateVFOB(tempFreq);
                    frequencyVFO_B = tempFreq;
                    vfoBFrequency = tempFreq;
                }
                else
                {
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }



                // The mode and filter array for VFO A goes to UpdateModeFilter; only element 0 is
                // checked for failure.
                string[] tempModeFilter = IcomBackEnd.Get_Mode_Filter("A");
                Thread.Sleep(5);
                if (tempModeFilter[0] != "FAILED")
                {
                    UpdateModeFilter(tempModeFilter);
                }
                else
                {
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                // A failed VFO B mode read is skipped without counting as a network error. Element
                // 0 is stored both as VFO B's mode and as subMode.
                tempModeFilter = IcomBackEnd.Get_Mode_Filter("B");
                Thread.Sleep(5);
                if(tempModeFilter[0] != "FAILED")
                {
                    modeVFO_B     = tempModeFilter[0]; // save globally
                    subMode      = tempModeFilter[0];
                }

                // IF filter width is not read in FM or DV; the check uses the shared mode value as
                // it stands at this point.
                if (mode != "FM" && mode != "DV")
                {
                    string IF = IcomBackEnd.Get_IF_Filter_Width();
                    Thread.Sleep(5);
                    if (IF != "FAILED")
                    {
                        UpdateIFFilterWidth(IF);
                    }

                    // IF filter type is read only when the mode is also not AM, RTTY or RTTY-R.
                    // For example, USB reads both width and type, while AM reads width only.
                    if (mode != "AM" && mode != "RTTY" && mode != "RTTY-R") 
                    {
                        IF = IcomBackEnd.Get_IF_Filter_Type();
                        Thread.Sleep(5);
                        if (IF != "FAILED")
                        {
                            UpdateIFFilterType(IF);
                        }
                    }
                }

                // The data mode filter is read on both paths.
                tempModeFilter = IcomBackEnd.Get_Data_Mode_Filter();
                Thread.Sleep(5);
                if (tempModeFilter[0] != "FAILED")
                {
                    UpdateDataModeFilter(tempModeFilter);
                }
                else
                {
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                // Cleared so the next switch into satellite mode repeats the main/sub band read.
                satelliteModeActive = false;
            }
            else
            {
                // Runs once per switch into satellite mode: both frequencies come from the basic
                // read, taken first after selecting the main band and then after selecting the sub
                // band.
                if (!satelliteModeActive)
                {
                    IcomBackEnd.Set_Main_Band();
                    satelliteFrequency = IcomBackEnd.GetBasicVfoFrequency();
                    Thread.Sleep(5);
                    if (satelliteFrequency != "FAILED")
                    {
                        UpdateVFOA(satelliteFrequency);
                        frequencyVFO_A = satelliteFrequency;
                        vfoAFrequency  = satelliteFrequency;
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }

                    // The sub band frequency becomes VFO B.
                    IcomBackEnd.Set_Sub_Band();
                    satelliteFrequency = IcomBackEnd.GetBasicVfoFrequency();
                    Thread.Sleep(5);
                    if (satelliteFrequency != "FAILED")
                    {
                        UpdateVFOB(satelliteFrequency);
                        frequencyVFO_B  = satelliteFrequency;
                        vfoBFrequency   = satelliteFrequency;
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    // The main band is selected again so the per-pass reads below come from it.
                    IcomBackEnd.Set_Main_Band();
                }
                satelliteModeActive = true;

                // The timer is started only if it is not already running, so later passes leave an
                // existing schedule alone; Interval is set just before Start.
                if (autoVFOBUpdate)
                {
                    if (!satellite_update_timer.Enabled)
                    {
                        satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                        satellite_update_timer.Start();
                    }
                }

                // VFO A is refreshed on every satellite-mode pass, so the first pass reads it
                // twice.
                string tempFreq  = IcomBackEnd.GetBasicVfoFrequency();
                Thread.Sleep(5);
                if (tempFreq != "FAILED")
                {
                    UpdateVFOA(tempFreq);
                    frequencyVFO_A = tempFreq;
                    vfoAFrequency  = tempFreq;
                }
                else
                {
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }

                // In satellite mode, the basic mode filter read replaces the per-VFO mode reads
                // and the IF reads of the normal path.
                string[] tempModeFilter = IcomBackEnd.Get_Basic_Mode_Filter();
                Thread.Sleep(5);
                if (tempModeFilter[0] != "FAILED")
                {
                    UpdateBasicModeFilter(tempModeFilter);
                }
                else
                {
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                tempModeFilter = IcomBackEnd.Get_Data_Mode_Filter();
                Thread.Sleep(5);
                if (tempModeFilter[0] != "FAILED")
                {
                    UpdateDataModeFilter(tempModeFilter);
                }
                else
                {
                    IcomBackEnd.networkError++;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
            }    
        }

        /// <summary>
        /// When called off the UI thread, it runs itself again on the form's thread through Invoke
        /// and returns. On the UI thread, "ON" raises the VFO B panel and any other value lowers
        /// it.
        /// </summary>
        private void UpdateVFOBControls(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVFOBControls), new object[] { status });
            }
            else if(status == "ON")
            {
                vfoBParentPanel.BringToFront();
            }
            else
            {
                vfoBParentPanel.SendToBack();
            }
            
        }

        /// <summary>
        /// Sets the satellite button, satStatus and the VFO B panel from the status, moving to the
        /// UI thread first when needed.
        /// </summary>
        private void UpdateSatelliteStatus(string status)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateSatelliteStatus), new object[] { status });
            }
            else
            {
                if (status == "ON")
                {
                    satelliteBTN.ForeColor = selectedButtonColor;
                    satelliteBTN.FlatStyle = FlatStyle.Standard;
                    satStatus = "ON";
                    vfoBParentPanel.BringToFront();
                    
                    // A duplex label on the track button is replaced by "Tr-Du" when satellite
                    // mode turns on; other labels are left as they are.
                    if(trackBTN.Text == "DUP+" || trackBTN.Text == "DUP-")
                    {
                        trackBTN.Text = "Tr-Du";
                    }
                }
                else
                {
                    satelliteBTN.ForeColor = unselectedButtonColor;
                    satelliteBTN.FlatStyle = FlatStyle.Popup;
                    satStatus = "OFF";
                    vfoBParentPanel.SendToBack();
                    // Leaving satellite mode ends periodic VFO B updates; calling Stop on a timer
                    // that is not running has no further effect.
                    satellite_update_timer.Stop();
                }
            }
        }

        /// <summary>
        /// Two-stage recovery that runs once the failure counter passes 8, and only when
        /// IcomBackEnd.networkIO is set. The message argument is only passed along when the method
        /// calls itself again through Invoke.
        /// </summary>
        private void NetworkErrorDisplay(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(NetworkErrorDisplay), new object[] { message});
            }
            else if (IcomBackEnd.networkIO)
            {
                if (!networkResetDone)
                {
                    // On the first overflow, VFO mode is reset quietly and the counter is zeroed,
                    // so nine more failures are needed before the dialog appears.
                    IcomBackEnd.Set_VFO_Mode();
                    networkResetDone  = true;
                    IcomBackEnd.networkError = 0;
                }
                else
                {
                    string caption = "Network Error!";
                    string messageBoxText =
                        "Your connection has errors. If the spectrum is no longer displaying then the server has reset the connection.\r\n" +
                        "Press Yes to Retry and No to Exit the program.  It is best to select No and then restart.";
                    // The dialog is modal and owned by this form; a polling thread that reached
                    // here through Invoke waits until the user answers.
                    if (DialogResult.Yes == MessageBox.Show(this, messageBoxText, caption, MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question))
                    {
                        IcomBackEnd.networkError = 0;
                        IcomBackEnd.Set_VFO_Mode();
                        // Re-arming means the next overflow again tries the silent reset before
                        // asking.
                        networkResetDone = false;
                    }
                    else
                    {
                        Close();
                    }

                }
            }
        }

        /// <summary>
        /// Shows the exit notice only when message is "1"; once on the UI thread, any other value
        /// does nothing.
        /// </summary>
        private void debugMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(debugMessage), new object[] { message });
            }
            else
            {
                if (message == "1")
                    MessageBox.Show(
                        "There is an error: Please send the file c:\\programdata\\WelveTorErrors.log to support@radio-help.example .This folder may be hidden on your system. Enable Show hidden folders in the file explorer Options.\r\nIf this file contains a message that the Port is Closed and the USB cable is not detached from the radio, then the most likely reason is RFI. " +
                        "\r\n Make sure that you use a good common mode choke on your feedline, proper single point grounding of all equipment and proper ferrites on your USB cables asa is shown here: https://radio-help.example/rfi-usb/ " +
                        "\r\nThe program will now exit.");
            }

        }

        // get data that should be acquired single for now just the current time to show on the Form

        private void updateStatusInTitle(string dummy)
        {
            // Rebuilds the window title from the model, the UTC time, the estimated RF power and
            // the keyboard tuning step; the parameter is only passed along when the method calls
            // itself again.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(updateStatusInTitle), new object[] { dummy });
            }
            else
            {
                // Any exception while the title is built is caught and dropped; because this.Text
                // is assigned last, the previous title then stays in place.
                try
                {
                    string title = "ICOM " + modelOfIcom;

                    // Formatted as HH:mm with the invariant culture, for example "14:05 UTC".
                    title = title + "  " + DateTime.UtcNow.ToString("HH':'mm", CultureInfo.InvariantCulture) + " UTC";  // current time

                    // show only RF Power for the time being. 


                    if (icomModel != "IC-7100" && icomModel != "IC-9700" && icomModel != "IC-705")
                    {
                        if (icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7800")
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 200 / 255) + "W";
                        }
                        else
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 100 / 255) + "W";
                        }
                    }
                    else if (icomModel == "IC-7100")
                    {
                        // For the IC-7100, the band string picks the scale: BN11 or BN12 gives 50,
                        // BN13 gives 35, and any other band, including null, gives 100.
                        if (bnBand == "BN12" || bnBand == "BN11")
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 50 / 255) + "W";
                        } 
                        else if (bnBand == "BN13")
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 35 / 255) + "W";
                        }
                        else
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 100 / 255) + "W";
                        }
                    }
                    else if (icomModel == "IC-705")
                    {
                        // The IC-705 uses float math and one decimal place, so rfPower 128 gives
                        // 1280 / 255 ≈ 5.02, shown as 5.0W; the format uses the current culture's
                        // decimal separator.
                        double no7 = rfPower * 10f / 255f;
                        title = title + "  RF PWR: " + no7.ToString("0.0") + "W";
                    } else if (icomModel == "IC-9700")
                    {
                        // IC-9700 scales are 100 for BN11 or BN12, 75 for BN13 and 10 for any
                        // other band.
                        if (bnBand == "BN12" || bnBand == "BN11")
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 100 / 255) + "W";
                        }
                        else if (bnBand == "BN13")
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 75 / 255) + "W";
                        }
                        else
                        {
                            title = title + "  RF PWR: " + Convert.ToString(rfPower * 10 / 255) + "W";
                        }
                    }
   
                    // indicate for debugging what the steeping is on PageUp/PageDwn
                    this.Text = title + "  CInc = " + keyboardTuneIncrement;
                }
                catch (Exception)
                {

                }
            }

        }

        /// <summary>
        /// Always returns "ok" and reads or changes no state.
        /// </summary>
        private string updatePowerTitle()
        {
            string returnData;

            returnData = "ok";

            return (returnData);
        }

        // OTHER MAIN UTILITY  SUB_ROUTINES 
        private void GetActiveMainMeter()
        {
            // Reads only the meter named by activeMainMeter and passes its text to the matching
            // display update. Each case returns right after its read, and a failed read counts
            // toward the network error limit.
            string meterReading = "";

            switch (activeMainMeter)
            {

                case "power":
                    meterReading = IcomBackEnd.Get_PO_Meter_Reading();
                    if (meterReading != "FAILED")
                    {
                        UpdateMainPOMeter(meterReading);
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    return;

                case "alc":
                    meterReading = IcomBackEnd.Get_ALC_Meter_Reading();
                    if (meterReading != "FAILED")
                    {
                        UpdateMainALCMeter(meterReading);
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    return;

                case "swr":
                    meterReading = IcomBackEnd.Get_SWR_Meter_Reading();
                    if (meterReading != "FAILED")
                    {
                        UpdateMainSWRMeter(meterReading);
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    return;

                case "comp":
                    meterReading = IcomBackEnd.Get_Comp_Meter_Reading();
                    if (meterReading != "FAILED")
                    {
                        UpdateMainCOMPMeter(meterReading);
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    return;
                case "vdd":
                    meterReading = IcomBackEnd.Get_VDD_Meter_Reading();
                    if (meterReading != "FAILED")
                    {
                        UpdateMainVDDMeter(meterReading);
                        // Stored after the display update; Convert.ToInt32 needs the reading to be
                        // a plain integer string, and a null reading becomes 0.
                        vddMeter = Convert.ToInt32(meterReading);
                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    return;
                case "id":
                    meterReading = IcomBackEnd.Get_ID_Meter_Reading();
                    if (meterReading != "FAILED")
                    {
                        UpdateMainIDMeter(meterReading);
                        // The same parsing rule as in the VDD case applies to the ID reading.
                        idMeter = Convert.ToInt32(meterReading);

                    }
                    else
                    {
                        IcomBackEnd.networkError++;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    return;
                // Unknown meter names, and a null activeMainMeter, fall here and read nothing.
                default:
                    return;
            }
        }

        //------------------ Background Thread Utilities ------------------------

        public void auxControlThread()
        {
            // Body of a background thread for the first aux port. It loops until continuePolling
            // turns false and re-reads its Aux1 settings on each pass, so changes made while it
            // runs are picked up.
            string vfoStr = "";
            string bandStr = "";

            int count = 0;

            while (continuePolling)
            {


                // Get them On/Off Flags
                bool vfoA  = Properties.Settings.Default.Aux1AutoVFOA;
                bool vfoB  = Properties.Settings.Default.Aux1AutoVFOB;
                bool band = Properties.Settings.Default.Aux1AutoBand;
                bool info = Properties.Settings.Default.Aux1AutoInf;
                // The rate setting is converted with Convert.ToInt32, so it must hold an integer
                // value.
                int cnt = Convert.ToInt32(Properties.Settings.Default.Aux1AutoRate);

                try
                {
                    // If an exception escapes this block, the thread ends when the aux port on
                    // _P3Class is closed at that moment; otherwise the loop goes on to the next
                    // pass.
                    if (_P3Class.auxPortOpened)
                    {
                    }
                }
                catch (Exception)
                {
                    if (!_P3Class.auxPortOpened)
                    {
                        return;
                    }
                }
                finally
                {

                }
            }
        }

        // Delegate for timer thread
        public void auxTimer_Elapsed(Object source, ElapsedEventArgs e)
        {
           
        }


        /// <summary>
        /// The same settings loop for aux port 2; it runs until continuePolling is set false from
        /// elsewhere.
        /// </summary>
        public void aux2ControlThread()
        {
            string vfoStr = "";
            string bandStr = "";

            while (continuePolling)
            {
                // Get them On/Off Flags
                bool vfoA = Properties.Settings.Default.Aux2AutoVFOA;
                bool vfoB = Properties.Settings.Default.Aux2AutoVFOB;
                bool band = Properties.Settings.Default.Aux2AutoBand;
                bool info = Properties.Settings.Default.Aux2AutoInf;
                int cnt = Convert.ToInt32(Properties.Settings.Default.Aux2AutoRate);
            }
        }

        // Delegate for timer thread
        public void aux2Timer_Elapsed(Object source, ElapsedEventArgs e)
        {
            
        }


        /// <summary>
        /// Aux port 3 version of the same settings loop.
        /// </summary>
        public void aux3ControlThread()
        {
            string vfoStr = "";
            string bandStr = "";

            while (continuePolling)
            {
                // Get them On/Off Flags
                bool vfoA = Properties.Settings.Default.Aux3AutoVFOA;
                bool vfoB = Properties.Settings.Default.Aux3AutoVFOB;
                bool band = Properties.Settings.Default.Aux3AutoBand;
                bool info = Properties.Settings.Default.Aux3AutoInf;
                int cnt = Convert.ToInt32(Properties.Settings.Default.Aux3AutoRate);
            }
        }


        // Delegate for timer thread
        public void aux3Timer_Elapsed(Object source, ElapsedEventArgs e)
        {
            
        }

        /// <summary>
        /// Aux port 4 version; like the others, it stops only when continuePolling is set false.
        /// </summary>
        public void aux4ControlThread()
        {
            string vfoStr = "";
            string bandStr = "";

            while (continuePolling)
            {
              

                // Get them On/Off Flags
                bool vfoA = Properties.Settings.Default.Aux4AutoVFOA;
                bool vfoB = Properties.Settings.Default.Aux4AutoVFOB;
                bool band = Properties.Settings.Default.Aux4AutoBand;
                bool info = Properties.Settings.Default.Aux4AutoInf;
                int cnt = Convert.ToInt32(Properties.Settings.Default.Aux4AutoRate);
            }
        }


        // Delegate for timer thread
        public void aux4Timer_Elapsed(Object source, ElapsedEventArgs e)
        {
        }


        //-------------------



        private void UpdateMode(string mode)
        {
            // Repaints the mode buttons for the given mode: ClearModeButtons first resets all ten,
            // then the matching one is highlighted. An unknown mode leaves every mode button
            // unselected and the IF buttons unchanged. The parameter hides the static mode
            // property, so this method neither reads nor sets it.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMode), new object[] { mode });
            }
            else
            {

                // Reset first so that exactly one mode button ends up highlighted, or none for an
                // unmatched mode.
                ClearModeButtons();

                if (mode == "LSB")
                {
                    lsbBTN.ForeColor = selectedButtonColor;
                    lsbBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = true;
                    softIFBTN.Enabled = true;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;

                }
                else if (mode == "USB")
                {
                    usbBTN.ForeColor = selectedButtonColor;
                    usbBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = true;
                    softIFBTN.Enabled = true;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;

                }
                else if (mode == "AM")
                {
                    amBTN.ForeColor = selectedButtonColor;
                    amBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;

                }
                else if (mode == "CW")
                {
                    cwBTN.ForeColor = selectedButtonColor;
                    cwBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = true;
                    softIFBTN.Enabled = true;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;

                }
                else if (mode == "RTTY")
                {
                    rttyBTN.ForeColor = selectedButtonColor;
                    rttyBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;

                }
                else if (mode == "FM")
                {
                    // FM, WFM and DV leave fmToneBTN's appearance as it is; the other modes draw
                    // it unselected.
                    fmBTN.ForeColor = selectedButtonColor;
                    fmBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;

                }
                else if (mode == "WFM")
                {
                    // WFM has no button of its own here and lights pskRBTN, as do PSK-R and DV.
                    pskRBTN.ForeColor = selectedButtonColor;
                    pskRBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                }
                else if (mode == "CW-R")
                {
                    cwrBTN.ForeColor = selectedButtonColor;
                    cwrBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = true;
                    softIFBTN.Enabled = true;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
                else if (mode == "RTTY-R")
                {
                    rttyRBTN.ForeColor = selectedButtonColor;
                    rttyRBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
                else if (mode == "PSK")
                {
                    pskBTN.ForeColor = selectedButtonColor;
                    pskBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
                else if (mode == "PSK-R")
                {
                    pskRBTN.ForeColor = selectedButtonColor;
                    pskRBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                    fmToneBTN.ForeColor = unselectedButtonColor;
                    fmToneBTN.FlatStyle = FlatStyle.Popup;
                }
                else if (mode == "DV")
                {
                    pskRBTN.ForeColor = selectedButtonColor;
                    pskRBTN.FlatStyle = FlatStyle.Standard;
                    sharpIFBTN.Enabled = false;
                    softIFBTN.Enabled = false;
                    sharpIFBTN.ForeColor = unselectedButtonColor;
                    sharpIFBTN.FlatStyle = FlatStyle.Popup;
                    softIFBTN.ForeColor = unselectedButtonColor;
                    softIFBTN.FlatStyle = FlatStyle.Popup;
                }
            }
        }

        /// <summary>
        /// Draws all ten mode buttons unselected. It touches controls directly, so it must run on
        /// the UI thread, as it does when UpdateMode calls it.
        /// </summary>
        private void ClearModeButtons()
        {
            lsbBTN.ForeColor      = unselectedButtonColor;
            lsbBTN.FlatStyle      = FlatStyle.Popup;

            usbBTN.ForeColor      = unselectedButtonColor;
            usbBTN.FlatStyle      = FlatStyle.Popup;

            amBTN.ForeColor       = unselectedButtonColor;
            amBTN.FlatStyle       = FlatStyle.Popup;

            cwBTN.ForeColor       = unselectedButtonColor;
            cwBTN.FlatStyle       = FlatStyle.Popup;

            rttyBTN.ForeColor     = unselectedButtonColor;
            rttyBTN.FlatStyle     = FlatStyle.Popup;

            fmBTN.ForeColor       = unselectedButtonColor;
            fmBTN.FlatStyle       = FlatStyle.Popup;

            pskBTN.ForeColor      = unselectedButtonColor;
            pskBTN.FlatStyle      = FlatStyle.Popup;

            cwrBTN.ForeColor      = unselectedButtonColor;
            cwrBTN.FlatStyle      = FlatStyle.Popup;

            rttyRBTN.ForeColor    = unselectedButtonColor;
            rttyRBTN.FlatStyle    = FlatStyle.Popup;

            pskRBTN.ForeColor     = unselectedButtonColor;
            pskRBTN.FlatStyle     = FlatStyle.Popup;
        }

        /// <summary>
        /// Runs only while polling is on. If fineVFOButton is drawn in any color other than the
        /// unselected one, it is set to the current selectedButtonColor and standard style, so a
        /// highlighted button stays highlighted. Afterwards _P3Class.buttonColorChanged is cleared.
        /// </summary>
        public void updateButtonColors()
        {
            if (continuePolling)
            {
                if (this.InvokeRequired)
                {
                    // Invoke blocks until the UI thread has run the repaint.
                    this.Invoke(new Action(updateButtonColors), new object[] { });
                }
                else
                {
                    if (fineVFOButton.ForeColor != unselectedButtonColor)
                    {
                        fineVFOButton.ForeColor = selectedButtonColor;
                        fineVFOButton.FlatStyle = FlatStyle.Standard;
                    }

                    _P3Class.buttonColorChanged = false;
                }

            }
        }
        
    }
}
