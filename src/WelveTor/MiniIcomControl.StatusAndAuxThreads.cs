/*
 * Polls the radio's state and mirrors it into this form. Update9700VFOs reads satellite-mode
 * status, VFO frequencies, modes and filters through IcomBackEnd, and GetActiveMainMeter reads
 * whichever meter activeMainMeter names. Most failed reads add one to the shared
 * IcomBackEnd.networkError counter; once it passes 8, NetworkErrorDisplay first tries a silent
 * reset and then asks the user to retry or close. Most UI-touching methods check InvokeRequired
 * and re-invoke themselves on the UI thread, so a polling thread can call them. The aux loops and
 * updateButtonColors run only while the shared continuePolling flag is true, and the title text is
 * rebuilt from the power, model and band fields.
 */
using System;
using System.Timers;

using System.Windows.Forms;

using System.IO.Ports;
using System.Threading;


using System.Net.NetworkInformation;
using ZeroMQ;
using Mitov.PlotLab;


namespace WelveTor
{
    /// <summary>
    /// This form contains the generic Icom Control GUI.
    /// </summary>
    public partial class MiniIcomControl : System.Windows.Forms.Form, ControlRadio
    {
        /// <summary>
        /// This function reads the status of the satellite
        /// mode and both VFO frequencies.
        /// </summary>
        private void Update9700VFOs()
        {
            // Here we need to check the status of satellite mode ON/OFF.
            string sm = IcomBackEnd.Get_Satellite_Mode_Status();
            // UpdateSatelliteStatus treats every value except "ON" as off, and in that case it
            // stops satellite_update_timer. The test below checks only for the exact string "OFF",
            // so any other result, including "FAILED", goes to the satellite branch.
            UpdateSatelliteStatus(sm);
            if (sm == "OFF")
            {
                // First change the function of VFO B BTN to normal.
                vfoBBTN.Text = "VFO B";
                // Update VFO A with the function GetBasicVfoFrequency.
                string fVFO = IcomBackEnd.GetBasicVfoFrequency();
                // Each back-end read is followed by a 5 ms pause on the calling thread. One pass
                // of this branch sleeps at least 25 ms over its five unconditional reads, or 35 ms
                // when both IF filter reads also run.
                System.Threading.Thread.Sleep(5);
                if (fVFO != "FAILED")
                {
                    UpdateVFOA(fVFO);
                    MiniIcomControl.frequencyVFO_A = fVFO;
                    MiniIcomControl.vfoAFrequency = fVFO;
                  
                }
                else
                {
                    // The counter is shared with GetActiveMainMeter and is not cleared on a
                    // successful read here. Failures therefore add up across passes. For example,
                    // nine failures in any mix of reads bring it to 9, which is more than 8, so
                    // NetworkErrorDisplay runs.
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        // The message argument is not used by NetworkErrorDisplay, so an empty
                        // string is passed.
                        NetworkErrorDisplay("");
                    }
                }
                // Update VFO B with the function GetVfoFrequency("B").
                fVFO = IcomBackEnd.GetVfoFrequency("B");
                 System.Threading.Thread.Sleep(5);
               if (fVFO != "FAILED")
                {
                    // Both static copies are written together so that code reading either field
                    // sees the same VFO B value.
                    UpdateVFOB(fVFO);
                    MiniIcomControl.frequencyVFO_B = fVFO;
                    MiniIcomControl.vfoBFrequency = fVFO;
                }
                else
                {
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                // Update Mode with the function Get_Mode_Filter("A")
                string[] modeFilter = IcomBackEnd.Get_Mode_Filter("A");
                System.Threading.Thread.Sleep(5);
                // Element 0 of the returned array carries either the mode or the "FAILED" marker.
                // It is checked before the whole array is handed to UpdateModeFilter.
                if (modeFilter[0] != "FAILED")
                {
                    UpdateModeFilter(modeFilter);
                }
                else
                {
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                // Get mode for VFO B.
                modeFilter = IcomBackEnd.Get_Mode_Filter("B");
                System.Threading.Thread.Sleep(5);
                // A failed VFO B mode read leaves modeVFO_B and subMode unchanged and does not
                // count toward networkError.
                if (modeFilter[0] != "FAILED")
                {
                    MiniIcomControl.modeVFO_B = modeFilter[0];
                    MiniIcomControl.subMode = modeFilter[0];
                }
                // Update IF Filter and Data mode Filter
                // Determine if the mode is FM or not. if not FM, read width.
                if ((MiniIcomControl.mode != "FM") && (MiniIcomControl.mode != "DV"))
                {
                    // This read is reached only when MiniIcomControl.mode is neither "FM" nor
                    // "DV". For example, "USB" reads both width and type, "AM" reads only the
                    // width, and "FM" reads neither. A failure in either filter read is ignored
                    // and not counted.
                    string f = IcomBackEnd.Get_IF_Filter_Width();
                    System.Threading.Thread.Sleep(5);
                    if (f != "FAILED")
                    {
                        UpdateIFFilterWidth(f);
                    }
                    // AM, RTTY and RTTY-R skip the filter-type read but still get the width read
                    // above.
                    if ((MiniIcomControl.mode != "AM") && (MiniIcomControl.mode != "RTTY") && (MiniIcomControl.mode != "RTTY-R"))
                    {
                        // Get the IF Filter Type.
                        f = IcomBackEnd.Get_IF_Filter_Type();
                        System.Threading.Thread.Sleep(5);
                        if (f != "FAILED")
                        {
                            UpdateIFFilterType(f);
                        }
                    }
                }
                // Determine if Data Mode Filter is ON or OFF. If ON, read data mode status, else put data mode button off.
                modeFilter = IcomBackEnd.Get_Data_Mode_Filter();
               System.Threading.Thread.Sleep(5);
              // The data-mode read runs in both branches of this method. In each one a failure
              // counts toward networkError like the frequency reads do.
              if (modeFilter[0] != "FAILED")
                {
                    UpdateDataModeFilter(modeFilter);
                }
                else
                {
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                // Set value of satelliteModeActive to false.
                satelliteModeActive = false;
            }
            else
            {
                // If satelliteModeActive is false, update the VFOs, then set value to true.
                // First, update both.
                if (!satelliteModeActive)
                {
                    // This block runs only on the first pass after satellite mode turns on. It
                    // selects the main band, reads its frequency into VFO A, then selects the sub
                    // band and reads it into VFO B. satelliteFrequency holds each result in turn.
                    IcomBackEnd.Set_Main_Band();
                    satelliteFrequency = IcomBackEnd.GetBasicVfoFrequency();
                    System.Threading.Thread.Sleep(5);
                    if (satelliteFrequency != "FAILED")
                    {
                        UpdateVFOA(satelliteFrequency);
                        MiniIcomControl.frequencyVFO_A = satelliteFrequency;
                        MiniIcomControl.vfoAFrequency = satelliteFrequency;
                    
                    }
                    else
                    {
                        IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }

                    }
                    // Switching to the sub band makes the next GetBasicVfoFrequency return the
                    // sub-band frequency. That is why the same call fills VFO B here.
                    IcomBackEnd.Set_Sub_Band();
                    satelliteFrequency = IcomBackEnd.GetBasicVfoFrequency();
                    System.Threading.Thread.Sleep(5);
                    if (satelliteFrequency != "FAILED")
                    {
                        UpdateVFOB(satelliteFrequency);
                        MiniIcomControl.frequencyVFO_B = satelliteFrequency;
                        MiniIcomControl.vfoBFrequency = satelliteFrequency;
                       
                    }
                    else
                    {
                        IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                        if (IcomBackEnd.networkError > 8)
                        {
                            NetworkErrorDisplay("");
                        }
                    }
                    // The main band is selected again so that the per-pass reads below target the
                    // main band and not the sub band.
                    IcomBackEnd.Set_Main_Band();
                }
                // Setting the flag keeps the two-band read above from repeating on later passes.
                // It is cleared again only when a pass sees "OFF" and completes the normal branch.
                satelliteModeActive = true;
                if (autoVFOBUpdate)
                {
                    // The timer is started only if it is not already running. Its interval is
                    // copied from vfoBUpdateSpeedValue only at start, so a later change to that
                    // value applies after the timer has been stopped and restarted.
                    // UpdateSatelliteStatus stops it when satellite mode goes off.
                    if (satellite_update_timer.Enabled == false)
                    {
                        satellite_update_timer.Interval = vfoBUpdateSpeedValue;
                        satellite_update_timer.Start();
                    }
                }
                // Next, update current VFO, based on VFO A.
                string vfoAF = IcomBackEnd.GetBasicVfoFrequency();
                System.Threading.Thread.Sleep(5);
                // On every satellite-mode pass only the main band is re-read here. In this method,
                // VFO B is refreshed only in the first-entry block above.
                if (vfoAF != "FAILED")
                {
                    UpdateVFOA(vfoAF);
                    MiniIcomControl.frequencyVFO_A = vfoAF;
                    MiniIcomControl.vfoAFrequency = vfoAF;
                }
                else
                {
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }

                }
                // Update Mode with the function Get_Basic_Mode_Filter()
                string[] modeFilter = IcomBackEnd.Get_Basic_Mode_Filter();
                System.Threading.Thread.Sleep(5);
                // Satellite mode uses the basic mode read. The VFO B mode and IF filter reads of
                // the normal branch are not done here.
                if (modeFilter[0] != "FAILED")
                {
                    UpdateBasicModeFilter(modeFilter);
                }
                else
                {
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
                // Determine if Data Mode Filter is ON or OFF. If ON, read data mode status, else put data mode button off.
                modeFilter = IcomBackEnd.Get_Data_Mode_Filter();
                System.Threading.Thread.Sleep(5);
                if (modeFilter[0] != "FAILED")
                {
                    UpdateDataModeFilter(modeFilter);
                }
                else
                {
                    IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                    if (IcomBackEnd.networkError > 8)
                    {
                        NetworkErrorDisplay("");
                    }
                }
            }
        }
        /// <summary>
        /// This thread function is used only with the IC-9700.
        /// </summary>
        private void UpdateVFOBControls(string status)
        {
            // Any status other than "ON", including null, sends the panel to the back. Invoke
            // blocks the calling thread until the UI thread has run the call.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateVFOBControls), new object[] { status });
            }
            else
            {
                if (status == "ON")
                {
                    this.vfoBParentPanel.BringToFront();
                }
                else
                {
                    this.vfoBParentPanel.SendToBack();
                }
            }
        }
        /// <summary>
        /// Syncs the satellite button, the static satStatus string and the VFO B panel with the
        /// radio's reported state. It re-invokes itself on the UI thread when called from another
        /// thread.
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
                    this.satelliteBTN.ForeColor = selectedButtonColor;
                    this.satelliteBTN.FlatStyle = FlatStyle.Standard;
                    MiniIcomControl.satStatus = "ON";
                    this.vfoBParentPanel.BringToFront();
                    // In satellite mode the tracking button cannot show a duplex label. A "DUP+"
                    // or "DUP-" caption is replaced with "Tr-Du", and other captions are kept.
                    if (this.trackBTN.Text == "DUP+" || this.trackBTN.Text == "DUP-")
                    {
                        this.trackBTN.Text = "Tr-Du";
                    }
                }
                else
                {
                    this.satelliteBTN.ForeColor = unselectedButtonColor;
                    this.satelliteBTN.FlatStyle = FlatStyle.Popup;
                    MiniIcomControl.satStatus = "OFF";
                    this.vfoBParentPanel.SendToBack();
                    // Stopping here pairs with the conditional Start in Update9700VFOs. The
                    // satellite timer runs only while the status is "ON".
                    satellite_update_timer.Stop();
                }
            }
        }
        /// <summary>
        /// Thread function used to make sure network connection works.
        /// </summary>
        private void NetworkErrorDisplay(string message)
        {
            // The whole reaction runs only when IcomBackEnd.networkIO is true. Otherwise nothing
            // changes, including the counter, so each later failure calls this method again.
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(NetworkErrorDisplay), new object[] { message });
            }
            else
            if (IcomBackEnd.networkIO == true)
            {
                // The first time the threshold is passed, the method calls Set_VFO_Mode without
                // asking and zeroes the counter. Only a second overflow after that reset shows the
                // dialog.
                if (!networkResetDone)
                {
                    IcomBackEnd.Set_VFO_Mode();
                    networkResetDone = true;
                    IcomBackEnd.networkError = 0;
                }
                else
                {
                    string errorTitle = "Network Error!";
                    string errorMessage =
                        "Your connection has errors. If the spectrum is no longer displaying then the server has reset the connection.\r\n" +
                        "Press Yes to Retry and No to Exit the program.  It is best to select No and then restart.";

                    // The message box is owned by this form and is modal, so the polling thread
                    // that invoked this method waits until the user answers.
                    if (DialogResult.Yes == MessageBox.Show(this, errorMessage,
                    errorTitle,
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question))
                    {
                        IcomBackEnd.networkError = 0;
                        IcomBackEnd.Set_VFO_Mode();
                        // Clearing networkResetDone means the next overflow again gets one silent
                        // reset before the dialog is shown.
                        networkResetDone = false;
                    }
                    else
                    {
                        // Choosing No closes this form instead of retrying.
                        this.Close();
                    }
                }
            }
            
        }
        /// <summary>
        /// Function used for debugging messages. Called from the backEnd
        /// </summary>
        private void debugMessage(string message)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(debugMessage), new object[] { message });
            }
            else
            {
                // Only the message "1" produces any output. Any other message is received and
                // ignored.
                if (message == "1")
                {
                    MessageBox.Show("There is an error:"
                                  + " Please send the file c:\\programdata\\WelveTorErrors.log to support@radio-support.example ."
                                  +"This folder may be hidden on your system. Enable Show hidden folders in the file explorer Options.\r\n"
                                  + "If this file contains a message that the Port is Closed and the USB cable is not detached from the radio, then the most likely reason is RFI. \r\n"
                                  + " Make sure that you use a good common mode choke on your feedline, proper single point grounding of all equipment and proper ferrites on your USB cables asa is shown here: https://docs.radio-support.example/rfi-usb/ \r\n"
                                  + "The program will now exit.");

                }
            }
        }

        /// <summary>
        /// Rebuilds the window title from the model, the current UTC time as hours and minutes, an
        /// estimated RF power in watts and keyboardTuneIncrement. The parameter is not used; it
        /// exists so the method fits Action&lt;string&gt; for Invoke.
        /// </summary>
        private void updateStatusInTitle(string dummy)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(updateStatusInTitle), new object[] { dummy });
            }
            else
            {
                try
                {
                    string rev = "ICOM " + MiniIcomControl.modelOfIcom;
                    // InvariantCulture together with the quoted colon keeps the separator a
                    // literal colon whatever the user's regional settings are.
                    rev = rev + "  " + DateTime.UtcNow.ToString("HH':'mm",
                                           System.Globalization.CultureInfo.InvariantCulture) + " UTC";
                    // The visible model text comes from modelOfIcom, but the branches below test
                    // icomModel. The power scale is chosen by icomModel, and rfPower is treated as
                    // a 0 to 255 setting. At 255 the result equals the full-scale wattage used in
                    // that branch; for example, 255 × 100 / 255 gives 100 W.
                    if ((icomModel != "IC-7100") && (icomModel != "IC-9700") && (icomModel != "IC-705"))
                    {
                        // The three models listed here use a 200 W full scale, and other models in
                        // this group use 100 W. For example, an rfPower of 255 shows "200W" for
                        // these three and "100W" for the rest.
                        if (icomModel == "IC-7850" || icomModel == "IC-7851" || icomModel == "IC-7800")
                            rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 200 / 255) + "W";
                        else
                            rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 100 / 255) + "W";
                    }
                    else
                    {
                        if (icomModel == "IC-7100")
                        {

                            // For this model the full scale depends on bnBand: 50 W for BN11 and
                            // BN12, 35 W for BN13, and 100 W otherwise. An rfPower of 255 on BN13
                            // gives 255 × 35 / 255 = 35 W.
                            if (MiniIcomControl.bnBand == "BN12" || MiniIcomControl.bnBand == "BN11")
                            {
                                rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 50 / 255) + "W";
                            }
                            else if (MiniIcomControl.bnBand == "BN13")
                            {
                                rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 35 / 255) + "W";
                            }
                            else
                            {
                                rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 100 / 255) + "W";
                            }
                        }
                        else if (icomModel == "IC-705")
                        {
                            // This model uses floating-point arithmetic with one decimal place.
                            // For example, an rfPower of 128 gives 128 × 10 / 255 ≈ 5.02, shown as
                            // "5.0W".
                            float setW = MiniIcomControl.rfPower * 10.0f / 255.0f;
                            rev = rev + "  RF PWR: " + setW.ToString("0.0") + "W";
                        }
                        else if (icomModel == "IC-9700")
                        {
                            // The band table differs from the one above: 100 W for BN11 and BN12,
                            // 75 W for BN13, and 10 W for any other band value.
                            if (MiniIcomControl.bnBand == "BN12" || MiniIcomControl.bnBand == "BN11")
                            {
                                rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 100 / 255) + "W";
                            }
                            else if (MiniIcomControl.bnBand == "BN13")
                            {
                                rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 75 / 255) + "W";
                            }
                            else
                            {
                                rev = rev + "  RF PWR: " + Convert.ToString(MiniIcomControl.rfPower * 10 / 255) + "W";
                            }
                        }
                    }
                    // Add the tune internal value shown here.
                    this.Text = rev + "  CInc = " + keyboardTuneIncrement;

                }
                catch (Exception)
                {
                }
            }

        }

        /// <summary>
        /// Returns the constant "ok" and reads no radio state.
        /// </summary>
        private string updatePowerTitle()
        {
            return "ok";
        }
 

        /// <summary>
        /// Reads the single meter named by activeMainMeter and passes the string to the matching
        /// display method. A name that matches none of the six cases reads nothing and leaves the
        /// counter untouched. Each failure counts toward networkError in the same way as in
        /// Update9700VFOs.
        /// </summary>
        private void GetActiveMainMeter()
        {
            string meterResult = "";
            switch (activeMainMeter)
            {
                case "power":
                    {

                        meterResult = IcomBackEnd.Get_PO_Meter_Reading();
                        if (meterResult != "FAILED")
                        {
                            UpdateMainPOMeter(meterResult);
                        }
                        else
                        {
                            IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }
                        break;
                    }
                case "alc":
                    {
                        meterResult = IcomBackEnd.Get_ALC_Meter_Reading();
                        if (meterResult != "FAILED")
                        {
                            UpdateMainALCMeter(meterResult);
                        }
                        else
                        {
                            IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }
                        break;
                    }
                case "swr":
                    {
                        meterResult = IcomBackEnd.Get_SWR_Meter_Reading();
                        if (meterResult != "FAILED")
                        {
                            UpdateMainSWRMeter(meterResult);
                        }
                        else
                        {
                            IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }
                        break;

                    }
                case "comp":
                    {
                        meterResult = IcomBackEnd.Get_Comp_Meter_Reading();
                        if (meterResult != "FAILED")
                        {
                            UpdateMainCOMPMeter(meterResult);
                        }
                        else
                        {
                            IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }
                        break;
                    }
                case "vdd":
                    {
                        meterResult = IcomBackEnd.Get_VDD_Meter_Reading();
                        if (meterResult != "FAILED")
                        {
                            UpdateMainVDDMeter(meterResult);
                            // Besides updating the display, the VDD reading is also stored as an
                            // integer in vddMeter. Convert.ToInt32 parses the reading as a decimal
                            // integer string.
                            MiniIcomControl.vddMeter = Convert.ToInt32(meterResult);
                        }
                        else
                        {
                            IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }
                        break;
                    }
                case "id":
                    {
                        meterResult = IcomBackEnd.Get_ID_Meter_Reading();
                        if (meterResult != "FAILED")
                        {
                            UpdateMainIDMeter(meterResult);
                            // The ID reading is stored as an integer in idMeter in the same way as
                            // VDD. The other four meters only update their displays.
                            MiniIcomControl.idMeter = Convert.ToInt32(meterResult);
                        }
                        else
                        {
                            IcomBackEnd.networkError = IcomBackEnd.networkError + 1;
                            if (IcomBackEnd.networkError > 8)
                            {
                                NetworkErrorDisplay("");
                            }
                        }
                        break;
                    }
            }

        }
        /// <summary>
        /// Loops for as long as continuePolling stays true. Each pass re-reads the Aux1 settings,
        /// so a changed setting is picked up on the next iteration. The loop has no delay between
        /// passes.
        /// </summary>
        public void auxControlThread()
        {
            string vfoA, vfoB;
            int j = 0;
            while (continuePolling == true)
            {
                bool updateVFOA = WelveTor.Properties.Settings.Default.Aux1AutoVFOA;
                bool updateVFOB = WelveTor.Properties.Settings.Default.Aux1AutoVFOB;
                bool updateBand = WelveTor.Properties.Settings.Default.Aux1AutoBand;
                bool updateInf = WelveTor.Properties.Settings.Default.Aux1AutoInf;
                int updateRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux1AutoRate);
                try
                {
                    if (_P3Class.auxPortOpened)
                    {
                    }
                }
                catch (Exception e)
                {
                    // An exception ends the thread only if the aux port is closed at that moment.
                    // Otherwise the loop continues with the next pass.
                    if (_P3Class.auxPortOpened == false)
                    {
                        return;
                    }
                }

                finally
                {

                }
            }
        }
        public void auxTimer_Elapsed(object source, ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// Same loop shape as auxControlThread, reading the Aux2 settings on every pass until
        /// continuePolling becomes false.
        /// </summary>
        public void aux2ControlThread()
        {
            string vfoA, vfoB;
            while (continuePolling == true)
            {
                bool updateVFOA = WelveTor.Properties.Settings.Default.Aux2AutoVFOA;
                bool updateVFOB = WelveTor.Properties.Settings.Default.Aux2AutoVFOB;
                bool updateBand = WelveTor.Properties.Settings.Default.Aux2AutoBand;
                bool updateInf = WelveTor.Properties.Settings.Default.Aux2AutoInf;
                int updateRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux2AutoRate);
            }
        }
        public void aux2Timer_Elapsed(object source, ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// Same loop shape as aux2ControlThread, using the Aux3 settings.
        /// </summary>
        public void aux3ControlThread()
        {
            string vfoA, vfoB;
            while (continuePolling == true)
            {
                bool updateVFOA = WelveTor.Properties.Settings.Default.Aux3AutoVFOA;
                bool updateVFOB = WelveTor.Properties.Settings.Default.Aux3AutoVFOB;
                bool updateBand = WelveTor.Properties.Settings.Default.Aux3AutoBand;
                bool updateInf = WelveTor.Properties.Settings.Default.Aux3AutoInf;
                int updateRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux3AutoRate);
            }
        }
        public void aux3Timer_Elapsed(object source, ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// Same loop shape as aux2ControlThread, using the Aux4 settings.
        /// </summary>
        public void aux4ControlThread()
        {
            string vfoA, vfoB;
            while (continuePolling == true)
            {
                bool updateVFOA = WelveTor.Properties.Settings.Default.Aux4AutoVFOA;
                bool updateVFOB = WelveTor.Properties.Settings.Default.Aux4AutoVFOB;
                bool updateBand = WelveTor.Properties.Settings.Default.Aux4AutoBand;
                bool updateInf = WelveTor.Properties.Settings.Default.Aux4AutoInf;
                int updateRate = Convert.ToInt32(WelveTor.Properties.Settings.Default.Aux4AutoRate);
            }
        }
        public void aux4Timer_Elapsed(object source, ElapsedEventArgs e)
        {
        }
        /// <summary>
        /// Highlights the one mode button that matches the radio's mode string, and enables or
        /// disables the sharp and soft IF buttons to suit that mode. It re-invokes itself on the UI
        /// thread when needed.
        /// </summary>
        private void UpdateMode(string mode)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new Action<string>(UpdateMode), new object[] { mode });
            }
            else
            {
                // Every mode button is reset first, so at most one ends up highlighted. A mode
                // string that no case matches leaves all of them unselected.
                ClearModeButtons();
                switch (mode)
                {
                    case "LSB":
                        lsbBTN.ForeColor = selectedButtonColor;
                        lsbBTN.FlatStyle = FlatStyle.Standard;
                        // The sideband and CW cases enable both IF shape buttons. The other listed
                        // modes disable them and also show them as unselected.
                        sharpIFBTN.Enabled = true;
                        softIFBTN.Enabled = true;
                        fmToneBTN.ForeColor = unselectedButtonColor;
                        fmToneBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    case "USB":
                        usbBTN.ForeColor = selectedButtonColor;
                        usbBTN.FlatStyle = FlatStyle.Standard;
                        sharpIFBTN.Enabled = true;
                        softIFBTN.Enabled = true;
                        fmToneBTN.ForeColor = unselectedButtonColor;
                        fmToneBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    case "AM":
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
                        break;
                    case "CW":
                        cwBTN.ForeColor = selectedButtonColor;
                        cwBTN.FlatStyle = FlatStyle.Standard;
                        sharpIFBTN.Enabled = true;
                        softIFBTN.Enabled = true;
                        fmToneBTN.ForeColor = unselectedButtonColor;
                        fmToneBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    case "RTTY":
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
                        break;
                    // The FM case, like WFM and DV, does not reset fmToneBTN, so its highlight
                    // state is kept. Every other listed mode turns it off.
                    case "FM":
                        fmBTN.ForeColor = selectedButtonColor;
                        fmBTN.FlatStyle = FlatStyle.Standard;
                        sharpIFBTN.Enabled = false;
                        softIFBTN.Enabled = false;
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        sharpIFBTN.FlatStyle = FlatStyle.Popup;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    // The WFM case highlights pskRBTN, the same control that the PSK-R and DV
                    // cases use.
                    case "WFM":
                        this.pskRBTN.ForeColor = selectedButtonColor;
                        this.pskRBTN.FlatStyle = FlatStyle.Standard;
                        sharpIFBTN.Enabled = false;
                        softIFBTN.Enabled = false;
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        sharpIFBTN.FlatStyle = FlatStyle.Popup;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    case "CW-R":
                        cwrBTN.ForeColor = selectedButtonColor;
                        cwrBTN.FlatStyle = FlatStyle.Standard;
                        sharpIFBTN.Enabled = true;
                        softIFBTN.Enabled = true;
                        fmToneBTN.ForeColor = unselectedButtonColor;
                        fmToneBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    case "RTTY-R":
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
                        break;
                    case "PSK":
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
                        break;
                    case "PSK-R":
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
                        break;
                    case "DV":
                        pskRBTN.ForeColor = selectedButtonColor;
                        pskRBTN.FlatStyle = FlatStyle.Standard;
                        sharpIFBTN.Enabled = false;
                        softIFBTN.Enabled = false;
                        sharpIFBTN.ForeColor = unselectedButtonColor;
                        sharpIFBTN.FlatStyle = FlatStyle.Popup;
                        softIFBTN.ForeColor = unselectedButtonColor;
                        softIFBTN.FlatStyle = FlatStyle.Popup;
                        break;
                    // An unknown mode changes nothing beyond the reset done by ClearModeButtons.
                    // The IF buttons keep their previous enabled state.
                    default:
                        break;

                }
            }
        }
        /// <summary>
        /// Sets every mode button to the unselected colour and the Popup style. It does not check
        /// InvokeRequired, so callers must already be on the UI thread, as UpdateMode's else branch
        /// is. The IF shape buttons and fmToneBTN are not touched here.
        /// </summary>
        private void ClearModeButtons()
        {
            lsbBTN.ForeColor = unselectedButtonColor;
            lsbBTN.FlatStyle = FlatStyle.Popup;
            usbBTN.ForeColor = unselectedButtonColor;
            usbBTN.FlatStyle = FlatStyle.Popup;
            amBTN.ForeColor = unselectedButtonColor;
            amBTN.FlatStyle = FlatStyle.Popup;
            cwBTN.ForeColor = unselectedButtonColor;
            cwBTN.FlatStyle = FlatStyle.Popup;
            rttyBTN.ForeColor = unselectedButtonColor;
            rttyBTN.FlatStyle = FlatStyle.Popup;
            fmBTN.ForeColor = unselectedButtonColor;
            fmBTN.FlatStyle = FlatStyle.Popup;
            pskBTN.ForeColor = unselectedButtonColor;
            pskBTN.FlatStyle = FlatStyle.Popup;
            cwrBTN.ForeColor = unselectedButtonColor;
            cwrBTN.FlatStyle = FlatStyle.Popup;
            rttyRBTN.ForeColor = unselectedButtonColor;
            rttyRBTN.FlatStyle = FlatStyle.Popup;
            pskRBTN.ForeColor = unselectedButtonColor;
            pskRBTN.FlatStyle = FlatStyle.Popup;
        }
        public void updateButtonColors()
        {
            // Nothing happens once polling has stopped, so a late call made during shutdown does
            // not touch the form.
            if (continuePolling == true)
            {
                if (this.InvokeRequired)
                {
                    // Re-invokes the parameterless method on the UI thread with an empty argument
                    // array, which matches the Action signature.
                    this.Invoke(new Action(this.updateButtonColors), new object[] { });
                }
                else
                {
                    // Any colour other than the unselected one is normalised to the selected
                    // colour and Standard style. A button that shows the unselected colour keeps
                    // it.
                    if (this.fineVFOButton.ForeColor != unselectedButtonColor)
                    {
                        this.fineVFOButton.ForeColor = selectedButtonColor;
                        this.fineVFOButton.FlatStyle = FlatStyle.Standard;
                    }
                    // Clearing the flag in _P3Class signals that the colour change has been
                    // applied. It is reset only on the UI-thread path, after the button has been
                    // updated.
                    _P3Class.buttonColorChanged = false;
                }
            }
        }

    }
}
